using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Canonical
{
    /// <summary>
    /// Interaction logic for Quick.xaml
    /// </summary>
    public partial class SpecificationsQuick : UserControl
    {
        /// <summary>
        /// The markup file is named Quick, but its x:Class must name SpecificationsQuick.
        /// </summary>
        public SpecificationsQuick()
        {
            InitializeComponent();
        }
    }
}
