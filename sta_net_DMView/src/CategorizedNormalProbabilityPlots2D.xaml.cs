/*
 * Code-behind for a WindowBaseForNode view, with warning 1591 for missing XML documentation
 * disabled until the file ends.
 */
#pragma warning disable 1591

namespace AlreRen.DataMinerNodes.View {
    
    
    /// <summary>
    /// CategorizedNormalProbabilityPlots2D
    /// </summary>
    public partial class CategorizedNormalProbabilityPlots2D : WindowBaseForNode {



        public CategorizedNormalProbabilityPlots2D()
        {
        // Creates the markup's controls.
        InitializeComponent();
        }
    }
}

#pragma warning restore 1591
