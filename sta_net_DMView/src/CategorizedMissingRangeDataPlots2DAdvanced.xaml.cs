/*
 * Code-behind for a WPF user control with no logic of its own; everything visible is declared in
 * XAML.
 */
#pragma warning disable 1591

namespace AlreRen.DataMinerNodes.View {
    
    
    /// <summary>
    /// CategorizedMissingRangeDataPlots2DAdvanced
    /// </summary>
    public partial class CategorizedMissingRangeDataPlots2DAdvanced : System.Windows.Controls.UserControl {
  
        public CategorizedMissingRangeDataPlots2DAdvanced()
        {
        // Loads that XAML.
        InitializeComponent();
        }
    }
}

#pragma warning restore 1591
