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
    /// Interaction logic for ParameterEditDialog.xaml
    /// </summary>
    public partial class ParameterEditDialog : WindowBaseForNode
        {
        /// <summary>
        /// Keyed by the property item's hash code; an item gets the double-click handler only the
        /// first time the grid prepares it, so a re-prepared item does not fire the handler twice.
        /// </summary>
        private Dictionary<int, int> ignoreAddHandler = new Dictionary<int, int>();
        /// <summary>
        /// Hash codes of ancestor items whose bubbled double-click event must be skipped once after
        /// a nested item handled it.
        /// </summary>
        private Dictionary<int, int> ignoreDoubleClick = new Dictionary<int, int>();
        private AmorphicObject aoValueChanges;

        public ParameterEditDialog()
            {
            InitializeComponent();
            aoValueChanges = new AmorphicObject();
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

        public void AssignObjectToDisplay(Object paramObj)
            {
            pgObj.SelectedObject = paramObj;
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

            // Unlike the mask dialog, only field validity is checked here; there is no
            // designer-conflict check.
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
        /// Handler for the user clicking the Expand One Level button.
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        void ExpandOneLevel_Button_Click(object sender, RoutedEventArgs e)
            {
            // Unlike the mask dialog, expand passes true as the third argument while collapse
            // passes false.
            DialogSupport.ExpandCollapseObjectOneLevel(pgObj, true, true);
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
                // Each value edit is recorded in aoValueChanges, which callers read back through
                // DataChanges.
                DialogSupport.AddChangeEntry(pg.SelectedPropertyItem as PropertyItem, aoValueChanges);
                }
            }

        void OnPreparePropertyItem(object sender, PropertyItemEventArgs e)
            {
            int iHashCode = e.PropertyItem.GetHashCode();
            if (!ignoreAddHandler.ContainsKey(iHashCode))
                {
                ignoreAddHandler.Add(iHashCode, 0);
                ((UIElement)e.PropertyItem).AddHandler(Control.MouseDoubleClickEvent, new MouseButtonEventHandler(OnPropertyItemDoubleClicked));
                }
            }

        /// <summary>
        /// The double-click bubbles through ancestor items, so ancestors are registered to skip the
        /// bubbled copy and only the innermost item toggles.
        /// </summary>
        void OnPropertyItemDoubleClicked(object sender, MouseButtonEventArgs e)
            {
            var pi = sender as PropertyItem;
            int iHashCode = pi.GetHashCode();
            // This item is an ancestor registered by a nested item's double-click, so its copy of
            // the bubbled event is consumed once and ignored.
            if (ignoreDoubleClick.ContainsKey(iHashCode))
                {
                ignoreDoubleClick.Remove(iHashCode);
                return;
                }

            if (pi != null && pi.IsExpandable == true)
                {
                PropertyItem pic = pi;
                // Add throws if an ancestor is still registered from a double-click whose bubbled
                // copy never arrived.
                while (pic.Level > 0)
                    {
                    pic = pic.ParentElement as PropertyItem;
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
            using (this.Dispatcher.DisableProcessing())
                {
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
                        // level plus 5; for example 200 + 40 + 3 * 15 + 5 = 290 at level 2.
                        double dNameColumnWidth = pi.DesiredSize.Width + pntHeaderBase.X + (pi.Level + 1) * 15 + 5.0;
                        if (dNameColumnWidth > dMinNameColumnWidth)
                            {
                            // Capped at 75% of the new window width.
                            dMinNameColumnWidth = Math.Min(0.75 * sizeInfo.NewSize.Width, dNameColumnWidth);
                            }
                        }
                    }

                // Restore the original column width
                pgObj.NameColumnWidth = dNameColumnWidthOld;
                }
            // Grows only on widening and shrinks only on narrowing.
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
            get { return 16257; }
            }
        }
    }
