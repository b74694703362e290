
/*
 * Entry for the downstream choice list; Value is the enum that the lasso node compares with and
 * stores as its output type.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class LassoRegressionOutputDocument : OutputItem
    {

        public LassoRegressionOutputDocumentTypes Value { get; set; }

    } // End Class LassoRegressionOutputDocument
}// End namespace AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression
