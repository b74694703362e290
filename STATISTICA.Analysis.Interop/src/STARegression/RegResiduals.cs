/*
 * Declares the managed view of a COM automation object for a regression residuals dialog, so .NET
 * code can drive it through vtable calls or through IDispatch. Callers pass options through
 * write-only properties that take VARIANT or BSTR values and toggle numeric settings through
 * read-write int properties. They finish with OK or Cancel and read result objects that come back
 * as IDispatch pointers typed as object. No member has a managed body: the runtime's COM interop
 * layer forwards every call, so the declaration order and DispIds must match the component's type
 * library exactly.
 */
namespace STARegression {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    
    
    /// <summary>
    ///Dispatch interface RegResiduals 
    ///<para>Dispatch Id: 0xC9E2C027-3D45-11D4-9FF4-00C04FA0D540</para>
    ///</summary>
    [ComImport()]
    [System.Reflection.DefaultMember("Name")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2C027-3D45-11D4-9FF4-00C04FA0D540")]
    public interface RegResiduals :
        StaAnalysisDialog {

        /// <summary>
        /// Members with DispIds 0 through 12 are declared again here even though the interface
        /// derives from StaAnalysisDialog. A ComImport interface's vtable is built only from its
        /// own members in declaration order, so dropping or reordering any of them would shift
        /// every later slot and send early-bound calls to the wrong method.
        /// </summary>
        [DispId(0)]
        string Name {
            // DispId 0 is the standard default-value dispatch id. Together with the DefaultMember
            // attribute on the interface, it makes Name the member a late-bound caller reaches
            // when no member name is given. The BSTR result is converted to a managed string by
            // the marshaller.
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
}

        /// <summary>
        /// The IDispatch result reaches managed code as a runtime callable wrapper typed as object,
        /// so callers must cast it to a known interface or call it late-bound.
        /// </summary>
        [DispId(1)]
        object Application {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
}

        /// <summary>
        /// Typed as object for the same reason as Application, with no interface to cast to
        /// declared here.
        /// </summary>
        [DispId(2)]
        object Parent {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
}

        /// <summary>
        /// No PreserveSig is applied, so a failing HRESULT from the call is raised as an exception.
        /// The int is the method's own return value, passed back unchanged from the component.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int OK();

        /// <summary>
        /// Cancel has no result of its own, so any failure is reported only through an exception
        /// raised from a failing HRESULT.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Cancel();

        /// <summary>
        /// This property has no getter, so reading it does not compile. UnmanagedType.Struct on an
        /// object parameter marshals it as a VARIANT: the marshaller picks the VARIANT type from
        /// the runtime type of the value, and null is sent as an empty VARIANT.
        /// </summary>
        [DispId(5)]
        object ResultsSelection {
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(5)]
            set;
}

        /// <summary>
        /// Uses the same VARIANT marshalling as ResultsSelection, so strings, numbers, arrays and
        /// COM objects can all be assigned.
        /// </summary>
        [DispId(6)]
        object ResultsSelectionOption {
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(6)]
            set;
}

