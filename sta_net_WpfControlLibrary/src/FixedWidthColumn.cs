/*
 * A GridView column whose width is pinned to FixedWidth: Width is coerced, so whatever value Width
 * is given, the column keeps FixedWidth. Changing FixedWidth re-runs that coercion.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.WpfControlLibrary
{
    public class FixedWidthColumn : GridViewColumn
    {
        public static readonly DependencyProperty FixedWidthProperty;

        static FixedWidthColumn()
        {
            FixedWidthProperty =
                DependencyProperty.Register("FixedWidth",
                  typeof(double), typeof(FixedWidthColumn),
                  new FrameworkPropertyMetadata(
                        double.NaN, OnFixedWidthChanged));

            WidthProperty.OverrideMetadata(
                 typeof(FixedWidthColumn),
                 new FrameworkPropertyMetadata(null,
                     new CoerceValueCallback(OnCoerceWidth)));
        }

        /// <summary>
        /// Ignores baseValue and returns FixedWidth; with the default NaN the column auto-sizes as
        /// a GridViewColumn does for a NaN width.
        /// </summary>
        private static object OnCoerceWidth(DependencyObject o, object baseValue)
        {
            FixedWidthColumn column = o as FixedWidthColumn;
            return column != null ? column.FixedWidth : 0d;
        }

        public double FixedWidth
        {
            get { return (double)GetValue(FixedWidthProperty); }
            set { SetValue(FixedWidthProperty, value); }
        }

        private static void OnFixedWidthChanged(DependencyObject o,
            DependencyPropertyChangedEventArgs e)
        {
            FixedWidthColumn column = o as FixedWidthColumn;

            if (column != null)
            {
                // Forces Width to be coerced again so the new FixedWidth takes effect at once.
                column.CoerceValue(WidthProperty);
            }
        }
    }
}
