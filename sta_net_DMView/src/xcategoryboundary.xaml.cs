/*
 * WindowBaseForNode subclass; its code-behind only loads the XAML and keeps no fields.
 */
using Newtonsoft.Json;
using AlreRen.WpfControlLibrary;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    public partial class XCategoryBoundary : WindowBaseForNode
    {
        public XCategoryBoundary()
        {
            InitializeComponent();
        }
    }
}
