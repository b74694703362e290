/*
 * Declares a grid type that inherits this namespace's PropertyGrid and registers its own default
 * style key, so themes can give it a separate template.
 */
namespace PropertyGridHelper
{
    using System.Windows;
    using Xceed.Wpf.Toolkit.PropertyGrid;

    public class GCNPropertyGrid : PropertyGrid
    {
        static GCNPropertyGrid()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GCNPropertyGrid), new FrameworkPropertyMetadata(typeof(GCNPropertyGrid)));
        }

        public GCNPropertyGrid()
            : base()
        {

        }
    }
}
