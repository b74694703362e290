/*
 * Code-behind for XHistogramBoundary, a WindowBaseForNode subclass whose constructor only builds
 * its XAML-defined interface.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for XHistogramBoundary.xaml
    /// </summary>
    public partial class XHistogramBoundary : WindowBaseForNode
    {
        public XHistogramBoundary()
        {
            InitializeComponent();
        }

       
     }

}
