/*
 * Declares COM interfaces for an application, its windows and an input spreadsheet, each exposing
 * a few members that .NET code reaches by dispatch ID. The runtime matches each interface to its
 * COM counterpart by GUID, so GUIDs and dispatch IDs must match the COM side.
 */
#pragma warning disable 1591

namespace STATISTICA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Reflection;

    [CompilerGenerated]
    [TypeIdentifier]
    [Guid("C9E2A005-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Name")]
    [ComImport]
    public interface InputSpreadsheet
    {
        [DispId(0)]
        string Name { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    [CompilerGenerated]
    [TypeIdentifier]
    [Guid("C9E2A01B-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport]
    public interface Window
    {
        /// <summary>
        /// Returned as a late-bound IDispatch object, so callers need dynamic or reflection to
        /// reach its members.
        /// </summary>
        [DispId(1610743833)]
        object Dictionary { [DispId(1610743833)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }

    [CompilerGenerated]
    [TypeIdentifier]
    [Guid("C9E2A000-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Name")]
    [ComImport]
    public interface _Application
    {
        [DispId(0)]
        string Name { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1610743850)]
        string Path { [DispId(1610743850)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Omitted optional arguments take the defaults shown: a counter range of 1 to 100, a
        /// cancel button, and no cycling.
        /// </summary>
        [DispId(1610743875)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProgressBar AddProgressBar([In][MarshalAs(UnmanagedType.BStr)] string Name, [In] int MinCounter = 1, [In] int MaxCounter = 100, [In] bool IncludeCancelButton = true, [In] bool Cycle = false);
        [DispId(1610744038)]
        bool MessageWait([In] int waitMillis);
    }
}
