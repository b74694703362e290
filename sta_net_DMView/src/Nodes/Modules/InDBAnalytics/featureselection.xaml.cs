/*
 * Code-behind for a window derived from WindowBaseForNode whose constructor only loads its XAML
 * layout; no other behavior is added.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.View;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.InDBAnalytics
{
    /// <summary>
    /// Interaktionslogik für FeatureSelection.xaml
    /// </summary>
    public partial class
      FeatureSelection : WindowBaseForNode
    {
        public FeatureSelection()
        {
            InitializeComponent();
        }

    }
}
