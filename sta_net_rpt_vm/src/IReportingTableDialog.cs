using System;
using System.Runtime.InteropServices;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
	/// <summary>
	/// Root scripting interface of the dialog. Because it is dual, early-bound clients depend on
	/// the Guid and on the member order. Add new members at the end and do not reorder existing
	/// ones.
	/// </summary>
	[Guid("c9e2c3bf-3d45-11d4-9ff4-00c04fa0d540")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IReportingTableDialog
	{
		#region Interface properties for accessing axes

        /// <summary>
        /// An object for accessing and modifying the Layers axis contents.
        /// </summary>
		AxisTree Layers { get; }

        /// <summary>
        /// An object for accessing and modifying the Column axis contents.
        /// </summary>
		AxisTree Columns { get; }

        /// <summary>
        /// An object for accessing and modifying Row axis contents.
        /// </summary>
		AxisTree Rows { get; }

        /// <summary>
        /// An object for accessing and modifying the Statistics axis contents.
        /// </summary>
		AxisTree Statistics { get; }
		#endregion


		#region Miscellaneous general saved settings
		bool DownstreamMode { get; set; }

		bool SelectRowForPlacingValues { get; set; }

		bool SuppressSigmaHeaders { get; set; }

		object InfoBoxText { get; set; }

		#endregion Saved settings

		#region Dialog Settings
		/// <summary>
		/// What confidence level to use to calculate standard deviation.
		/// </summary>
		double ConfidenceLevelSD { get; set; }

		/// <summary>
		/// What confidence level to use to calculate proportions.
		/// </summary>
		double ConfidenceLevel { get; set; }

		/// <summary>
		/// What first percentile value to use to compute percentiles.
		/// </summary>
		double FirstPercentile { get; set; }

		/// <summary>
		/// What secont percentile value to use to compute percentiles.
		/// </summary>
		double SecondPercentile { get; set; }

		/// <summary>
		/// What trim percent cases to use to trim a sample.
		/// </summary>
		double TrimPercentCasesForTrimmedMean { get; set; }

		/// <summary>
		/// What trim percent cases to use for Winsorize procedure.
		/// </summary>
		double TrimPercentCasesForWinsorizedMean { get; set; }
		#endregion

		#region Macro methods

		/// <summary>
		/// Creates and returns a MultivalueGroup object with the given name
		/// </summary>
		/// <param name="Name">The name of the created node</param>
		/// <returns>The newly created MultivalueGroup object</returns>
		MultivalueGroup CreateMultiValueGroup(String Name);

		/// <summary>
		/// Creates and returns a CrossTableGroup object with the given name
		/// </summary>
		/// <param name="Name">The name of the created node</param>
		/// <returns>The newly created CrossTableGroup object</returns>
		CrossTableGroup CreateCrossTableGroup(String Name);

		/// <summary>
		/// VarIdent is object, as in AddVar, so a script can pass whatever identifier form the
		/// implementation accepts.
		/// </summary>
		IVariableDescriptor InputVariable(Object VarIdent);

		#endregion
		/// <summary>
		/// IModel declares the same selection and case-weight members, so the two declarations
		/// should stay in step.
		/// </summary>
		global::STATISTICA.SelectionConditionSource SelectionConditionSource
		{
			get;
			set;
		}
		global::STATISTICA.SelectionCondition SelectionCondition	    
		{ 
			get;
		}
		global::STATISTICA.CaseWeightSource CaseWeightSource				
		{ 
			get;
			set;
		}
		global::STATISTICA.CaseWeight CaseWeight						
		{ 
			get;
		}
		bool WeightedMoments
		{
			get;
			set;
		}
		bool DfEqualsWMinus1
		{
			get;
			set;
		}
		/// <summary>
		/// Read-only here; IModel.Summary builds the result from a dialog argument.
		/// </summary>
		global::STATISTICA.StaDocuments Summary
		{
			get;
		}
	}
}
