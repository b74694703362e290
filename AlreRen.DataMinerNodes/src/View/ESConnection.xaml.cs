using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// The ES connection pane's code behind file.
    /// </summary>
    public partial class ESConnection : UserControl
    {
        /// <summary>
        /// The ES connection pane's constructor.
        /// </summary>
        public ESConnection()
        {
            // Loads the XAML so that ESPwdBox exists before the ElasticSearch dialog reads or
            // writes its Password.
            InitializeComponent();
        }
    }
}
