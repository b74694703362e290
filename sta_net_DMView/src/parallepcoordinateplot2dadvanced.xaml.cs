/*
 * Code-behind for ParallelCoordinate2DAdvanced, a plain UserControl rather than a
 * WindowBaseForNode, whose construction only loads its XAML content.
 */
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for ParallelCoordinate2DAdvanced.xaml
    /// </summary>
    public partial class ParallelCoordinate2DAdvanced : UserControl
    {
        public ParallelCoordinate2DAdvanced()
        {
            InitializeComponent();
        }
    }
}
