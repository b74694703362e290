/*
 * Declares a dual COM interface that lets .NET code drive an analysis dialog in an external
 * application, either through the vtable or late-bound through IDispatch. Each member is bound to
 * a fixed DispId, and these IDs and the interface GUID must match the registered type library or
 * calls will reach the wrong member. The results properties have only setters, so values set
 * through this interface cannot be read back.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAMSPC
{
	/// <summary>
	/// DefaultMember ties the default member to Name, which uses DispId 0, the standard ID for an
	/// object's default value.
	/// </summary>
	[ComImport, Guid("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), DefaultMember("Name")]
	public interface StaAnalysisDialog
	{
		[DispId(0)]
		string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(1)]
		object Application { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(2)]
		object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] get; }

		/// <summary>
		/// MethodImplOptions.InternalCall means the runtime's COM interop layer supplies the body
		/// and forwards the call to the COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		int OK();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Cancel();

		/// <summary>
		/// UnmanagedType.Struct marshals the object as a VARIANT, so the setter can receive
		/// different kinds of values, such as strings, numbers or arrays.
		/// </summary>
		[DispId(5)]
		object ResultsSelection { [param: MarshalAs(UnmanagedType.Struct)] [param: In] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] set; }

		[DispId(6)]
		object ResultsSelectionOption { [param: MarshalAs(UnmanagedType.Struct)] [param: In] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(6)] set; }

		[DispId(7)]
		object ResultsVariables { [param: MarshalAs(UnmanagedType.Struct)] [param: In] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(7)] set; }

		/// <summary>
		/// Unlike the object-typed setters, this int is passed directly, without being wrapped in a
		/// VARIANT.
		/// </summary>
		[DispId(8)]
		int ResultsOption { [param: In] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(8)] set; }

		[DispId(9)]
		object ResultsCodes { [param: MarshalAs(UnmanagedType.Struct)] [param: In] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(9)] set; }

		[DispId(10)]
		string ResultsSaveFileName { [param: MarshalAs(UnmanagedType.BStr)] [param: In] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(10)] set; }

		[DispId(11)]
		object ResultsValues { [param: MarshalAs(UnmanagedType.Struct)] [param: In] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(11)] set; }

		[DispId(12)]
		object ResultsOutputFields { [param: MarshalAs(UnmanagedType.Struct)] [param: In] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(12)] set; }
	}
}
