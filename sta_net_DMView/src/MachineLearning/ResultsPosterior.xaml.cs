/*
 * Code-behind for a WPF user control that only loads its XAML layout, so its look and behaviour
 * come from the markup and its bindings.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.MachineLearning
{
    /// <summary>
    /// Interaction logic for ResultsPosterior.xaml
    /// </summary>
    public partial class ResultsPosterior : UserControl
    {

        #region Constructor ResultsPosterior
        public ResultsPosterior( )
        {
            // Loads the compiled XAML; named elements are usable only after this call.
            InitializeComponent( );
        }
        #endregion
    }
}
