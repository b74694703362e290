/*
 * Declares the managed view of one item in a report, exposed by the application through COM.
 * Nothing here is implemented in .NET: each accessor is an extern InternalCall that the runtime
 * forwards to the COM object behind the wrapper. The interface is dual, so early-bound calls use
 * vtable slots in declaration order, and members must not be reordered, inserted or removed.
 */
namespace STATISTICA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("623047F0-8D34-4FE7-A623-2D67090693B1")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface ReportObject
    {
        [DispId(0x60020000)]
        Report Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The getter and setter share one DispId, which is how COM pairs a property's get and put
        /// under one dispatch id; giving the setter another id would split them for late-bound
        /// callers.
        /// </summary>
        [DispId(0x60020001)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// With no MarshalAs, the Guid crosses as the standard 16-byte structure; FHidden only
        /// hides the getter from type-library browsers and does not block calls.
        /// </summary>
        [DispId(0x60020003)]
        System.Guid ClassID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }

        [DispId(0x60020004)]
        string ProgID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(0x60020005)]
        bool PrintSeparately
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        [DispId(0x60020007)]
        PrintObjectOrientation PrintOrientation
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
            [param: In]
            set;
        }

        [DispId(0x60020009)]
        SpreadsheetPrintOptions SpreadsheetPrintOptions
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020009)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall)]
        void Select();

        [DispId(0x6002000b)]
        MonitorInfo MonitorInfo
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Neither Select nor Delete takes arguments or returns a value; a failure HRESULT from the
        /// COM side is raised by the runtime as an exception.
        /// </summary>
        [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        /// <summary>
        /// Marshalled as a VARIANT, so the static type is object and the caller must test or cast
        /// what comes back.
        /// </summary>
        [DispId(0x6002000d)]
        object Object
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000d)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        /// <summary>
        /// The enum crosses as its integer value, so the members of ReportObjectPrintMode in
        /// ReportOption.cs, implicitly numbered from 0, must keep their order.
        /// </summary>
        [DispId(0x6002000e)]
        ReportObjectPrintMode PrintMode
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)]
            [param: In]
            set;
        }
    }
}
