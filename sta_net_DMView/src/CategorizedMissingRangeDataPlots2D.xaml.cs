/*
 * Code-behind for a WindowBaseForNode view; the constructor only loads the accompanying XAML
 * markup.
 */
#pragma warning disable 1591

namespace AlreRen.DataMinerNodes.View {
    
    
    /// <summary>
    /// CategorizedMissingRangeDataPlots2D
    /// </summary>
    public partial class CategorizedMissingRangeDataPlots2D : WindowBaseForNode {



        public CategorizedMissingRangeDataPlots2D()
        {
        // Must run before named elements are touched.
        InitializeComponent();
        }
    }
}

#pragma warning restore 1591
