/*
 * Wraps a creatable COM class whose extern methods the runtime forwards to the component. Both
 * methods return IDispatch objects: Open from a source and a connection, and CreateNew from no
 * arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA {
    
    
    [ComImport()]
    [Guid("C9E28013-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(((short)(TypeLibTypeFlags.FCanCreate)))]
    [ClassInterface(ClassInterfaceType.None)]
    public class DBSpreadsheetClass : _DBSpreadsheet, DBSpreadsheet {
        
        /// <summary>
        /// The integer defaults line up with the enums here, since CursorType 3 is scStaticCursor
        /// and LockType 1 is scLockReadOnly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Open([In()][MarshalAs(UnmanagedType.Struct)]object Source, [In()][MarshalAs(UnmanagedType.Struct)]object Connection, [In()]bool ServerSideLocation = true, [In()]int CursorType = 3, [In()]int LockType = 1, [In()]int Options = 1, [In()]int CacheSize = 1, [In()]int MaxRecords = 0, [In()]bool LazyOpen = false);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CreateNew();
    }
}
