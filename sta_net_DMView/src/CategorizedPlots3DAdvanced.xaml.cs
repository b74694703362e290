/*
 * Code-behind for a WPF user control defined by its XAML, adding no fields or handlers.
 */
#pragma warning disable 1591

namespace AlreRen.DataMinerNodes.View {
    
    
    /// <summary>
    /// CategorizedPlots3DAdvanced
    /// </summary>
    public partial class CategorizedPlots3DAdvanced : System.Windows.Controls.UserControl {
  
        public CategorizedPlots3DAdvanced()
        {
        // Loads that XAML.
        InitializeComponent();
        }
    }
}

#pragma warning restore 1591
