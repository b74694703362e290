/*
 * Window code-behind with no logic of its own; the constructor only builds its XAML-declared
 * content.
 */
using AMS_DataMiner.View.UIUtilities;
using AlreRen.DataMinerNodes.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    public partial class TwoVariableComparisons : WindowBaseForNode
    {
        public TwoVariableComparisons()
        {
            InitializeComponent();
        }
    }
}
