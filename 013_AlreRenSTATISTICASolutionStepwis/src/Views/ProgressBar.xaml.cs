// Written from its callers (the marginal, stepwise and k-fold runs of MainViewModel and
// CMarginalAnalysisModel): the modal progress window shown while a worker thread fits models. Its
// DataContext is the MainViewModel (lableProgress, MaximumlableProgress, CancelCommand); the
// worker closes it through its Dispatcher.
using System.Windows;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views
{
    public partial class ProgressBar : Window
    {
        public ProgressBar()
        {
            InitializeComponent();
        }
    }
}
