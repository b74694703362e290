using System.Collections;
using System.Xml.Serialization;

namespace AlreRen.DataMinerRecipe.Core
{
    [System.Runtime.InteropServices.ComVisible(false)]
    [XmlInclude(typeof(ObjectWithKey))]
    public class KeyValueCustomCollection : System.Collections.ICollection
    {
        private DerivedDictionary collection = new DerivedDictionary();

        public KeyValueCustomCollection()
        {
        }

        /// <summary>
        /// Indexer method for the Collection
        /// returns the ObjectWithKey at the given
        /// position else returns null
        /// </summary>
        /// <param name="index">integral value for searching the entry</param>
        /// <returns>ObjectWithKey at the given index</returns>
        public virtual ObjectWithKey this[int index]
        {
            get
            {
                // Position follows the hashtable's enumeration order, not the insertion order.
                // Each lookup walks the entries from the start.
                DictionaryEntry entry;
                IEnumerator enumData = collection.GetEnumerator();
                int count = 0;
                while (enumData.MoveNext())
                {
                    if (enumData.Current != null)
                    {
                        if (count == index)
                        {
                            entry = (DictionaryEntry)enumData.Current;
                            return ((ObjectWithKey)(entry.Value));
                        }
                        count++;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// ICollection method
        /// This method copies the entire
        /// colletion to Array from the First
        /// Array index given
        /// </summary>
        /// <param name="a">Array to copy to</param>
        /// <param name="index">Index to copy from</param>
        public void CopyTo(System.Array a, int index)
        {
            // The array receives DictionaryEntry items, not ObjectWithKey.
            collection.CopyTo(a, index);
        }

        /// <summary>
        /// ICollection method
        /// Returns the total count of the
        /// collection
        /// </summary>
        public int Count
        {
            get { return collection.Count; }
        }

        /// <summary>
        /// ICollection method
        /// This returns the object that needs
        /// to be synchronised for maintaining a copy
        /// of the object collection
        /// </summary>
        public object SyncRoot
        {
            get { return this; }
        }

        /// <summary>
        /// ICollection method
        /// This returns a bool value telling 
        /// wheter to synchronise the array or not
        /// </summary>
        public bool IsSynchronized
        {
            get { return false; }
        }

        /// <summary>
        /// IEnumerable method
        /// Returns the counter for traversing between the
        /// index of the collection one by one
        /// </summary>
        /// <returns>IEnumerator</returns>
        public IEnumerator GetEnumerator()
        {
            // Enumeration yields DictionaryEntry items whose Value is the ObjectWithKey.
            return collection.GetEnumerator();
        }

        public void Add(object newVar)
        {
            // Only exactly ObjectWithKey is accepted. Subclasses are rejected, and a null argument
            // throws.
            if (!newVar.GetType().Equals(typeof(ObjectWithKey)))
                throw new System.Exception("No proper object.");

            collection.Add(((ObjectWithKey)newVar).key, ((ObjectWithKey)newVar));
        }

        public void Add(object key, object val)
        {

            // Every value is wrapped with its own key. A duplicate key throws.
            collection.Add(key, new ObjectWithKey(key, val));
        }

        public bool IsKeyInCollection(object key)
        {
            return collection.ContainsKey(key);
        }

        public ObjectWithKey GetAtKey(object key)
        {
            return (ObjectWithKey)collection.GetAtKey(key);
        }

        /// <summary>
        /// Returns object from the value collection represented by the given key
        /// </summary>
        /// <param name="key"></param>
        public object GetValueAtKey(object key)
        {
            ObjectWithKey o = (ObjectWithKey)collection.GetAtKey(key);
            if (o != null)
                return o.Value;
            else
                return o;

        }

        public object GetValueAtIndex(int index)
        {
            ObjectWithKey o = this[index];
            if (o != null)
                return o.Value;
            else
                return o;

        }

        public void RemoveAtKey(object key)
        {
            collection.Remove(key);
        }

        /// <summary>
        /// Remove from table and add new record. Found this function is required if the key value
        /// needs to be change.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="replaceval"></param>
        public void ReplaceOrAddValueAtKey(object key, object replaceval)
        {
            // Removing before adding lets an existing key be replaced without the duplicate-key
            // exception.
            if (IsKeyInCollection(key))
                collection.Remove(key);
            this.Add(key, replaceval);
        }

        public void Clear()
        {
            collection.Clear();
        }

        public int Length
        {
            get { return collection.Count; }
        }

        public DerivedDictionary DictionaryObject { get => collection; }
    }// end of class
}
