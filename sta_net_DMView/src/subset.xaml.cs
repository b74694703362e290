/*
 * Window code-behind; its constructor only loads the content from its XAML markup.
 */
using AMS_DataMiner.View.UIUtilities;
using AlreRen.DataMinerNodes.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    public partial class Subset : WindowBaseForNode
    {
        public Subset()
        {
            InitializeComponent();
        }
    }
}
