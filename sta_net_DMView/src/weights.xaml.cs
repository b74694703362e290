/*
 * Window code-behind with no behavior of its own: the constructor only loads the content declared
 * in XAML.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.ViewModel;
using AMS_DataMiner.View.UIUtilities;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for Weights.xaml
    /// </summary>
    public partial class Weights : WindowBaseForNode
    {
        public Weights()
        {
            InitializeComponent();
        }
    }
}
