/*
 * Code-behind for a WPF user control, with warning 1591 suppressed for its undocumented public
 * members.
 */
#pragma warning disable 1591

namespace AlreRen.DataMinerNodes.View {
    
    
    /// <summary>
    /// CategorizedPieCharts2DAdvanced
    /// </summary>
    public partial class CategorizedPieCharts2DAdvanced : System.Windows.Controls.UserControl {
  
        public CategorizedPieCharts2DAdvanced()
        {
        // Loads the control's XAML layout.
        InitializeComponent();
        }
    }
}

#pragma warning restore 1591
