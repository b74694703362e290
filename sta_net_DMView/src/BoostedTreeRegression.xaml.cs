/*
 * Code-behind for the BoostedTreeRegression window, a WindowBaseForNode whose constructor only
 * loads the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;

using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for BoostedTreeRegression.xaml
    /// </summary>
    public partial class BoostedTreeRegression : WindowBaseForNode
    {
        public BoostedTreeRegression()
        {
            // Loads the XAML markup and wires its named elements.
            InitializeComponent();
        }
    }
}
