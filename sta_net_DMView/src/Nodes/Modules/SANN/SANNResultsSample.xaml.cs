/*
 * Keeps the test, train, validation and missing check boxes in step with their bound sources. When
 * the panel becomes visible, a refresh is queued on the dispatcher. Unchecking a box re-reads its
 * IsChecked binding at once.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Threading;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.SANN
{
    public partial class SANNResultsSample : UserControl
    {
        public SANNResultsSample()
        {
            InitializeComponent();
        }

        #region IsChecked refresh

        private void SamplePanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                // The refresh is queued at Normal priority rather than run inline, so the re-reads
                // happen only after the visibility change has been handled.
                this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new UpdateDependenciesDelegate(UpdateDependencies));
            }
        }

        private delegate void UpdateDependenciesDelegate();
        /// <summary>
        /// Runs later on the dispatcher from the queued call, and each re-read pushes the source
        /// value into the box.
        /// </summary>
        private void UpdateDependencies()
        {
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(CheckBox_Test, UIElement.IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(CheckBox_Train, UIElement.IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(CheckBox_Validation, UIElement.IsEnabledProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(CheckBox_Missing, UIElement.IsEnabledProperty));

            UpdateDependencyTarget(BindingOperations.GetBindingExpression(CheckBox_Test, ToggleButton.IsCheckedProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(CheckBox_Train, ToggleButton.IsCheckedProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(CheckBox_Validation, ToggleButton.IsCheckedProperty));
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(CheckBox_Missing, ToggleButton.IsCheckedProperty));
        }

        private void UpdateDependencyTarget(BindingExpression be)
        {
            be?.UpdateTarget();
        }

        /// <summary>
        /// After an uncheck, pushes the source value back into the box, so if the source still
        /// holds true the box shows as checked again.
        /// </summary>
        private void Checkbox_Unchecked(object sender, RoutedEventArgs e)
        {
            UpdateDependencyTarget(BindingOperations.GetBindingExpression((CheckBox)sender, ToggleButton.IsCheckedProperty));
        }

        #endregion
    }
}
