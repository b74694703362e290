/*
 * Declares an imported COM dual interface that repeats the DispId 0 to 12 shape also found in
 * NlnLSResults and NlnLSUserDefined. It then adds an enum-typed input setting, three string-valued
 * settings and two int settings. Each string-valued setting is a get/set method pair, since its
 * getter returns a BSTR but its setter takes a VARIANT. Member order fixes the early-bound vtable
 * slots and each DispId fixes late-bound routing, so both must follow the component.
 */
using System;

namespace STANonlinear
{
	/// <summary>
	/// These attributes appear in a different order than on the sibling interfaces, which has no
	/// effect. Only the GUID, the ComImport flag and the member order decide binding.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Reflection.DefaultMember("Name")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.Guid("C9E2C0F1-3D45-11D4-9FF4-00C04FA0D540")]
	public interface NlnLogistic : StaAnalysisDialog
	{
		#region Property Definitions

		#region Property: Name - readonly
		[System.Runtime.InteropServices.DispId(0)]
		string Name { [System.Runtime.InteropServices.DispId(0)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]get; }
		#endregion
		#region Property: Application - readonly
		[System.Runtime.InteropServices.DispId(1)]
		object Application { [System.Runtime.InteropServices.DispId(1)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
		#endregion
		#region Property: Parent - readonly
		[System.Runtime.InteropServices.DispId(2)]
		object Parent { [System.Runtime.InteropServices.DispId(2)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
		#endregion
		#region Method: OK
		[System.Runtime.InteropServices.DispId(3)]
		int OK();
		#endregion
		#region Method: Cancel
		[System.Runtime.InteropServices.DispId(4)]
		void Cancel();
		#endregion
		#region Property: ResultsSelection - writeOnly
		[System.Runtime.InteropServices.DispId(5)]
		object ResultsSelection { [System.Runtime.InteropServices.DispId(5)]set; }
		#endregion
		#region Property: ResultsSelectionOption - writeOnly
		[System.Runtime.InteropServices.DispId(6)]
		object ResultsSelectionOption { [System.Runtime.InteropServices.DispId(6)]set; }
		#endregion
		#region Property: ResultsVariables - writeOnly
		[System.Runtime.InteropServices.DispId(7)]
		object ResultsVariables { [System.Runtime.InteropServices.DispId(7)]set; }
		#endregion
		#region Property: ResultsOption - writeOnly
		[System.Runtime.InteropServices.DispId(8)]
		int ResultsOption { [System.Runtime.InteropServices.DispId(8)]set; }
		#endregion
		#region Property: ResultsCodes - writeOnly
		[System.Runtime.InteropServices.DispId(9)]
		object ResultsCodes { [System.Runtime.InteropServices.DispId(9)]set; }
		#endregion
		#region Property: ResultsSaveFileName - writeOnly
		[System.Runtime.InteropServices.DispId(10)]
		string ResultsSaveFileName { [System.Runtime.InteropServices.DispId(10)][param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]set; }
		#endregion
		#region Property: ResultsValues - writeOnly
		[System.Runtime.InteropServices.DispId(11)]
		object ResultsValues { [System.Runtime.InteropServices.DispId(11)]set; }
		#endregion
		#region Property: ResultsOutputFields - writeOnly
		[System.Runtime.InteropServices.DispId(12)]
		object ResultsOutputFields { [System.Runtime.InteropServices.DispId(12)]set; }
		#endregion
		#region Property: InputFileType
		/// <summary>
		/// The enum marshals as its underlying integer. ComAliasName only records the type-library
		/// alias name and does not change marshalling.
		/// </summary>
		[System.Runtime.InteropServices.ComAliasName("STANonlinear.NlnInputFileContains")]
		[System.Runtime.InteropServices.DispId(1610809344)]
		NlnInputFileContains InputFileType { [return: System.Runtime.InteropServices.ComAliasName("STANonlinear.NlnInputFileContains")][System.Runtime.InteropServices.DispId(1610809344)]get; [System.Runtime.InteropServices.DispId(1610809344)][param: System.Runtime.InteropServices.In][param: System.Runtime.InteropServices.ComAliasName("STANonlinear.NlnInputFileContains")] set; }
		#endregion
		#region Property: Variables readWrite
		/// <summary>
		/// The getter returns a BSTR as a string. The setter below takes object, sent as a VARIANT,
		/// so a string, an array or another value each reach the component as a different VARIANT
		/// type.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809346)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string get_Variables();
		[System.Runtime.InteropServices.DispId(1610809346)]
		void set_Variables([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
		#endregion
		#region Property: Code0 readWrite
		/// <summary>
		/// Same pair shape as Variables, with ids two apart for each pair: Variables uses
		/// 1610809346, this one 1610809348 and Code1 1610809350. Each must match the component.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809348)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string get_Code0();
		[System.Runtime.InteropServices.DispId(1610809348)]
		void set_Code0([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
		#endregion
		#region Property: Code1
		/// <summary>
		/// Both accessors are declared, so this pair reads and writes exactly like Code0, under its
		/// own id.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809350)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string get_Code1();
		[System.Runtime.InteropServices.DispId(1610809350)]
		void set_Code1([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
		#endregion
		#region Property: CasewiseDeletionOfMD
		/// <summary>
		/// An int setting read and written under one DispId. Its id differs from that of the
		/// same-named member of NlnLSUserDefined (1610809352 here against 1610809346 there), so the
		/// number cannot be shared between the two declarations.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809352)]
		int CasewiseDeletionOfMD { [System.Runtime.InteropServices.DispId(1610809352)]get; [System.Runtime.InteropServices.DispId(1610809352)][param: System.Runtime.InteropServices.In] set; }
		#endregion
		#region Property: MeanSubstitutionOfMD
		/// <summary>
		/// Set independently of CasewiseDeletionOfMD. Any rule between the two int settings is kept
		/// by the component, not by this declaration.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610809354)]
		int MeanSubstitutionOfMD { [System.Runtime.InteropServices.DispId(1610809354)]get; [System.Runtime.InteropServices.DispId(1610809354)][param: System.Runtime.InteropServices.In] set; }
		#endregion

		#endregion
	}
}
