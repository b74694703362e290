/*
 * Exposes a COM-created Shewhart chart results object to .NET. Every member is extern with
 * InternalCall, so no managed body runs: the runtime forwards each call to the native object,
 * identified by the DispId on the member. Most option members come in Get/Set pairs that pass the
 * options object as an IDispatch pointer in both directions, so it must be a COM automation
 * object. The twelve events are raised by the native object through the IQCEvents source
 * interface, not by any managed call.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAQuality
{
	/// <summary>
	/// ClassInterfaceType.None means no extra class interface is generated, so callers reach the
	/// members through the listed interfaces. The ComSourceInterfaces entry tells the runtime which
	/// source interface the event members below connect to. The entry is a null-terminated list,
	/// hence the trailing \0.
	/// </summary>
	[ComImport]
	[Guid("C9E28010-3D45-11D4-9FF4-00C04FA0D540")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[DefaultMember("Name")]
	[ComSourceInterfaces("STAQuality.IQCEvents\0")]
	public class QuaShewhartChartResultsClass : _QuaShewhartChartResults, QuaShewhartChartResults, IQCEvents_Event
	{
		/// <summary>
		/// OK and Cancel keep DispIds 3 and 4, the same identifiers that StaAnalysisDialog and
		/// QuaStartup use, so late-bound callers reach them by the same number on each of these
		/// types.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public extern virtual int OK();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public extern virtual void Cancel();

		/// <summary>
		/// The opt argument is marshalled as an IDispatch pointer, so a plain managed object that
		/// is not COM-visible cannot be passed. The matching getter returns the same kind of
		/// dispatch object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809379)]
		public extern virtual void SetOptionsForProcessCapabilitySpecs([In] [MarshalAs(UnmanagedType.IDispatch)] object opt);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809380)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public extern virtual object GetOptionsForProcessCapabilitySpecs();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809381)]
		public extern virtual void SetOptionsForRunsTestsSpecs([In] [MarshalAs(UnmanagedType.IDispatch)] object opt);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809382)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public extern virtual object GetOptionsForRunsTestsSpecs();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809383)]
		public extern virtual void SetOptionsForSetSpecs([In] [MarshalAs(UnmanagedType.IDispatch)] object opt);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809384)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public extern virtual object GetOptionsForSetSpecs();

		/// <summary>
		/// These three members take no arguments and return nothing, so the set they act on is
		/// decided by state inside the native object, not by the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809421)]
		public extern virtual void CreateNewSet();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809422)]
		public extern virtual void UpdateCurrentSet();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809423)]
		public extern virtual void DeleteCurrentSet();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809424)]
		public extern virtual void SetCausesAndActionsSetupOptions([In] [MarshalAs(UnmanagedType.IDispatch)] object opt);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809425)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public extern virtual object GetCausesAndActionsSetupOptions();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809426)]
		public extern virtual void SetChartOptions([In] [MarshalAs(UnmanagedType.IDispatch)] object opt);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809427)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public extern virtual object GetChartOptions();

		/// <summary>
		/// In this group the getter comes before its setter, and the argument is named newVal.
		/// Values still cross as IDispatch exactly as in the option pairs above.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809428)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public extern virtual object GetDefineAutomaticActionForSampleOutOfControl();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809429)]
		public extern virtual void SetDefineAutomaticActionForSampleOutOfControl([In] [MarshalAs(UnmanagedType.IDispatch)] object newVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809430)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public extern virtual object GetDefineAutomaticActionForSampleOutsideWarningLimits();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809431)]
		public extern virtual void SetDefineAutomaticActionForSampleOutsideWarningLimits([In] [MarshalAs(UnmanagedType.IDispatch)] object newVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809432)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public extern virtual object GetDefineAutomaticActionForRunsViolation();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809433)]
		public extern virtual void SetDefineAutomaticActionForRunsViolation([In] [MarshalAs(UnmanagedType.IDispatch)] object newVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809434)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public extern virtual object GetDefineAutomaticActionForObsOutsideSpecificationLimits();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809435)]
		public extern virtual void SetDefineAutomaticActionForObsOutsideSpecificationLimits([In] [MarshalAs(UnmanagedType.IDispatch)] object newVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809436)]
		public extern virtual void SetSaveSpecOptions([In] [MarshalAs(UnmanagedType.IDispatch)] object opt);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809437)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public extern virtual object GetSaveSpecOptions();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809458)]
		public extern virtual void Update();

		/// <summary>
		/// Hidden from type-library browsers. All five results come back through out parameters,
		/// and the BSTR name is converted by the marshaller into a managed string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809459)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public extern virtual void SWS_GetSEWSSInfo(out int MonID, out int CharID, [MarshalAs(UnmanagedType.BStr)] out string CharName, out bool CauseStatic, out bool ActionStatic);

		/// <summary>
		/// Value is marshalled as a VARIANT, so any automation-compatible value can be passed, such
		/// as a number, a string or an empty value. The case and variable positions travel as plain
		/// ints.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809460)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public extern virtual void SWS_SetInputTableValue([In] int CaseNo, [In] int VarNo, [MarshalAs(UnmanagedType.Struct)] [In] object Value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809461)]
		public extern virtual void CheckAlarmsNow();

		/// <summary>
		/// Hidden member. The document crosses as an IDispatch pointer, and the two ids are passed
		/// by value as ints.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809465)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public extern virtual void ReconnectOutput([In] [MarshalAs(UnmanagedType.IDispatch)] object doc, [In] int buttonId, [In] int itemId);

		/// <summary>
		/// Takes the chart type as a raw int rather than as QuaTypeOfChartConstants, and returns an
		/// IDispatch object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809466)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public extern virtual object RunsTestsType([In] int iChartType);

		/// <summary>
		/// Adding a handler to any of these events subscribes through the IQCEvents connection
		/// point named on the class. The handlers run when the native object fires the event.
		/// </summary>
		public virtual extern event IQCEvents_SampleOutOfControlEventHandler SampleOutOfControl;
		public virtual extern event IQCEvents_SampleOutsideWarningLimitsEventHandler SampleOutsideWarningLimits;
		public virtual extern event IQCEvents_RunsViolationEventHandler RunsViolation;
		public virtual extern event IQCEvents_ObsOutsideSpecsEventHandler ObsOutsideSpecs;
		public virtual extern event IQCEvents_OnUpdateEventHandler OnUpdate;
		public virtual extern event IQCEvents_BeginAlarmCheckingEventHandler BeginAlarmChecking;
		public virtual extern event IQCEvents_EndAlarmCheckingEventHandler EndAlarmChecking;
		public virtual extern event IQCEvents_StartInteractiveBrushingEventHandler StartInteractiveBrushing;
		public virtual extern event IQCEvents_EndInteractiveBrushingEventHandler EndInteractiveBrushing;
		public virtual extern event IQCEvents_BeforePopupDisplayEventHandler BeforePopupDisplay;
		public virtual extern event IQCEvents_BeforePromptEventHandler BeforePrompt;
		public virtual extern event IQCEvents_BeforeWriteEventHandler BeforeWrite;
	}
}
