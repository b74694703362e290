/*
 * Random-forest model-building control that passes its base class default tab pages when none are
 * given, sets its title, and reports the random forests analysis identifier and help ID.
 */
using System;

namespace AlreRen.DataMinerRecipe.View
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class RandomForest : UserControl
    {
        /// <summary>
        /// A null tabpages array selects MBRandomForest followed by ModelBuildingOption.
        /// </summary>
        public RandomForest(Engine.ProjectProperties pp, Model.NodeTag nodetag, Type[] tabpages)
            : base(pp, nodetag, tabpages == null ? new Type[] { typeof(MBRandomForest), typeof(ModelBuildingOption) } : tabpages)
        {
            SetTitle = ApplicationResource.ID_STATISTICA_AnalysisIdentifier_ModelName_scRandomForest;
        }
        
        public override object AnalysisIdentifier
        {
            get
            {
                return STATISTICA.AnalysisIdentifier.STA_RandomForests;
            }
        }

        internal override string HelpID
        {
            get
            {
                return HelpIds.ID_HelpID_RandomForest;
            }
        }
    }
}
