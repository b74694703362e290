/*
 * Code-behind for the CorrespondenceAnalysis view: its constructor only loads the XAML-defined
 * layout through InitializeComponent, on top of WindowBaseForNode.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for CorrespondenceAnalysis.xaml
    /// </summary>
    public partial class CorrespondenceAnalysis : WindowBaseForNode
    {
        public CorrespondenceAnalysis()
        {
            InitializeComponent();
        }
    }
}
