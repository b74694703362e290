/*
 * Code-behind for a WindowBaseForNode view; warning 1591 for undocumented public members is off
 * until restored.
 */
#pragma warning disable 1591

namespace AlreRen.DataMinerNodes.View {
    
    
    /// <summary>
    /// CategorizedQuantileQuantilePlots2D
    /// </summary>
    public partial class CategorizedQuantileQuantilePlots2D : WindowBaseForNode {



        public CategorizedQuantileQuantilePlots2D()
        {
        // Loads the XAML markup.
        InitializeComponent();
        }
    }
}

#pragma warning restore 1591
