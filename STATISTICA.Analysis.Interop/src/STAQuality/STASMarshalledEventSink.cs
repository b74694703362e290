/*
 * Declares the dispatch-only event interface that a quality-control COM object raises, plus one
 * delegate for each of its twelve events so .NET code can handle them. Every interface method is
 * PreserveSig and returns void, and dispatch IDs 1 through 12 identify the events. Each delegate
 * repeats its event's parameters and marshalling, except that Cancel, Status and nStatus become
 * out parameters, so every handler must set them. DisplayText, PromptText and WriteText are In,
 * Out and ref, so a handler can change the string passed back to the raiser.
 */
namespace STAQuality {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
	/// Event interface "STAQuality.IQCEvents".
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[Guid("C9E2A061-3D45-11D4-9FF4-00C04FA0D540")]
	public interface IQCEvents {
		/// <summary>
		/// SampleID and PartId are COM arrays passed by reference, and the matching delegate
		/// declares them ref too, so a handler must keep ref on both.
		/// </summary>
		[PreserveSig, DispId(1)]
		void SampleOutOfControl([In, MarshalAs(UnmanagedType.IDispatch)] Object Obj, [In] ref Array SampleID, [In] ref Array PartId, [In] Boolean NewSample, [In] int flags);

		/// <summary>
		/// Has the same parameter shape as SampleOutOfControl, so one method with this signature
		/// can be attached to either delegate type.
		/// </summary>
		[PreserveSig, DispId(2)]
		void SampleOutsideWarningLimits([In, MarshalAs(UnmanagedType.IDispatch)] Object Obj, [In] ref Array SampleID, [In] ref Array PartId, [In] Boolean NewSample, [In] int flags);

		/// <summary>
		/// Reports a span through From and To arrays for samples and parts, plus a TestType array,
		/// all passed by reference; it is the only event with From and To identifier arrays.
		/// </summary>
		[PreserveSig, DispId(3)]
		void RunsViolation([In, MarshalAs(UnmanagedType.IDispatch)] Object Obj, [In] ref Array SampleIDFrom, [In] ref Array PartIDFrom, [In] ref Array SampleIDTo, [In] ref Array PartIDTo, [In] ref Array TestType, [In] Boolean NewSample, [In] int flags);

		/// <summary>
		/// Adds ObsOffset, a third by-reference array after SampleID and PartId, to the
		/// SampleOutOfControl parameter shape.
		/// </summary>
		[PreserveSig, DispId(4)]
		void ObsOutsideSpecs([In, MarshalAs(UnmanagedType.IDispatch)] Object Obj, [In] ref Array SampleID, [In] ref Array PartId, [In] ref Array ObsOffset, [In] Boolean NewSample, [In] int flags);

		/// <summary>
		/// Unlike the alarm events, the From and To identifiers arrive as single BSTR strings, and
		/// there are no NewSample or flags parameters.
		/// </summary>
		[PreserveSig, DispId(5)]
		void OnUpdate([In, MarshalAs(UnmanagedType.IDispatch)] Object Obj, [In, MarshalAs(UnmanagedType.BStr)] string SampleIDFrom, [In, MarshalAs(UnmanagedType.BStr)] string PartIDFrom, [In, MarshalAs(UnmanagedType.BStr)] string SampleIDTo, [In, MarshalAs(UnmanagedType.BStr)] string PartIDTo);

		/// <summary>
		/// Cancel is ref here but out in the delegate, so a handler must assign it on every path
		/// before returning.
		/// </summary>
		[PreserveSig, DispId(6)]
		void BeginAlarmChecking([In, MarshalAs(UnmanagedType.IDispatch)] Object Obj, ref Boolean Cancel);

		/// <summary>
		/// Passes only the sending object, with no Cancel or result parameter, unlike
		/// BeginAlarmChecking.
		/// </summary>
		[PreserveSig, DispId(7)]
		void EndAlarmChecking([In, MarshalAs(UnmanagedType.IDispatch)] Object Obj);

		/// <summary>
		/// The handler reports its result through Status. It is an out parameter of the handler
		/// delegate, so every handler must assign it before returning.
		/// </summary>
		[PreserveSig, DispId(8)]
		void StartInteractiveBrushing([In] ref Array SampleID, [In] ref Array PartId, ref StatusCode Status);

		/// <summary>
		/// Takes no arguments at all, so the call carries no sample, part or sender information.
		/// </summary>
		[PreserveSig, DispId(9)]
		void EndInteractiveBrushing();

		/// <summary>
		/// A handler can read the offered DisplayText and replace it; Cancel must also be assigned,
		/// because the delegate makes it out.
		/// </summary>
		[PreserveSig, DispId(10)]
		void BeforePopupDisplay([In, MarshalAs(UnmanagedType.BStr)] string SampleID, [In, MarshalAs(UnmanagedType.BStr)] string PartId, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string DisplayText, ref Boolean Cancel);

