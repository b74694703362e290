namespace AlreRen.BatchGenealogy.Client
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Shapes;

    /// <summary>
    /// The diagram is a grid of rows and columns (a table control) used to
    /// display batch relationships.
    /// </summary>
    public class Diagram : Grid
    {
        /// <summary>
        /// Holds page layout size/positioning constants.
        /// </summary>
        private static class Const
        {
            /// <summary>
            /// Bottom margin of every row except the last is this value, leaving a 40-unit gap for
            /// connection lines between rows.
            /// </summary>
            public static double RowSpace = 40;
            public static double RelatedMultiplier = 0.8;
            public static double GenerationMultiplier = 0.9;
        }

        private DiagramLogic _Logic;
        private System.Windows.Shapes.Rectangle FocusRect = null;

        // number of diagram rows
        private List<DiagramRow> rows = new List<DiagramRow>();

        // whether diagram is currently loading/updating
        private bool Updating = false;

        // whether this.Loaded event was fired
        private bool LoadedBatches = false;

        // whether lines are being updated right now
        private bool UpdatingLines = false;

        // last size where the line updater draw happened
        // ReSharper disable once InconsistentNaming
        private Size LastSize = ZeroSize;
        /// <summary>
        /// Static field initializers run in textual order, so ZeroSize is still default(Size) when
        /// LastSize is initialized above; both are 0 by 0 either way.
        /// </summary>
        private static Size ZeroSize = new Size(0, 0);

		/// <summary>
		/// Constructation
		/// </summary>
		public Diagram()
		{
			_Logic = new DiagramLogic(this);
			this.FocusedButton = null;
		}

		/// <summary>
		/// The primary button that has a focus indicator highlight
		/// around it.
		/// </summary>
		public BatchButton FocusedButton { get; set; }

		/// <summary>
		/// Logic object that has all the non-UI code
		/// </summary>
        public DiagramLogic Logic
        {
            get { return _Logic; }
            set { _Logic = value; }
        }

        /// <summary>
        /// Runs on every layout pass; the two flags keep line redraws from re-entering while a load
        /// or a redraw is already under way.
        /// </summary>
        private void Diagram_LayoutUpdated(object sender, EventArgs e)
		{
			if (!Updating && !UpdatingLines)
			{
				UpdateLines();
			}
		}

		/// <summary>
		/// Add a row that's in a primary row group presentation to this diagram.
		/// </summary>
		/// <param name="row">row to add</param>
		public void AddRow(DiagramRow row)
		{
			// append a row object to the grid
			RowDefinition rdef = new RowDefinition();
			RowDefinitions.Add(rdef);
            // Index of the definition just appended, so the row lands in the last grid row.
            int nRow = RowDefinitions.IndexOf(rdef);

			// and add the row to it
			this.Children.Add(row);

            // set row to the grid index
            Grid.SetRow(row, nRow);

			// keep track of the row
			rows.Add(row);
		}

		/// <summary>
		/// Add a row that's in a primary row group presentation to this diagram.
		/// </summary>
		/// <param name="row">row to add</param>
		public void InsertRow(DiagramRow row)
		{
			// append a row object to the grid
			RowDefinition rdef = new RowDefinition();
			// Inserting at index 0 does not shift Grid.Row of children already placed, so existing
			// rows keep their old indexes after this.
			RowDefinitions.Insert(0, rdef);

            // and add the row to it
            this.Children.Insert(0, row);

            // set row to the grid index
            Grid.SetRow(row, 0);

			// keep track of the row
			rows.Insert(0, row);
		}

		/// <summary>
		/// Clear the diagram of all rows and drawing including the
		/// batch and connection lines.
		/// </summary>
		public void Clear()
		{
			// Focus rectangle and lines live on the parent container, so they are removed before
			// the rows whose buttons they track.
			ClearFocusRect();

			ClearLines();
			ClearRows();

			OuterContainer container = this.Parent as OuterContainer;
			if (container != null)
			{
				// Drops everything else drawn on the container and puts the diagram back as its
				// only child.
				container.Children.Clear();
				container.Children.Add(this);
			}

			_Logic.Clear();
			// Resetting the last size forces the next UpdateLines to redraw, even when the new
			// content has the same size.
			LastSize = ZeroSize;
		}

		private void ClearRows()
		{
			// Removes rows in reverse order of addition, working on a copy so the field list is
			// not changed while iterated.
			List<DiagramRow> rows = new List<DiagramRow>();

			foreach (DiagramRow row in this.rows)
				rows.Insert(0, row);

			foreach (DiagramRow row in rows)
			{
				row.Clear();
				this.Children.Remove(row);
			}

			this.rows.Clear();
			rows.Clear();
		}

		private void ClearLines()
		{
            _Logic.RemoveConnections(this.Parent as OuterContainer);
		}

        public event EventHandler RawDocumentLoaded;

		/// <summary>
		/// Load diagram from a batch group XML document.
		/// </summary>
		/// <param name="sXml">XML document from server</param>
		/// <exception cref="InvalidOperationException">Thrown if XML can't be loaded</exception>
		public void LoadDocument(string sXml)
		{
			// Deserialize returns null rather than throwing on malformed XML, which is turned into
			// the exception below.
			BatchDocument doc = XmlHelper.Deserialize<BatchDocument>(sXml);
			if (doc != null)
			{
                _Logic.BatchDocument = doc;
                // Raised with no null check, so a subscriber must be attached before a document is
                // loaded.
                RawDocumentLoaded(this, new RawDocumentLoadedArgs(doc));

                Update();

                // Focuses the root batch's button after layout, so the focus rectangle is placed
                // from real button bounds.
                this.button_click(_Logic.FindButton(doc.RootBatch), null);
			}
			else
				throw new InvalidOperationException("Document is NULL");
		}

		/// <summary>
		/// Return an XML document that contains the current batch group data.
		/// </summary>
		/// <returns></returns>
		public string GetXml()
		{
			return XmlHelper.Serialize<BatchDocument>(_Logic.BatchDocument);
		}

		/// <summary>
		/// Update the drawing layout.
		/// </summary>
		private void Update()
		{
			if (!Updating)
			{
				try
				{
					// Set first so LayoutUpdated, fired by UpdateLayout below, does not draw lines
					// before the container is sized.
					Updating = true;

					AddListRows();
                    // Forces measure and arrange now, so row widths and button positions read by
                    // MaxRenderSize are current.
                    this.UpdateLayout();

					OuterContainer container = this.Parent as OuterContainer;
                    Size size = MaxRenderSize;
                    // Assumes the parent is an OuterContainer; any other parent gives a null
                    // reference here.
                    container.Height = size.Height;
                    container.Width = size.Width;

					// Lines are drawn only after this is set; before the first load UpdateLines
					// returns at once.
					LoadedBatches = true;
					// add connection lines between batches that are related
					UpdateLines();

                    // Handlers are attached to the buttons created in this pass; Clear drops the
                    // buttons, not their handlers.
                    _Logic.ConnectEvents(this);
				}
				finally
				{
					Updating = false;
				}
			}
		}

		private void AddRows()
		{
			BatchDocument doc = _Logic.BatchDocument;
			Batch batch = doc.Find(doc.RootBatch);
			// create the diagram row for the root batch which doesn't have
			// any spacing between the batch buttons.
			DiagramRow row = _Logic.CreatePrimaryRow(batch);
			// Primary row becomes the reference point; parents are inserted above and children
			// appended below.
			AddRow(row);

			// traverse up (to parent batches)
			for (DiagramRow parentRow = row; parentRow != null; parentRow = InsertParentRow(parentRow));

			// traverse down
			for (DiagramRow childRow = row; childRow != null; childRow = AddChildRow(childRow));

			foreach (DiagramRow drow in rows)
				drow.Margin = new Thickness(0, 0, 0, Const.RowSpace * 2);
		}

		/// <summary>
		/// Builds the row list first and creates grid rows afterwards, so indexes follow final
		/// order.
		/// </summary>
		private void AddBatchRows()
		{
			BatchDocument doc = _Logic.BatchDocument;
			Batch batch = doc.Find(doc.RootBatch);

			// create a 1 element list containing just the root batch
			List<Batch> batches = new List<Batch>();
			batches.Add(batch);

			// create the diagram row for the root batch which doesn't have
			// any spacing between the batch buttons.
			DiagramRow row = _Logic.CreateRowForBatches(batches);
			rows.Add(row);

			// traverse up (to parent batches)
			for (DiagramRow parentRow = row; parentRow != null; parentRow = PrependParentRow(parentRow)) ;

			// traverse down
			for (DiagramRow childRow = row; childRow != null; childRow = AppendChildRow(childRow)) ;

			int nRow = 0;
			DiagramRow prevRow = null;
			foreach (DiagramRow drow in rows)
			{
				if (prevRow != null)
					prevRow.Margin = new Thickness(0, 0, 0, Const.RowSpace);

				RowDefinition rdef = new RowDefinition();
				RowDefinitions.Add(rdef);

				this.Children.Add(drow);
				Grid.SetRow(drow, nRow);

				prevRow = drow;
				nRow++;
			}

			// make this the root so that it doesn't go modifying things
			doc.RootBatch = "1";
		}

		private void AddListRows()
		{
			// Rows run top to bottom: top-most batches first, bottom-most batches last.
			List<List<Batch>> batchLists = _Logic.BuildBatchLists();

			DiagramRow prevRow = null;
			// for each row of processes to be created (in this case only 1 and the
			// batches in the list)

			foreach (List<Batch> batches in batchLists)
			{
				// create the diagram row
				DiagramRow row = _Logic.CreateRowForBatches(batches);

				// add the row to the window (just a helper method)
				AddRow(row);

				// if previous row exists
                if (prevRow != null) 
					// set special margin for all groups of the previous row to make space
					// for the lines to be drawn
                    prevRow.Margin = new Thickness(0, 0, 0, Const.RowSpace);

                else 
					// otherwise it's the root row with only 1 item
					// set the margin of the single item inside of the 1
					// group of the row.
					foreach (DiagramGroup grp in row.Groups)
                        foreach (BatchButton button in grp.BatchButtons)
                            button.Margin = new Thickness(0, 10, 0, 0);

                // make sure to keep a reference to the previous row
                prevRow = row;
            }
        }

		/// <summary>
		/// Redraws lines only when the diagram's actual size differs from the last drawn size,
		/// since button positions follow layout.
		/// </summary>
		private void UpdateLines()
		{
			// avoid doing anything unnecessarily or while processes are already going on
			if (!this.LoadedBatches || this.UpdatingLines)
				return;

			try
			{
				// set the updating flag so the layout updated handler does nothing
				this.UpdatingLines = true;

				// check to see if the width is changed (resizing)
				if ((LastSize.Width != this.ActualWidth) ||
					(LastSize.Height != this.ActualHeight))
				{
                    // ConnectButtons removes old lines before adding new ones, so a redraw never
                    // duplicates lines.
                    _Logic.ConnectButtons(this.Parent as OuterContainer);

					// avoid attempting to update lines redundantly
					LastSize.Width = this.ActualWidth;
					LastSize.Height = this.ActualHeight;
				}
			}
			finally
			{
				// restore flag to normal
				this.UpdatingLines = false;
			}
		}

		/// <summary>
		/// Insert a new diagram row for all the child batches found from the
		/// buttons in the specified diagram row.
		/// </summary>
		/// <param name="row">row of buttons that may contain child batches in buttons</param>
		/// <returns>Returns null if there are no children</returns>
		private DiagramRow AddChildRow(DiagramRow row)
		{
			List<Batch> cbatches = _Logic.GetChildren(row);
			// if there are no child batches then return null
			if (cbatches.Count == 0)
				return null;

			DiagramRow childRow = _Logic.CreateChildrenRow(cbatches);
			AddRow(childRow);

			return childRow;
		}

		/// <summary>
		/// Insert a new diagram row for all the parent batches found from the
		/// buttons in the specified diagram row.
		/// </summary>
		/// <param name="row">row of buttons that may contain parent batches in buttons</param>
		/// <returns></returns>
		private DiagramRow InsertParentRow(DiagramRow row)
		{
			List<Batch> cbatches = _Logic.GetParents(row);
			// if there are no parent batches then return null
			if (cbatches.Count == 0)
				return null;

			DiagramRow parentRow = _Logic.CreateParentRow(cbatches);
			InsertRow(parentRow);

			return parentRow;
		}

		private DiagramRow PrependParentRow(DiagramRow row)
		{
			List<Batch> cbatches = _Logic.GetParents(row);
			// if there are no parent batches then return null
			if (cbatches.Count == 0)
				return null;

			DiagramRow parentRow = _Logic.CreateParentRow(cbatches);
			// Only tracked here; the caller is responsible for adding these rows to the grid.
			rows.Insert(0, parentRow);

			return parentRow;
		}

		private DiagramRow AppendChildRow(DiagramRow row)
		{
			List<Batch> cbatches = _Logic.GetChildren(row);
			// if there are no child batches then return null
			if (cbatches.Count == 0)
				return null;

			// Child rows are built through CreateParentRow; both create rows the same way.
			DiagramRow parentRow = _Logic.CreateParentRow(cbatches);
			rows.Add(parentRow);

			return parentRow;
		}

		private void ClearFocusRect()
		{
			OuterContainer container = this.Parent as OuterContainer;

			if (FocusRect != null)
			{
				container.Children.Remove(FocusRect);
				FocusRect = null;
			}
		}

        public Rectangle GetFocusRect()
        {
            return FocusRect;
        }

		/// <summary>
		/// Bound to the BatchButton.Click event so that when a batch button is clicked
		/// the focus box is shown
		/// </summary>
		/// <param name="sender">button that was clicked</param>
		/// <param name="args"></param>
		public void button_click(object sender, RoutedEventArgs args)
		{
			BatchButton button = (BatchButton)sender;
			// Acts only on the button registered for this batch id; a later button with the same
			// id replaces earlier ones in the lookup.
			if (_Logic.FindButton(button.Batch.Id) == button)
			{
				FocusedButton = button;

				OuterContainer container = this.Parent as OuterContainer;

				ClearFocusRect();

				// Bounds are mapped into container coordinates, since the rectangle is drawn on
				// the container, not inside the row.
				Rect bounds = button.TransformToVisual(container).TransformBounds(new Rect(0, 0, button.ActualWidth, button.ActualHeight));
				System.Windows.Shapes.Rectangle rect = new System.Windows.Shapes.Rectangle();
				rect.Margin = new Thickness(bounds.X, bounds.Y, 0, 0);
				rect.Width = bounds.Width;
				rect.Height = bounds.Height;

                // ReSharper disable once RedundantAssignment
                Style style = null;

                rect.Stroke = BatchConnectionLine.HighlightBrush;
				rect.StrokeThickness = BatchConnectionLine.HighlightStrokeThickness;
				// The rectangle is a sibling of the diagram on the container, so scrolling or
				// resizing does not move it until the next click.
				container.Children.Add(rect);

				this.FocusRect = rect;

				OnBatchChanged(button.Batch);
			}
		}

        public event EventHandler BatchChanged;

		private void OnBatchChanged(Batch batch)
		{
            _Logic.OnBatchChanged(batch);
            
            // Connection line highlights are updated even for a null batch; only the public event
            // needs a batch.
            if((batch != null) && (BatchChanged != null))
                BatchChanged(batch, EventArgs.Empty);
		}

		/// <summary>
		/// Return the intended rendering size.
		/// </summary>
		public Size MaxRenderSize
		{
			get
			{
				double max_width = 0;
                double max_height = 0;

				// the max render width will be the maximum of the widths
				// of the rows.
				DiagramRow last_row = null;
				// Width is the widest row; rows are sized by their buttons, not by the grid.
				foreach (DiagramRow row in rows)
				{
					last_row = row;
					if (row.ActualWidth > max_width)
						max_width = row.ActualWidth;
				}

				if (last_row != null)
				{
					// last_row will always be the bottom most row in the
					// diagram because of the iteration, so the maximum height
					// comes from that.
					BatchButton button = _Logic.LastButton;
                    Point last = button.TransformToVisual(this.Parent as OuterContainer).Transform(new Point(0, 0));
					// For example a last button at Y 300 with height 40 gives a height of 340.
					max_height = last.Y + button.ActualHeight;
				}

				return new Size(max_width, max_height);
			}
		}
    }

    /// <summary>
    /// Container is used to aggregate all the visual content of a diagram
    /// and associate any other content with it so it can be panned and zoomed.
    /// </summary>
    public class OuterContainer : Canvas
    {
        /// <summary>
        /// Canvas host for the diagram, its focus rectangle and its connection lines, which are all
        /// positioned in its coordinates.
        /// </summary>
        public OuterContainer() { }
    }
}
