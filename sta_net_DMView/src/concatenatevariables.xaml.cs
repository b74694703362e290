/*
 * Window code-behind; the constructor only calls InitializeComponent to load the XAML-declared
 * content.
 */
using AMS_DataMiner.View.UIUtilities;
using AlreRen.DataMinerNodes.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    public partial class ConcatenateVariables : WindowBaseForNode
    {
        public ConcatenateVariables()
        {
            InitializeComponent();
        }
    }
}
