/*
 * Single optimization step engine that adds no behaviour to StepBase. The constructor, ClearStep
 * and RunAndValidate all forward directly to the base class.
 */
using STATISTICA;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.View;
using Spread = STATISTICA.Spreadsheet;
using KVP = AlreRen.DataMinerRecipe.Core.KeyValueCustomCollection;
using SF1 = AlreRen.DataMinerRecipe.Core.STATISTICAFunctionsAddIn;
namespace AlreRen.DataMinerRecipe.Engine
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class SingleOptimization : StepBase
    {
        /// <summary>
        /// The ref arguments go unchanged to StepBase, which creates the node's result folder and
        /// model object only when no project is loading.
        /// </summary>
        public SingleOptimization(ref ProjectProperties projprop, ref NodeTag node,
            ref object parentnodetag)
            : base(ref projprop, ref node, ref parentnodetag)
        {

        }
        public override void ClearStep()
        {
            base.ClearStep();
        }
        public override void RunAndValidate(ref string messageID)
        {
            base.RunAndValidate(ref messageID);
        }
    }
}
