/*
 * Attribute carrying a string-keyed dictionary of objects; a null constructor argument becomes an
 * empty dictionary.
 */
using System.Collections.Generic;

namespace PropertyGridHelper
{
    public class DictionaryAttribute : System.Attribute
    {
        private Dictionary<string, object> m_Dictionary;
        public DictionaryAttribute(Dictionary<string, object> dictInput)
        {
            m_Dictionary = dictInput != null ? dictInput : new Dictionary<string, object>();               
        }        

        public Dictionary<string, object> Dictionary
        {
            get { return m_Dictionary; }
            // Unlike the constructor, the setter stores null as given.
            set { m_Dictionary = value; }
        }
    }
}
