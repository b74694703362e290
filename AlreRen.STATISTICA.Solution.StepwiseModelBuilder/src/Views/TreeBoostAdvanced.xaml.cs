/*
 * Code-behind for the TreeBoostAdvanced user control; its constructor only loads the XAML layout.
 */
using System.Windows.Controls;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views
{
    /// <summary>
    /// Interaction logic for TreeBoostAdvanced.xaml
    /// </summary>
    public partial class TreeBoostAdvanced : UserControl
    {
        public TreeBoostAdvanced()
        {
            InitializeComponent();
        }
    }
}
