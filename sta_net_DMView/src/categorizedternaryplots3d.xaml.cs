/*
 * WindowBaseForNode subclass whose constructor only loads the content defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.WpfControlLibrary;
namespace AlreRen.DataMinerNodes.View
{
    public partial class CategorizedTernaryPlots3D : WindowBaseForNode
    {
        public CategorizedTernaryPlots3D()
        {
            InitializeComponent();
        }
    }
}
