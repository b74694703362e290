/*
 * String-keyed wrapper over DictionaryBase's hashtable store, exposing add, lookup, removal and
 * key and value views. The indexer returns null for a missing key, and its setter adds or
 * overwrites, while Add throws on a duplicate key. Contains and ContainsKey do the same lookup.
 */
using System;
using System.Collections;
using Microsoft.CSharp;

namespace Monitor
{
    internal class DerivedDictionaryBase : DictionaryBase
    {
        internal object this[string key]
        {
            get { return (Dictionary[key]); }
            set { Dictionary[key] = value; }
        }

        internal virtual void Add(string key, object value)
        {
            Dictionary.Add(key, value);
        }

        internal virtual Boolean Contains(string key)
        {
            return (Dictionary.Contains(key));
        }

        internal virtual Boolean ContainsKey(string key)
        {
            return (Dictionary.Contains(key));
        }

        /// <summary>
        /// Compares with Equals, so a boxed value equal to a stored one is found.
        /// </summary>
        internal virtual Boolean ContainsValue(object value)
        {
            foreach (object o in Dictionary.Values)
                if (Object.Equals(o, value))
                    return (true);
            return (false);
        }

        internal virtual void Remove(string key)
        {
            Dictionary.Remove(key);
        }

        internal virtual ICollection Keys
        {
            get { return (Dictionary.Keys); }
        }

        internal virtual ICollection Values
        {
            get { return (Dictionary.Values); }
        }

        /// <summary>
        /// Scans the entries and compares each key's string form with key using ordinal,
        /// case-sensitive equality, so the cost grows with the entry count instead of being a hash
        /// lookup; a missing key gives null.
        /// </summary>
        internal virtual object GetAtKey(string key)
        {
            IDictionaryEnumerator e = (IDictionaryEnumerator) Dictionary.GetEnumerator();
            while (e.MoveNext())
            {
                if (e.Current != null)
                {
                    DictionaryEntry entry = (DictionaryEntry) e.Current;
                    if (entry.Key.ToString().Equals(key))
                        return entry.Value;
                }
                else
                {
                    return null;
                }
            }
            return null;
        }
    }
}