		/// <summary>
		/// nType gives the InputType the prompt is for; PromptText can be rewritten in place, and
		/// nStatus, which is out in the delegate, must be assigned.
		/// </summary>
		[PreserveSig, DispId(11)]
		void BeforePrompt([In] InputType nType, [In, MarshalAs(UnmanagedType.BStr)] string SampleID, [In, MarshalAs(UnmanagedType.BStr)] string PartId, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string PromptText, ref StatusCode nStatus);

		/// <summary>
		/// Matches BeforePrompt, with WriteText in place of PromptText and a Boolean Cancel in
		/// place of a StatusCode result.
		/// </summary>
		[PreserveSig, DispId(12)]
		void BeforeWrite([In] InputType nType, [In, MarshalAs(UnmanagedType.BStr)] string SampleID, [In, MarshalAs(UnmanagedType.BStr)] string PartId, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string WriteText, ref Boolean Cancel);
	}

	/// <summary>
	/// Delegate for "BeginAlarmChecking".
	/// </summary>
	[ComVisible(false)]
	public delegate void IQCEvents_BeginAlarmCheckingEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] Object Obj, out Boolean Cancel);

	/// <summary>
	/// Delegate for "EndAlarmChecking".
	/// </summary>
	[ComVisible(false)]
	public delegate void IQCEvents_EndAlarmCheckingEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] Object Obj);

	/// <summary>
	/// Delegate for "EndInteractiveBrushing".
	/// </summary>
	[ComVisible(false)]
	public delegate void IQCEvents_EndInteractiveBrushingEventHandler();

	/// <summary>
	/// Delegate for "ObsOutsideSpecs".
	/// </summary>
	[ComVisible(false)]
	public delegate void IQCEvents_ObsOutsideSpecsEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] Object Obj, [In] ref Array SampleID, [In] ref Array PartId, [In] ref Array ObsOffset, [In] Boolean NewSample, [In] int flags);

	/// <summary>
	/// Delegate for "RunsViolation".
	/// </summary>
	[ComVisible(false)]
	public delegate void IQCEvents_RunsViolationEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] Object Obj, [In] ref Array SampleIDFrom, [In] ref Array PartIDFrom, [In] ref Array SampleIDTo, [In] ref Array PartIDTo, [In] ref Array TestType, [In] Boolean NewSample, [In] int flags);

	/// <summary>
	/// Delegate for "SampleOutOfControl".
	/// </summary>
	[ComVisible(false)]
	public delegate void IQCEvents_SampleOutOfControlEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] Object Obj, [In] ref Array SampleID, [In] ref Array PartId, [In] Boolean NewSample, [In] int flags);

	/// <summary>
	/// Delegate for "SampleOutsideWarningLimits".
	/// </summary>
	[ComVisible(false)]
	public delegate void IQCEvents_SampleOutsideWarningLimitsEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] Object Obj, [In] ref Array SampleID, [In] ref Array PartId, [In] Boolean NewSample, [In] int flags);

	/// <summary>
	/// Delegate for "StartInteractiveBrushing".
	/// </summary>
	[ComVisible(false)]
	public delegate void IQCEvents_StartInteractiveBrushingEventHandler([In] ref Array SampleID, [In] ref Array PartId, out StatusCode Status);

	/// <summary>
	/// Delegate for "OnUpdate".
	/// </summary>
	[ComVisible(false)]
	public delegate void IQCEvents_OnUpdateEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] Object Obj, [In, MarshalAs(UnmanagedType.BStr)] string SampleIDFrom, [In, MarshalAs(UnmanagedType.BStr)] string PartIDFrom, [In, MarshalAs(UnmanagedType.BStr)] string SampleIDTo, [In, MarshalAs(UnmanagedType.BStr)] string PartIDTo);

	/// <summary>
	/// Delegate for "BeforePopupDisplay".
	/// </summary>
	[ComVisible(false)]
	public delegate void IQCEvents_BeforePopupDisplayEventHandler([In, MarshalAs(UnmanagedType.BStr)] string SampleID, [In, MarshalAs(UnmanagedType.BStr)] string PartId, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string DisplayText, out Boolean Cancel);

	/// <summary>
	/// Delegate for "BeforePrompt".
	/// </summary>
	[ComVisible(false)]
	public delegate void IQCEvents_BeforePromptEventHandler([In] InputType nType, [In, MarshalAs(UnmanagedType.BStr)] string SampleID, [In, MarshalAs(UnmanagedType.BStr)] string PartId, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string PromptText, out StatusCode nStatus);

	/// <summary>
	/// Delegate for "BeforeWrite".
	/// </summary>
	[ComVisible(false)]
	public delegate void IQCEvents_BeforeWriteEventHandler([In] InputType nType, [In, MarshalAs(UnmanagedType.BStr)] string SampleID, [In, MarshalAs(UnmanagedType.BStr)] string PartId, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string WriteText, out Boolean Cancel);
}
