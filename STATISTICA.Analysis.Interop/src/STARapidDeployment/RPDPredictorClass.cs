/*
 * Declares the creatable COM class behind _RPDPredictor. The runtime forwards its extern Predict
 * to the native object, passing inputs and result as VARIANTs and a model id that defaults to
 * zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace STARapidDeployment
{
		[ComImport, Guid("C9E28024-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
		public class RPDPredictorClass : _RPDPredictor, RPDPredictor
		{
			[DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			public extern virtual object Predict([MarshalAs(UnmanagedType.Struct), In] object Inputs, [In] int m_ModelID = 0);
		}
}