        /// <summary>
        /// Write-only like the other Results properties, so the value set here cannot be read back
        /// through this interface.
        /// </summary>
        [DispId(7)]
        object ResultsVariables {
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(7)]
            set;
}

        /// <summary>
        /// Has no MarshalAs, so the value crosses as a 4-byte signed integer, or as VT_I4 when
        /// called through dispatch.
        /// </summary>
        [DispId(8)]
        int ResultsOption {
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(8)]
            set;
}

        /// <summary>
        /// Marshalled as a VARIANT like the other object-typed Results setters.
        /// </summary>
        [DispId(9)]
        object ResultsCodes {
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(9)]
            set;
}

        /// <summary>
        /// The managed string is marshalled as a BSTR allocated for the call, and a null string is
        /// sent as a null BSTR.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName {
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(10)]
            set;
}

        /// <summary>
        /// Another write-only VARIANT setter. Any meaning or validation of the value rests with the
        /// component.
        /// </summary>
        [DispId(11)]
        object ResultsValues {
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(11)]
            set;
}

        /// <summary>
        /// Write-only VARIANT setter, the last one in the 0 to 12 group.
        /// </summary>
        [DispId(12)]
        object ResultsOutputFields {
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(12)]
            set;
}

        /// <summary>
        /// DispIds from here on come from a separate, consecutive numbering range. Late-bound calls
        /// resolve by these ids rather than by name, so they must stay exactly as in the type
        /// library.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        void ReviewDescriptiveStatistics();

        /// <summary>
        /// Each getter from here down to PartialResidualPlot returns an IDispatch-based object
        /// typed as object. Calling Marshal.ReleaseComObject on the wrapper releases the underlying
        /// reference deterministically instead of waiting for garbage collection.
        /// </summary>
        [DispId(1610809345)]
        object RegressionSummary {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809345)]
            get;
}

        [DispId(1610809346)]
        object Summary {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            get;
}

        /// <summary>
        /// Read-only: no setter is declared for any of the result objects.
        /// </summary>
        [DispId(1610809347)]
        object DurbinWatsonStatistics {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809347)]
            get;
}

        [DispId(1610809348)]
        object ResidualsAndPredicted {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            get;
}

        [DispId(1610809349)]
        object PlotOfResiduals {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809349)]
            get;
}

        [DispId(1610809350)]
        object PlotOfOutliers {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809350)]
            get;
}

        [DispId(1610809351)]
        object PlotOfPredicted {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809351)]
            get;
}

        /// <summary>
        /// Ids for the scatterplot getters continue one apart, because none of them has a setter.
        /// </summary>
        [DispId(1610809352)]
        object ScatterplotOfPredictedVsResiduals {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809352)]
            get;
}

        [DispId(1610809353)]
        object ScatterplotOfPredictedVsSquaredResiduals {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809353)]
            get;
}

        [DispId(1610809354)]
        object ScatterplotOfPredictedVsObserved {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809354)]
            get;
}

        [DispId(1610809355)]
        object ScatterplotOfObservedVsResiduals {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809355)]
            get;
}

        [DispId(1610809356)]
        object ScatterplotOfObservedVsSquaredResiduals {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809356)]
            get;
}

        /// <summary>
        /// Like the other result getters, the object's concrete interface is not stated here, so
        /// the caller chooses how to bind to it.
        /// </summary>
        [DispId(1610809357)]
        object ScatterplotOfResidualsVsDeletedResiduals {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809357)]
            get;
}

        [DispId(1610809358)]
        object HistogramOfObservedValues {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809358)]
            get;
}

        [DispId(1610809359)]
        object HistogramOfPredictedValues {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809359)]
            get;
}

        [DispId(1610809360)]
        object HistogramOfResiduals {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809360)]
            get;
}

        /// <summary>
        /// The vtable slot follows declaration order, so a new result getter cannot be inserted
        /// between existing ones.
        /// </summary>
        [DispId(1610809361)]
        object NormalPlotOfResiduals {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809361)]
            get;
}

        [DispId(1610809362)]
        object HalfNormalPlotOfResiduals {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809362)]
            get;
}

        [DispId(1610809363)]
        object DetrendedNormalPlotOfResiduals {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809363)]
            get;
}

        [DispId(1610809364)]
        object ScatterplotOfObservedValues {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809364)]
            get;
}

        [DispId(1610809365)]
        object ScatterplotOfResidualsVsIndependentVariables {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809365)]
            get;
}

        [DispId(1610809366)]
        object ScatterplotOfPredictedVsIndependentVariables {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809366)]
            get;
}

        /// <summary>
        /// This is the last result getter before the read-write int settings begin.
        /// </summary>
        [DispId(1610809367)]
        object PartialResidualPlot {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809367)]
            get;
}

        /// <summary>
        /// The setter and getter share DispId 1610809368, so a dispatch caller selects between them
        /// by property-put or property-get invoke flags. The set accessor is declared first, and
        /// for vtable calls that declared order maps onto the component's slots. The next
        /// property's id is two higher, and the skipped ids are not declared here.
        /// </summary>
        [DispId(1610809368)]
        int RawResiduals {
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809368)]
            set;

            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809368)]
            get;
}

        /// <summary>
        /// Ids step by two, as with RawResiduals. The int is passed through unchanged in both
        /// directions.
        /// </summary>
        [DispId(1610809370)]
        int StandardResiduals {
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809370)]
            set;

            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809370)]
            get;
}

        /// <summary>
        /// The getter returns whatever the component holds, including any value it substitutes for
        /// the one set.
        /// </summary>
        [DispId(1610809372)]
        int MahalanobisDistances {
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809372)]
            set;

            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809372)]
            get;
}

        [DispId(1610809374)]
        int DeletedResiduals {
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809374)]
            set;

            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809374)]
            get;
}

        /// <summary>
        /// Like the other int settings, this one is marshalled as VT_I4 with no conversion or
        /// validation on the managed side.
        /// </summary>
        [DispId(1610809376)]
        int CooksDistances {
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809376)]
            set;

            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809376)]
            get;
}

        /// <summary>
        /// The name may suggest a sigma limit, but the type is a plain int, so only whole numbers
        /// can be passed.
        /// </summary>
        [DispId(1610809378)]
        int StandardResidualPlusMinusSigmaOutliers {
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809378)]
            set;

            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809378)]
            get;
}

        [DispId(1610809380)]
        int StandardPredictedOutliers {
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809380)]
            set;

            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809380)]
            get;
}

        [DispId(1610809382)]
        int StandardResidualOutliers {
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809382)]
            set;

            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809382)]
            get;
}

        /// <summary>
        /// Declared in the same set-then-get order as the other settings, which keeps the vtable
        /// layout consistent.
        /// </summary>
        [DispId(1610809384)]
        int MahalanobisDistancesOutliers {
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809384)]
            set;

            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809384)]
            get;
}

        [DispId(1610809386)]
        int DeletedResidualsOutliers {
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809386)]
            set;

            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809386)]
            get;
}

        [DispId(1610809388)]
        int CooksDistancesOutliers {
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809388)]
            set;

            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809388)]
            get;
}

        /// <summary>
        /// Setting a value and reading it back is a round trip to the component, not a cached
        /// managed field.
        /// </summary>
        [DispId(1610809390)]
        int RawPredictedValues {
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809390)]
            set;

            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809390)]
            get;
}

        [DispId(1610809392)]
        int StandardPredictedValues {
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809392)]
            set;

            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809392)]
            get;
}

        /// <summary>
        /// The int is sent without any range check, so zero, negative or very large limits are
        /// accepted or rejected only by the component.
        /// </summary>
        [DispId(1610809394)]
        int MaxNumberOfCasesInSpreadsheetsAndGraphs {
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809394)]
            set;

            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1610809394)]
            get;
}
    }
}
