using System;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// Settings of a boosted trees model (model building step).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class BoostingTree : UserControl
    {
        /// <summary>
        /// A null tabpages argument selects the default pages.
        /// </summary>
        public BoostingTree(Engine.ProjectProperties pp, Model.NodeTag nodetag, Type[] tabpages)
            : base(pp, nodetag, tabpages == null ? new Type[] { typeof(ModelBuildingOption) } : tabpages)
        {
            SetTitle = ApplicationResource.ID_STATISTICA_AnalysisIdentifier_ModelName_scBoostingTrees;
        }

        public override object AnalysisIdentifier
        {
            get
            {
                return STATISTICA.AnalysisIdentifier.STA_Boost;
            }
        }

        internal override string HelpID
        {
            get
            {
                return HelpIds.ID_HelpID_BoostingTree;
            }
        }
    }
}
