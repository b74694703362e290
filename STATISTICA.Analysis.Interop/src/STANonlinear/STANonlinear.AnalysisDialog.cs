/*
 * Declares a COM dual interface for an analysis dialog object and four integer enumerations for
 * the nonlinear analysis type library. No member has a C# body: InternalCall makes the runtime
 * supply each one. Early-bound calls reach the COM object by vtable slot, and late-bound calls
 * reach it by the DispId given on each member.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace STANonlinear
{

    /// <summary>
    /// Because the interface is dual, early-bound calls go by vtable position, so members must keep
    /// this order to line up with the type library. DefaultMember makes Name the default member for
    /// late-bound callers.
    /// </summary>
    [ComImport, Guid("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540"),
    TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable),
    DefaultMember("Name")]
    public interface StaAnalysisDialog
    {
        /// <summary>
        /// Name, Application and Parent are read-only. Application and Parent come back as
        /// IDispatch, so they are typed only as object.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Unlike its neighbours, ResultsOption takes a plain int, which is marshaled directly
        /// rather than wrapped in a VARIANT.
        /// </summary>
        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

    }

    /// <summary>
    /// The values jump from 1 to 3, and no member has the value 2. Cast integers only from the
    /// named members.
    /// </summary>
    public enum __MIDL___MIDL_itf_Nonlinear_0000_0000_0001
    {
        scNlnUserSpecifiedRegressionLeastSquares = 0,
        scNlnUserSpecifiedRegressionCustom = 1,
        scNlnLogisticRegression = 3,
        scNlnProbitRegression = 4,
        scNlnExponentialGrowthRegression = 5,
        scNlnPiecewiseLinearRegression = 6
    }

    public enum __MIDL___MIDL_itf_Nonlinear_0000_0000_0002
    {
        scNlnCodesAndCounts = 0,
        scNlnCodesAndNoCounts = 1
    }

    /// <summary>
    /// Seven members are numbered 0 through 6 with no gaps.
    /// </summary>
    public enum __MIDL___MIDL_itf_Nonlinear_0000_0000_0003
    {
        scNlnQuasiNewton = 0,
        scNlnSimplex = 1,
        scNlnSimplexAndQuasiNewton = 2,
        scNlnHookeJeeves = 3,
        scNlnHookeJeevesAndQuasiNewton = 4,
        scNlnRosenBrock = 5,
        scNlnRosenBrockAndQuasiNewton = 6
    }

    public enum __MIDL___MIDL_itf_Nonlinear_0000_0000_0004
    {
        scNlnGaussNewton = 0,
        scNlnLevenbergMarquardt = 1
    }

}
