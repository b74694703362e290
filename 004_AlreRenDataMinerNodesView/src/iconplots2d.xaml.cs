using System.Windows;
using System.Windows.Controls;
using sta_net_view;
using AlreRen.WpfControlLibrary;
using sta_net_DMModel;

namespace AlreRen.DataMinerNodes.View
{
    public partial class IconPlots2D : WindowBaseForNode
    {
        public IconPlots2D()
        {
            // Builds the window from its markup; later setup depends on this running first.
            InitializeComponent();
        }
    }
}
