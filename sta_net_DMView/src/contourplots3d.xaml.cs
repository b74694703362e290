/*
 * WindowBaseForNode subclass; its code-behind adds nothing beyond loading the XAML.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.WpfControlLibrary;
namespace AlreRen.DataMinerNodes.View
{
    public partial class ContourPlots3D : WindowBaseForNode
    {
        public ContourPlots3D()
        {
            InitializeComponent();
        }
    }
}
