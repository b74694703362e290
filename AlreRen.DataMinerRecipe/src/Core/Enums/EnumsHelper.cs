using System.Runtime.InteropServices;
using AlreRen.DataMinerRecipe.View;

namespace AlreRen.DataMinerRecipe.Core.Enums
{
    /// <summary>
    /// Limits and names that go with the enums of this namespace.
    /// </summary>
    [ComVisible(false)]
    public static class Enums
    {
        /// <summary>
        /// With more predictors than this, feature selection keeps at most this many.
        /// </summary>
        public const int NumberOfPredictorsToForceFeatureSelection = 100;

        /// <summary>
        /// Spearman rank correlations are offered for at most this many variables.
        /// </summary>
        public const int NumberOfVariablesForSpearmenRankCorrelation = 300;

        /// <summary>
        /// The choices of the data redundancy step. NONE is 0: a choice greater than 0 is a method.
        /// </summary>
        public enum RadioButtonNumber
        {
            NONE = 0,
            CORRELATION_COEFFICIENT = 1,
            SPEARMEN_RANK_CORRELATION = 2
        }

        /// <summary>
        /// Keys of the recipe's own analyses that have no host analysis identifier.
        /// </summary>
        public enum AnalysisIdentifierEnum
        {
            Select_Predictors_and_Root_Cause_analysis = 1
        }

        /// <summary>
        /// The model name shown for an analysis identifier: the resource
        /// ID_STATISTICA_AnalysisIdentifier_ModelName_&lt;identifier&gt;, else the identifier itself.
        /// </summary>
        public static string AnalysisName(object identifier)
        {
            if (identifier == null) return null;
            string name = ApplicationResource.ResourceManager.GetString("ID_STATISTICA_AnalysisIdentifier_ModelName_" + identifier.ToString(), ApplicationResource.Culture);
            return name ?? identifier.ToString();
        }
    }
}
