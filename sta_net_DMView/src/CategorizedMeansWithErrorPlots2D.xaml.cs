/*
 * Code-behind for a WindowBaseForNode view that adds no behaviour beyond loading its XAML.
 */
#pragma warning disable 1591

namespace AlreRen.DataMinerNodes.View {
    
    
    /// <summary>
    /// CategorizedMeansWithErrorPlots2D
    /// </summary>
    public partial class CategorizedMeansWithErrorPlots2D : WindowBaseForNode {



        public CategorizedMeansWithErrorPlots2D()
        {
        // Named elements stay null until this runs.
        InitializeComponent();
        }
    }
}

#pragma warning restore 1591
