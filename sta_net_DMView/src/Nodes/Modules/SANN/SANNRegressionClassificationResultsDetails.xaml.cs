/*
 * When its panel becomes visible, the control re-reads the IsEnabled bindings of its two check
 * buttons from their sources, so they show the current state rather than whatever they held while
 * hidden.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.SANN
{
    public partial class SANNRegressionClassificationResultsDetails : UserControl
    {
        public SANNRegressionClassificationResultsDetails()
        {
            InitializeComponent();
        }

        #region ICommand CheckBox Updating

        private void StackPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only the change to visible does anything; hiding is ignored. A button whose
            // IsEnabled has no binding yields null and is skipped.
            if ((bool)e.NewValue)
            {
                var sensitivityAnalysisBE = BindingOperations.GetBindingExpression(LocalSensitivityAnalysisCheckButton, UIElement.IsEnabledProperty);
                sensitivityAnalysisBE?.UpdateTarget();

                var dataStatisticsBE = BindingOperations.GetBindingExpression(DataStatisticsCheckButton, UIElement.IsEnabledProperty);
                dataStatisticsBE?.UpdateTarget();
            }
        }

        #endregion
    }
}
