/*
 * Declares the .NET view of a COM survival-analysis component. It has numeric option sets as enums
 * and one dual interface, SurTwoSamplesResults, for the results of a two-sample comparison. That
 * interface restates the dialog members Name through ResultsOutputFields and then adds test and
 * plot properties, each returning another IDispatch object. The enums carry only integer values,
 * so those numbers must match what the COM server expects.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STASurvival
{
    /// <summary>
    /// Chooses between raw data and a table of survival times.
    /// __MIDL___MIDL_itf_Survival_0000_0000_0004 has the same names and values, so a value of
    /// either type converts to the other by a cast through int.
    /// </summary>
    public enum SurTypeOfInputDataTabs
    {
        scSurRawData = 0,
        scSurTableOfSurvivalTimes = 1
    }

    /// <summary>
    /// Values run 0 to 4 and then 6, with no member equal to 5, so code must not treat these values
    /// as a dense index or loop from 0 to the member count.
    /// </summary>
    public enum __MIDL___MIDL_itf_Survival_0000_0000_0001
    {
        scSurLifeTablesAndDistributions = 0,
        scSurKaplanMeierProductLimit = 1,
        scSurComparingTwoSamples = 2,
        scSurComparingMultipleSamples = 3,
        scSurRegressionModels = 4,
        scSurTimeDependentCovariates = 6
    }

    /// <summary>
    /// Only the integer crosses to COM, so renumbering a member here or in the next enum changes
    /// which option the server receives.
    /// </summary>
    public enum __MIDL___MIDL_itf_Survival_0000_0000_0002
    {
        scSurExponential = 0,
        scSurLinearHazard = 1,
        scSurGompertz = 2,
        scSurWeibull = 3
    }

    public enum __MIDL___MIDL_itf_Survival_0000_0000_0003
    {
        scSurProportionalHazardRegression = 0,
        scSurExponentialRegression = 1,
        scSurLogNormalRegression = 2,
        scSurNormalRegression = 3
    }

    public enum __MIDL___MIDL_itf_Survival_0000_0000_0004
    {
        scSurRawData = 0,
        scSurTableOfSurvivalTimes = 1
    }

    /// <summary>
    /// With ComImport, calls go through COM rather than a .NET body, and the Guid is the interface
    /// ID used to query the COM object, so it must not change. FDual with FDispatchable means the
    /// interface is reachable both by vtable and by DispId through IDispatch. DefaultMember("Name")
    /// makes Name the member used when the object is invoked with no member name.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2C158-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Name")]
    public interface SurTwoSamplesResults : StaAnalysisDialog
    {
        /// <summary>
        /// Name through ResultsOutputFields repeat the StaAnalysisDialog members with DispIds 0 to
        /// 12. An imported COM interface takes its vtable slots only from the members declared in
        /// it, in order, so these must stay first and in this order for the test properties below
        /// to reach the right slots.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// InternalCall with MethodCodeType.Runtime means there is no managed body; the runtime
        /// routes the call to the COM object. OK returns an int whose meaning the COM object
        /// defines.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(3)]
        int OK();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(4)]
        void Cancel();

        /// <summary>
        /// The Results* properties have only setters, so .NET code can write them but never read
        /// them back. An object value is marshalled as a VARIANT by default.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(5)] set; }

        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(6)] set; }

        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(7)] set; }

        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(8)] set; }

        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(9)] set; }

        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(10)] set; }

        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(11)] set; }

        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(12)] set; }

        /// <summary>
        /// From DispId 0x60010200 upward, each getter returns its result as an IDispatch pointer
        /// exposed as object, so the caller must cast or late-bind to use it.
        /// </summary>
        [DispId(0x60010200)]
        object GehanWilcoxonTest { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60010200)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60010201)]
        object CoxFTest { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60010201)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60010202)]
        object CoxMantelTest { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60010202)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60010203)]
        object LogRankTest { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60010203)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60010204)]
        object PetoPetoWilcoxonTest { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60010204)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60010205)]
        object ProportionSurvivingByGroup { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60010205)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60010206)]
        object PlotOfProportionSurvivingByGroup { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60010206)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60010207)]
        object CumulativeProportionSurvivingByGroup { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60010207)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
}
