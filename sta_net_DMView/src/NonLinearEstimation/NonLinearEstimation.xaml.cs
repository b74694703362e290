/*
 * Code-behind for a window derived from WindowBaseForNode that only loads its XAML layout.
 */
namespace AlreRen.DataMinerNodes.View.NonLinearEstimation
{
    /// <summary>
    /// Interaction logic for NonLinearEstimation.xaml
    /// </summary>
  public partial class NonLinearEstimation : WindowBaseForNode
    {
        #region Constructor NonlinearEstimation
        public NonLinearEstimation( )
        {
             // Builds the window's element tree from the compiled XAML.
             InitializeComponent( );
        }
        #endregion
    }
}
