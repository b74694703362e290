/*
 * Provides a property-grid editor for long text. ResolveEditor binds LongText to the item's Value,
 * two-way or one-way when read-only. When the item sits directly in this namespace's PropertyGrid,
 * it also sizes mlTextBox's drop-down to the grid's value column and resizes it on every grid
 * resize.
 */
namespace PropertyGridHelper
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using Xceed.Wpf.Toolkit.PropertyGrid;
    using Xceed.Wpf.Toolkit.PropertyGrid.Editors;

    public partial class MultiLineTextEditor : UserControl, ITypeEditor
    {
        /// <summary>
        /// Margin in device-independent pixels taken off the value-column width; it is applied only
        /// when the width exceeds it.
        /// </summary>
        private double dSub = 20.0;

        public MultiLineTextEditor()
        {
            this.InitializeComponent();
        }

        public static readonly DependencyProperty LongTextProperty = DependencyProperty.Register("LongText", typeof(string), typeof(MultiLineTextEditor), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public string LongText
        {
            get { return (string)GetValue(LongTextProperty); }
            set { SetValue(LongTextProperty, value); }
        }

        public FrameworkElement ResolveEditor(PropertyItem pItem)
        {
            // Exact type match: a subclass of PropertyGrid, GCNPropertyGrid included, skips the
            // width handling.
            if (pItem.ParentElement.GetType() == typeof(PropertyGrid))
            {
                PropertyGrid pGrid = (PropertyGrid)pItem.ParentElement;
                pGrid.SizeChanged += new SizeChangedEventHandler(MultiLineTextEditor_SizeChanged);
                if (!double.IsNaN(pGrid.ActualWidth))
                {
                    // Example: a grid 400 wide with a 150 name column gives 250, then 230 after
                    // the margin. A result of 0 or below leaves the drop-down width unchanged.
                    double dWidth = pGrid.ActualWidth - pGrid.NameColumnWidth;
                    if (dWidth > 0)
                    {
                        if (dWidth > dSub)
                        {
                            dWidth -= dSub;
                        }
                        mlTextBox.DropDownWidth = dWidth;
                    }
                }
            }
            Binding binding = new Binding("Value");
            binding.Source = pItem;
            binding.Mode = pItem.IsReadOnly ? BindingMode.OneWay : BindingMode.TwoWay;
            BindingOperations.SetBinding(this, MultiLineTextEditor.LongTextProperty, binding);
            return this;
        }

        private void MultiLineTextEditor_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            PropertyGrid pGrid = (PropertyGrid)sender;
            // Same calculation as in ResolveEditor, using the new width from the event, but
            // without the positive-width check.
            double dWidth = e.NewSize.Width - pGrid.NameColumnWidth;
            if (dWidth > dSub)
            {
                dWidth -= dSub;
            }
            mlTextBox.DropDownWidth = dWidth;
        }
    }
}
