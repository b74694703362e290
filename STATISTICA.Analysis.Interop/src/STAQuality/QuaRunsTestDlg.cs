/*
 * Lets managed code read and write a native object's runs-test settings through COM interop. These
 * are three double sigma multipliers for zones C, B and A; int values for seven numbered tests
 * with their k values, and n values for tests 4 and 5; and two further int options. Tests 6 and 7
 * also carry members marked hidden in the type library. Every accessor is forwarded to the COM
 * object, and nothing is stored or checked on the managed side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAQuality
{
	/// <summary>
	/// Because the interface is dual and ComImport, the member order below defines the vtable,
	/// including the hidden members. Moving or removing any member shifts the slots that
	/// early-bound callers use.
	/// </summary>
	[Guid("C9E2C247-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[ComImport]
	public interface QuaRunsTestDlg
	{
		/// <summary>
		/// The zones are declared C, B, A, in that order, at DispIds 0x60020000, 0x60020002 and
		/// 0x60020004.
		/// </summary>
		[DispId(0x60020000)]
		double ConstantMultiplierOfSigmaForZoneC { [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x60020002)]
		double ConstantMultiplierOfSigmaForZoneB { [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x60020004)]
		double ConstantMultiplierOfSigmaForZoneA { [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		/// <summary>
		/// Each test N has an int RunsTestN followed by ValueOfkForRunsTestN. Only tests 4 and 5
		/// also have a ValueOfn member.
		/// </summary>
		[DispId(0x60020006)]
		int RunsTest1 { [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x60020008)]
		int ValueOfkForRunsTest1 { [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x6002000a)]
		int RunsTest2 { [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x6002000c)]
		int ValueOfkForRunsTest2 { [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x6002000e)]
		int RunsTest3 { [DispId(0x6002000e), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6002000e), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x60020010)]
		int ValueOfkForRunsTest3 { [DispId(0x60020010), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020010), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x60020012)]
		int RunsTest4 { [DispId(0x60020012), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020012), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x60020014)]
		int ValueOfkForRunsTest4 { [DispId(0x60020014), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020014), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x60020016)]
		int ValueOfnForRunsTest4 { [DispId(0x60020016), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020016), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x60020018)]
		int RunsTest5 { [DispId(0x60020018), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020018), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x6002001a)]
		int ValueOfkForRunsTest5 { [DispId(0x6002001a), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6002001a), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x6002001c)]
		int ValueOfnForRunsTest5 { [DispId(0x6002001c), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6002001c), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x6002001e)]
		int RunsTest6 { [DispId(0x6002001e), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6002001e), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		/// <summary>
		/// RunsRest6 takes DispId 0x6002001f, one past RunsTest6. Its accessors are flagged
		/// FHidden, so type browsers omit it, while calls by DispId or through the vtable still
		/// reach it.
		/// </summary>
		[DispId(0x6002001f)]
		int RunsRest6 { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6002001f), MethodImpl(MethodImplOptions.InternalCall)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6002001f), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		/// <summary>
		/// DispIds jump from 0x6002001f to 0x60020022 here. Callers bind to these exact numbers, so
		/// each must be kept as is and not renumbered into a regular sequence.
		/// </summary>
		[DispId(0x60020022)]
		int ValueOfkForRunsTest6 { [DispId(0x60020022), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020022), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		/// <summary>
		/// This member is hidden like RunsRest6 and sits at the next DispId after
		/// ValueOfkForRunsTest6.
		/// </summary>
		[DispId(0x60020023)]
		int ValueOfkForRunsRest6 { [DispId(0x60020023), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020023), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x60020026)]
		int RunsTest7 { [DispId(0x60020026), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020026), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		/// <summary>
		/// This is the hidden member for test 7. Test 7 has no hidden k member.
		/// </summary>
		[DispId(0x60020027)]
		int RunsRest7 { [DispId(0x60020027), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020027), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x6002002a)]
		int ValueOfkForRunsTest7 { [DispId(0x6002002a), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6002002a), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		/// <summary>
		/// The last two int options carry no test number and follow the test 7 members at
		/// 0x6002002c and 0x6002002e.
		/// </summary>
		[DispId(0x6002002c)]
		int PerformTestOnOverlappingRanges { [DispId(0x6002002c), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6002002c), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		[DispId(0x6002002e)]
		int ComputeRunsTestsForRChart { [DispId(0x6002002e), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6002002e), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
	}
}
