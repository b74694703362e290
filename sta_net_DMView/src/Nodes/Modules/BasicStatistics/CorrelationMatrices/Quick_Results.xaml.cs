using System.Windows;
using System.Windows.Controls;


namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.CorrelationMatrices
{
    /// <summary>
    /// Module XAML with its code.
    /// </summary>
    public partial class Quick_Results : UserControl
    {
        /// <summary>
        /// The quick results page has no content yet beyond its empty grid.
        /// </summary>
        public Quick_Results()
        {
            this.InitializeComponent();
        }
       

    }
}
