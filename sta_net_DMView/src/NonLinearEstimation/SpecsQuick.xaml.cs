/*
 * Code-behind for a user control whose code only loads its XAML layout.
 */
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.NonLinearEstimation
{
    /// <summary>
    /// Interaction logic for SpecsQuick
    /// </summary>
    public partial class SpecsQuick : UserControl
    {
        #region Constructor SpecsQuick
        public SpecsQuick( )
        {
            // Builds the control's element tree from the compiled XAML.
            InitializeComponent( );
        }
        #endregion
    }


 }
