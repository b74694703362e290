/*
 * Declares the COM interop surface for driving an analysis dialog through dispatch IDs, plus two
 * enums that give many alias names to the same two values: classification (0) and regression (1).
 * The interface offers read-only Name, Application and Parent, OK and Cancel calls, and set-only
 * results properties. Each property value is marshalled across COM as the attribute on its
 * accessor specifies.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STABTrees
{
    /// <summary>
    /// The Guid must match the interface the COM server registers. DefaultMember("Name") matches
    /// DispId 0, the COM default-value member, so late-bound calls that give no member name resolve
    /// to Name.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540"), DefaultMember("Name")]
    public interface StaAnalysisDialog
    {
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Early-bound calls on a ComImport interface use vtable slots taken from declaration
        /// order. Reordering, inserting or removing members here would misroute calls, even though
        /// the DispIds stay the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int OK();
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();
        /// <summary>
        /// MarshalAs Struct sends the object as a VARIANT, so a string, a number or an array can be
        /// passed through the same setter.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }
        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }
        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }
        /// <summary>
        /// Unlike the neighbouring object setters, this one passes a plain int with no VARIANT
        /// wrapping.
        /// </summary>
        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }
        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: MarshalAs(UnmanagedType.BStr)] [param: In] set; }
        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }
        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: MarshalAs(UnmanagedType.Struct)] [param: In] set; }
    }
    /// <summary>
    /// Members count from 0, so every alias equals 0 or 1. For example, CART equals
    /// scRegressionAnalysis, which is 1. Because names share values, ToString on a value may return
    /// any one of them.
    /// </summary>
    public enum TypeOfTreeAnalysis
    {
        scClassificationAnalysis,
        scRegressionAnalysis,
        // named by the Stepwise Model Builder; not confirmed
        CHAID = scClassificationAnalysis,
        CART = scRegressionAnalysis,
        kBoostedClassification = scClassificationAnalysis,
        kBoostedRegression = scRegressionAnalysis,
        stree_analysis_classification = scClassificationAnalysis,
        stree_analysis_regression = scRegressionAnalysis,
        treaClassification = scClassificationAnalysis,
        treaRegression = scRegressionAnalysis,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        Classification = scClassificationAnalysis,
        Regression = scRegressionAnalysis,
    }
    /// <summary>
    /// Carries the same values without Classification and Regression, so casting between the two
    /// enums keeps the number.
    /// </summary>
    public enum __MIDL___MIDL_itf_BoostTrees_0000_0000_0001
    {
        scClassificationAnalysis,
        scRegressionAnalysis,
        // named by the Stepwise Model Builder; not confirmed
        CHAID = scClassificationAnalysis,
        CART = scRegressionAnalysis,
        kBoostedClassification = scClassificationAnalysis,
        kBoostedRegression = scRegressionAnalysis,
        stree_analysis_classification = scClassificationAnalysis,
        stree_analysis_regression = scRegressionAnalysis,
        treaClassification = scClassificationAnalysis,
        treaRegression = scRegressionAnalysis,
    }
}
