using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// The ES Quick Specification pane's code behind file.
    /// </summary>
    public partial class ESQuickSpec : UserControl
    {
        /// <summary>
        /// The ES Quick Specification pane's constructor.
        /// </summary>
        public ESQuickSpec()
        {
            // Loads the XAML that declares the fileLoad image button.
            InitializeComponent();
        }
    }
}
