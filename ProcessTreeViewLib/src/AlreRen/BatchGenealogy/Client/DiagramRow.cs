namespace AlreRen.BatchGenealogy.Client
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Controls;

	/// <summary>
	/// DiagramRow contains the visual component for the row of batches
	/// </summary>
	/// <remarks>A diagram row is made up of diagram groups (columns) that
	/// contain 1 or more batches within.  It has no connections, just related
	/// batches.  The DiagramGroup then contains the actual batch buttons,
	/// and the DiagramLogic manages the actual logic code which is aggregated
	/// via the Diagram class (the UI container of all logical components).
	/// </remarks>
	public class DiagramRow : Grid
	{
        public List<DiagramGroup> Groups
        {
            get { return _Groups; }
            set { _Groups = value; }
        }
        private List<DiagramGroup> _Groups = new List<DiagramGroup>();

		/// <summary>
		/// Constructor
		/// </summary>
		public DiagramRow()
        {
        }

		/// <summary>
		/// Clears each group's buttons before detaching the group.
		/// </summary>
		public void Clear()
		{
			foreach (DiagramGroup group in _Groups)
			{
				group.Clear();
				this.Children.Remove(group);
			}

			_Groups.Clear();
			this.ColumnDefinitions.Clear();
		}

		/// <summary>
		/// Add a group to the relevant first dimension of the diagram.
		/// </summary>
		/// <param name="group"></param>
		public void AddGroup(DiagramGroup group)
		{
			// append a column group object to the row
			ColumnDefinition cdef = new ColumnDefinition();
			ColumnDefinitions.Add(cdef);
            // New column index is the previous column count; each group gets its own column.
            int nCol = ColumnDefinitions.IndexOf(cdef);

			// and add the group to it
			Children.Add(group);

            // set column to the grid index
            Grid.SetColumn(group, nCol);

			// keep track of the group
			_Groups.Add(group);
		}
    }
}
