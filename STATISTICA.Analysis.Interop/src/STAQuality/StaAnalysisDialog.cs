/*
 * Base dual interface that holds only OK and Cancel, at DispIds 3 and 4. QuaStartup derives from
 * it, and the Shewhart results class keeps the same identifiers.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAQuality
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[DefaultMember("Name")]
	[Guid("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540")]
	public interface StaAnalysisDialog
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		int OK();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Cancel();
	}
}
