/// <summary>
/// Node type dependent implementation for BasicStatsNodeBase.
/// </summary>
namespace AlreRen.DataMinerNodes.Model
{
    using System.Linq;
    using System.Windows.Forms;
    using DM = AlreRen.DataMinerNodes.ViewModel; // DM ViewModel
    using Newtonsoft.Json;

    /// <summary>
    /// Abstract base for basic stats node models; subclasses inherit the output dataset check,
    /// prefix passing and case weight handling.
    /// </summary>
    public abstract class BasicStatsModelBase : ModelBase
    {
        #region class properties
        /// <summary>
        /// Returns a true when Node will produce an output document to pass downstream.
        /// </summary>
        virtual public bool HasOutputDataset
        {
            // Evaluated on every read, so the result follows the current ParametersObject.
            get
            {
                // False when ParametersObject is null or not a BasicStatisticsViewModelMainBase,
                // so only basic stats view models can report an output dataset.
                return ParametersObject != null && ParametersObject is DM.BasicStatisticsViewModelMainBase && (ParametersObject as DM.BasicStatisticsViewModelMainBase).WillProduceOutputDocumentForDownstreamNode;
            }
        }

        /// <summary>
        /// For BasicStats, pass along the variable name prefix settings for downstream nodes.
        /// </summary>
        protected override bool ApplyVariableNameConcatenationToDownstreamDocument
        {
            get
            {
                // Always true here, so downstream documents keep the variable name prefixes set on
                // this node.
                return true;
            }
        }
        #endregion class properties

        #region stubs and overrides
        #region ajax event handlers
        /// <summary>
        /// Case weight handler for basic stats viewmodels.
        /// </summary>
        /// <param name="parameters">ViewModel from which to extract parameters</param>
        public override void event_CaseWeightButton_OnSuccess(ref DM.ViewModelMainBase parameters)
        {
            // All views in basic stats suite have normalized member variable names.
            if (parameters is DM.BasicStatisticsViewModelMainBase)
                (parameters as DM.BasicStatisticsViewModelMainBase).BasicStatsSpecifications.WtsSelected = (parameters.Weight.Enabled && parameters.WeightVariable.Variable != "");
        }
        #endregion ajax event handlers
        #endregion stubs and overrides

        #region disambiguate v14 constructor from v13 constructor
        /// <summary>
        /// Model object for basic stats nodes.
        /// </summary>
        protected BasicStatsModelBase() : base()
        {
            // Everything handled in parent.
        }
        #endregion disambiguate v14 constructor from v13 constructor
    }
}
