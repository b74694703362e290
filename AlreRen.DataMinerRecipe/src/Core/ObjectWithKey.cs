/*
 * Pairs a key with a value; KeyValueCustomCollection stores these under their own key, and public
 * fields plus a parameterless constructor suit XmlSerializer.
 */
using System.Xml.Serialization;

namespace AlreRen.DataMinerRecipe.Core
{
    [System.Runtime.InteropServices.ComVisible(false)]
    [XmlInclude(typeof(KeyValueCustomCollection))]
    public class ObjectWithKey
    {
        public object key;
        public object Value;

        public ObjectWithKey()
        {
            key = null;
            Value = null;
        }

        public ObjectWithKey(object Key, object val)
        {
            key = Key;
            Value = val;
        }
    }//end of class
}
