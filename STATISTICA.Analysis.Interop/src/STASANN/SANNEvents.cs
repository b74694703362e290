using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STASANN
{
	// Summary:
	//     Represents SANN Events interface.
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("C9E2C369-3D45-11D4-9FF4-00C04FA0D540")]
	public interface SANNEvents
	{
		/// <summary>
		/// The host raises this during training. PreserveSig keeps the return value as a raw
		/// HRESULT instead of turning failures into exceptions. A handler must assign action,
		/// since the value passed back decides whether training continues, finishes, moves to the next
		/// network or is cancelled; percentComplete reports progress.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)]
		void OnTrainingProgress([MarshalAs(UnmanagedType.BStr), In] string message1, [MarshalAs(UnmanagedType.BStr), In] string message2, [MarshalAs(UnmanagedType.BStr), In] string message3, [In] double percentComplete, [ComAliasName("STASANN.SANNOnTrainingAction")] ref SANNOnTrainingAction action);
	}

	// Summary:
	//     Represents SANN Events delegate.
	[ComVisible(false)]
	public delegate void SANNEvents_OnTrainingProgressEventHandler([MarshalAs(UnmanagedType.BStr), In] string message1, [MarshalAs(UnmanagedType.BStr), In] string message2, [MarshalAs(UnmanagedType.BStr), In] string message3, [In] double percentComplete, [ComAliasName("STASANN.SANNOnTrainingAction")] out SANNOnTrainingAction action);
}
