/*
 * Defines a templated control that shows one cell of the interaction grid, with a display string
 * and a style held as dependency properties. InteractionGrid creates one per data cell and sets
 * its DataContext to the matching view-model cell.
 */
using System.Windows;
using System.Windows.Controls;
namespace AlreRen.STATISTICA.Solution.WoE.View
{
    public class GridCell : Control
    {
     

        public static readonly DependencyProperty CellDisplayProperty =
            DependencyProperty.Register("CellDisplay", typeof(string), typeof(GridCell), null);

        

        public static readonly DependencyProperty CellStyleProperty =
    DependencyProperty.Register("CellStyle", typeof(Style), typeof(GridCell), null);

        public string CellDisplay
        {
            get { return (string)GetValue(CellDisplayProperty); }
            set { SetValue(CellDisplayProperty, value); }
        }
       
        public Style CellStyle
        {
            get { return (Style)GetValue(CellStyleProperty); }
            set { SetValue(CellStyleProperty, value); }
        }
        static GridCell() 
        {
            // Points the default style key at this type so its template comes from a theme style
            // keyed by GridCell rather than from Control's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GridCell), new FrameworkPropertyMetadata(typeof(GridCell)));
        }
    }
}
