/*
 * Code-behind for a WPF user control whose code only loads its XAML layout; the settings it shows
 * come from markup and data binding.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.ViewModel.Nodes.NetworkAnalytics;
namespace AlreRen.DataMinerNodes.View.NetworkAnalytics
{
    /// <summary>
    /// Interaction logic for NetworkAnalytics_SpecsOperation.xaml
    /// </summary>
    public partial class NetworkAnalytics_SpecsOperation : UserControl
    {
        #region Constructor NetworkAnalytics_SpecsOperation
        public NetworkAnalytics_SpecsOperation( )
        {
            // Builds the element tree from the XAML; named elements are usable only after this.
            InitializeComponent( );
        }
        #endregion
    }

 }
