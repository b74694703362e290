using System;
using System.Runtime.InteropServices;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
	/// <summary>
	/// Values are implicitly 0 to 4 in declaration order and cross COM as those integers. Inserting
	/// or reordering members changes what existing scripts receive.
	/// </summary>
	[Guid("D996BA9E-1487-4581-AA74-6376E68B9134")]
	[ComVisible(true)]
	public enum LevelClassCode
	{	
		/// <summary>
		/// The variable has no codes defined by this level, and therefore cannot be referenced
		/// by the user in the Reportting Table interface, or have statistics
		/// calculated about it.  This situation can occur for example if a user
		/// specifies a code that does not actually exist in the variable.
		/// </summary>
		UnusedVariable,

		/// <summary>
		/// The variable has a level here that, compares to a valid code for the variable.  
		/// This level may have user rows/columns and may be 
		/// referenced then by end users of ReportingTable.  Analyses 
		/// also calculate statistics about valid levels.
		/// </summary>
		ValidLevel,

		/// <summary>
		/// A missing level represents what do you see,of the code that represents missing data.
		/// </summary>
		MissingLevel,

		/// <summary>
		/// A row of "Total with Missing Data" can appear only under a level of ValidLevel.
		/// A two-dimensional cross-tabulation with missing data in each dimension
		/// can still have a valid cell where Column, Row, missing = true. It is useful then
		/// to see how many times the particular pair of column and row levels is encountered.
		/// </summary>
		TotalWithoutMissing,

		/// <summary>
		/// A row of "Total excluding Missing Data" can appear only under a level
		/// marked as missing.  It is sensible to compute an overall total for missing data,
		/// but not two different kinds of totals within missing data.  
		/// </summary>
		TotalWithMissing
	}
}
