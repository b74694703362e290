/*
 * Builds a WindowBaseForNode subclass from its paired XAML markup; it adds no members, handlers or
 * state beyond that base.
 */
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.WpfControlLibrary;
using System.Windows.Forms;
namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.T_Test.Dependent
{
    /// <summary>
    /// Interaction logic for Module.xaml
    /// </summary>
    public partial class Module : WindowBaseForNode
    {
        public Module()
        {
            // Loads the paired XAML into this instance, so named elements exist only after this
            // call.
            InitializeComponent();
        }
    }
}
