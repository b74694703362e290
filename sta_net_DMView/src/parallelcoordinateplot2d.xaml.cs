/*
 * Code-behind for ParallelCoordinate2D, a WindowBaseForNode whose constructor only loads its XAML
 * content through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for ParallelCoordinate2D.xaml
    /// </summary>
    public partial class ParallelCoordinate2D : WindowBaseForNode
    {
        public ParallelCoordinate2D()
        {
            InitializeComponent();
        }
    }
}
