/*
 * Defines the Target and TargetVariable step engines on StepBase. Target only forwards
 * construction. TargetVariable wraps ClearStep so that ProjectProperties.ClearingStep is true
 * during the clear and afterwards holds the value it had before.
 */
using STATISTICA;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Model;
namespace AlreRen.DataMinerRecipe.Engine
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Target : StepBase
    {
        public Target(ref ProjectProperties projprop, ref NodeTag node,
            ref object parentnodetag)
            : base(ref projprop, ref node, ref parentnodetag){}
    }
    [System.Runtime.InteropServices.ComVisible(false)]
    public class TargetVariable : Engine.StepBase
    {
        public TargetVariable(ref ProjectProperties projprop, ref NodeTag node,
            ref object parentnodetag)
            : base(ref projprop, ref node, ref parentnodetag)
        {

        }
        public override void RunAndValidate(ref string messageID)
        {
            base.RunAndValidate(ref messageID);
        }
        /// <summary>
        /// Saving and restoring the flag means a clear that starts here does not leave ClearingStep
        /// set, and an enclosing clear keeps its own setting.
        /// </summary>
        public override void ClearStep()
        {
            bool clearingstep = ProjectProperties.ClearingStep;
            ProjectProperties.ClearingStep = true;
            base.ClearStep();
            ProjectProperties.ClearingStep = clearingstep;
        }
    }
}
