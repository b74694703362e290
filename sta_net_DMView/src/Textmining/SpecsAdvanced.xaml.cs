using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Textmining
{
    /// <summary>
    /// Interaction logic for SpecsAdvanced.xaml
    /// </summary>
    public partial class SpecsAdvanced : UserControl
    {
        /// <summary>
        /// The markup holds only the custom check box; no code-behind logic is attached.
        /// </summary>
        public SpecsAdvanced()
        {
            this.InitializeComponent();
        }
    }
}
