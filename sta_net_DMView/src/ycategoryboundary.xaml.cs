/*
 * WindowBaseForNode subclass with no fields; the constructor just loads the paired XAML.
 */
using Newtonsoft.Json;
using AlreRen.WpfControlLibrary;
using System.Windows;

namespace AlreRen.DataMinerNodes.View
{
    public partial class YCategoryBoundary : WindowBaseForNode
    {
        public YCategoryBoundary()
        {
            InitializeComponent();
        }
    }
}                
