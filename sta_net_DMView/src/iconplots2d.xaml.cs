/*
 * WindowBaseForNode subclass whose constructor does nothing but load its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.WpfControlLibrary;

namespace AlreRen.DataMinerNodes.View
{
    public partial class IconPlots2D : WindowBaseForNode
    {
        public IconPlots2D()
        {
            InitializeComponent();
        }
    }
}
