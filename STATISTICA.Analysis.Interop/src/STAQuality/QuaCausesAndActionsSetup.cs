/*
 * Declares a dual COM interface with five read-write properties, each exposed as a get_ and set_
 * method pair bound to one DispId.
 */
namespace STAQuality {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
	/// Setup of the variables and codes holding causes, actions and comments.
	/// </summary>
	[ComImport]
	[Guid("C9E2C245-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface QuaCausesAndActionsSetup {
		/// <summary>
		/// Getter and setter share one DispId, so dispatch clients see them as a single property;
		/// the ids rise by two from one pair to the next.
		/// </summary>
		[DispId(1610743808)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_VariablesContainingCausesAndActions();

		/// <summary>
		/// The setter takes an Object marshalled as UnmanagedType.Struct, which is a VARIANT, while
		/// the getter returns a BSTR as a string.
		/// </summary>
		[DispId(1610743808)]
		void set_VariablesContainingCausesAndActions([In, MarshalAs(UnmanagedType.Struct)] Object pVal);

		[DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_VariableContainingComments();

		[DispId(1610743810)]
		void set_VariableContainingComments([In, MarshalAs(UnmanagedType.Struct)] Object pVal);

		[DispId(1610743812)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_VariableContainingSampleInclusionCodes();

		[DispId(1610743812)]
		void set_VariableContainingSampleInclusionCodes([In, MarshalAs(UnmanagedType.Struct)] Object pVal);

		[DispId(1610743814)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_CodeExcludeSampleFromComputations();

		[DispId(1610743814)]
		void set_CodeExcludeSampleFromComputations([In, MarshalAs(UnmanagedType.Struct)] Object pVal);

		[DispId(1610743816)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_CodeExcludeSampleFromChartsAndComputations();

		[DispId(1610743816)]
		void set_CodeExcludeSampleFromChartsAndComputations([In, MarshalAs(UnmanagedType.Struct)] Object pVal);
	}
}
