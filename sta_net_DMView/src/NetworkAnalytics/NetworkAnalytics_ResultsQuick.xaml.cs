/*
 * Code-behind for a WPF user control that only loads its XAML layout; the displayed content comes
 * from markup and bindings.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.ViewModel.Nodes.NetworkAnalytics;

namespace AlreRen.DataMinerNodes.View.NetworkAnalytics
{
    /// <summary>
    /// Interaction logic for NetworkAnalytics_ResultsQuick.xaml
    /// </summary>
    public partial class NetworkAnalytics_ResultsQuick: UserControl
    {
        #region Constructor NetworkAnalytics_ResultQuick
        public NetworkAnalytics_ResultsQuick( )
        {
           // Loads the compiled XAML; named elements exist only after this call.
           InitializeComponent( );
        }
        #endregion
    }


 }
