// The modal window with the statistics of one marginal or model variable (MainViewModel's
// MarginalDrillDown and ModelDrillDown). Its DataContext is the MainViewModel; the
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
