/*
 * Code-behind for the FeatureSelection window, a WindowBaseForNode that does nothing here beyond
 * loading its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;
using System.Windows.Controls.Primitives;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for FeatureSelection.xaml
    /// </summary>
    public partial class FeatureSelection : WindowBaseForNode
    {
        public FeatureSelection()
        {
            // Loads the XAML markup and wires its named elements before anything else.
            InitializeComponent();
        }
    }
}
