/*
 * Code-behind for a WindowBaseForNode view whose content is defined in XAML.
 */
#pragma warning disable 1591

namespace AlreRen.DataMinerNodes.View {
    
    
    /// <summary>
    /// CategorizedPieCharts2D
    /// </summary>
    public partial class CategorizedPieCharts2D : WindowBaseForNode {



        public CategorizedPieCharts2D()
        {
        // Loads that content; named elements are assigned here.
        InitializeComponent();
        }
    }
}

#pragma warning restore 1591
