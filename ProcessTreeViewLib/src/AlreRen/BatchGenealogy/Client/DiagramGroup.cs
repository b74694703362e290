namespace AlreRen.BatchGenealogy.Client
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// DiagramGroup contains a batch group (column) in a diagram with one
	/// or more BatchButtons configured with some space between them.
	/// </summary>
	public class DiagramGroup : StackPanel
	{
        public List<BatchButton> BatchButtons
        {
            get { return _BatchButtons; }
            set { _BatchButtons = value; }
        }
        private List<BatchButton> _BatchButtons = new List<BatchButton>();

		/// <summary>
		/// Constructor
		/// </summary>
		public DiagramGroup()
        {
			// Buttons in a group sit side by side, centred within their grid column.
			this.Orientation = System.Windows.Controls.Orientation.Horizontal;
			this.HorizontalAlignment = HorizontalAlignment.Center;
        }

		/// <summary>
		/// Add a batch button to this group and keep a reference to it in available
		/// lists.
		/// </summary>
		/// <param name="button">batch button to add</param>
		public void AddBatch(BatchButton button)
		{
			// add the button to the real content
			Children.Add(button);

			// keep track so that connections can be made to/from
			// this button and others
			_BatchButtons.Add(button);
		}

		/// <summary>
		/// Removes only buttons this group added through AddBatch.
		/// </summary>
		public void Clear()
		{
			foreach (BatchButton button in _BatchButtons)
				Children.Remove(button);

			_BatchButtons.Clear();
		}
    }
}
