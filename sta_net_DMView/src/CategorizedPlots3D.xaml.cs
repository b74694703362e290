/*
 * Code-behind for a WindowBaseForNode view that only loads its XAML markup.
 */
#pragma warning disable 1591

namespace AlreRen.DataMinerNodes.View {
    
    
    /// <summary>
    /// CategorizedPlots3D
    /// </summary>
    public partial class CategorizedPlots3D : WindowBaseForNode {



        public CategorizedPlots3D()
        {
        // Builds the markup's controls.
        InitializeComponent();
        }
    }
}

#pragma warning restore 1591
