using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for PCCA.xaml
    /// </summary>
    public partial class PCCA : WindowBaseForNode
    {
        public PCCA()
        {
            // Loads this window's layout from XAML; named controls stay null until it returns.
            InitializeComponent();
        }
    }
}
