/*
 * Code-behind for a WPF user control whose layout is declared in XAML, with warning 1591 silenced
 * for this file.
 */
#pragma warning disable 1591

namespace AlreRen.DataMinerNodes.View {
    
    
    /// <summary>
    /// CategorizedProbabilityProbabilityPlots2DAdvanced
    /// </summary>
    public partial class CategorizedProbabilityProbabilityPlots2DAdvanced : System.Windows.Controls.UserControl {
  
        public CategorizedProbabilityProbabilityPlots2DAdvanced()
        {
        // Loads that layout.
        InitializeComponent();
        }
    }
}

#pragma warning restore 1591
