/*
 * Declares the COM view of one batch, linking it to a unit operation folder, to neighbouring
 * batches and to its BatchItems collection. Reads and Save calls are forwarded to the COM object.
 * SaveEx differs from Save in its signature only by taking a ProductTraceabilityUpdateInfo
 * argument.
 */
namespace TalreRix {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("86C68D53-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Batch {
        
        [DispId(1610743808)]
        int ID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            get;
        }
        
        [DispId(1610743809)]
        SPCFolder UnitOperation {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// PreviousBatches is returned as a VARIANT and exposed as dynamic, unlike the typed
        /// NextBatches. Callers must therefore check its runtime type before treating it as a
        /// collection.
        /// </summary>
        [DispId(1610743810)]
        dynamic PreviousBatches {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        
        [DispId(1610743811)]
        Batches NextBatches {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743811)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610743812)]
        BatchItems Items {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743812)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void Save();
        
        /// <summary>
        /// The update info is passed in as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void SaveEx([In()] [MarshalAs(UnmanagedType.Interface)] ProductTraceabilityUpdateInfo UpdateInfo);
    }
}
