/*
 * Code-behind for the survivor function results view. When the visibility of the wired stack panel
 * changes, it re-reads the bound IsEnabled values of the covariate command button and the
 * covariate pattern count control, skipping either one that has no IsEnabled binding.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace AlreRen.DataMinerNodes.View.CoxProportionalHazard
{
    /// <summary>
    /// Interaction logic for CoxProportionalHazardSurvivorFunctionResults.xaml
    /// </summary>
    public partial class CoxProportionalHazardSurvivorFunctionResults: UserControl
    {
        public CoxProportionalHazardSurvivorFunctionResults()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on both show and hide, and refreshes only these two controls' IsEnabled bindings.
        /// </summary>
        private void StackPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(SpecifyCovariateValuesCommandButton, IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(NumberOfCovariatePatternsNumericControl, IsEnabledProperty));
        }

        /// <summary>
        /// Same refresh as in the quick results view: UpdateTarget re-reads the source, and a null
        /// expression marks an unbound property that is left alone.
        /// </summary>
        private void UpdateDependencyTarget(BindingExpression be)
        {
            if (be != null)
            {
                be.UpdateTarget();
            }

        }
    }
}
