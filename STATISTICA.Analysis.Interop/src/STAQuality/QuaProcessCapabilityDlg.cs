/*
 * Lets managed code read and write seven settings on a native object through COM interop: two int
 * values and five doubles. Each is a get/set property forwarded to the object, with no state or
 * checks on the managed side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAQuality
{
	/// <summary>
	/// The GUID selects this interface on the COM object. Because the interface is dual, the
	/// declaration order fixes the vtable slots that early-bound calls use.
	/// </summary>
	[Guid("C9E2C246-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[ComImport]
	public interface QuaProcessCapabilityDlg
	{
		/// <summary>
		/// DispIds run from 0x60020000 to 0x6002000c in steps of two, with one ID per property
		/// shared by its getter and setter.
		/// </summary>
		[DispId(0x60020000)]
		int TypeOfSpecification { [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x60020002)]
		int NominalIsDefined { [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x60020004)]
		double NominalValue { [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x60020006)]
		double DeltaValue { [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x60020008)]
		double LowerSpecificationLimit { [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x6002000a)]
		double UpperSpecificationLimit { [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x6002000c)]
		double ConstantMultiplierOfSigmaForProcess { [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
	}
}
