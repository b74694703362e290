/*
 * COM-creatable class whose extern members forward each call to the server's _InDBQueryHelper
 * implementation. ClassInterfaceType.None means no class interface is generated, so clients see
 * only the listed interfaces. Object arguments and results marshal as VARIANTs, strings as BSTRs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{

    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [Guid("C9E28032-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class InDBQueryHelperClass : _InDBQueryHelper, InDBQueryHelper
    {
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([In] [MarshalAs(UnmanagedType.Struct)] object EnterpriseDatabaseConnection);
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Disconnect();
        /// <summary>
        /// The defaults for MaxRecords and progressBarCaption are compiled into each caller, so
        /// changing them here affects a caller only after it is rebuilt.
        /// </summary>
        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ExecuteQuery(
            [In] [MarshalAs(UnmanagedType.BStr)] string SQL, 
            [In] bool bWantSpreadsheet, 
            [In] int MaxRecords = 0,
            [In] [MarshalAs(UnmanagedType.BStr)] string progressBarCaption = "");
        [DispId(0x60020009)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CopyTo([In] [MarshalAs(UnmanagedType.Interface)] STATISTICA.InDBQueryHelper dest);
        /// <summary>
        /// queryStringArray is passed as a VARIANT, which is what lets an array of query strings
        /// cross into COM.
        /// </summary>
        [DispId(0x6002000a)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ExecuteQueries(
            [In] STATISTICA.ExecuteQueriesOptions Options,
            [In] [MarshalAs(UnmanagedType.Struct)] object queryStringArray,
            [In] [MarshalAs(UnmanagedType.BStr)] string progressBarCaption = "");
        [DispId(0x6002000b)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddFinalizationSQL([In] [MarshalAs(UnmanagedType.BStr)] string SQL);

        // Members used by sta_net_DMModel (see the interface); no DispIds known.
        public virtual extern dynamic DatabaseType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
    }
}
