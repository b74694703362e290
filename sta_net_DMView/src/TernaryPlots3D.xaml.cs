/*
 * Code-behind for the TernaryPlots3D window, a WindowBaseForNode that does nothing here beyond
 * loading its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;

using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for TernaryPlots3D.xaml
    /// </summary>
    public partial class TernaryPlots3D : WindowBaseForNode
    {
        public TernaryPlots3D()
        {
            // Loads the XAML markup and wires its named elements.
            InitializeComponent();
        }
    }
}
