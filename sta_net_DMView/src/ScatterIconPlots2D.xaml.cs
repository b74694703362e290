using System.Windows;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for ScatterIconPlots2D.xaml
    /// </summary>
    public partial class ScatterIconPlots2D : WindowBaseForNode
    {
        public ScatterIconPlots2D() 
        {
            // Loads the XAML markup, which holds all of this window's layout and bindings; named
            // fields are null before it.
            InitializeComponent();
        }
    }
}
