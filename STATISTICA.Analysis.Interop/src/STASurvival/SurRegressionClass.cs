/*
 * Declares the interop surface for a survival regression analysis: one enum of regression model
 * kinds and three dual COM interfaces that all extend StaAnalysisDialog. Each interface first
 * redeclares the shared dialog members with DispIds 0 to 12, then adds its own members with
 * DispIds from 0x60030000 upward. Callers can bind to these members either through the vtable or
 * through IDispatch by DispId, so member order, DispIds and marshalling attributes must all stay
 * as declared.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace STASurvival
{
	#region ENUMS
	/* enum SurRegressionModel */
	public enum SurRegressionModel
	{ 
		/// <summary>
		/// Each value is set explicitly because it crosses the COM boundary as a plain integer.
		/// Renumbering a member would make TypeOfSurvivalRegressionModel read and write a different
		/// model than the one named.
		/// </summary>
		scSurProportionalHazardRegression         = 0x00000000, 
		scSurExponentialRegression                = 0x00000001, 
		scSurLogNormalRegression                  = 0x00000002, 
		scSurNormalRegression                     = 0x00000003 
	}

	#endregion

	#region INTERFACES
	/* interface SurRegression */
	[ComImport,
	DefaultMember("Name"),
	Guid("C9E2C15B-3D45-11D4-9FF4-00C04FA0D540"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface SurRegression : StaAnalysisDialog
	{
		/// <summary>
		/// For a ComImport interface, .NET does not lay out inherited members in the derived
		/// vtable, so each base member is redeclared here with new. They must keep the base order,
		/// or calls through the vtable land on the wrong slot.
		/// </summary>
		new string Name
		{
			// DispId 0 is the default member, which matches DefaultMember("Name") on the
			// interface.
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		new object Application
		{
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		new object Parent
		{
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// The return value is marshalled as a 32-bit integer (I4).
		/// </summary>
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.I4)]
		new int OK();

		[DispId(4)]
		new void Cancel();

		/// <summary>
		/// This and the other Results members are write-only. Marshalling as Struct passes the
		/// object as a VARIANT, so any value a VARIANT can hold may be assigned.
		/// </summary>
		new object ResultsSelection
		{
			[DispId(5)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		new object ResultsSelectionOption
		{
			[DispId(6)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		new object ResultsVariables
		{
			[DispId(7)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		new int ResultsOption
		{
			[DispId(8)]
			[param: In]
			set;
		}

		new object ResultsCodes
		{
			[DispId(9)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// Unlike the VARIANT-typed Results members, this one is marshalled as a BSTR string.
		/// </summary>
		new string ResultsSaveFileName
		{
			[DispId(10)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		new object ResultsValues
		{
			[DispId(11)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		new object ResultsOutputFields
		{
			[DispId(12)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// The getter and setter share one DispId, as a dispatch property get/put pair does.
		/// ComAliasName ties the value to the enum above.
		/// </summary>
		SurRegressionModel TypeOfSurvivalRegressionModel
		{
			[DispId(0x60030000)]
			[return: ComAliasName("STASurvival.SurRegressionModel")]
			get;

			[DispId(0x60030000)]
			[param: In]
			[param: ComAliasName("STASurvival.SurRegressionModel")]
			set;
		}

		/// <summary>
		/// These are written as explicit get_/set_ methods instead of a property because the getter
		/// returns a BSTR while the setter takes a VARIANT. A C# property cannot have two different
		/// types. Both methods share DispId 0x60030002.
		/// </summary>
		[DispId(0x60030002)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Variables();

		[DispId(0x60030002)]
		void set_Variables([In, MarshalAs(UnmanagedType.Struct)] object pVal);

		[DispId(0x60030004)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_CodeForCompleteResponses();

		[DispId(0x60030004)]
		void set_CodeForCompleteResponses([In, MarshalAs(UnmanagedType.Struct)] object pVal);

		[DispId(0x60030006)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_CodeForCensoredResponses();

		[DispId(0x60030006)]
		void set_CodeForCensoredResponses([In, MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// In this interface, members with both accessors advance the DispId by 2. For example,
		/// 0x60030006 is followed by 0x60030008, leaving one slot per accessor.
		/// </summary>
		int EqualCoefficientsDifferentBaselineH0
		{
			[DispId(0x60030008)]
			get;

			[DispId(0x60030008)]
			[param: In]
			set;
		}

		[DispId(0x6003000a)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Codes();

		[DispId(0x6003000a)]
		void set_Codes([In, MarshalAs(UnmanagedType.Struct)] object pVal);

		int NonDefaultStartValuesIterations
		{
			[DispId(0x6003000c)]
			get;

			[DispId(0x6003000c)]
			[param: In]
			set;
		}

		int CasewiseDeletionOfMD
		{
			[DispId(0x6003000e)]
			get;

			[DispId(0x6003000e)]
			[param: In]
			set;
		}

		int MeanSubstitutionOfMD
		{
			[DispId(0x60030010)]
			get;

			[DispId(0x60030010)]
			[param: In]
			set;
		}
	}

	/* interface SurRegressionEstimation */
	[ComImport,
	DefaultMember("Name"),
	Guid("C9E2C15D-3D45-11D4-9FF4-00C04FA0D540"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface SurRegressionEstimation : StaAnalysisDialog
	{
		/// <summary>
		/// Same redeclared dialog members as SurRegression, in the same order and with DispIds 0 to
		/// 12.
		/// </summary>
		new string Name
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		new object Application
		{
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		new object Parent
		{
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.I4)]
		new int OK();

		[DispId(4)]
		new void Cancel();

		new object ResultsSelection
		{
			[DispId(5)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		new object ResultsSelectionOption
		{
			[DispId(6)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		new object ResultsVariables
		{
			[DispId(7)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		new int ResultsOption
		{
			[DispId(8)]
			[param: In]
			set;
		}

		new object ResultsCodes
		{
			[DispId(9)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		new string ResultsSaveFileName
		{
			[DispId(10)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		new object ResultsValues
		{
			[DispId(11)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		new object ResultsOutputFields
		{
			[DispId(12)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		int MaxNumberOfIterations
		{
			[DispId(0x60030000)]
			get;

			[DispId(0x60030000)]
			[param: In]
			set;
		}

		double ConvergenceCriterion
		{
			[DispId(0x60030002)]
			get;

			[DispId(0x60030002)]
			[param: In]
			set;
		}

		/// <summary>
		/// Both accessors marshal the value as a VARIANT, so whatever is assigned here is read back
		/// as an object.
		/// </summary>
		object StartValues
		{
			[DispId(0x60030004)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;

			[DispId(0x60030004)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		int CasewiseDeletionOfMD
		{
			[DispId(0x60030006)]
			get;

			[DispId(0x60030006)]
			[param: In]
			set;
		}

		int MeanSubstitutionOfMD
		{
			[DispId(0x60030008)]
			get;

			[DispId(0x60030008)]
			[param: In]
			set;
		}

		/// <summary>
		/// The DispId is placed on the property itself, not on the accessor, and still applies to
		/// the getter.
		/// </summary>
		[DispId(0x6003000a)]
		object ReviewExpressionsForTimeDependentCovariates
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
	}

	/* interface SurRegressionResults */
	[ComImport,
	DefaultMember("Name"),
	Guid("C9E2C15E-3D45-11D4-9FF4-00C04FA0D540"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface SurRegressionResults : StaAnalysisDialog
	{
		new string Name
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		new object Application
		{
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		new object Parent
		{
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.I4)]
		new int OK();

		[DispId(4)]
		new void Cancel();

		new object ResultsSelection
		{
			[DispId(5)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		new object ResultsSelectionOption
		{
			[DispId(6)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		new object ResultsVariables
		{
			[DispId(7)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		new int ResultsOption
		{
			[DispId(8)]
			[param: In]
			set;
		}

		new object ResultsCodes
		{
			[DispId(9)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		new string ResultsSaveFileName
		{
			[DispId(10)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		new object ResultsValues
		{
			[DispId(11)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		new object ResultsOutputFields
		{
			[DispId(12)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// These getter-only members advance the DispId by 1 each, from 0x60030000 to 0x60030008.
		/// Each returns an IDispatch object, which the caller must use through late binding or cast
		/// to a known interface.
		/// </summary>
		object Summary
		{
			[DispId(0x60030000)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		object ParameterCovariancesCorrelations
		{
			[DispId(0x60030001)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		object StratitifiedAnalysis
		{
			[DispId(0x60030002)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(0x60030003)]
		object ReviewExpressionsForTimeDependentCovariates
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		object MeansAndStandardDeviations
		{
			[DispId(0x60030004)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		object Plot1
		{
			[DispId(0x60030005)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		object Plot2
		{
			[DispId(0x60030006)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		object UserDefinedPlot
		{
			[DispId(0x60030007)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Plot3 takes DispId 0x60030008, after UserDefinedPlot. Declaration order follows the slot
		/// numbers, not the numbering in the names.
		/// </summary>
		object Plot3
		{
			[DispId(0x60030008)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
	}
	#endregion
}
