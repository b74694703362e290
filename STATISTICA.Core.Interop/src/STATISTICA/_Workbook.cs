/*
 * Declares the dual COM interface for a workbook document, usable early-bound through its vtable
 * or late-bound through IDispatch. It covers saving, closing, clipboard and printing calls, and
 * inserting folders, files, objects and new items relative to a reference WorkbookItem. It also
 * covers walking items through Root, ActiveItem and get_NextItem, print header and footer text, UI
 * locking and HTML export. Properties that take arguments appear as get_/set_ method pairs sharing
 * one DispId. Because slots follow declaration order, members must not be reordered or removed.
 */
namespace STATISTICA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Security.Permissions;
    using Microsoft.Win32;


    /// <summary>
    /// FDual makes each member reachable both by vtable slot and by DispId through IDispatch, so
    /// both the declaration order and the ids must match the server's type library.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2A015-3D45-11D4-9FF4-00C04FA0D540")]
    public interface _Workbook
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020009)]
        void Save();
        /// <summary>
        /// Overwrite travels as a VARIANT, and a caller who omits it sends the boxed int 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)]
        bool SaveAs([In, MarshalAs(UnmanagedType.BStr)] string Name, [Optional, DefaultParameterValue(0), In, MarshalAs(UnmanagedType.Struct)] object Overwrite);
        /// <summary>
        /// Neither VARIANT has a C# default, so for an omitted argument C# passes the COM
        /// missing-argument marker and the server decides what to do.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)]
        void Close([Optional, In, MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)]
        void Activate();
        /// <summary>
        /// Both flags default to false, so a bare PrintOut() call does not limit printing to the
        /// selection and does not show the print dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000d)]
        void PrintOut([In] bool PrintOnlySelected = false, [In] bool ShowPrintDialog = false);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)]
        void Cut();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f)]
        void Copy();
        /// <summary>
        /// Placement defaults to scWorkbookDefaultPlacement, and the four Insert methods below use
        /// the same default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)]
        void Paste([In] WorkbookPlacement Placement = WorkbookPlacement.scWorkbookDefaultPlacement);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020011)]
        void Delete();
        /// <summary>
        /// Each Insert method takes a reference item and a Placement that says where the new entry
        /// goes relative to it, and returns the resulting WorkbookItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020016)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WorkbookItem InsertFolder([MarshalAs(UnmanagedType.Interface), In] WorkbookItem ItemReference, [In] WorkbookPlacement Placement = WorkbookPlacement.scWorkbookDefaultPlacement);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020017)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WorkbookItem InsertFile([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, MarshalAs(UnmanagedType.Interface)] WorkbookItem ItemReference, [In] WorkbookPlacement Placement = WorkbookPlacement.scWorkbookDefaultPlacement);
        /// <summary>
        /// Object is passed as a bare IUnknown, so any COM object can be handed over and the server
        /// decides what it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020018)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WorkbookItem InsertObject([MarshalAs(UnmanagedType.IUnknown), In] object Object, [MarshalAs(UnmanagedType.Interface), In] WorkbookItem ItemReference, [In] WorkbookPlacement Placement = WorkbookPlacement.scWorkbookDefaultPlacement);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020019)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WorkbookItem InsertNew([In, MarshalAs(UnmanagedType.Struct)] object ItemType, [MarshalAs(UnmanagedType.Interface), In] WorkbookItem ItemReference, [In] WorkbookPlacement Placement = WorkbookPlacement.scWorkbookDefaultPlacement);
        /// <summary>
        /// Reads a property that takes an argument, written as a method because C# properties
        /// cannot take one; it is given a WorkbookItem and returns another.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020020)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WorkbookItem get_NextItem([In, MarshalAs(UnmanagedType.Interface)] WorkbookItem Item);
        /// <summary>
        /// The getter and setter share DispId 0x60020021 as one property; the getter returns a
        /// WorkbookItem, but the setter takes any IDispatch object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020021)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WorkbookItem get_ActiveInput();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020021)]
        void set_ActiveInput([In, MarshalAs(UnmanagedType.IDispatch)] object Active);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020027)]
        void AddEvent([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020029)]
        void RunEvent();
        /// <summary>
        /// The content comes back as a VARIANT, so its runtime type depends on FileFormat and on
        /// the server, and callers must test it before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002a)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_ContentData([In] FileFormat FileFormat);
        /// <summary>
        /// PrintHeader is indexed by Placement, and its getter and setter share DispId 0x6002002b;
        /// PrintFooter below follows the same pattern with 0x6002002d.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002b)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PrintHeader([In] PrintHeaderPlacement Placement);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002b)]
        void set_PrintHeader([In] PrintHeaderPlacement Placement, [In, MarshalAs(UnmanagedType.BStr)] string Text);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PrintFooter([In] PrintFooterPlacement Placement);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002d)]
        void set_PrintFooter([In] PrintFooterPlacement Placement, [In, MarshalAs(UnmanagedType.BStr)] string Text);
        /// <summary>
        /// Takes the same arguments as SaveAs, including the boxed 0 default for Overwrite, but is
        /// bound to its own DispId 0x60020037.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020037)]
        bool SaveAsVersion6([In, MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.Struct), DefaultParameterValue(0), Optional, In] object Overwrite);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020038)]
        WorkbookLockUILevel GetLockUI();
        /// <summary>
        /// Password is an optional VARIANT with no C# default, so leaving it out sends the
        /// missing-argument marker.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020039)]
        void SetLockUI([In] WorkbookLockUILevel LockLevel, [Optional, MarshalAs(UnmanagedType.Struct), In] object Password);
        /// <summary>
        /// ImageWidth and ImageHeight are optional VARIANTs with no C# default, so either can be
        /// left out independently.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002003c)]
        void ExportHTML([In, MarshalAs(UnmanagedType.BStr)] string FileName, [Optional, MarshalAs(UnmanagedType.Struct), In] object ImageWidth, [MarshalAs(UnmanagedType.Struct), In, Optional] object ImageHeight);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002003d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WorkbookItem FindPersistentID([In, MarshalAs(UnmanagedType.BStr)] string ID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002003e)]
        void SaveToEnterprise([In, MarshalAs(UnmanagedType.BStr)] string AuditLogReason, [In, MarshalAs(UnmanagedType.BStr)] string Comment);

        /// <summary>
        /// The decimal DispIds from here on lie in the same 0x6002xxxx range as the hex ones;
        /// 1610743813 is 0x60020005, and Visible's getter and setter share that id.
        /// </summary>
        [DispId(1610743813)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743813)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743813)] [param: In()] set; }

        /// <summary>
        /// ActiveItem (0x60020013) and Root (0x60020014) are read-only and return WorkbookItem
        /// interfaces.
        /// </summary>
        [DispId(1610743827)]
        WorkbookItem ActiveItem { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743827)] get; }

        [DispId(1610743828)]
        WorkbookItem Root { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1610743828)] get; }
        // Called by stat.exe; its DispId is not confirmed.
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(0)] get; }

        /// <summary>
        /// FullName (0x6002005C) and Path (0x6002005D) are read-only BSTR strings.
        /// </summary>
        [DispId(1610743900)]
        string FullName { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743900)] get; }

        [DispId(1610743901)]
        string Path { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743901)] get; }
        // Called by the Data Miner Recipe; its DispId is not confirmed.
        [DispId(1610747060)]
        Window Window { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747060)] get; }

        /// <summary>The item with the given name.</summary>
        [DispId(1610747061)]
        WorkbookItem this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747061)] get; }
    }
}
