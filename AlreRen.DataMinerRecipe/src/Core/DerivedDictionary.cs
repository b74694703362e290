using System;
using System.Collections;

namespace AlreRen.DataMinerRecipe.Core
{
    /// <summary>
    /// This class inherits the DictionaryBase abstract class
    /// by providing the definition for the Add,Remove,Item
    /// Contains,ContainsKey and ContainsValue functions. Classes
    /// inheriting this class need not worry about Collection and
    /// a Hashtable instance for key value pair store.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DerivedDictionary:DictionaryBase
    {
        /// <summary>
        /// This property returns an item at a given key
        /// </summary>
        public Object this[Object key] 
        {
            // return an object that reads from the
            // data.
            get
            {
                // Reading a missing key returns null. Setting a value adds the key or replaces the
                // existing value.
                return (Dictionary[key]);
            }

            // add a value based on a key
            set
            {
                Dictionary[key] = value;
            }
        }// end of setter and getter method



        /// <summary>
        /// Call Dictironary.Add for adding a key value pair
        /// </summary>
        public virtual void Add(Object key,Object value)
        {
            // Add throws when the key is already present. Use the indexer setter to replace a
            // value.
            Dictionary.Add(key,value);
        }


        /// <summary>
        /// Tells if a type is their in the DictionaryObject
        /// </summary>
        public virtual bool Contains(Object key)
        {
            return Dictionary.Contains(key);
        }

        /// <summary>
        /// Call the Dictionary.Contains and returns its value 
        /// </summary>
        public virtual bool ContainsKey(Object key)
        {
            return Dictionary.Contains(key);
        }

        public virtual bool ContainsValue(Object value)
        {
            foreach (Object var in Dictionary.Values)
            {
                // Values are compared with Equals, so an equal but separate object, or a
                // separately boxed value, is found.
                if (Object.Equals(var, value))
                    return true;
            }

            return false;
        }

        public virtual void Remove(Object key)
        {
            Dictionary.Remove(key);
        }

        public virtual ICollection Keys 
        {
            get 
            {
                return Dictionary.Keys;
            }
        }

        public virtual ICollection Values 
        {
            get 
            {
                return Dictionary.Values;
            }
        }

        public virtual object GetAtKey(object key)
        {
            IDictionaryEnumerator _dicEnum = Dictionary.GetEnumerator();
            while (_dicEnum.MoveNext())
            {
                // The enumerator stops and returns null at the first null entry. Keys are compared
                // with Equals, so a null key argument is only matched if no entry comes first.
                if (_dicEnum.Current != null)
                {
                    DictionaryEntry entry = (DictionaryEntry)_dicEnum.Current;
                    if (entry.Key.Equals(key))
                        return entry.Value;
                }
                else
                    return null;
            }
            return null;
        }

    }// end of class
}
