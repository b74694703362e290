/*
 * Code-behind for a WPF user control, suppressing warning 1591 so its public members need no XML
 * documentation.
 */
#pragma warning disable 1591

namespace AlreRen.DataMinerNodes.View {
    
    
    /// <summary>
    /// CategorizedMeansWithErrorPlots2DAdvanced
    /// </summary>
    public partial class CategorizedMeansWithErrorPlots2DAdvanced : System.Windows.Controls.UserControl {
  
        public CategorizedMeansWithErrorPlots2DAdvanced()
        {
        // Builds the control's element tree.
        InitializeComponent();
        }
    }
}

#pragma warning restore 1591
