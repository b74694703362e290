/*
 * Code-behind for the MultipleDependent window, a WindowBaseForNode that does nothing here beyond
 * loading its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;

using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for MultipleDependent.xaml
    /// </summary>
    public partial class MultipleDependent : WindowBaseForNode
    {
        public MultipleDependent()
        {
            // Loads the XAML markup and wires its named elements.
            InitializeComponent();
        }
    }
}
