using AlreRen.WpfControlLibrary;
using sta_net_DMModel;
using System.Windows;
using System.Windows.Controls;
using sta_net_DMControllers;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Standard Histograms
    /// </summary>
    public partial class Histograms : WindowBaseForNode
    {   
        public Histograms()
        {
            // Loads the window's markup; named elements are usable only after this returns.
            InitializeComponent();
        }
    }
}
