using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.CorrelationMatrices
{
    /// <summary>
    /// The XAML for module settings .
    /// </summary>
    public partial class Quick_Specs : UserControl
    {
        /// <summary>
        /// The quick specification page's constructor only loads its markup.
        /// </summary>
        public Quick_Specs()
        {
            this.InitializeComponent();
        }
       
    }
}
