using System;
using System.Runtime.InteropServices;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
	/// <summary>
	/// With no InterfaceType attribute, COM exposes this interface as dual by default.
	/// </summary>
	[Guid("c9e2a305-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	public interface ICrossTableGroup
	{
		/// <summary>
		/// A method for adding a variable/level to a group
		/// </summary>
        /// <param name="VarIdent">Any representation of a variable identifier.
        ///  It can be a name or index (int or double) of a variable to be added.</param>
		void AddVar(Object VarIdent);
		/// <summary>
		/// The flag that says if the node is one of the category levels node
		/// or the root variable node.
		/// </summary>
		bool IsLevelsNode { get; }

		/// <summary>
		/// Returns the concrete class type rather than an interface.
		/// </summary>
		CrossTableGroup VariablesNode();

    }
}
