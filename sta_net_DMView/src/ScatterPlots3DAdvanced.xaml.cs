/*
 * Code-behind for a WPF user control; its constructor only loads the elements declared in its
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for ScatterPlots3DAdvanced.xaml
    /// </summary>
    public partial class ScatterPlots3DAdvanced : UserControl
    {
        public ScatterPlots3DAdvanced() 
        {
            InitializeComponent();
        }
    }
}
