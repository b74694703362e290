// Written from its callers (MainViewModel.MarginalDrillDown and ModelDrillDown): the modal window
// with the statistics of one marginal or model variable. Its DataContext is the MainViewModel; the
// title is set by the caller and CategoricalVisibility / ModelVisibility pick the sections shown.
using AlreRen.WpfControlLibrary;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views
{
    public partial class DrillDownDialog : WindowBase
    {
        public DrillDownDialog()
        {
            InitializeComponent();
        }
    }
}
