/*
 * Shared COM-visible enums and the PMML container interface used across data miner nodes. They
 * cover model type, where PMML is held and how it is saved, and the regression and classification
 * statistics that model comparison can use. Most enum members carry display-string attributes that
 * look up their labels by key. Every type has a fixed Guid, so COM clients keep the same identity
 * across builds.
 */
using System;
using System.Runtime.InteropServices;

using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.ModelComparison;
using AlreRen.STATISTICA.NET.Include.Attributes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes
{
    /// <summary>
    /// Basic enum values of model type
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a531-3d45-11d4-9ff4-00c04fa0d540")]
    
    public enum EnumModelType
    {
        /// <summary>
        /// Classification is 0 and Regression is 1 by position. Auto is pinned to 100, so members
        /// inserted before it take 2, 3 and so on without moving it. Auto's label key ends in None.
        /// </summary>
        [DisplayStringAttribute("ModelComparison_Enum_ModelType_Classification", typeof(AlreRen.DataMinerNodes.ViewModel.Support.Resource))]
        Classification,
        [DisplayStringAttribute("ModelComparison_Enum_ModelType_Regression", typeof(AlreRen.DataMinerNodes.ViewModel.Support.Resource))]
        Regression,
        [DisplayStringAttribute("ModelComparison_Enum_ModelType_None", typeof(AlreRen.DataMinerNodes.ViewModel.Support.Resource))]
        Auto = 100,
    }


		[Guid("ab2b5f42-c31c-4d5a-9e09-c7d2a77766ad")]
		[ComVisible(true)]
		public enum PMMLContainerFlag
		{
			/// <summary>
			/// PMML is 0, File is 1 and Enterprise is 2 by position; reordering them would change
			/// the integers COM clients see.
			/// </summary>
			PMML,
			File,
			Enterprise
		};

		[Guid("dd2768be-af00-49a5-adde-670bbcf816b6")]
		[ComVisible(true)]
		public enum PMMLContainerSaveOptions
		{
			Copy,
			Link
		};

		/// <summary>
		/// Interface, which provides to work with PMML
		/// </summary>
		[Guid("c9e2a0fa-3d45-11d4-9ff4-00c04fa0d540")]
		[ComVisible(true)]
		public interface IPMMLContainer
		{
			/// <summary>
			/// There is one string for each PMMLContainerFlag member by name, and SaveOption
			/// chooses between Copy and Link.
			/// </summary>
			string PMML { get; set; }
			string FilePath { get; set; }
			string EnterprisePath { get; set; }
			string Name { get; set; }
			Home Home { get; }
			PMMLContainerSaveOptions SaveOption { get; set; }
		}

		/// <summary>
		/// Basic enum values of comparison options
		/// </summary>
		[ComVisible(true)]
    [Guid("c9e2a532-3d45-11d4-9ff4-00c04fa0d540")]
    public enum EnumRegressionCompareType
    {
         /// <summary>
         /// Values 0 to 5 are set explicitly, so the order of these lines does not affect the
         /// numbers stored or passed through COM.
         /// </summary>
         [DisplayStringAttributeModelComparison("scMeanerror", typeof(EnumRegressionCompareType))]
        scMeanerror = 0,
        [DisplayStringAttributeModelComparison("scAbsolutemeanerror", typeof(EnumRegressionCompareType))]
        scAbsolutemeanerror = 1,
        [DisplayStringAttributeModelComparison("scMeansquarederror", typeof(EnumRegressionCompareType))]
        scMeansquarederror = 2,
        [DisplayStringAttributeModelComparison("scRootMeansquarederror", typeof(EnumRegressionCompareType))]
        scRootMeansquarederror = 3,
        [DisplayStringAttributeModelComparison("scSumofsquarederror", typeof(EnumRegressionCompareType))]
        scSumofsquarederror = 4,
        [DisplayStringAttributeModelComparison("scRSquared", typeof(EnumRegressionCompareType))]
        scRSquared = 5,
        // names used by sta_net_DMModel; values not confirmed
        MAD = 6,
        AdjustedR2 = 7
        
    }


    /// <summary>
    /// Basic enum values of comparison options
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a533-3d45-11d4-9ff4-00c04fa0d540")]
    public enum EnumClassificationCompareType
    {
         /// <summary>
         /// Only the first member has an explicit 0; the next two follow as 1 and 2 by position.
         /// </summary>
         [DisplayStringAttributeModelComparison("scMisclassificationerrorrate", typeof(EnumRegressionCompareType))]
        scMisclassificationerrorrate = 0,
        [DisplayStringAttributeModelComparison("scChisquarestatistic", typeof(EnumRegressionCompareType))]
        scChisquarestatistic,
        [DisplayStringAttributeModelComparison("scGsquarestatistic", typeof(EnumRegressionCompareType))]
        scGsquarestatistic
        
    }
}
