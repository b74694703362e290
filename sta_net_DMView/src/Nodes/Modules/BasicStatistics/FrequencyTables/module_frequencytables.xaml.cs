
namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.FrequencyTables
{
	/// <summary>
	/// Interaction logic for module_frequencytables.xaml
	/// </summary>
    public partial class Module : WindowBaseForNode
    {
        public Module()
        {
            // Builds this window from its XAML before any named element can be used.
            this.InitializeComponent();
        }
    }
}
