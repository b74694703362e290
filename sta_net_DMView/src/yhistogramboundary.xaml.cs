/*
 * WindowBaseForNode subclass whose code-behind holds no state and only loads its XAML markup.
 */
using Newtonsoft.Json;
using AlreRen.WpfControlLibrary;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{   
    public partial class YHistogramBoundary : WindowBaseForNode
    {
        public YHistogramBoundary()
        {
            InitializeComponent();
        }

    }
}                
