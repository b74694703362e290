using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.DataMinerAnalysis
{
    /// <summary>
    /// Interaction logic for Quick.xaml
    /// </summary>
    public partial class Quick : UserControl
    {
        /// <summary>
        /// Quick analysis panel; its behaviour lives in XAML and bindings.
        /// </summary>
        public Quick()
        {
            InitializeComponent();
        }
    }
}
