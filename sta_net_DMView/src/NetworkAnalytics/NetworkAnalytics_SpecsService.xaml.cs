/*
 * Code-behind for a user control that copies a PasswordBox's SecureString into the
 * NetworkAnalyticsSpecifications object set as the control's DataContext each time the password
 * changes.
 */
using System.Windows;
using System.Windows.Controls;

using AlreRen.DataMinerNodes.ViewModel.Nodes.NetworkAnalytics;

namespace AlreRen.DataMinerNodes.View.NetworkAnalytics
{
    /// <summary>
    /// Interaction logic for NetworkAnalytics_SpecsService
    /// </summary>
    public partial class NetworkAnalytics_SpecsService : UserControl
    {
        #region Constructor NetworkAnalytics_SpecsService
        public NetworkAnalytics_SpecsService( )
        {
            InitializeComponent( );
        }
        #endregion

        /// <summary>
        /// Securing the password
        /// </summary>
        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            var passwordBox_ = sender as PasswordBox;
            var specs = this.DataContext as NetworkAnalyticsSpecifications;
            // The casts give null if the sender is not a PasswordBox or the DataContext is unset
            // or another type; the change is then silently ignored.
            if (specs != null && passwordBox_ != null)
            {
                // PasswordBox.Password is not a dependency property and cannot be bound, so the
                // value is pushed here by hand.
                specs.SecurePassword = passwordBox_.SecurePassword;
            }            
        }
    }

}
