/*
 * Window code-behind with no logic of its own: the constructor only builds the XAML-declared
 * content.
 */
using AMS_DataMiner.View.UIUtilities;
using AlreRen.DataMinerNodes.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for MatchCases.xaml
    /// </summary>
    public partial class MatchCases : WindowBaseForNode
    {
        public MatchCases()
        {
            InitializeComponent();
        }
    }
}
