/*
 * Code-behind for SurvivorFunctionDialog, a WindowBase window whose constructor only loads its
 * XAML layout through InitializeComponent.
 */
using AlreRen.WpfControlLibrary;
using System.Windows.Controls;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views
{
    /// <summary>
    /// Interaction logic for SurvivorFunctionDialog.xaml
    /// </summary>
    public partial class SurvivorFunctionDialog : WindowBase
    {
        public SurvivorFunctionDialog()
        {
            InitializeComponent();
        }
    }
}
