/*
 * Declares a COM dual interface for an analysis dialog object, so the runtime supplies every
 * member and no .NET class implements it. Calls go either through the vtable in declaration order
 * or through IDispatch by the DispId shown. Callers read Name, Application and Parent, set the
 * write-only Results properties, and invoke OK or Cancel.
 */
namespace STACoxPH
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface identity used when the runtime queries the COM object.
    /// DefaultMember names Name, which carries DispId 0, the dispatch default value.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    [Guid("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540")]
    public interface StaAnalysisDialog
    {
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Returned as a raw IDispatch, so callers get a late-bound object and must cast it or use
        /// dynamic to reach its members.
        /// </summary>
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Keep these members in this order with these DispIds, since early-bound calls use the
        /// vtable slot given by declaration order.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int OK();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Cancel();

        /// <summary>
        /// Write-only, because no getter is declared. The value is marshalled as a VARIANT, so any
        /// value a VARIANT can hold, arrays included, may be assigned.
        /// </summary>
        [DispId(5)]
        object ResultsSelection {
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
            set;
        }

        [DispId(6)]
        object ResultsSelectionOption {
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
            set;
        }

        [DispId(7)]
        object ResultsVariables {
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
            set;
        }

        /// <summary>
        /// Unlike the other Results setters, this one passes a plain int rather than a VARIANT.
        /// </summary>
        [DispId(8)]
        int ResultsOption {
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
            set;
        }

        [DispId(9)]
        object ResultsCodes {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// The file name is marshalled to COM as a BSTR.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName {
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
            set;
        }

        [DispId(11)]
        object ResultsValues {
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
            set;
        }

        [DispId(12)]
        object ResultsOutputFields {
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
            set;
        }
    }
}
