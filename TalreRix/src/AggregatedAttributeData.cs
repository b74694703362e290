/*
 * Declares a COM object that pairs a read-only Characteristic with a writable integer FailCount
 * and a writable double SampleSize.
 */
namespace TalreRix {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]    
    [Guid("86C68D66-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface AggregatedAttributeData
    {
        /// <summary>
        /// Characteristic is get-only and is returned as an interface pointer.
        /// </summary>
        [DispId(1610743808)]
        Characteristic Characteristic
        {
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743809)]
        int FailCount
        {
            [DispId(1610743809)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743809)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// SampleSize is a double, so fractional sizes are representable; its DispId 1610743811
        /// follows the two ids taken by the read-write FailCount.
        /// </summary>
        [DispId(1610743811)]
        double SampleSize
        {
            [DispId(1610743811)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743811)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
    }
}
