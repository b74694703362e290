/*
 * Code-behind for the VariabilityBoundary view, a WindowBaseForNode whose constructor only runs
 * InitializeComponent to build its XAML tree.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for VariabilityBoundary.xaml
    /// </summary>
    public partial class VariabilityBoundary : WindowBaseForNode
    {
        public VariabilityBoundary()
        {
            InitializeComponent();
        }

       

    }
}
