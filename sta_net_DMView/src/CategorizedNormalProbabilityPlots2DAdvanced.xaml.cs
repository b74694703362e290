/*
 * Code-behind for a WPF user control; its constructor just loads the matching XAML and holds no
 * state.
 */
#pragma warning disable 1591

namespace AlreRen.DataMinerNodes.View {
    
    
    /// <summary>
    /// CategorizedNormalProbabilityPlots2DAdvanced
    /// </summary>
    public partial class CategorizedNormalProbabilityPlots2DAdvanced : System.Windows.Controls.UserControl {
  
        public CategorizedNormalProbabilityPlots2DAdvanced()
        {
        // Builds the element tree.
        InitializeComponent();
        }
    }
}

#pragma warning restore 1591
