/*
 * Declares a managed view of a dual COM interface, so .NET code can call an unmanaged object
 * either through its vtable or late-bound through IDispatch by the listed DispIds. No member has a
 * body: the runtime marshals each call to the COM object, passing strings as BSTRs, object values
 * as VARIANTs and two results as IDispatch pointers. Thirteen members with DispIds 0 to 12 come
 * first, followed by ten read-write int properties.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STARegression
{
    /// <summary>
    /// ComImport with the Guid makes the runtime obtain this interface from a COM object by
    /// QueryInterface on that identifier instead of implementing it. FDual with FDispatchable
    /// allows both early-bound and late-bound calls. Vtable slots follow the declaration order in
    /// this interface, so reordering, removing or inserting members shifts the slots and sends
    /// early-bound calls to the wrong methods.
    /// </summary>
    [ComImport]
    [TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    [Guid("C9E2C023-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Name")]
    public interface RegPolynomial : StaAnalysisDialog
    {
        /// <summary>
        /// DispId 0 is the standard default-value id and matches DefaultMember("Name"), so a
        /// late-bound caller that reads the object's default value gets this string.
        /// </summary>
        [DispId(0)]
        string Name
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The COM side returns an IDispatch pointer, which the runtime wraps as an object; the
        /// caller must cast it or use late binding to call into it.
        /// </summary>
        [DispId(1)]
        object Application
        {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(2)]
        object Parent
        {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Nothing in this interface gives the returned int a meaning; it is simply the value the
        /// COM method returns.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int OK();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();

        /// <summary>
        /// Write-only, because there is no getter, so the value cannot be read back through this
        /// interface. UnmanagedType.Struct marshals the object as a VARIANT, so any value the
        /// runtime can convert, such as a number, string or array, is marshaled, and the COM side
        /// decides what it accepts.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(6)]
        object ResultsSelectionOption
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(7)]
        object ResultsVariables
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Unlike its neighbours this setter takes a plain int instead of a VARIANT, but it is
        /// still write-only.
        /// </summary>
        [DispId(8)]
        int ResultsOption
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(9)]
        object ResultsCodes
        {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Marshaled as a BSTR; a null string reaches the COM side as a null BSTR.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName
        {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(11)]
        object ResultsValues
        {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(12)]
        object ResultsOutputFields
        {
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// From here on, each property has a getter and a setter that share one DispId, and the ids
        /// rise by two per property. IDispatch tells the getter and setter apart by invoke kind
        /// (property get or put), not by the id.
        /// </summary>
        [DispId(1610809344)]
        int X2
        {
            [DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809346)]
        int X3
        {
            [DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809348)]
        int X4
        {
            [DispId(1610809348)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809348)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809350)]
        int X5
        {
            [DispId(1610809350)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809350)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809352)]
        int SQRTX
        {
            [DispId(1610809352)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809352)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809354)]
        int LNX
        {
            [DispId(1610809354)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809354)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809356)]
        int LOGX
        {
            [DispId(1610809356)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809356)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809358)]
        int EX
        {
            [DispId(1610809358)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809358)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610809360)]
        int TenToTheX
        {
            [DispId(1610809360)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809360)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// This is the last getter/setter slot pair in the vtable. New members must go after it so
        /// that earlier slots keep their positions.
        /// </summary>
        [DispId(1610809362)]
        int ReciprocalOfX
        {
            [DispId(1610809362)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809362)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }
}
