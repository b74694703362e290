/*
 * Code-behind for the WaferPlots3D window, a WindowBaseForNode whose constructor only loads the
 * XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;

using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for WaferPlots3D.xaml
    /// </summary>
    public partial class WaferPlots3D : WindowBaseForNode
    {
        public WaferPlots3D()
        {
            // Must run before any named element is used.
            InitializeComponent();
        }
    }
}
