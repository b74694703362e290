using Newtonsoft.Json;
using sta_net_DMControllers;
using AlreRen.WpfControlLibrary;
using sta_net_DMModel;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    public partial class XCategoryBoundary : WindowBaseForNode
    {
        public XCategoryBoundary()
        {
            // Builds the window from markup; named fields stay null before this call.
            InitializeComponent();
        }
    }
}
