/*
 * Builds a WPF Grid layout at run time from a two-level collection of view-model cells, where each
 * inner collection is one row. The template must contain a Grid named m_GridControl.
 * OnApplyTemplate captures it, and both OnApplyTemplate and the GridContent change callback call
 * UpdateGrid. UpdateGrid clears the grid, rebuilds the row and column definitions, and then adds
 * one cell control per data cell. The first row and first column get the header styles, and the
 * top-left cell is left empty.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.STATISTICA.Solution.WoE.View
{
    public class InteractionGrid : Control
    {
        /// <summary>
        /// Replacing the whole collection rebuilds the grid through OnGridChanged. Adding or
        /// removing items inside the existing collections does not, since no collection-change
        /// handler is attached.
        /// </summary>
        public static readonly DependencyProperty GridContentProperty =
            DependencyProperty.Register("GridContent",
            typeof(ObservableCollection<ObservableCollection<ViewModel.GridCell>>), typeof(InteractionGrid), 
            
            new PropertyMetadata(new PropertyChangedCallback(OnGridChanged)));

        /// <summary>
        /// Grid part taken from the template. It stays null until OnApplyTemplate runs, and
        /// UpdateGrid does nothing while it is null.
        /// </summary>
        private Grid m_Grid = null;

        public static readonly DependencyProperty HeaderRowCellStyleProperty =
            DependencyProperty.RegisterAttached("HeaderRowCellStyle", typeof(Style), typeof(InteractionGrid), null);
        public static readonly DependencyProperty ColumnRowCellStyleProperty =
            DependencyProperty.RegisterAttached("ColumnCellRowStyle", typeof(Style), typeof(InteractionGrid), null);
        public static readonly DependencyProperty CellStyleProperty =
            DependencyProperty.RegisterAttached("CellStyle", typeof(Style), typeof(InteractionGrid), null);
        /// <summary>
        /// The row and column styles are read only while UpdateGrid builds definitions, so changing
        /// one later has no effect until the content is replaced or the template is reapplied.
        /// </summary>
        public static readonly DependencyProperty ColumnStyleProperty =
            DependencyProperty.RegisterAttached("ColumnStyle", typeof(Style), typeof(InteractionGrid), null);
        public static readonly DependencyProperty RowStyleProperty =
            DependencyProperty.RegisterAttached("RowStyle", typeof(Style), typeof(InteractionGrid), null);
        public static readonly DependencyProperty HeaderColumnStyleProperty =
            DependencyProperty.RegisterAttached("HeaderColumnStyle", typeof(Style), typeof(InteractionGrid), null);
        public static readonly DependencyProperty HeaderRowStyleProperty =
            DependencyProperty.RegisterAttached("HeaderRowStyle", typeof(Style), typeof(InteractionGrid), null);
       

       
        public ObservableCollection<ObservableCollection<ViewModel.GridCell>> GridContent
        {
            get { return (ObservableCollection<ObservableCollection<ViewModel.GridCell>>)GetValue(GridContentProperty); }
            set { SetValue(GridContentProperty, value); }
        }
        public Style HeaderRowCellStyle
        {
            get { return (Style)GetValue(HeaderRowCellStyleProperty); }
            set { SetValue(HeaderRowCellStyleProperty, value); }
        }
        public Style ColumnRowCellStyle
        {
            get { return (Style)GetValue(ColumnRowCellStyleProperty); }
            set { SetValue(ColumnRowCellStyleProperty, value); }
        }
        public Style CellStyle
        {
            get { return (Style)GetValue(CellStyleProperty); }
            set { SetValue(CellStyleProperty, value); }
        }
        public Style ColumnStyle
        {
            get { return (Style)GetValue(ColumnStyleProperty); }
            set { SetValue(ColumnStyleProperty, value); }
        }
        public Style RowStyle
        {
            get { return (Style)GetValue(RowStyleProperty); }
            set { SetValue(RowStyleProperty, value); }
        }
        public Style HeaderColumnStyle
        {
            get { return (Style)GetValue(HeaderColumnStyleProperty); }
            set { SetValue(HeaderColumnStyleProperty, value); }
        }
        public Style HeaderRowStyle
        {
            get { return (Style)GetValue(HeaderRowStyleProperty); }
            set { SetValue(HeaderRowStyleProperty, value); }
        }
        static InteractionGrid() 
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(InteractionGrid), new FrameworkPropertyMetadata(typeof(InteractionGrid)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            m_Grid = GetTemplateChild("m_GridControl") as Grid;
            // Content set before the template was applied was skipped by UpdateGrid because m_Grid
            // was null, so it is drawn here.
            UpdateGrid(GridContent);
        }

        private static void OnGridChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The values are compared as object references, so only a different collection
            // instance triggers a rebuild. UpdateGrid ignores null, which leaves the previous
            // layout in place.
            if (d is InteractionGrid && e.NewValue != e.OldValue) 
            {
                (d as InteractionGrid).UpdateGrid(e.NewValue);
            }
        }
        private void UpdateGrid(object p) 
        {
            if (p != null && p is ObservableCollection<ObservableCollection<ViewModel.GridCell>> && m_Grid != null)
            {
                // Clearing first ensures a rebuild keeps no cells or definitions from the previous
                // content.
                m_Grid.Children.Clear();
                m_Grid.RowDefinitions.Clear();
                m_Grid.ColumnDefinitions.Clear();
                
                bool bFirst = false;
                // First pass sizes the layout: one row definition per inner collection, with
                // column definitions counted from the first row only, so later rows with more
                // cells than the first get no extra columns.
                foreach(ObservableCollection<ViewModel.GridCell> cells in (p as ObservableCollection<ObservableCollection<ViewModel.GridCell>>) )
                {
                    if (!bFirst)
                    {
                        bFirst = true;
                        m_Grid.RowDefinitions.Add(new RowDefinition() { Style = HeaderRowStyle });
                        bool bFirstCell = false;
                        foreach (ViewModel.GridCell cell in cells)
                        {
                            if (!bFirstCell)
                            {
                                // Only the first column gets HeaderColumnStyle; for example, a
                                // first row of 4 cells gives one header column and 3 ColumnStyle
                                // columns.
                                m_Grid.ColumnDefinitions.Add(new ColumnDefinition() { Style = HeaderColumnStyle });
                                bFirstCell = true;
                            }
                            else 
                            {
                                m_Grid.ColumnDefinitions.Add(new ColumnDefinition() { Style = ColumnStyle });
                            }
                        }
                    }
                    else 
                    {
                        m_Grid.RowDefinitions.Add(new RowDefinition() { Style = RowStyle });
                    }
                }
                
                // Second pass places the cells: nRows and nCols track the position, so each
                // control lands at the grid row and column matching its place in the collections.
                // For example, 3 rows of 4 cells yield 11 cell controls.
                int nRows = 0;
                foreach (ObservableCollection<ViewModel.GridCell> cells in (p as ObservableCollection<ObservableCollection<ViewModel.GridCell>>) )
                {
                    int nCols = 0;
                    foreach (ViewModel.GridCell cell in cells)
                    {
                        // Skipping the top-left cell leaves the corner where the header row and
                        // header column meet empty. nCols still advances, so the rest of the
                        // header row lands in columns 1 onward.
                        if ((0 == nRows) && (0==nCols)) 
                        {
                            nCols++;
                            continue;
                        }
                        // Each control gets the view-model cell as its DataContext, so its
                        // template binds directly to that cell's members.
                        GridCell gc = new GridCell()
                        {
                            DataContext = cell
                        };

                        m_Grid.Children.Add(gc);
                        Grid.SetRow(gc, nRows);
                        Grid.SetColumn(gc, nCols);
                        nCols++;
                    }
                    nRows++;
                }
            }
        }

    }
}
