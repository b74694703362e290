namespace AlreRen.BatchGenealogy.Client
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Shapes;

    /// <summary>
    /// Diagram logic contains references behaviors of the diagram
    /// which are separated as much as possible away from the UI
    /// container (the diagram).
    /// </summary>
    public class DiagramLogic
    {
        private static Point RootPoint = new Point(0, 0);

        protected IBatchXmlRequest _BatchXmlRequestItfc = null;

        protected Diagram _Diagram = null;

        private BatchDocument _BatchDocument = new BatchDocument();
        /// <summary>
        /// Id lookup rebuilt whenever the document is set; duplicate ids keep the last batch.
        /// </summary>
        private Dictionary<string, Batch> _BatchDict = new Dictionary<string, Batch>();
        private Dictionary<string, BatchButton> _ButtonDict = new Dictionary<string, BatchButton>();
        /// <summary>
        /// Order of creation; LastButton and line drawing depend on it.
        /// </summary>
        private List<BatchButton> _Buttons = new List<BatchButton>();

        private List<BatchConnectionLine> _ConnectionLines = new List<BatchConnectionLine>();

		/// <summary>
		/// Construction
		/// </summary>
		/// <param name="diagram">diagram object that contains all the UI. this logic manages
		/// the diagram so that UI and actual code doesn't have to intertwine</param>
        public DiagramLogic(Diagram diagram)
        {
            _Diagram = diagram;
        }

        public Diagram Diagram
        {
            get { return _Diagram; }
        }

        /// <summary>
        /// This method allows the client to set the WEB Service and event
        /// is thrown and handled so that this logic can remain disconnected
        /// with the Web Service stuff.
        /// </summary>
        /// <param name="BatchXmlRequestItfc">Web Service to be utilized to notify events</param>
        public void SetBatchXmlRequest(IBatchXmlRequest BatchXmlRequestItfc)
        {
            _BatchXmlRequestItfc = BatchXmlRequestItfc;
        }

        public event EventHandler RootBatchChanged;

        private void OnRootBatchChanged(string sXml)
        {
            // Raised with no null check, so a subscriber is needed before any double-click loads a
            // new root.
            RootBatchChanged(this, new StringEventsArgs(sXml));
        }

        public BatchDocument BatchDocument
        {
            get { return _BatchDocument; }
            set 
            { 
                _BatchDocument = value;

                // Cleared before the null check, so setting null leaves an empty lookup.
                _BatchDict.Clear();
                if (_BatchDocument != null)
                    foreach (Batch batch in _BatchDocument.Batches)
                        _BatchDict[batch.Id] = batch;
            }
        }

        public Batch RootBatch
        {
            get { return FindBatch(_BatchDocument.RootBatch); }
        }

		/// <summary>
		/// Clear all.
		/// </summary>
		public void Clear()
		{
			_ButtonDict.Clear();
			_Buttons.Clear();
		}

        /// <summary>
        /// Create a diagram row for an individual batch.
        /// </summary>
        /// <param name="batch">batch object to add GUI representation to</param>
        /// <returns></returns>
		public DiagramRow CreatePrimaryRow(Batch batch)
		{
			DiagramRow row = new DiagramRow();

			DiagramGroup col = new DiagramGroup();
			BatchButton button = BatchButton.Create(batch, this);
			// The top margin of 10 gives the lone root button the same offset that AddListRows
			// applies to the first row.
			button.Margin = new Thickness(0, 10, 0, 0);
			AddButtonToGroup(col, button);

			row.AddGroup(col);
			return row;
		}

        public DiagramRow CreateRowForBatches(List<Batch> batches)
		{
			DiagramRow row = new DiagramRow();

			foreach(Batch batch in batches)
			{
				DiagramGroup col = new DiagramGroup();
				BatchButton button = BatchButton.Create(batch, this);
				AddButtonToGroup(col, button);

				row.AddGroup(col);
			}

			return row;
		}

		/// <summary>
		/// Construct a diagram row from a list of child batches
		/// that either exist in the data or do not.
		/// </summary>
		/// <param name="batches">list of child batches</param>
		/// <returns>diagram row whether it has any content or have any batches</returns>
        public DiagramRow CreateChildrenRow(List<Batch> batches)
		{
			return CreateRowForBatches(batches);
		}

		/// <summary>
		/// Construct a diagram row from a list of parent batches
		/// that either exist in the data or do not.
		/// </summary>
		/// <param name="batches">list of parent batches</param>
		/// <returns>diagram row whether it has any content or have any batches</returns>
        public DiagramRow CreateParentRow(List<Batch> batches)
		{
			return CreateRowForBatches(batches);
		}

        /// <summary>
        /// Return the list of child batches of the buttons in the
        /// specified diagram row.
        /// </summary>
        /// <param name="row">diagram row containing 1 or more buttons</param>
        /// <returns>list of child batch objects, empty list if none</returns>
        public List<Batch> GetChildren(DiagramRow row)
        {
            List<Batch> list = new List<Batch>();

            foreach (Batch primary in GetPrimaries(row))
                foreach (string sId in primary.ChildBatches)
                {
                    Batch child = FindBatch(sId);
                    // Ids with no matching batch are skipped, and a batch shared by several
                    // buttons in the row is listed once.
                    if ((child != null) && (!list.Contains(child)))
                        list.Add(child);
                }

            return list;
        }

        /// <summary>
		/// Return the list of parent batches of the buttons in the
		/// specified diagram row.
		/// </summary>
		/// <param name="row">diagram row containing 1 or more buttons</param>
		/// <returns>list of parent batch objects, empty list if none</returns>
		public List<Batch> GetParents(DiagramRow row)
		{
			List<Batch> list = new List<Batch>();

			foreach (Batch primary in GetPrimaries(row))
				foreach (string sId in primary.ParentBatches)
				{
					Batch parent = FindBatch(sId);
					if ((parent != null) && (!list.Contains(parent)))
						list.Add(parent);
				}

			return list;
		}

        public Batch FindBatch(string sId)
        {
            // Throws ArgumentNullException on a null id, as Dictionary does.
            if (!_BatchDict.ContainsKey(sId))
                return null;
            else
                return _BatchDict[sId];
        }

        public BatchButton FindButton(string sId)
        {
            if (!_ButtonDict.ContainsKey(sId))
                return null;
            else
                return _ButtonDict[sId];
        }

		/// <summary>
		/// Return a list of batch objects that are within the
		/// diagram row provided (buttons within the row).
		/// </summary>
		/// <param name="row">diagram row to get batches for</param>
		/// <returns>a potentially empty list of existing batch objects</returns>
		public static List<Batch> GetPrimaries(DiagramRow row)
		{
			List<Batch> list = new List<Batch>();

			foreach (DiagramGroup group in row.Groups)
				foreach (BatchButton button in group.BatchButtons)
					list.Add(button.Batch);

			return list;
		}

        private void AddButtonToGroup(DiagramGroup group, BatchButton button)
        {
            // for the tip
            ToolTipService.SetToolTip(button, button.TooltipText);

            // for the diagram group (which contains the button content)
            group.AddBatch(button);

            // for quick finding of the button by id
            _ButtonDict[button.Batch.Id] = button;

            // for quick iteration through all buttons
            _Buttons.Add(button);
        }

		/// <summary>
		/// Remove all batch connector lines that were previously drawn
		/// to connect batches that are related.
		/// </summary>
		public void RemoveConnections(OuterContainer container)
		{
			// create a list of lines to remove
			List<Shape> lines = new List<Shape>();
			// Removes a snapshot of lines in reverse order; lines already gone from the container
			// are skipped.
			foreach (Shape line in _ConnectionLines)
				lines.Insert(0, line);

            foreach (Shape line in lines)
            {
                if (container.Children.Contains(line))
                    container.Children.Remove(line);
            }

            // clear the lists now that they're removed.
			_ConnectionLines.Clear();
			lines.Clear();
		}

        public void ConnectButtons(OuterContainer elem)
        {
            RemoveConnections(elem);

			// One line per parent-to-child link whose child has a button; missing children are
			// skipped.
			foreach (BatchButton parent in _Buttons)
			{
				// for each related id in the list
				foreach (string sRelId in parent.Batch.ChildBatches)
				{
					// find the related button
                    BatchButton button = FindButton(sRelId);
                    if (button != null)
						// if it was found then add the connection line
						AddLine(elem, parent, button);
				}
			}
        }

        /// <summary>
        /// Binds BatchChanged to a public OnBatchChanged method on the DataContext by reflection;
        /// CreateDelegate throws if the signature does not match EventHandler.
        /// </summary>
        private void ConnectBatchChanged(Diagram diag)
        {
            object context = diag.DataContext;

            if (context != null)
            {
                MethodInfo methodHandle = context.GetType().GetMethod("OnBatchChanged");
                if (methodHandle != null)
                {
                    EventInfo eventHandle = typeof(Diagram).GetEvent("BatchChanged");
                    if ((eventHandle != null) && (methodHandle != null))
                    {
                        Delegate del = Delegate.CreateDelegate(eventHandle.EventHandlerType, context, methodHandle);

                        MethodInfo addHandler = eventHandle.GetAddMethod();
                        object[] addHandlerArgs = { del };
                        addHandler.Invoke(diag, addHandlerArgs);
                    }
                }
            }
        }

        public void ConnectEvents(Diagram diag)
        {
            ConnectBatchChanged(diag);

            foreach (BatchButton button in _Buttons)
            {
                // Each call attaches again, so reloading the same buttons would fire handlers more
                // than once.
                button.DoubleClick += new EventHandler(button_DoubleClick);
                button.Click += diag.button_click;
            }
        }

        private void button_DoubleClick(object sender, EventArgs e)
        {
            if (_BatchXmlRequestItfc != null)
            {
                BatchButton button = sender as BatchButton;
                if (button != null)
                {
                    // Uses the first batch item's id; a batch with no items throws here.
                    string xml = _BatchXmlRequestItfc.GetBatchXml(button.Batch.BatchItems[0].UserDefinedBatchId);
                    if (!string.IsNullOrEmpty(xml))
                        OnRootBatchChanged(xml);
                }
            }
        }

		/// <summary>
		/// Add a line that is drawn between the specified parent and child batch buttons.
		/// </summary>
		/// <param name="container"></param>
		/// <param name="parent"></param>
		/// <param name="child"></param>
		private void AddLine(OuterContainer container, BatchButton parent, BatchButton child)
        {
            BatchConnectionLine line = new BatchConnectionLine(parent, child, container);

            container.Children.Add(line);

            _ConnectionLines.Add(line);
		}

		private static Shape DrawArrow(Point p1, Point p2)
		{
			GeometryGroup geometryGroup = new GeometryGroup();
			// Angle of p1 to p2 in degrees; the arrowhead is drawn pointing along +Y, so 90 is
			// subtracted to align it.
			System.Double deg = (System.Math.Atan2(p2.Y - p1.Y, p2.X - p1.X) * 180 / System.Math.PI);

			// Create an arrowhead.
			PathGeometry arrowGeometry = new PathGeometry();
			PathFigure pathFigure = new PathFigure();
			pathFigure.StartPoint = p1;

            // Arrowhead is 4 units wide and 10 long before rotation.
            Point lpoint = new Point(p1.X + 2, p1.Y + 10);
            Point rpoint = new Point(p1.X - 2, p1.Y + 10);
			LineSegment seg1 = new LineSegment();
			seg1.Point = lpoint;
			pathFigure.Segments.Add(seg1);
			LineSegment seg2 = new LineSegment();
			seg2.Point = rpoint;
			pathFigure.Segments.Add(seg2);
			LineSegment seg3 = new LineSegment();
			seg3.Point = p1;
			pathFigure.Segments.Add(seg3);
			arrowGeometry.Figures.Add(pathFigure);

			// Rotate the arrowhead.
			System.Windows.Media.RotateTransform transform = new System.Windows.Media.RotateTransform();
			transform.Angle = deg - (System.Double)90;
			transform.CenterX = pathFigure.StartPoint.X;
			transform.CenterY = pathFigure.StartPoint.Y;
			arrowGeometry.Transform = transform;

			// Add the arrowhead.
			geometryGroup.Children.Add(arrowGeometry);
			// line.
			LineGeometry connectorGeometry = new LineGeometry();
			connectorGeometry.StartPoint = p1;
			connectorGeometry.EndPoint = p2;
			geometryGroup.Children.Add(connectorGeometry);

			// Show the graphic.
			System.Windows.Shapes.Path path = new System.Windows.Shapes.Path();
			path.Data = geometryGroup;
			return path;
		}

        public BatchButton LastButton
        {
            get 
            {
                if (_Buttons.Count == 0)
                    return null;
                else
                    return _Buttons[_Buttons.Count - 1];
            }
        }

		/// <summary>
		/// Using all parent/child relationship data in batches, and the root row
		/// exposed in this object, build 1 or more lists of batches that will be
		/// thrown into diagram rows.
		/// </summary>
		/// <returns>list of lists of batches</returns>
		public List<List<Batch>> BuildBatchLists()
		{
			RowListBuilder builder = new RowListBuilder(this);
			return builder.BuildList();
		}

        public void OnBatchChanged(Batch batch)
        {
            foreach (BatchConnectionLine line in _ConnectionLines)
                line.SetHighlight(batch);
        }
    }

	internal class RowListBuilder
	{
		private DiagramLogic _Logic;
		/// <summary>
		/// Ids already placed in some row, so each batch appears in only one row even when reached
		/// by several paths.
		/// </summary>
		private Dictionary<string, bool> _Dict = new Dictionary<string, bool>();
		private List<Batch> _TopMost = new List<Batch>();
		private List<Batch> _BottomMost = new List<Batch>();

		public RowListBuilder(DiagramLogic logic)
		{
			_Logic = logic;
		}

		public List<List<Batch>> BuildList()
		{
			List<List<Batch>> masterList = new List<List<Batch>>();
			_Dict.Clear();

			// The root itself goes to top-most, bottom-most or a middle row depending on whether
			// it has parents or children.
			List<Batch> rootList = GetRootList(masterList);

			List<Batch> list = rootList;
			while (list != null)
			{
				// Walks upward one generation at a time; batches with no parents go to _TopMost
				// instead of their generation row.
				list = GetParentList(list);
				if (list != null)
					masterList.Insert(0, list);
			}

			list = rootList;
			while (list != null)
			{
				list = GetChildList(list);
				if (list != null)
					masterList.Add(list);
			}

			// Top-most batches share one row at the very top, bottom-most ones one row at the very
			// bottom.
			if (_TopMost.Count != 0)
				masterList.Insert(0, _TopMost);
			if (_BottomMost.Count != 0)
				masterList.Add(_BottomMost);

			// Moves a top-most batch down to the row just above its first child, when that row is
			// not the top-most row itself.
			this.FixupTop(masterList);

			// Drops the top-most row if every batch was moved out of it.
			if (_TopMost.Count == 0)
				masterList.Remove(_TopMost);

			return masterList;
		}

		private void FixupTop(List<List<Batch>> masterList)
		{
			// make a copy of the _TopMost list (if we iterate using the _TopMost list
			// we can't remove items from it while the iterator is being used, so we copy
			// the list)
			foreach (Batch topMost in new List<Batch>(_TopMost))
			{
				List<Batch> parent = null;
				foreach (List<Batch> list in masterList)
				{
					if (list == _TopMost)
						parent = list;
					else
					{
						if (ContainsChildBatch(list, topMost))
						{
							if (parent == _TopMost)
								break;

							// parent is never null here because _TopMost is always first in
							// masterList when non-empty.
							parent.Add(topMost);
							_TopMost.Remove(topMost);

							break;
						}
						parent = list;
					}
				}
			}
		}

		// check to see if list contains batch that is specified as the parent of the
		// other batch
		private static bool ContainsChildBatch(List<Batch> list, Batch parentBatch)
		{
			foreach (string id in parentBatch.ChildBatches)
				if (ContainsBatch(list, id))
					return true;

			return false;
		}

		// check to see if list contains the specified batch
		private static bool ContainsBatch(List<Batch> list, Batch batchToFind)
		{
			if (batchToFind == null)
				return false;

			return ContainsBatch(list, batchToFind.Id);
		}

		// check to see if list contains the specified batch
		private static bool ContainsBatch(List<Batch> list, string Id)
		{
			foreach (Batch batch in list)
				if (batch.Id == Id)
					return true;

			return false;
		}

		// construct a list of batches from the root batch id
		/// <summary>
		/// Build a list contain the root batch object.
		/// </summary>
		/// <returns></returns>
		private List<Batch> GetRootList(List<List<Batch>> masterList)
		{
			//<-------------------------------------------------------------------------------
			// This function is pretty confusing! Just a heads up..
			// Here's an explanation: its meant to conditionally build a list of batches that
			// need specific handling... like if the batch is at the bottom or top then we
            // want to make sense of that for the GUI.
            //------------------------------------------------------------------------------->

			List<Batch> list = null;

			// get the root batch object from the data
            Batch batch = _Logic.RootBatch;

			// if the batch wasn't null
			if (batch != null)
			{
				// if the batch has no parent batches (a top most batch)
				if (batch.ParentBatches.Count == 0)

					// make this iteration part of the top most list
					list = _TopMost;

				// else if the batch is a bottom most batch
				else if (batch.ChildBatches.Count == 0)

					// part of the bottom most list
					list = _BottomMost;

				// else create a new list and add that to the master list
				else
				{
					// otherwise the final main list of list which will be returned
					list = new List<Batch>();
					masterList.Add(list);
				}

				// add the batch to the list that was created for top,
				// bottom, or new "middle" list.
				list.Add(batch);

				// Throws if the root id is already present; _Dict is cleared at the start of each
				// build.
				_Dict.Add(batch.Id, true);
			}

			// A null return ends both walks, so a missing root gives an empty list of rows.
			if ((list == null) || (list.Count == 0))
				return null;

			return list;
		}

		// construct a list of batches from the root batch id
		/// <summary>
		/// Build a list contain the root batch object.
		/// </summary>
		/// <returns></returns>
		private List<Batch> GetRootList()
		{
			//<-------------------------------------------------------------------------------
			// This function is pretty confusing! Just a heads up..
			// Here's an explanation: its meant to conditionally build a list of batches that
			// need specific handling... like if the batch is at the bottom or top then we
			// want to make sense of that for the GUI.
			//------------------------------------------------------------------------------->

			List<Batch> list = null;

			// get the root batch object from the data
            Batch batch = _Logic.RootBatch;

			// if the batch wasn't null
			if (batch != null)
			{
				// if the batch has no parent batches (a top most batch)
				if (batch.ParentBatches.Count == 0)

					// make this iteration part of the top most list
					list = _TopMost;

					// else if the batch is a bottom most batch
				else if (batch.ChildBatches.Count == 0)

					// part of the bottom most list
					list = _BottomMost;

					// else create a new list
				else
				{
					// otherwise the final main list of list which will be returned
					list = new List<Batch>();
				}

				// add the batch to the list that was created for top,
				// bottom, or new "middle" list.
				list.Add(batch);

				_Dict.Add(batch.Id, true);
			}

			// Throws on a null root, since list stays null.
			if (list.Count == 0)
				return null;

			return list;
		}


		private List<Batch> GetParentList(List<Batch> batches)
		{
			List<Batch> list = new List<Batch>();

			// iterate through all the batches
			foreach (Batch bat in batches)
			{
				// iterate through all the parent ids of those batches
				foreach (string id in bat.ParentBatches)
				{
					// see if the batch exists
                    Batch parentBat = _Logic.FindBatch(id);
					if ((parentBat != null) && (!_Dict.ContainsKey(id)))
					{
						_Dict.Add(id, true);
						// is the batch a top most batch?
						if (parentBat.ParentBatches.Count == 0)
							_TopMost.Add(parentBat);
						else
							list.Add(parentBat);
					}
				}
			}

			if (list.Count == 0)
				return null;

			return list;
		}

		private List<Batch> GetChildList(List<Batch> batches)
		{
			List<Batch> list = new List<Batch>();

			// iterate through all the batches
			foreach (Batch bat in batches)
			{
				// iterate through all the child ids of those batches
				foreach (string id in bat.ChildBatches)
				{
					// see if the batch exists
                    Batch childBat = _Logic.FindBatch(id);
					if ((childBat != null) && (!_Dict.ContainsKey(id)))
					{
						_Dict.Add(id, true);
						if (childBat.ChildBatches.Count == 0)
							_BottomMost.Add(childBat);
						else
							list.Add(childBat);
					}
				}
			}

			if (list.Count == 0)
				return null;

			return list;
		}
	}
}
