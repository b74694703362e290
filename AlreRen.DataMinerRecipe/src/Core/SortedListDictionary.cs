/*
 * Keeps ObjectWithKey items in a SortedList keyed by each item's key and ordered by the comparer
 * passed in. Items can be read by sorted position, or their Value looked up by key, either through
 * the list's comparer or by a linear scan that matches variable keys by name alone. Enumeration
 * and copying pass straight to the SortedList, so they yield DictionaryEntry pairs rather than
 * ObjectWithKey items.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Security.Policy;
using AlreRen.DataMinerRecipe.Model;

namespace AlreRen.DataMinerRecipe.Core
{
    [ComVisible(false)]      
    public class SortedListDictionary : ICollection, IEnumerable
    {
      private SortedList m_SortedList;
		public SortedListDictionary(IComparer comparer) 
		{
			m_SortedList = new SortedList(comparer);
		}
		public ObjectWithKey this[int index] 
		{ 
			get { return ((ObjectWithKey)m_SortedList.GetByIndex(index)); } 
		}
		public void Add(ObjectWithKey obj) 
		{ 
			// A key already present makes SortedList.Add throw ArgumentException.
			m_SortedList.Add(obj.key, obj); 
		}
		public void Clear() 
		{ 
			m_SortedList.Clear(); 
		}
        /// <summary>
        /// Get the value stored in m_SortedList, very specific for model or design.
        /// </summary>
        /// <param name="key">key string</param>
        /// <returns>object value</returns>
		public object GetAtKey(object key) 
		{
			// A missing key gives null from the SortedList indexer, so null is returned.
			if (m_SortedList[key] != null) { return ((ObjectWithKey)m_SortedList[key]).Value;}
			return null;
		}
		
		public object GetAtKeyCheckAllItems(object key)
		{
			foreach (DictionaryEntry entry in m_SortedList)
			{
				ObjectWithKey tmpobj = (ObjectWithKey)entry.Value;
				// Stored VariableDataKey keys match on m_VariableName only; the search key is then
				// cast too, so it must be a VariableDataKey.
				if (entry.Key.GetType() == typeof(VariableDataKey))
				{
					if (((VariableDataKey)entry.Key).m_VariableName.CompareTo(((VariableDataKey)key).m_VariableName) == 0) { return tmpobj.Value;}
				}
				else if (entry.Key.Equals(key)) { return tmpobj.Value;}
			}
			return null;
		}

		public bool IsSynchronized 
		{
			get 
			{
				return m_SortedList.IsSynchronized;
			}
		}

		public int Count 
		{
			get 
			{
				return m_SortedList.Count;
			}
		}

		public void CopyTo(Array array, int index) 
		{
			m_SortedList.CopyTo(array, index);
		}

		public object SyncRoot 
		{
			get 
			{ 
				return m_SortedList.SyncRoot; 
			}
		}

		public IEnumerator GetEnumerator() 
		{
			return m_SortedList.GetEnumerator();
		}
    }
}//End of namespace
