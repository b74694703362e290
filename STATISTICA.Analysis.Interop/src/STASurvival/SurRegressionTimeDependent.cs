/*
 * Declares the COM dual interface that drives a survival regression dialog with time-dependent
 * covariates, plus a four-value enum. Each member is InternalCall, so the COM object does the work
 * and the managed side only describes the shape of the call. The members shared with
 * StaAnalysisDialog are restated here because a ComImport interface builds its vtable only from
 * its own members, in declaration order. Reordering, removing or inserting a member shifts every
 * later slot, so calls land on the wrong method.
 */
namespace STASurvival
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System;
	
	
	/// <summary>
	///Interface STASurvival.SurRegressionTimeDependent
	///</summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("C9E2C15C-3D45-11D4-9FF4-00C04FA0D540")]
	[System.Reflection.DefaultMember("Name")]
	public interface SurRegressionTimeDependent : StaAnalysisDialog
	{
		
		/// <summary>
		/// DispId 0 is the COM default member, matching the DefaultMember attribute, so late-bound
		/// callers that use the object as a value read this name as a BStr.
		/// </summary>
		[DispId(0)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		
		/// <summary>
		/// Application and Parent come back as raw IDispatch pointers typed as object, so callers
		/// must cast them or bind late to use them.
		/// </summary>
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
		
		/// <summary>
		/// The Results members up to DispId 12 declare only setters, so through this interface they
		/// can be written but not read. Object values are marshalled as VARIANT.
		/// </summary>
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
		/// ResultsOption alone takes a plain int, which crosses as a 32-bit integer without VARIANT
		/// wrapping.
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
        /// Variables is split into get_/set_ methods because the getter returns a BStr string while
        /// the setter takes a VARIANT object, and a C# property cannot have two types. Both halves
        /// share DispId 0x60030000, and IDispatch tells them apart by invoke kind, get or put. A
        /// value set as a number therefore still reads back as a string.
        /// </summary>
        [DispId(0x60030000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();

        [DispId(0x60030000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Variables([In(), MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// CodeForCompleteResponses, CodeForCensoredResponses and Codes follow the same get/put
        /// split with a shared DispId.
        /// </summary>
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

        /// <summary>
        /// Getter and setter both use BStr here, so one ordinary property works and no split is
        /// needed.
        /// </summary>
        [DispId(0x60030006)]
        string TimeDependentCovariateNames
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030006)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030006)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x60030008)]
        string TimeDependentCovariateExpressions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030008)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030008)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// These int properties, through MeanSubstitutionOfMD, are read/write and pass an unwrapped
        /// 32-bit integer each way. The interface puts no range on the value.
        /// </summary>
        [DispId(0x6003000a)]
        int OpenExpressions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000a)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000a)]
            [param: In()]
            set;
        }

        [DispId(0x6003000c)]
        int SaveExpressions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000c)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000c)]
            [param: In()]
            set;
        }

        [DispId(0x6003000e)]
        int EqualCoefficientsDifferentBaselineH0
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000e)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000e)]
            [param: In()]
            set;
        }

        [DispId(0x60030010)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Codes();

        [DispId(0x60030010)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Codes([In(), MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(0x60030012)]
        int NonDefaultStartValuesIterations
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030012)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030012)]
            [param: In()]
            set;
        }

        [DispId(0x60030014)]
        int CasewiseDeletionOfMD
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030014)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030014)]
            [param: In()]
            set;
        }

        [DispId(0x60030016)]
        int MeanSubstitutionOfMD
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030016)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030016)]
            [param: In()]
            set;
        }
	}
	
	/// <summary>
	/// The values are implicit, so they run from 0 to 3 in declaration order: scSurExponential is 0
	/// and scSurWeibull is 3. Inserting or reordering members renumbers every later value.
	/// </summary>
	public enum SurResultsForModel
	{
		
		scSurExponential,
		
		scSurLinearHazard,
		
		scSurGompertz,
		
		scSurWeibull,
	}
}
