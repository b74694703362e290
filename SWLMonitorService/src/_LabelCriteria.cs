/*
 * Declares the COM interface of a label-criteria collection. Criteria are added either as a label
 * name and value pair of strings or as a LabelCriterion object, removed by int index or all at
 * once, and enumerated with foreach. Content is a property indexed by an optional Format argument,
 * and Owner is a read-write string.
 */
namespace SWLMonitorService
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [Guid("86C68CB5-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType((short) 0x1040), ComImport]
    public interface _LabelCriteria : IEnumerable
    {
        /// <summary>
        /// DispId -4 and the custom marshaler together adapt the COM enumerator to the IEnumerator
        /// that IEnumerable requires for foreach.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [TypeLibFunc((short) 1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        IEnumerator GetEnumerator();
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string LabelName, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        void AddCriterion([In, MarshalAs(UnmanagedType.Interface)] LabelCriterion Criteria);
        /// <summary>
        /// Index is a plain int here, whereas StationCriteriaClass.Remove takes a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        void Remove([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)]
        void RemoveAll();
        /// <summary>
        /// This parameterized COM property is split into SpecialName get_/set_ methods that share
        /// DispId 0x60020009. An omitted Format is sent as 0, and the setter passes Format before
        /// the value, as the COM property-put order requires.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        object get_Content([In, Optional, MarshalAs(UnmanagedType.Struct), DefaultParameterValue(0)] object Format);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020009)]
        void set_Content([In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Format, [In, MarshalAs(UnmanagedType.Struct)] object Content);
        /// <summary>
        /// The query the criteria apply to (called by ProductTraceabilityLib); the DispId is not confirmed.
        /// </summary>
        [DispId(0x6002000A)]
        string Owner { [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000A)] get; [param: In, MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000A)] set; }
    }
}
