/*
 * Code-behind for the ByGroupDailog window, a WindowBaseForNode whose only work here is loading
 * its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;

using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for ByGroupDailog.xaml
    /// </summary>
    public partial class ByGroupDailog : WindowBaseForNode
    {
        public ByGroupDailog()
        {
            // Must run before any named element is used.
            InitializeComponent();
        }
    }
}
