using System;
using System.Runtime.InteropServices;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
	/// <summary>An interface for serializing objects as macro commands.
	/// Not all objects can be serialized (e.g. event handlers), so not all
	/// objects can implement this interface.
	/// </summary>
	[ComVisible(false)]
	public interface ISVBSerialization
	{
		/// <summary>
		/// Object's name that is used to generate macro commands.
		/// </summary>
		string ObjectName { get; }

		/// <summary>
		/// Gets and executes the serialized for of the object in the form of macro command set.
		/// </summary>
		/// <param name="mac">A macro engine to execute commands.</param>
		/// <param name="parentobject">A parent object name that is needed to create a scope within the object
		/// is created.
		/// </param>
		/// <param name="parameters">Additional parameters that may be needed to serialize the object.</param>
		/// <param name="returnvalues">Any values that were calculated or gathered during the serialize process.</param>
		void Macro(AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.MacroBuilder mac, string parentobject, Object parameters = null, Object returnvalues = null);
	}
}
