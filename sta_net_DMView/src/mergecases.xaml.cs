/*
 * Window code-behind with no logic of its own: the constructor only loads the content defined in
 * XAML.
 */
using AMS_DataMiner.View.UIUtilities;
using AlreRen.DataMinerNodes.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for MergeCases.xaml
    /// </summary>
    public partial class MergeCases : WindowBaseForNode
    {
        public MergeCases()
        {
            InitializeComponent();
        }
    }
}
