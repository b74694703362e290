/*
 * Code-behind for the SingleTreeAdvanced user control; its constructor only loads the XAML layout.
 */
using System.Windows.Controls;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views
{
    /// <summary>
    /// Interaction logic for SingleTreeAdvanced.xaml
    /// </summary>
    public partial class SingleTreeAdvanced : UserControl
    {
        public SingleTreeAdvanced()
        {
            InitializeComponent();
        }
    }
}
