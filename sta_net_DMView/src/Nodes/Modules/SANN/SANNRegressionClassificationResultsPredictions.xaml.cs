/*
 * Code-behind for the predictions panel. When the panel becomes visible, it re-reads the IsChecked
 * and IsEnabled bindings of three radio buttons. Checking the include-variables box while it is
 * visible runs the predictions toggle button's command as though that button had been clicked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.SANN
{
    public partial class SANNRegressionClassificationResultsPredictions : UserControl
    {
        public SANNRegressionClassificationResultsPredictions()
        {
            InitializeComponent();
        }

        #region UpateTarget() calls

        private void PredictionsPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool) e.NewValue)
            {
                UpdateDependencyTarget(BindingOperations.GetBindingExpression(RadioButton_Standalone, ToggleButton.IsCheckedProperty));
                UpdateDependencyTarget(BindingOperations.GetBindingExpression(RadioButton_Ensemble, ToggleButton.IsCheckedProperty));
                UpdateDependencyTarget(BindingOperations.GetBindingExpression(RadioButton_StandaloneAndEnsemble, ToggleButton.IsCheckedProperty));

                UpdateDependencyTarget(BindingOperations.GetBindingExpression(RadioButton_Standalone, UIElement.IsEnabledProperty));
                UpdateDependencyTarget(BindingOperations.GetBindingExpression(RadioButton_Ensemble, UIElement.IsEnabledProperty));
                UpdateDependencyTarget(BindingOperations.GetBindingExpression(RadioButton_StandaloneAndEnsemble, UIElement.IsEnabledProperty));
            }
        }

        /// <summary>
        /// GetBindingExpression returns null when the property has no binding, and such an
        /// expression is skipped here.
        /// </summary>
        private void UpdateDependencyTarget(BindingExpression be)
        {
            be?.UpdateTarget();
        }

        #endregion

        private void IncludeVariablesCheckbox_Checked(object sender, RoutedEventArgs e)
        {
            // The command runs only when the checkbox is shown, so a check that arrives while the
            // panel is hidden runs nothing.
            if (IncludeVariablesCheckbox.IsVisible)
            {
                // Builds Click event args with the toggle button as the source, and passes them to
                // its command as the parameter.
                var check = new RoutedEventArgs(ButtonBase.ClickEvent, PredictionsToggleCheckButton);
                PredictionsToggleCheckButton.ToggleButtonCommand.Execute(check);
            }
        }
    }
}
