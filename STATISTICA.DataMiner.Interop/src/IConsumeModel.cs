/*
 * Declares an IUnknown-based COM interface for asking a node whether it can consume a model. The
 * call receives the helper, the node itself, the model type and the model as a VARIANT.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace STATISTICADataMiner
{

	[Guid("C9E2A098-3D45-11D4-9FF4-00C04FA0D540")]
	[InterfaceType(((System.Int16)(ComInterfaceType.InterfaceIsIUnknown)))]
	[ComImport]
	public interface IConsumeModel
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool CanConsumeModel([In, MarshalAs(UnmanagedType.Interface)] IDMNodeHelper pDataMiner, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] DMModelType ModelType, [In, MarshalAs(UnmanagedType.Struct)] object Model);
	}
}
