/*
 * Code-behind for the RandomForestAdvanced user control; its constructor only loads the XAML
 * layout.
 */
using System.Windows.Controls;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views
{
    /// <summary>
    /// Interaction logic for RandomForestAdvanced.xaml
    /// </summary>
    public partial class RandomForestAdvanced : UserControl
    {
        public RandomForestAdvanced()
        {
            InitializeComponent();
        }
    }
}
