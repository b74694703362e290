/*
 * Declares the COM collection of BatchItem objects belonging to a batch. Items are read through
 * the default indexer, which takes a VARIANT, or through get_ItemBySampleID. The collection is
 * changed through Add, Remove, RemoveSample and RemoveAll, and foreach works through the
 * marshalled enumerator.
 */
namespace TalreRix {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    [ComImport()]
    [Guid("86C68D6F-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface BatchItems : System.Collections.IEnumerable {
        
        [DispId(1610743808)]
        int Count {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            get;
        }
        
        /// <summary>
        /// DispId -4 is the standard COM new-enum member. The custom marshaler wraps the server's
        /// IEnumVARIANT as an IEnumerator, and new hides IEnumerable.GetEnumerator so that foreach
        /// uses this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this the default member. Index travels as a VARIANT, so the COM server
        /// decides which index types it accepts.
        /// </summary>
        [DispId(0)]
        BatchItem this[[In()] [MarshalAs(UnmanagedType.Struct)] object Index] {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The get_ name with SpecialName keeps a COM parameterized property, which C# cannot
        /// declare, so it is called as a method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchItem get_ItemBySampleID([In()] int SampleID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743812)]
        bool get_Contain([In()] [MarshalAs(UnmanagedType.Struct)] object Item);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BatchItem Add([In()] int SampleID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object Item);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void RemoveSample([In()] int SampleID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        void RemoveAll();
    }
}
