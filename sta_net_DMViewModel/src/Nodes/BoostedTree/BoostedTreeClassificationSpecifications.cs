using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.BoostedTree
{
    /// <summary>
    /// Main GUID component to boosted tree classification ViewModel, must always be unique
    /// </summary>
    [ComVisible(true), Guid("c9e2a0ce-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BoostedTreeClassificationSpecifications : BoostedTreeSpecifications, IBoostedTreeClassificationSpecifications
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public BoostedTreeClassificationSpecifications()
            : base()
        {
            // Equal priors are set as the default, yet the serialization overrides below leave the
            // priors choice out of the saved XML, so every load comes back to this default.
            this.UseEqualPriors = true;
        }

        public override bool IsClassificationAnalysis
        {
            get { return true; }
        }

        #region XML Serialization Ignore flags for Boosted tree classification specifications
        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeEqualMisclassificationCost() { return false; }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeUseUserDefinedMisclassificationCost() { return false; }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeUseEstimatedPriors() { return false; }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeUseEqualPriors() { return false; }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeUseUserSpecifiedPriors() { return false; }
        #endregion
    }
}
