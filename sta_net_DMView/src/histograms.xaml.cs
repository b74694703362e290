/*
 * WindowBaseForNode subclass; construction loads the XAML and adds no further behavior of its own.
 */
using AlreRen.WpfControlLibrary;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Standard Histograms
    /// </summary>
    public partial class Histograms : WindowBaseForNode
    {   
        public Histograms()
        {
            InitializeComponent();
        }
    }
}
