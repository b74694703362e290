/*
 * Code-behind for a WindowBaseForNode view; warning 1591 for undocumented public members is turned
 * off.
 */
#pragma warning disable 1591

namespace AlreRen.DataMinerNodes.View {
    
    
    /// <summary>
    /// CategorizedLinePlots2D
    /// </summary>
    public partial class CategorizedLinePlots2D : WindowBaseForNode {



        public CategorizedLinePlots2D()
        {
        // Builds the markup's controls.
        InitializeComponent();
        }
    }
}

#pragma warning restore 1591
