/*
 * Declares a creatable COM class, so new on this type creates the COM object registered under its
 * Guid and forwards every member to it. ClassInterfaceType.None means no class interface is
 * generated. Station names are added one at a time, removed by index or all at once, and
 * enumerated with foreach.
 */
namespace SWLMonitorService
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("6AC9058D-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType((short) 2)]
    public class StationCriteriaClass : _StationCriteria, StationCriteria, IEnumerable
    {
        /// <summary>
        /// The members are virtual extern with InternalCall, so the runtime routes each call to the
        /// wrapped COM object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [TypeLibFunc((short) 1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.BStr)] string StationName);
        /// <summary>
        /// Index is marshaled as a VARIANT rather than an int, so the type of the boxed value
        /// decides what the COM side receives.
        /// </summary>
        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
    }
}
