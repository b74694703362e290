using System.Windows;
using System.Windows.Controls;
using AlreRen.WpfControlLibrary;
using sta_net_DMModel;
using sta_net_view;
using sta_net_solution_resources;
namespace AlreRen.DataMinerNodes.View
{
    public partial class ContourPlots3D : WindowBaseForNode
    {
        public ContourPlots3D()
        {
            // Loads the markup; code reading named elements must follow this line.
            InitializeComponent();
        }
    }
}
