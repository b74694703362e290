/*
 * Declares the COM dual interface for a two-sample survival dialog. It holds the shared dialog
 * members, then five get/put pairs: the variables, the codes for complete and censored responses,
 * and the codes for group 1 and group 2. Every member is InternalCall and bound by DispId. The
 * shared members are redeclared in base order because a ComImport interface builds its vtable only
 * from its own declarations, so their order must not change.
 */
namespace STASurvival
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System;
	
	
	/// <summary>
	///Interface STASurvival.SurTwoSamples
	///</summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("C9E2C157-3D45-11D4-9FF4-00C04FA0D540")]
	[System.Reflection.DefaultMember("Name")]
	public interface SurTwoSamples : StaAnalysisDialog
	{
		
		/// <summary>
		/// DispId 0 marks Name as the COM default value, matching the interface's DefaultMember
		/// attribute.
		/// </summary>
		[DispId(0)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		
		[DispId(1)]
		object Application
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
		
		[DispId(2)]
		object Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
		
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int OK();
		
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Cancel();
		
		[DispId(5)]
		object ResultsSelection
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		
		[DispId(6)]
		object ResultsSelectionOption
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		
		[DispId(7)]
		object ResultsVariables
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		
		/// <summary>
		/// ResultsOption is the one Results setter taking a bare int. The others take VARIANTs,
		/// except the file name, which is a BStr.
		/// </summary>
		[DispId(8)]
		int ResultsOption
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			[param: In()]
			set;
		}
		
		[DispId(9)]
		object ResultsCodes
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(9)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		
		[DispId(10)]
		string ResultsSaveFileName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(10)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		
		[DispId(11)]
		object ResultsValues
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(11)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		
		[DispId(12)]
		object ResultsOutputFields
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(12)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

        /// <summary>
        /// Each pair below is written as get_/set_ methods rather than a property because the
        /// getter returns a BStr string while the setter takes a VARIANT object. The two halves
        /// share one DispId and are told apart by the IDispatch invoke kind. A numeric group code
        /// that is set therefore still reads back as a string.
        /// </summary>
        [DispId(0x60030000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();

        [DispId(0x60030000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Variables([In(), MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(0x60030002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CodeForCompleteResponses();

        [DispId(0x60030002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_CodeForCompleteResponses([In(), MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(0x60030004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CodeForCensoredResponses();

        [DispId(0x60030004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_CodeForCensoredResponses([In(), MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(0x60030006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CodeForGroup1();

        /// <summary>
        /// Declaration order matters here too: the group pairs come after the response-code pairs,
        /// and moving any method shifts the vtable slots that follow it.
        /// </summary>
        [DispId(0x60030006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_CodeForGroup1([In(), MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(0x60030008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CodeForGroup2();

        [DispId(0x60030008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_CodeForGroup2([In(), MarshalAs(UnmanagedType.Struct)] object pVal);
	}
}
