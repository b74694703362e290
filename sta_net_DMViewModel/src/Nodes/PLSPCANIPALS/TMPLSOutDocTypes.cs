/*
 * Declares a COM-visible enum of output document kinds: None is 0, and the four prediction and
 * residual kinds take 1 to 4 in declaration order.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("a8b07b40-2cce-445d-b74c-ae61793c99ff")]
    public enum TMPLSOutDocTypes
    {
        None = 0,
        XPredictions,
        YPredictions,
        XResiduals,
        YResiduals
    }

}
