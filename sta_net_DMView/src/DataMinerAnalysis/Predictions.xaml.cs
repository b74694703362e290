using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.DataMinerAnalysis
{
    /// <summary>
    /// Interaction logic for Predictions.xaml
    /// </summary>
    public partial class Predictions : UserControl
    {
        /// <summary>
        /// Prediction panel; its behaviour lives in XAML and bindings.
        /// </summary>
        public Predictions()
        {
            InitializeComponent();
        }
    }
}
