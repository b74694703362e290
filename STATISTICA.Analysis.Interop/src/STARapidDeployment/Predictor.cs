using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace STARapidDeployment
{
		/// <summary>
		/// Order sets the underlying values 0, 1 and 2, which must match what the component
		/// expects, so do not reorder.
		/// </summary>
		public enum UnmatchedCategoryHandlingMode
		{
			scDefaultScoring,
			scSetPredictionsToMissingData,
			scInterruptScoring,
			// names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
			UNMATCHED_ASSIGN_DEFAULT_CATEGORY = scDefaultScoring,
			UNMATCHED_ASSIGN_MISSING = scSetPredictionsToMissingData,
			UNMATCHED_INTERRUPT_PROCESSING = scInterruptScoring,
		}
		/// <summary>
		/// This is the interface RPDPredictorClass implements. Its GUID and DispId must match the
		/// type library.
		/// </summary>
		[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2C2C6-3D45-11D4-9FF4-00C04FA0D540")]
		public interface _RPDPredictor
		{
			/// <summary>
			/// m_ModelID defaults to 0 when omitted.
			/// </summary>
			[DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			object Predict([MarshalAs(UnmanagedType.Struct), In] object Inputs, [In] int m_ModelID = 0);
		}
}
