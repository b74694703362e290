/*
 * Declares a COM dual interface through which managed code drives a dialog object implemented
 * outside the runtime. Callers read its Name, Application and Parent, write result settings
 * through write-only properties, and call OK or Cancel. The runtime's COM interop carries each
 * call, either through the vtable or late-bound through IDispatch using the listed DispIds.
 * Because the interface is ComImport, the declaration order has to match the native vtable, so
 * members must not be reordered or inserted between existing ones.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAFeatureSelection
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Name")]
    [Guid("C9E2A04E-3D45-11d4-9FF4-00C04FA0D540")]
    public interface StaAnalysisDialog
    {
        /// <summary>
        /// DispId 0 is the standard default-value id and matches DefaultMember("Name"), so a
        /// late-bound read of the object itself yields this string, marshaled back as a BSTR.
        /// </summary>
        [DispId(0)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0)]
            get;
        }

        /// <summary>
        /// Comes back as a raw IDispatch wrapped by the runtime, so callers must use late binding
        /// or cast to an interface they know.
        /// </summary>
        [DispId(1)]
        object Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1)]
            get;
        }

        [DispId(2)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(2)]
            get;
        }

        /// <summary>
        /// The int result is passed straight through from the native method, and this interface
        /// gives it no meaning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Cancel();
        /// <summary>
        /// There is only a setter, so the value cannot be read back, and it is marshaled as a
        /// VARIANT, so the native side decides which types and shapes it accepts.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            [DispId(5)]
            set;
        }

        [DispId(6)]
        object ResultsSelectionOption
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            [DispId(6)]
            set;
        }

        [DispId(7)]
        object ResultsVariables
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            [DispId(7)]
            set;
        }

        /// <summary>
        /// Unlike the neighbouring VARIANT setters, this one takes a plain 32-bit integer.
        /// </summary>
        [DispId(8)]
        int ResultsOption
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(8)]
            set;
        }

        [DispId(9)]
        object ResultsCodes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            [DispId(9)]
            set;
        }

        /// <summary>
        /// Converted to a BSTR on the way out.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(10)]
            set;
        }

        [DispId(11)]
        object ResultsValues
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            [DispId(11)]
            set;
        }

        [DispId(12)]
        object ResultsOutputFields
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            [DispId(12)]
            set;
        }
    }
}
