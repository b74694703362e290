/*
 * WindowBaseForNode subclass whose constructor adds nothing beyond loading its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.WpfControlLibrary;

namespace AlreRen.DataMinerNodes.View
{
    public partial class CategorizedScatterPlots2D : WindowBaseForNode
    {
        public CategorizedScatterPlots2D()
        {
            InitializeComponent();
        }
    }
}
