/*
 * Code-behind for a user control that only loads its XAML layout; its content comes from markup
 * and bindings.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.NonLinearEstimation
{
    /// <summary>
    /// Interaction logic for SpecsAdvanced
    /// </summary>
    public partial class SpecsAdvanced : UserControl
    {
        #region Constructor SpecsAdvanced
        public SpecsAdvanced( )
        {
            // Loads the compiled XAML; named elements exist only after this call.
            InitializeComponent( );
        }
        #endregion
    }
}
