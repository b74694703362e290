/*
 * A step with no settings of its own whose validation always succeeds before the base check runs.
 */
using System.Runtime.InteropServices;
using STATISTICA;
using AlreRen.DataMinerRecipe.Core;
using System.Windows.Forms;

namespace AlreRen.DataMinerRecipe.Model
{
    [ComVisible(false)]
    public class DimensionReduction : StepModelBase
    {
        public DimensionReduction()
        {
        }

        //RunAndValidate
        internal override void RunAndValidate(ref string messageID)
        {
            this.IsValidated = true;
            base.RunAndValidate(ref messageID);
        }
    }
}
