using System;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// Settings of a classification and regression trees model (model building step).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class AdvanceCART : UserControl
    {
        /// <summary>
        /// A null tabpages argument selects the default pages.
        /// </summary>
        public AdvanceCART(Engine.ProjectProperties pp, Model.NodeTag nodetag, Type[] tabpages)
            : base(pp, nodetag, tabpages == null ? new Type[] { typeof(MBCARTWithDeployment), typeof(ModelBuildingOption) } : tabpages)
        {
            SetTitle = ApplicationResource.ID_STATISTICA_AnalysisIdentifier_ModelName_scGTrees;
        }

        public override object AnalysisIdentifier
        {
            get
            {
                return STATISTICA.AnalysisIdentifier.STA_Cart;
            }
        }

        internal override string HelpID
        {
            get
            {
                return HelpIds.ID_HelpID_AdvanceCart;
            }
        }
    }
}
