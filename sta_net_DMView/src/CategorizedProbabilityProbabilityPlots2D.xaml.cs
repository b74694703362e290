/*
 * Code-behind for a WindowBaseForNode view; the constructor's only step loads the XAML markup.
 */
#pragma warning disable 1591

namespace AlreRen.DataMinerNodes.View {
    
    
    /// <summary>
    /// CategorizedProbabilityProbabilityPlots2D
    /// </summary>
    public partial class CategorizedProbabilityProbabilityPlots2D : WindowBaseForNode {



        public CategorizedProbabilityProbabilityPlots2D()
        {
        // Named elements are unset until this returns.
        InitializeComponent();
        }
    }
}

#pragma warning restore 1591
