using System;
using System.Collections;
using System.Collections.Generic;

namespace AlreRen.DataMinerRecipe.Model
{
	/// <summary>
	/// Strong Typed collection for the node tags.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class NodeTagCollection : System.Collections.ICollection
	{
		/// <summary>
		/// ArrayList.
		/// </summary>
		private ArrayList m_Nodes;

		/// <summary>
		/// Constructor.
		/// </summary>
		public NodeTagCollection()
		{
			// Order of insertion is kept and duplicates or nulls are allowed, since Add does no
			// checks.
			m_Nodes = new ArrayList();
		}

		/// <summary>
		/// Overloaded Add method.
		/// </summary>
		public void Add(NodeTag node)
		{
			m_Nodes.Add(node);
		}

		/// <summary>
		/// Indexer for the collection.
		/// </summary>
		public NodeTag this[int index]
		{
			get
			{
				// An element that is not a NodeTag, which only CopyTo-style external changes could
				// add, would throw on cast.
				return((NodeTag)m_Nodes[index]);
			}
			set
			{
				m_Nodes[index] = value;
			}
		}

		#region ICollection Members

		/// <summary>
		/// Checks if thread-safe.
		/// </summary>
		public bool IsSynchronized
		{
			get { return m_Nodes.IsSynchronized; }
		}

		/// <summary>
		/// Return the count of nodes in the collection.
		/// </summary>
		public int Count
		{
			get { return m_Nodes.Count; }
		}

		/// <summary>
		/// Copy nodes to array.
		/// </summary>
		/// <param name="array">Array to be copied into.</param>
		/// <param name="index">Index.</param>
		public void CopyTo(Array array, int index)
		{
			m_Nodes.CopyTo(array, index);
		}

		/// <summary>
		/// Object representing the synchronization object.
		/// </summary>
		public object SyncRoot
		{
			get { return m_Nodes.SyncRoot; }
		}

		#endregion

		#region IEnumerable Members

		/// <summary>
		/// Returns the enumerator.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return m_Nodes.GetEnumerator();
		}

		#endregion
	}
}
