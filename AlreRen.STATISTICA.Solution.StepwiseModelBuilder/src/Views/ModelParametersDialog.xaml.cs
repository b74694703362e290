/*
 * Code-behind for ModelParametersDialog, a WindowBase window whose constructor only loads its XAML
 * layout through InitializeComponent.
 */
using AlreRen.WpfControlLibrary;
using System.Windows.Controls;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views
{
    /// <summary>
    /// Interaction logic for ModelParametersDialog.xaml
    /// </summary>
    public partial class ModelParametersDialog : WindowBase
    {
        public ModelParametersDialog()
        {
            InitializeComponent();
        }
    }
}
