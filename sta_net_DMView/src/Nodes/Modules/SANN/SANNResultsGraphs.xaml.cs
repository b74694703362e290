/*
 * When the training error toggle button becomes visible, the control re-reads from their sources
 * the button's IsEnabled and Toggle bindings and the IsChecked bindings of the train and test
 * error check boxes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using AlreRen.WpfControlLibrary;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.SANN
{
    public partial class SANNResultsGraphs : UserControl
    {
        public SANNResultsGraphs()
        {
            InitializeComponent();
        }

        #region UpateTarget() calls

        private void TrainingErrorToggleCheckButton_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                UpdateDependencyTarget(BindingOperations.GetBindingExpression(TrainingErrorToggleCheckButton, UIElement.IsEnabledProperty));
                // ToggleProperty is ToggleCheckButton's own dependency property, and it is
                // refreshed in the same way as the standard ones.
                UpdateDependencyTarget(BindingOperations.GetBindingExpression(TrainingErrorToggleCheckButton, ToggleCheckButton.ToggleProperty));

                UpdateDependencyTarget(BindingOperations.GetBindingExpression(TrainErrorCheckBox, ToggleButton.IsCheckedProperty));
                UpdateDependencyTarget(BindingOperations.GetBindingExpression(TestErrorCheckBox, ToggleButton.IsCheckedProperty));
            }
        }

        /// <summary>
        /// A property with no binding gives a null expression, which is skipped.
        /// </summary>
        private void UpdateDependencyTarget(BindingExpression be)
        {
            be?.UpdateTarget();
        }

        #endregion
    }
}
