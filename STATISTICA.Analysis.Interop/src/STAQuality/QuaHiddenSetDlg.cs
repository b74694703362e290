/*
 * Gives managed code typed access, through COM interop, to a native object's settings: one name
 * and two matching groups of seven members, one group for the computation set and one for the
 * application set. Each group has five int properties, plus a variable and a code that are each
 * exposed as a separate getter and setter method. Every accessor is forwarded to the COM object,
 * so the managed side stores nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAQuality
{
	/// <summary>
	/// The GUID is the interface ID the runtime asks the COM object for when a reference is cast to
	/// this type. Because the interface is ComImport and dual, the order of the members below sets
	/// the vtable slots, so members must not be reordered.
	/// </summary>
	[Guid("C9E2C248-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[ComImport]
	public interface QuaHiddenSetDlg
	{
		/// <summary>
		/// The getter and setter share one DispId, because late-bound callers reach both through
		/// the same member ID. The string crosses as a BSTR in both directions.
		/// </summary>
		[DispId(0x60020000)]
		string NameOfSet { [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(0x60020002)]
		int AllSamplesForComputationSet { [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x60020004)]
		int RangeOfSamplesForComputationSet { [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x60020006)]
		int SamplesWithCodeInVarForComputationSet { [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x60020008)]
		int StartOfRangeOfSamplesForComputationSet { [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x6002000a)]
		int EndOfRangeOfSamplesForComputationSet { [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		/// <summary>
		/// The variable and code are split into get_ and set_ methods because the getter returns a
		/// BSTR string while the setter takes an object. A C# property cannot give its two
		/// accessors different types.
		/// </summary>
		[DispId(0x6002000c)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_VariableForComputationSet();

		/// <summary>
		/// Marshaling object as Struct passes it as a VARIANT, so the caller may hand over any
		/// value that can become a VARIANT, such as a string or a number.
		/// </summary>
		[DispId(0x6002000c)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_VariableForComputationSet([In, MarshalAs(UnmanagedType.Struct)] object pVal);

		[DispId(0x6002000e)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_CodeForComputationSet();

		[DispId(0x6002000e)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_CodeForComputationSet([In, MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// The application-set members repeat the computation-set group. Their DispIds run on from
		/// 0x6002000e in steps of two, up to 0x6002001c.
		/// </summary>
		[DispId(0x60020010)]
		int AllSamplesForApplicationSet { [DispId(0x60020010), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020010), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x60020012)]
		int RangeOfSamplesForApplicationSet { [DispId(0x60020012), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020012), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x60020014)]
		int SamplesWithCodeInVarForApplicationSet { [DispId(0x60020014), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020014), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x60020016)]
		int StartOfRangeOfSamplesForApplicationSet { [DispId(0x60020016), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020016), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x60020018)]
		int EndOfRangeOfSamplesForApplicationSet { [DispId(0x60020018), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020018), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x6002001a)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		string get_VariableForApplicationSet();

		[DispId(0x6002001a)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_VariableForApplicationSet([In, MarshalAs(UnmanagedType.Struct)] object pVal);

		[DispId(0x6002001c)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_CodeForApplicationSet();

		[DispId(0x6002001c)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_CodeForApplicationSet([In, MarshalAs(UnmanagedType.Struct)] object pVal);
	}
}
