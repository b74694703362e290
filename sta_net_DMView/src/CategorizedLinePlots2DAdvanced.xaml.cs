/*
 * Code-behind for a WPF user control whose layout comes entirely from its XAML markup.
 */
#pragma warning disable 1591

namespace AlreRen.DataMinerNodes.View {
    
    
    /// <summary>
    /// CategorizedLinePlots2DAdvanced
    /// </summary>
    public partial class CategorizedLinePlots2DAdvanced : System.Windows.Controls.UserControl {
  
        public CategorizedLinePlots2DAdvanced()
        {
        // Loads that markup before the control is used.
        InitializeComponent();
        }
    }
}

#pragma warning restore 1591
