using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.DataHealthCheck
{
    /// <summary>
    /// Interaction logic for Quick_DataHealthCheck.xaml
    /// </summary>
    public partial class Quick : UserControl
    {
        /// <summary>
        /// This Quick lives in the DataHealthCheck namespace, separate from the CNTK Quick. Its
        /// markup x:Class must use that full namespace, or the generated InitializeComponent will
        /// not match this class.
        /// </summary>
        public Quick()
        {
            InitializeComponent();
        }
    }
}
