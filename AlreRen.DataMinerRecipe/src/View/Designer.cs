using System.Runtime.InteropServices;
using System.Windows.Forms.Design;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// Root designer of the recipe's pages and controls (named in their Designer attributes);
    /// they are designed as documents, like a user control.
    /// </summary>
    [ComVisible(false)]
    public class Designer : DocumentDesigner
    {
    }
}
