/*
 * Code-behind for a user control that loads its XAML layout and handles the Unchecked event of
 * four check boxes. Each handler re-reads its box's IsChecked binding from the source. The box
 * then shows whatever the bound property holds after the uncheck, not simply the user's click.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.ViewModel;
using System.Windows.Threading;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.SANN
{
    /// <summary>
    /// Interaction logic for SANNRegressionClassificationQuick.xaml
    /// </summary>
    public partial class
  SANNRegressionClassificationQuick : UserControl
    {
        public SANNRegressionClassificationQuick()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If the bound source still holds true after the uncheck, UpdateTarget turns the box back
        /// on. The three handlers below work the same way for their own boxes.
        /// </summary>
        private void ANSMLPCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            ANSMLPCheckBox.GetBindingExpression(CheckBox.IsCheckedProperty).UpdateTarget();
        }

        private void ANSRBFCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            ANSRBFCheckBox.GetBindingExpression(CheckBox.IsCheckedProperty).UpdateTarget();
        }

        private void ANSSumOfSquaresCheckbox_Unchecked(object sender, RoutedEventArgs e)
        {
            ANSSumOfSquaresCheckbox.GetBindingExpression(CheckBox.IsCheckedProperty).UpdateTarget();
        }

        private void ANSCrossEntropyCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            ANSCrossEntropyCheckBox.GetBindingExpression(CheckBox.IsCheckedProperty).UpdateTarget();
        }

    }
}
