/*
 * Declares the COM view of one sample entry inside a batch, with Parent leading back to its owning
 * Batch. SampleID is read-only, while UserDefinedBatchId, StartTime and StopTime can be written.
 * Each write goes straight to the COM object.
 */
namespace TalreRix {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("86C68D6E-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface BatchItem {
        
        [DispId(1610743808)]
        Batch Parent {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610743809)]
        int SampleID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            get;
        }
        
        [DispId(1610743810)]
        string UserDefinedBatchId {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The setter shares DispId 1610743810 with the getter, as a COM property get/put pair
            // does. In and BStr marshalling convert the managed string to a BSTR for the call.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Both times travel as VARIANT and appear as dynamic, so assignment is not type-checked in
        /// C#. A value the COM side rejects surfaces as a COM exception at the call.
        /// </summary>
        [DispId(1610743812)]
        dynamic StartTime {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743812)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743812)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(1610743814)]
        dynamic StopTime {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743814)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743814)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}
