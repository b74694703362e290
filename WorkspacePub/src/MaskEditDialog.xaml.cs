using PropertyGridHelper;
using AlreRen.STATISTICA.Solution.Resources.WorkspacePub;
using AlreRen.DataMinerNodes.View;
using Xceed.Wpf.Toolkit.PropertyGrid;
using PropertyGrid = Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WorkspacePub
    {
    /// <summary>
    /// Interaction logic for MaskEditDialog.xaml
    /// </summary>
    public partial class MaskEditDialog : WindowBaseForNode
        {
        /// <summary>
        /// Keyed by the property item's hash code; an item gets the double-click handler only the
        /// first time the grid prepares it, so a re-prepared item does not fire the handler twice.
        /// </summary>
        private Dictionary<int, int> ignoreAddHandler = new Dictionary<int, int>();
        /// <summary>
        /// Hash codes of ancestor items whose double-click event fires after a nested item already
        /// handled the same double-click; each entry is consumed by one event.
        /// </summary>
        private Dictionary<int, int> ignoreDoubleClick = new Dictionary<int, int>();
        private AmorphicObject aoValueChanges;
        /// <summary>
        /// Holds the value passed on the next Select All click; it starts false, so the first click
        /// clears visibility, matching the "De-select All" caption in the XAML.
        /// </summary>
        private bool bSelectAllStatus;

        public MaskEditDialog()
            {
            InitializeComponent();
            aoValueChanges = new AmorphicObject();
            bSelectAllStatus = false;
            }

        /// <summary>
        /// Override for the OnInitialized() event.
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnInitialized(EventArgs e)
            {
            base.OnInitialized(e);

            // Set default size
            Width = 700;
            Height = 800;

            // Set reasonable width for the name column in the property grid
            pgObj.NameColumnWidth = 525;
            }

        public void AssignObjectToDisplay(Object maskObj)
            {
            pgObj.SelectedObject = maskObj;
            }

        /// <summary>
        /// Returns object to configure.
        /// </summary>
        public AmorphicObject DataObject()
            {
            return pgObj.SelectedObject as AmorphicObject;
            }

        /// <summary>
        /// Returns the piecewise changes in value.
        /// </summary>
        public AmorphicObject DataChanges()
            {
            return aoValueChanges;
            }


        /// <summary>
        /// Handler for the user clicking the OK button.
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        void OK_Button_Click(object sender, RoutedEventArgs e)
            {
            AmorphicObject amObj = DataObject();
            // Item1 lists conflicting fields separated by '|' and Item2 is the message text; an
            // empty Item1 means there are no conflicts.
            Tuple<string,string> rgsFieldInError = DialogSupport.GetDesignerConflicts(amObj);
            if (!String.IsNullOrEmpty(rgsFieldInError.Item1))
                {
                string str = rgsFieldInError.Item1;
                str = Environment.NewLine + Environment.NewLine +
                    AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.DesignViewConflictsRefLabel +
                    str.Trim(new char[] { '|' });
                MessageBox.Show(rgsFieldInError.Item2 + str,
                                AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.DesignViewConflictsTitle,
                                MessageBoxButton.OK);
                return;
                }

            if (!amObj.IsValid())
                {
                // Get the fields in error
                string str = DialogSupport.GetErrorFieldName(amObj);
                str = Environment.NewLine + Environment.NewLine +
                    AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.DesignViewConflictsRefLabel +
                    str.Trim(new char[] { '|' });
                MessageBox.Show(AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.InvalidParameterValues + str,
                                AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.InvalidParameterValuesTitle,
                                MessageBoxButton.OK);
                return;
                }

            DialogResult = true;
            }

        /// <summary>
        /// Handler for the user clicking the Cancel button.
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        void Cancel_Button_Click(object sender, RoutedEventArgs e)
            {
            DialogResult = false;
            }

        /// <summary>
        /// Handler for the user clicking the Select All/De-select All button.
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        void SelectAll_Button_Click(object sender, RoutedEventArgs e)
            {
            // The current flag is applied before it is toggled, so the caption set below names the
            // action the next click will perform.
            DialogSupport.SetVisibilityForAllChildren(pgObj.SelectedObject as AmorphicObject, bSelectAllStatus);
            bSelectAllStatus = !bSelectAllStatus;
            if (bSelectAllStatus)
                btnSelectAll.Content = "Select All";
            else
                btnSelectAll.Content = "De-select All";
            }

        /// <summary>
        /// Handler for the user clicking the Expand One Level button.
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        void ExpandOneLevel_Button_Click(object sender, RoutedEventArgs e)
            {
            DialogSupport.ExpandCollapseObjectOneLevel(pgObj, true, false);
            }

        /// <summary>
        /// Handler for the user clicking the Collapse One Level button.
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        void CollapseOneLevel_Button_Click(object sender, RoutedEventArgs e)
            {
            DialogSupport.ExpandCollapseObjectOneLevel(pgObj, false, false);
            }

        /// <summary>
        /// Handler for the user clicking the Debug button.
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        void Debug_Button_Click(object sender, RoutedEventArgs e)
            {
            // Intended to be here only for debugging
            MessageBox.Show("For debugging!");
            }

        /// <summary>
        /// Handler for the value changed event.
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        void pgObj_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
            {
            var pg = sender as PropertyGrid;
            if (pg != null)
                {
                PropertyItem pi = pg.SelectedPropertyItem as PropertyItem;
                if (pi != null && pi.PropertyDescriptor.Name == "propVisible")
                    {
                    // A null or non-bool new value counts as not visible.
                    bool bVisible = (e.NewValue as bool?) == true ? true : false;
                    // Only edits to the "propVisible" field are propagated up to parent items;
                    // other edits are left alone.
                    DialogSupport.SetVisibilityForParents(pi, bVisible);
                    }
                }
            }

        void OnPreparePropertyItem(object sender, PropertyItemEventArgs e)
            {
            // Uses the item's hash code as its identity, so the same PropertyItem instance is
            // matched across repeated prepare events.
            int iHashCode = e.PropertyItem.GetHashCode();
            if (!ignoreAddHandler.ContainsKey(iHashCode))
                {
                ignoreAddHandler.Add(iHashCode, 0);
                ((UIElement)e.PropertyItem).AddHandler(Control.MouseDoubleClickEvent, new MouseButtonEventHandler(OnPropertyItemDoubleClicked));
                }
            }

        /// <summary>
        /// MouseDoubleClick bubbles from a nested item up through its ancestor items, so without
        /// the skip list one double-click would toggle every expandable ancestor as well.
        /// </summary>
        void OnPropertyItemDoubleClicked(object sender, MouseButtonEventArgs e)
            {
            var pi = sender as PropertyItem;
            // pi is dereferenced here before the null check below, so a sender that is not a
            // PropertyItem throws at this point.
            int iHashCode = pi.GetHashCode();
            // This item is an ancestor registered by a nested item's double-click, so its copy of
            // the bubbled event is consumed and ignored.
            if (ignoreDoubleClick.ContainsKey(iHashCode))
                {
                ignoreDoubleClick.Remove(iHashCode);
                return;
                }

            if (pi != null && pi.IsExpandable == true)
                {
                PropertyItem pic = pi;
                // Registers every ancestor up to level 0, so each ancestor ignores exactly one
                // following double-click event, namely the bubbled copy of this one.
                while (pic.Level > 0)
                    {
                    pic = pic.ParentElement as PropertyItem;
                    // Add throws if the ancestor is already registered, for example when an
                    // earlier registration was never consumed.
                    ignoreDoubleClick.Add(pic.GetHashCode(), 0);
                    }
                pi.IsExpanded = !pi.IsExpanded;
                }
            }


        /// <summary>
        /// Override the OnRenderSizeChanged event.
        /// </summary>
        /// <param name="sizeInfo">Information about the size of the render size</param>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
            {
            base.OnRenderSizeChanged(sizeInfo);

            if (!sizeInfo.WidthChanged)
                return;

            Size sizeTarget = pgObj.RenderSize;
            double dNameColumnWidthOld = pgObj.NameColumnWidth;
            double dMinNameColumnWidth = dNameColumnWidthOld;
            // Layout and rendering are suspended while items are measured, so the temporary
            // measurements are not drawn.
            using (this.Dispatcher.DisableProcessing())
                {
                // Walks every top-level item and its nested items breadth-first, so names at every
                // depth are measured.
                foreach (PropertyItem piTop in pgObj.Properties)
                    {
                    Queue<PropertyItem> queue = new Queue<PropertyItem>();
                    queue.Enqueue(piTop);
                    while (queue.Count > 0)
                        {
                        PropertyItem pi = queue.Dequeue();

                        // Add nested children to the queue
                        foreach (PropertyItem piChild in pi.Properties)
                            queue.Enqueue(piChild);

                        // Special use case: If the new window is wider than the old window, then
                        // only properties whose names are trimmed can need a wider name column.
                        if (sizeInfo.PreviousSize.Width < sizeInfo.NewSize.Width)
                            {
                            TrimmedTextBlock ttb = pi.Template.FindName("_text", pi) as TrimmedTextBlock;
                            if (ttb != null && ttb.IsTextTrimmed == false)
                                continue;
                            }

                        // Here's where the magic happens
                        pi.Measure(sizeInfo.NewSize);
                        Point pntHeaderBase = pi.TranslatePoint(new Point(0, 0), pgObj);
                        // Width is the desired size plus the header's X offset plus 15 per nesting
                        // level plus 5; for example 200 + 40 + (2 + 1) * 15 + 5 = 290 for an item
                        // at level 2.
                        double dNameColumnWidth = pi.DesiredSize.Width + pntHeaderBase.X + (pi.Level + 1) * 15 + 5.0;
                        if (dNameColumnWidth > dMinNameColumnWidth)
                            {
                            // Capped at three quarters of the new width; for example a 700-wide
                            // window allows at most 525.
                            dMinNameColumnWidth = Math.Min(0.75 * sizeInfo.NewSize.Width, dNameColumnWidth);
                            }
                        }
                    }

                // Restore the original column width
                pgObj.NameColumnWidth = dNameColumnWidthOld;
                }
            // The column only grows when the window widens and only shrinks when it narrows, so a
            // resize never moves the column against the direction of the resize.
            if (sizeInfo.PreviousSize.Width < sizeInfo.NewSize.Width)
                {
                if (dMinNameColumnWidth > dNameColumnWidthOld)
                    pgObj.NameColumnWidth = dMinNameColumnWidth;
                }
            else
                {
                if (dMinNameColumnWidth < dNameColumnWidthOld)
                    pgObj.NameColumnWidth = dMinNameColumnWidth;
                }
            }

        public override int HelpId
            {
            get { return 16256; }
            }
        }
    }
