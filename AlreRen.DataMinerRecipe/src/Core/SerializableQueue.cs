using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace AlreRen.DataMinerRecipe.Core
{
	/// <summary>
	/// Queue that can be serialized to XML.
	/// </summary>
	[ComVisible(false)]      
	public class SerializableQueue : Queue, ICollection, IEnumerable
	{
		public SerializableQueue(int capacity) : base(capacity)
		{
		}

		public SerializableQueue()
		{
		}

		#region Prone to Change

		public object this[int index]{ 
			get
			{
				// Rotates the whole queue once so that the original order comes back. An
				// out-of-range index returns null.
				object [] tmpq = new object[Count];
				//dequeue each item and push it back to the array
				object result  = null;
				for(int i=0; i<tmpq.Length; i++)
				{
					tmpq[i] = Dequeue();
					if(i == index)
					{
						result = tmpq[i];
					}
				}
				//now enqueue back all the items
				for(int i=0; i<tmpq.Length; i++)
					Enqueue(tmpq[i]);
				return result;
			}
			set
			{
				// The setter ignores the index and appends. The XML serializer fills collections
				// through this indexer and Add.
				this.Enqueue(value);
			}
		}
		
		/// <summary>
		/// Adds an object to the end of the Queue.
		/// </summary>
		/// <param name="o">The <see cref="Object"></see> to add to the Queue.</param>
		public void Add (object o)
		{
			this.Enqueue(o);
		}
		/// <summary>
		/// Removes the object from the Queue and keeps the order of the remaining contents.
		/// </summary>
		/// <param name="obj">The <see cref="Object"></see> to remove from the Queue.</param>
		internal void Remove (object obj)
		{
			int ctr = 0;
			object[] tmpq = new object[Count];
			//dequeue each item and push it back to the array
			while (this.Count > 0 )
			{
				tmpq[ctr] = this.Dequeue();
				ctr++;
			}
			//now enqueue back all the items not listed in o
			foreach (object o in tmpq)
			{
				// Removal compares references, not Equals, and removes every occurrence of that
				// same instance.
				if (obj != o) { this.Enqueue(o);}
			}
		}
	
		#endregion // End of Prone to Change

		void ICollection.CopyTo(Array array, int index)
		{
			this.CopyTo(array, index);
		}

		int ICollection.Count
		{
			get
			{
				return this.Count;
			}
		}

		bool ICollection.IsSynchronized
		{
			get
			{
				return this.IsSynchronized;
			}
		}

		object ICollection.SyncRoot
		{
			get
			{
				return this.SyncRoot;
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}
}
