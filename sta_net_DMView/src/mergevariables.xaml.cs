/*
 * Window code-behind with no added behavior: the constructor only loads its XAML-declared content.
 */
using AMS_DataMiner.View.UIUtilities;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for MergeVariables.xaml
    /// </summary>
    public partial class MergeVariables : WindowBaseForNode
    {
        public MergeVariables()
        {
            InitializeComponent();
        }
    }
}
