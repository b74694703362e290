/*
 * TernaryPlots3DAdvanced is a plain UserControl rather than a WindowBaseForNode, and when
 * constructed it only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;

using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for TernaryPlots3DAdvanced.xaml
    /// </summary>    
    public partial class TernaryPlots3DAdvanced : UserControl
    {
        public TernaryPlots3DAdvanced()
        {
            InitializeComponent();
        }
    }
}
