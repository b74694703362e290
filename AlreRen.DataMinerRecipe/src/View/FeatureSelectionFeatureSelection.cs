using System;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// Settings of feature selection and root cause analysis (feature selection step).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class FeatureSelectionFeatureSelection : UserControl
    {
        /// <summary>
        /// A null tabpages argument selects the default pages.
        /// </summary>
        public FeatureSelectionFeatureSelection(Engine.ProjectProperties pp, Model.NodeTag nodetag, Type[] tabpages)
            : base(pp, nodetag, tabpages == null ? new Type[] { typeof(FeatureSelectionAndRootCauseAnalysisView) } : tabpages)
        {
            SetTitle = ApplicationResource.ID_STATISTICA_FeatureSelection;
        }

        public override object AnalysisIdentifier
        {
            get
            {
                return STATISTICA.AnalysisIdentifier.FEATURE_SELECTION_AND_ROOT_CAUSE_ANALYSIS;
            }
        }

        internal override string HelpID
        {
            get
            {
                return HelpIds.ID_HelpID_AdvanceFeatureSelection;
            }
        }
    }
}
