/*
 * Simulation step engine that adds no behaviour to StepBase. Construction registers the step
 * through the base constructor, and ClearStep and RunAndValidate pass straight to the base
 * implementations.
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
    public class Simulation : StepBase
    {
        /// <summary>
        /// The ref arguments go unchanged to StepBase, which creates the node's workbook folder and
        /// model unless a project is loading.
        /// </summary>
        public Simulation(ref ProjectProperties projprop, ref NodeTag node,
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
