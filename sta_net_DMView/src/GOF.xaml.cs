/*
 * Code-behind for the GOF window, a WindowBaseForNode whose only work here is loading its XAML
 * layout.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;

using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for GOF.xaml
    /// </summary>
    public partial class GOF : WindowBaseForNode
    {
        public GOF()
        {
            // Must run before any named element is used.
            InitializeComponent();
        }
    }
}
