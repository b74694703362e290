/*
 * Declares the COM collection of Batch objects. It is laid out like BatchItems, but lookup is by
 * batch ID, and Add takes a VARIANT item rather than a sample number.
 */
namespace TalreRix {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    [ComImport()]
    [Guid("86C68D5E-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Batches : System.Collections.IEnumerable {
        
        [DispId(1610743808)]
        int Count {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            get;
        }
        
        /// <summary>
        /// Custom marshalling turns the COM enumerator returned under DispId -4 into an
        /// IEnumerator, which lets foreach walk the batches.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The default member takes Index as a VARIANT, so the accepted argument types and any
        /// out-of-range behaviour are up to the COM server.
        /// </summary>
        [DispId(0)]
        Batch this[[In()] [MarshalAs(UnmanagedType.Struct)] object Index] {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Batch get_ItemByID([In()] int ID);
        
        /// <summary>
        /// get_Contain is exposed as a method because COM parameterized properties have no C# form.
        /// Its Item argument is a VARIANT, as Remove's is.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743812)]
        bool get_Contain([In()] [MarshalAs(UnmanagedType.Struct)] object Item);
        
        /// <summary>
        /// Add returns the Batch object that the COM side produces for the passed Item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Batch Add([In()] [MarshalAs(UnmanagedType.Struct)] object Item);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object Item);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void RemoveAll();
    }
}
