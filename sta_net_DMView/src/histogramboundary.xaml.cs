/*
 * WindowBaseForNode subclass that keeps no state and only loads its XAML when built.
 */
using Newtonsoft.Json;
using AlreRen.WpfControlLibrary;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    public partial class HistogramBoundary : WindowBaseForNode
    {
        public HistogramBoundary()
        {
            InitializeComponent();
            
        }
    }
}               
