/*
 * Code-behind for the Cox proportional hazard quick results view. Whenever the visibility of the
 * stack panel wired to StackPanel_IsVisibleChanged changes, it makes a fixed set of named buttons,
 * check boxes and a group box re-read their IsEnabled values from their bindings. Each of those
 * elements is passed to UpdateDependencyTarget, which skips any element whose IsEnabled is not
 * bound. The enabled state of the result options then reflects the binding source at the moment
 * the panel is shown or hidden, not only when the source last raised a change.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace AlreRen.DataMinerNodes.View.CoxProportionalHazard
{
    /// <summary>
    /// Interaction logic for CoxProportionalHazardQuickResults.xaml
    /// </summary>
    public partial class CoxProportionalHazardQuickResults  : UserControl
    {
        public CoxProportionalHazardQuickResults()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fires on every visibility change of the panel, both shown and hidden, because the
        /// handler does not read e. The list below must include every element whose IsEnabled
        /// binding should be refreshed, and any named element added to the markup with a bound
        /// IsEnabled needs its own line here.
        /// </summary>
        private void StackPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // GetBindingExpression returns null when IsEnabled has no binding on that element, and
            // UpdateDependencyTarget tolerates that case.
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(Type3TestsButton, IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(IterationHistoryButton, IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(ParameterEstimatesButton, IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(DesignTermsButton, IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(CovarianceMatrixButton, IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(CorrelationMatrixButton, IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(EstimateButton, IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(ResidualsButton, IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(SaveButton, IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(ScoreCheckBox, IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(SchoenfeldCheckBox, IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(ScSchoenfeldCheckBox, IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(DfbetaCheckBox, IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(XbetaCheckBox, IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(StdXBetaCheckBox, IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(LikelihoodDisplacementCheckBox, IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(LmaxCheckBox, IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(PHTestButton, IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(ScSchoenPlotsButton, IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(TransformationGroupBox, IsEnabledProperty));
        }

        /// <summary>
        /// Pulls the current source value into the bound target property, so the element
        /// re-evaluates any converter on the binding.
        /// </summary>
        private void UpdateDependencyTarget(BindingExpression be)
        {
            // A null expression means the property is not data-bound, so there is nothing to
            // refresh and the call is skipped.
            if (be != null)
            {
                be.UpdateTarget();
            }

        }
    }
}
