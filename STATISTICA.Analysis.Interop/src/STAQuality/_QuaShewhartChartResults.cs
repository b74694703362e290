/*
 * Declares a COM dual interface that lets managed code drive a Shewhart chart results object
 * hosted by an external component, extending StaAnalysisDialog. No member has a managed body: the
 * runtime forwards each call to the COM object, either through its vtable slot or by the dispatch
 * ID given on it. Most members form Get/Set pairs that pass option objects across as IDispatch
 * pointers, so callers fetch an options object, change it and pass it back. Members flagged
 * FHidden stay callable but are hidden from type-library browsers.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace STAQuality
{
    /// <summary>
    /// The GUID must equal the interface ID the COM server registers, or casting a COM object to
    /// this interface fails. DefaultMember names the member that late-bound callers reach without
    /// naming one.
    /// </summary>
    [ComImport]
    [Guid("C9E2C244-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Name")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface _QuaShewhartChartResults : StaAnalysisDialog
    {
        /// <summary>
        /// For a ComImport interface the order of declarations fixes the vtable layout after the
        /// base interface's slots, so reordering or inserting members breaks early-bound calls even
        /// when DispIds stay the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int OK();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Cancel();

        /// <summary>
        /// [In] marshals the options object only toward the server; changes the server makes are
        /// seen only through the matching Get call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809379)]
        void SetOptionsForProcessCapabilitySpecs([In] [MarshalAs(UnmanagedType.IDispatch)] object opt);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809380)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetOptionsForProcessCapabilitySpecs();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809381)]
        void SetOptionsForRunsTestsSpecs([In] [MarshalAs(UnmanagedType.IDispatch)] object opt);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809382)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetOptionsForRunsTestsSpecs();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809383)]
        void SetOptionsForSetSpecs([In] [MarshalAs(UnmanagedType.IDispatch)] object opt);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809384)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetOptionsForSetSpecs();

        /// <summary>
        /// These three take no arguments, so they act on whichever set the server currently holds
        /// as current, as chosen through the set specs options.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809421)]
        void CreateNewSet();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809422)]
        void UpdateCurrentSet();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809423)]
        void DeleteCurrentSet();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809424)]
        void SetCausesAndActionsSetupOptions([In] [MarshalAs(UnmanagedType.IDispatch)] object opt);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809425)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetCausesAndActionsSetupOptions();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809426)]
        void SetChartOptions([In] [MarshalAs(UnmanagedType.IDispatch)] object opt);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809427)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetChartOptions();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809428)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDefineAutomaticActionForSampleOutOfControl();

        /// <summary>
        /// The Get/Set pairs for automatic actions follow the same IDispatch exchange as the option
        /// pairs above, with the argument named newVal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809429)]
        void SetDefineAutomaticActionForSampleOutOfControl([In] [MarshalAs(UnmanagedType.IDispatch)] object newVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809430)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDefineAutomaticActionForSampleOutsideWarningLimits();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809431)]
        void SetDefineAutomaticActionForSampleOutsideWarningLimits([In] [MarshalAs(UnmanagedType.IDispatch)] object newVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809432)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDefineAutomaticActionForRunsViolation();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809433)]
        void SetDefineAutomaticActionForRunsViolation([In] [MarshalAs(UnmanagedType.IDispatch)] object newVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809434)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDefineAutomaticActionForObsOutsideSpecificationLimits();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809435)]
        void SetDefineAutomaticActionForObsOutsideSpecificationLimits([In] [MarshalAs(UnmanagedType.IDispatch)] object newVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809436)]
        void SetSaveSpecOptions([In] [MarshalAs(UnmanagedType.IDispatch)] object opt);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809437)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetSaveSpecOptions();

        /// <summary>
        /// Update takes no arguments and returns nothing, so any failure reaches the caller as a
        /// COMException from the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809458)]
        void Update();

        /// <summary>
        /// Each out argument is written by the server; the BSTR is converted to a managed string
        /// and freed by the marshaler, and the bool arguments marshal as VARIANT_BOOL under COM
        /// interop defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610809459)]
        void SWS_GetSEWSSInfo(out int MonID, out int CharID, [MarshalAs(UnmanagedType.BStr)] out string CharName, out bool CauseStatic, out bool ActionStatic);

        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT, so Value may be any type the
        /// marshaler can convert to one, such as a number or a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610809460)]
        void SWS_SetInputTableValue([In] int CaseNo, [In] int VarNo, [In] [MarshalAs(UnmanagedType.Struct)] object Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809461)]
        void CheckAlarmsNow();

        /// <summary>
        /// The document is passed as an IDispatch pointer together with two integer identifiers,
        /// all [In] only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809465)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void ReconnectOutput([In] [MarshalAs(UnmanagedType.IDispatch)] object doc, [In] int buttonId, [In] int itemId);

        /// <summary>
        /// The integer argument goes in by value, and the result comes back as an IDispatch object
        /// wrapped in a runtime callable wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809466)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object RunsTestsType([In] int iChartType);
    }
}
