/*
 * Exposes one read-write COM property that holds SMTP recipients as an array; both accessors share
 * a DispId, and the setter passes its array by reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{
	[Guid("21B29D87-A047-4730-A273-C3D6F5ECAB96")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface _EnterpriseReportExtension
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020010)]
		[SpecialName]
		Array get_SMTPRecipients();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020010)]
		[SpecialName]
		void set_SMTPRecipients([In] ref Array Recipients);
	}
}
