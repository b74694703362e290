/*
 * Declares a COM dual interface, bound by the GUID below to a type implemented by an unmanaged
 * component, through which managed code reads result objects and sets a few result options.
 * Nothing here holds state, and every member call crosses into that component. Members with
 * DispIds 0 to 12 repeat a shape that NlnLSUserDefined and NlnLogistic also declare: identity
 * getters, OK and Cancel, and write-only results settings. Members from 1610809344 onward belong
 * to this interface alone. No InterfaceType is given, so ComImport treats the interface as dual:
 * early-bound calls use vtable slots in declaration order, and late-bound calls route by DispId.
 */
using System;

namespace STANonlinear
{
    /// <summary>
    /// ComImport means the runtime never implements this type. A cast to it succeeds only when the
    /// unmanaged object answers QueryInterface for this GUID, so changing the GUID breaks every
    /// cast. The base members are redeclared below because an imported interface's vtable is built
    /// only from the members declared in it. Reordering, inserting or removing any member therefore
    /// shifts every later slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C9E2C0F6-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Reflection.DefaultMember("Name")]
    public interface NlnLSResults : StaAnalysisDialog
    {
        #region Property Definitions

        #region Property: Name - readonly
        /// <summary>
        /// DispId 0 is the IDispatch default-value member and agrees with DefaultMember above. A
        /// late-bound read of the object with no member name therefore returns this BSTR,
        /// marshalled to a string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        string Name { [System.Runtime.InteropServices.DispId(0)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]get; }
        #endregion
        #region Property: Application - readonly
        /// <summary>
        /// Both this and Parent come back as a runtime wrapper over an IDispatch pointer, typed as
        /// object. To use them, the caller needs late binding or a cast to an imported interface
        /// the object supports.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        object Application { [System.Runtime.InteropServices.DispId(1)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion
        #region Property: Parent - readonly
        [System.Runtime.InteropServices.DispId(2)]
        object Parent { [System.Runtime.InteropServices.DispId(2)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion
        #region Method: OK
        /// <summary>
        /// The int is the component's own result, passed through unchanged. A failing HRESULT is
        /// not returned here; it is thrown as a COMException, because the declaration keeps the
        /// default HRESULT translation.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        int OK();
        #endregion
        #region Method: Cancel
        [System.Runtime.InteropServices.DispId(4)]
        void Cancel();
        #endregion
        #region Property: ResultsSelection - writeOnly
        /// <summary>
        /// Setter only, so the value cannot be read back through this interface, and a caller that
        /// needs it later must keep its own copy. Because it is typed object, it is sent as a
        /// VARIANT, and its runtime type decides which VARIANT type the component receives.
        /// </summary>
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
        /// <summary>
        /// Unlike its neighbours, this setter takes a plain int, so no VARIANT is built. The
        /// accepted values are set by the component, not by this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        int ResultsOption { [System.Runtime.InteropServices.DispId(8)]set; }
        #endregion
        #region Property: ResultsCodes - writeOnly
        [System.Runtime.InteropServices.DispId(9)]
        object ResultsCodes { [System.Runtime.InteropServices.DispId(9)]set; }
        #endregion
        #region Property: ResultsSaveFileName - writeOnly
        /// <summary>
        /// The string is marshalled as a BSTR, and a null string arrives as a null BSTR.
        /// </summary>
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
        #region Property: Summary - readonly
        /// <summary>
        /// Members from here use ids in the 1610809344 range. Each must equal the id the component
        /// publishes, since late-bound calls are routed by this number and not by the name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809344)]
        object Summary { [System.Runtime.InteropServices.DispId(1610809344)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion
        #region Property: IterationHistory - readonly
        [System.Runtime.InteropServices.DispId(1610809345)]
        object IterationHistory { [System.Runtime.InteropServices.DispId(1610809345)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion
        #region Property: AnovaTable - readonly
        [System.Runtime.InteropServices.DispId(1610809346)]
        object AnovaTable { [System.Runtime.InteropServices.DispId(1610809346)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion
        #region Property: CovariancesOfParameters - readonly
        [System.Runtime.InteropServices.DispId(1610809347)]
        object CovariancesOfParameters { [System.Runtime.InteropServices.DispId(1610809347)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion
        #region Property: CorrelationsOfParameters - readonly
        [System.Runtime.InteropServices.DispId(1610809348)]
        object CorrelationsOfParameters { [System.Runtime.InteropServices.DispId(1610809348)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion
        #region Property: AlphaForLimits
        /// <summary>
        /// Getter and setter share one DispId, as a COM property get and put do. The double passes
        /// by value in both directions, and In on the setter marks it as sent to the component
        /// only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809349)]
        double AlphaForLimits { [System.Runtime.InteropServices.DispId(1610809349)]get; [System.Runtime.InteropServices.DispId(1610809349)][param: System.Runtime.InteropServices.In] set; }
        #endregion
        #region Property: PLevelForHighlighting
        /// <summary>
        /// Same shape as AlphaForLimits, but its id is two above that one. Any id added between
        /// them must be one the component itself defines.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809351)]
        double PLevelForHighlighting { [System.Runtime.InteropServices.DispId(1610809351)]get; [System.Runtime.InteropServices.DispId(1610809351)][param: System.Runtime.InteropServices.In] set; }
        #endregion
        #region Property: PredictedValues - readonly
        /// <summary>
        /// Each getter from here to the end returns an IDispatch wrapper typed as object, with ids
        /// rising by one per member. The vtable order of these declarations must match the
        /// component's layout exactly.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809353)]
        object PredictedValues { [System.Runtime.InteropServices.DispId(1610809353)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion
        #region Property: SavePredictedAndResiduals - readonly
        [System.Runtime.InteropServices.DispId(1610809354)]
        object SavePredictedAndResiduals { [System.Runtime.InteropServices.DispId(1610809354)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion
        #region Property: PlotOfFitted2DFunction - readonly
        [System.Runtime.InteropServices.DispId(1610809355)]
        object PlotOfFitted2DFunction { [System.Runtime.InteropServices.DispId(1610809355)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion
        #region Property: PlotOfFitted3DFunction - readonly
        [System.Runtime.InteropServices.DispId(1610809356)]
        object PlotOfFitted3DFunction { [System.Runtime.InteropServices.DispId(1610809356)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion
        #region Property: HistogramOfResiduals - readonly
        [System.Runtime.InteropServices.DispId(1610809357)]
        object HistogramOfResiduals { [System.Runtime.InteropServices.DispId(1610809357)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion
        #region Property: NormalProbabilityPlotOfResiduals - readonly
        [System.Runtime.InteropServices.DispId(1610809358)]
        object NormalProbabilityPlotOfResiduals { [System.Runtime.InteropServices.DispId(1610809358)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion
        #region Property: HalfNormalProbabilityPlotOfResiduals - readonly
        [System.Runtime.InteropServices.DispId(1610809359)]
        object HalfNormalProbabilityPlotOfResiduals { [System.Runtime.InteropServices.DispId(1610809359)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion
        #region Property: ScatterplotOfPredictedVsObserved - readonly
        [System.Runtime.InteropServices.DispId(1610809360)]
        object ScatterplotOfPredictedVsObserved { [System.Runtime.InteropServices.DispId(1610809360)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion
        #region Property: ScatterplotOfPredictedVsResiduals - readonly
        [System.Runtime.InteropServices.DispId(1610809361)]
        object ScatterplotOfPredictedVsResiduals { [System.Runtime.InteropServices.DispId(1610809361)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion
        #region Property: MeansAndStandardDeviations - readonly
        [System.Runtime.InteropServices.DispId(1610809362)]
        object MeansAndStandardDeviations { [System.Runtime.InteropServices.DispId(1610809362)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion
        #region Property: ScatterplotMatrix - readonly
        [System.Runtime.InteropServices.DispId(1610809363)]
        object ScatterplotMatrix { [System.Runtime.InteropServices.DispId(1610809363)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion
        #region Property: BoxWhiskerPlot - readonly
        /// <summary>
        /// This is the last declared slot, so any member the component adds after it belongs below
        /// it. Inserting one earlier would shift this slot and every later one.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809364)]
        object BoxWhiskerPlot { [System.Runtime.InteropServices.DispId(1610809364)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion

        #endregion
    }
}
