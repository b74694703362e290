/*
 * Each time the ROC panel becomes visible, the control re-reads the IsEnabled bindings of the ROC
 * curve and ROC spreadsheet toggle buttons from their sources.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.SANN
{
    public partial class SANNRegressionClassificationResultsLiftCharts : UserControl
    {
        public SANNRegressionClassificationResultsLiftCharts()
        {
            InitializeComponent();
        }

        private void ROCStackPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // e.NewValue holds the new IsVisible value, so only the change to visible triggers the
            // re-read.
            if ((bool)e.NewValue)
            {
                var be = BindingOperations.GetBindingExpression(ROCCurveToggleCheckButton, UIElement.IsEnabledProperty);
                be.UpdateTarget();

                var be2 = BindingOperations.GetBindingExpression(ROCSpreadsheetToggleCheckButton, UIElement.IsEnabledProperty);
                be2.UpdateTarget();
            }
        }
    }
}
