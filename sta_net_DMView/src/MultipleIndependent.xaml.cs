/*
 * Code-behind for the MultipleIndependent window, a WindowBaseForNode whose constructor only loads
 * the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;

using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for MultipleIndependent.xaml
    /// </summary>
    public partial class MultipleIndependent : WindowBaseForNode
    {
        public MultipleIndependent()
        {
            // Must run before any named element is used.
            InitializeComponent();
        }
    }
}
