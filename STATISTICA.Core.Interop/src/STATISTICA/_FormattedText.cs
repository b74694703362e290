/*
 * Declares the dual COM interface for a formatted-text object: reading and setting a selection by
 * start and end positions, finding a string, setting text with a character set, and testing or
 * building formatted text. DefaultMember makes Text the member that reflection-based late binding
 * uses when no member name is given.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{
	[Guid("C9E2A071-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[DefaultMember("Text")]
	[ComImport]
	public interface _FormattedText
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020005)]
		void GetSelection(out int Start, out int End);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020006)]
		void SetSelection([In] int Start, [In] int End);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020007)]
		void SelectAll();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020013)]
		int Find([In][MarshalAs(UnmanagedType.BStr)] string String, [In][Optional] int vStart);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020015)]
		void SetText([In][MarshalAs(UnmanagedType.BStr)] string Text, [In] byte CharSet);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020016)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string CreateFormattedText([In][MarshalAs(UnmanagedType.BStr)] string Text, [In] byte CharSet);

		[DispId(0x60020017)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsFormattedText([In][MarshalAs(UnmanagedType.BStr)] string Text);

	    // Used by sta_net_DMModel; DispIds and types not confirmed.
	    dynamic CharacterCount { get; set; }
	    /// <summary>
	    /// Because these properties are dynamic, reads and writes bind at run time, so a wrong type
	    /// fails only when the call runs.
	    /// </summary>
	    dynamic Text { get; set; }
	    dynamic SelText { get; set; }
	    dynamic SelFont { get; set; }
	}
}
