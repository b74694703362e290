/*
 * Declares the base dual COM dialog contract: three read-only members, OK and Cancel calls, and
 * eight write-only Results values, each bound to a fixed dispatch id from 0 to 12. Calls pass
 * straight to the native object.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace STARapidDeployment
{
		/// <summary>
		/// DefaultMember("Name") matches Name holding id 0, the COM default-value id, so late-bound
		/// callers that use the object as a value get Name.
		/// </summary>
		[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540"), DefaultMember("Name")]
		public interface StaAnalysisDialog
		{
			[DispId(0)]
			string Name { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
			[DispId(1)]
			object Application { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
			[DispId(2)]
			object Parent { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
			[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
			int OK();
			[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
			void Cancel();
			/// <summary>
			/// There is no getter, so a value set here cannot be read back through this interface.
			/// </summary>
			[DispId(5)]
			object ResultsSelection { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
			[DispId(6)]
			object ResultsSelectionOption { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
			[DispId(7)]
			object ResultsVariables { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
			[DispId(8)]
			int ResultsOption { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
			[DispId(9)]
			object ResultsCodes { [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
			[DispId(10)]
			string ResultsSaveFileName { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
			[DispId(11)]
			object ResultsValues { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
			[DispId(12)]
			object ResultsOutputFields { [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
		}
}
