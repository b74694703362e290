using System;
using System.Runtime.InteropServices;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    #region IMultiValueGroup interface definition

    /// <summary>
    /// An interface for a pair Variable-DicrhotomyLevel
    /// </summary>
	[Guid("c9e2a304-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	public interface IMultiValueGroup
	{
		/// <summary>
		/// A method for adding a variable
		/// </summary>
		void AddVar(Object VarIdent);

		/// <summary>
		/// Typed as object so COM callers can pass any variant; the implementation decides which
		/// forms it accepts.
		/// </summary>
		Object DichotomyLevel { get; set; }

		bool UniqueResponses { get; set; }
	}

    #endregion IMultiValueGroup interface definition
}
