using System;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// Settings of the trees screening of predictors (feature selection step).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class CART : UserControl
    {
        /// <summary>
        /// A null tabpages argument selects the default pages.
        /// </summary>
        public CART(Engine.ProjectProperties pp, Model.NodeTag nodetag, Type[] tabpages)
            : base(pp, nodetag, tabpages == null ? new Type[] { typeof(FSCARTwithDeploymentViewAdvancedTab1) } : tabpages)
        {
            SetTitle = ApplicationResource.ID_STATISTICA_AnalysisIdentifier_ModelName_AdvancedScreening;
        }

        public override object AnalysisIdentifier
        {
            get
            {
                return STATISTICA.AnalysisIdentifier.ADVANCED_SCREENING_CHAID_CLASSIFICATION_TREES;
            }
        }

        internal override string HelpID
        {
            get
            {
                return HelpIds.ID_HelpID_CART;
            }
        }
    }
}
