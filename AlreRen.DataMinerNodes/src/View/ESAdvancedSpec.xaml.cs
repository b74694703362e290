using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// The ES advanced pane's code behind file.
    /// </summary>
    public partial class ESAdvancedSpec : UserControl
    {
        /// <summary>
        /// The ES advanced pane's constructor.
        /// </summary>
        public ESAdvancedSpec()
        {
            // Loads the XAML that declares the AdvancedOption radio button.
            InitializeComponent();
        }
    }
}
