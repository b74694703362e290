// The modal progress window shown while a worker thread fits models (the marginal, stepwise and
// k-fold runs of MainViewModel and CMarginalAnalysisModel). Its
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
