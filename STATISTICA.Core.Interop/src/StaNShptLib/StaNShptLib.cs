/*
 * Declares COM interfaces, creatable coclasses and one enum for two native services: a client
 * initialised from a UNC path or URL that handles check-out, check-in and field editing, and HDFS
 * clients that download, stream, preview, upload, delete, rename and create folders. ClientClass,
 * HdfsClientClass and HdfsClientWinHttpClass carry their own CLSIDs, so new on any of them asks
 * COM to create that object, and every member is an extern the runtime forwards to it. The two
 * HDFS classes implement the same IHdfsClient, so code typed against that interface can switch
 * implementation just by the class it creates. Failures come back as bool results, as exceptions
 * from failing HRESULTs, or through ConnectionError, which exposes an HTTP code and message.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace StaNShptLib
{
    /// <summary>
    /// FNonExtensible tells IDispatch clients that the object exposes only the members described
    /// here, so late-bound calls to other names fail; FDual keeps vtable calls as well, which makes
    /// the declaration order below the slot order.
    /// </summary>
    [ComImport, Guid("3BA03214-9530-4099-99D4-5FD7962D2088"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IClient
    {
        /// <summary>
        /// The bool result is a VARIANT_BOOL mapped to bool; a false return and a COMException from
        /// a failing HRESULT are separate outcomes, and callers must handle both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)]
        bool InitFromUNC([In, MarshalAs(UnmanagedType.BStr)] string UNCPath);
        /// <summary>
        /// Same shape as InitFromUNC, with the location passed as a URL in a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
        bool InitFromURL([In, MarshalAs(UnmanagedType.BStr)] string URLPath);
        /// <summary>
        /// Takes no arguments, so it works on whatever state the object already holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(8)]
        bool CheckOut();
        /// <summary>
        /// CheckInType is a plain int; no enum for its values is declared here, so callers pass raw
        /// numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(9)]
        bool CheckIn([In, MarshalAs(UnmanagedType.BStr)] string Comment, [In] int CheckInType);
        /// <summary>
        /// Returns int rather than bool, so more than two outcomes can be reported.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)]
        int UndoCheckOut();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(12)]
        int GetCheckOutStatus();
        /// <summary>
        /// DispIds jump from 12 to 17 and later from 18 to 20; dispatch ids need only be unique
        /// within the interface, and late-bound callers must use exactly these numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(17)]
        bool IsInitialCreation();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(18)]
        bool ShouldAskForCheckIn();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(20)]
        bool HasUnfilledFields();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(21)]
        bool HasFields();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(22)]
        bool HasUnfilledRequiredFields();
        /// <summary>
        /// Returns a VARIANT_BOOL like the other queries on this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(23)]
        bool EditFields();
    }

    /// <summary>
    /// Dual and non-extensible like IClient, with its own interface Guid and its own DispId
    /// numbering starting at 1.
    /// </summary>
    [ComImport, Guid("0A21C224-5BA3-4FA0-B699-42A0CABD6FFA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IHdfsClient
    {
        /// <summary>
        /// C# callers that omit arguments get RandomName false and LocalPath as an empty BSTR; the
        /// returned BSTR is copied into a managed string and freed by the marshaller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Download([In] bool RandomName = false, [In, MarshalAs(UnmanagedType.BStr)] string LocalPath = "");
        /// <summary>
        /// Returns an IStream from System.Runtime.InteropServices.ComTypes as a vtable interface
        /// pointer wrapped in a runtime callable wrapper, which the caller can release with
        /// Marshal.ReleaseComObject once done.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStream Stream();
        /// <summary>
        /// NumberOfLines defaults to 1000 when omitted from C#.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DownloadPreview([In] int NumberOfLines = 1000);
        /// <summary>
        /// UserName is an optional VARIANT; a C# caller that omits it passes Type.Missing, which
        /// marshals as VT_ERROR with DISP_E_PARAMNOTFOUND, the COM signal for a missing argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)]
        bool VerifyServer([In, MarshalAs(UnmanagedType.BStr)] string URL, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UserName);
        /// <summary>
        /// Takes no arguments and returns a BSTR copied into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(16)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetText();
        /// <summary>
        /// FileNameOrStream is a VARIANT, so it can carry a path string or a stream interface;
        /// OverwriteFlag defaults to true, the opposite of the importer's overWrite default, and
        /// OctalPermissions to an empty BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(18)]
        void Upload([In, MarshalAs(UnmanagedType.Struct)] object FileNameOrStream, [In] bool OverwriteFlag = true, [In, MarshalAs(UnmanagedType.BStr)] string OctalPermissions = "");
        /// <summary>
        /// Recursive defaults to false when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(19)]
        bool Delete([In] bool Recursive = false);
        /// <summary>
        /// NewName is the only input; the bool reports the outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(20)]
        bool Rename([In, MarshalAs(UnmanagedType.BStr)] string NewName);
        /// <summary>
        /// OctalPermissions is a string, so no numeric parsing happens on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(21)]
        bool CreateFolder([In, MarshalAs(UnmanagedType.BStr)] string OctalPermissions = "");
        // the request settings the node view models (HDFSSupport) set before each call; DispIds not confirmed
        [DispId(1)]
        string BaseUrl { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        string HdfsPath { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// A signed int; the HDFSOptions values 1 and 2 are distinct bits, so if they are combined
        /// for it, 1 | 2 gives 3.
        /// </summary>
        [DispId(3)]
        int Options { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        [DispId(5)]
        string UserName { [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(8)]
        string Op { [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Has only a getter and returns an IConnectionError interface pointer whose HttpCode and
        /// Message are themselves read-only.
        /// </summary>
        [DispId(9)]
        IConnectionError ConnectionError { [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// ClassInterface None means no extra class interface is generated; new ClientClass() makes the
    /// runtime create the COM object from this CLSID and query it for IClient when its members are
    /// called.
    /// </summary>
    [ComImport, Guid("6884BC45-2A7D-4747-AF48-A5EECC5BF9A9"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ClientClass : IClient, Client
    {
        /// <summary>
        /// Each extern here repeats the IClient signature and DispId; a mismatch with IClient would
        /// send a call to the wrong slot or id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)]
        public virtual extern bool InitFromUNC([In, MarshalAs(UnmanagedType.BStr)] string UNCPath);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool InitFromURL([In, MarshalAs(UnmanagedType.BStr)] string URLPath);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool CheckOut();
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool CheckIn([In, MarshalAs(UnmanagedType.BStr)] string Comment, [In] int CheckInType);
        /// <summary>
        /// Kept as int, matching IClient.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)]
        public virtual extern int UndoCheckOut();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(12)]
        public virtual extern int GetCheckOutStatus();
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool IsInitialCreation();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(18)]
        public virtual extern bool ShouldAskForCheckIn();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(20)]
        public virtual extern bool HasUnfilledFields();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(21)]
        public virtual extern bool HasFields();
        [DispId(22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool HasUnfilledRequiredFields();
        /// <summary>
        /// Last member, matching the last IClient slot.
        /// </summary>
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool EditFields();
    }

    /// <summary>
    /// Values are distinct bits, so they can be combined with a bitwise or.
    /// </summary>
    public enum HDFSOptions
    {
        /// <summary>
        /// Bit 0, value 1.
        /// </summary>
        scHdfsIntegratedWindowsAuthentication = 1,
        /// <summary>
        /// Bit 1, value 2.
        /// </summary>
        scHdfsReportSSLCertificateErrors = 2
    }

    /// <summary>
    /// IUnknown-only interface: without IDispatch it is reachable only through its vtable, whose
    /// slots follow the three IUnknown methods in declaration order.
    /// </summary>
    [Guid("0C733A30-2A1C-11CE-ADE5-00AA0044773D"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISequentialStream
    {
        /// <summary>
        /// cb is the number of bytes requested and pcbRead receives the count actually read, which
        /// can be smaller when less data remains.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RemoteRead(out byte pv, [In] uint cb, out uint pcbRead);
        /// <summary>
        /// cb is the number of bytes offered starting at pv, and pcbWritten receives how many were
        /// written.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RemoteWrite([In] ref byte pv, [In] uint cb, out uint pcbWritten);
    }

    /// <summary>
    /// FHidden keeps it out of type-library browsers; being IUnknown-based, Request is reachable
    /// only through the vtable.
    /// </summary>
    [ComImport, Guid("54809172-7A4E-4F66-A8A4-9650EDAF5CFA"), TypeLibType(TypeLibTypeFlags.FHidden), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRawRequest
    {
        /// <summary>
        /// Takes a URL as a BSTR and returns a BSTR copied into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Request([In, MarshalAs(UnmanagedType.BStr)] string URL);
    }

    /// <summary>
    /// Read-only error object reached through the ConnectionError property of the HDFS interface.
    /// </summary>
    [ComImport, Guid("18A8FF43-EA0F-4EDD-B760-9F1DD0C54BF1"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IConnectionError
    {
        /// <summary>
        /// HTTP status code as a plain int.
        /// </summary>
        [DispId(1)]
        int HttpCode { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

        /// <summary>
        /// Message text returned as a BSTR.
        /// </summary>
        [DispId(2)]
        string Message { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    /// <summary>
    /// Creatable coclass for IHdfsClient; new HdfsClientClass() creates the COM object by this
    /// CLSID.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("5EBD1685-DEAC-437B-A090-846F578C2F99"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class HdfsClientClass : IHdfsClient, HdfsClient
    {
        /// <summary>
        /// DispIds and defaults match IHdfsClient, so C# calls on the class and on the interface
        /// bind the same way.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Download([In] bool RandomName = false, [In, MarshalAs(UnmanagedType.BStr)] string LocalPath = "");
        /// <summary>
        /// Same IStream return as the interface; the wrapper is released like any other runtime
        /// callable wrapper.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IStream Stream();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string DownloadPreview([In] int NumberOfLines = 1000);
        /// <summary>
        /// Omitting UserName passes Type.Missing, as on the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)]
        public virtual extern bool VerifyServer([In, MarshalAs(UnmanagedType.BStr)] string URL, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UserName);
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetText();
        /// <summary>
        /// OverwriteFlag defaults to true here as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(18)]
        public virtual extern void Upload([In, MarshalAs(UnmanagedType.Struct)] object FileNameOrStream, [In] bool OverwriteFlag = true, [In, MarshalAs(UnmanagedType.BStr)] string OctalPermissions = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(19)]
        public virtual extern bool Delete([In] bool Recursive = false);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(20)]
        public virtual extern bool Rename([In, MarshalAs(UnmanagedType.BStr)] string NewName);
        [DispId(21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool CreateFolder([In, MarshalAs(UnmanagedType.BStr)] string OctalPermissions = "");
        // the request settings the node view models (HDFSSupport) set before each call; DispIds not confirmed
        [DispId(1)]
        public virtual extern string BaseUrl { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        public virtual extern string HdfsPath { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        public virtual extern int Options { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        [DispId(5)]
        public virtual extern string UserName { [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(8)]
        public virtual extern string Op { [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Getter only, returning the same IConnectionError type as the interface.
        /// </summary>
        [DispId(9)]
        public virtual extern IConnectionError ConnectionError { [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Second creatable coclass with its own CLSID implementing IHdfsClient; code typed against the
    /// interface works with either class, and the choice is made only at creation.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("4A45908C-EF4C-4D12-951B-9595D9CC208B"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class HdfsClientWinHttpClass : IHdfsClient, HdfsClientWinHttp
    {
        /// <summary>
        /// Same member set, DispIds and defaults as HdfsClientClass, so swapping classes needs no
        /// change at call sites that use IHdfsClient.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Download([In] bool RandomName = false, [In, MarshalAs(UnmanagedType.BStr)] string LocalPath = "");
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IStream Stream();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string DownloadPreview([In] int NumberOfLines = 1000);
        /// <summary>
        /// UserName stays an optional VARIANT.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool VerifyServer([In, MarshalAs(UnmanagedType.BStr)] string URL, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UserName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(16)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetText();
        /// <summary>
        /// FileNameOrStream accepts a path or a stream inside its VARIANT.
        /// </summary>
        [DispId(18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Upload([In, MarshalAs(UnmanagedType.Struct)] object FileNameOrStream, [In] bool OverwriteFlag = true, [In, MarshalAs(UnmanagedType.BStr)] string OctalPermissions = "");
        /// <summary>
        /// Recursive defaults to false.
        /// </summary>
        [DispId(19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Delete([In] bool Recursive = false);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(20)]
        public virtual extern bool Rename([In, MarshalAs(UnmanagedType.BStr)] string NewName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(21)]
        public virtual extern bool CreateFolder([In, MarshalAs(UnmanagedType.BStr)] string OctalPermissions = "");
        // the request settings the node view models (HDFSSupport) set before each call; DispIds not confirmed
        [DispId(1)]
        public virtual extern string BaseUrl { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        public virtual extern string HdfsPath { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Int option value, the same type as on IHdfsClient.
        /// </summary>
        [DispId(3)]
        public virtual extern int Options { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        [DispId(5)]
        public virtual extern string UserName { [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(8)]
        public virtual extern string Op { [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Read-only error object for the last request.
        /// </summary>
        [DispId(9)]
        public virtual extern IConnectionError ConnectionError { [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
