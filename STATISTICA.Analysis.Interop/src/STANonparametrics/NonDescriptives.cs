/*
 * Binds managed code, through COM interop, to an analysis dialog object, with members declared by
 * vtable slot and by dispatch id. Callers write the input variables, two percentile values and
 * several result-output options. They then call OK or Cancel, and read back box-whisker plot and
 * summary objects as IDispatch. Every member is InternalCall, so the runtime's COM wrapper
 * forwards each call to the unmanaged object and no managed body runs.
 */
#pragma warning disable CS1591

namespace STANonparametrics
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID must match the server's interface id. With no InterfaceType attribute, ComImport
    /// makes the runtime treat the interface as dual, so the declared order of members fixes the
    /// vtable slots and must not change.
    /// </summary>
    [Guid("C9E2C101-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport()]
    [DefaultMember("Name")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface NonDescriptives : StaAnalysisDialog
    {
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// OK's int is the method's return value. A failing HRESULT from OK or Cancel surfaces as a
        /// COMException thrown by the runtime, not as a return code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();
        /// <summary>
        /// The Results members declare only a setter, so they cannot be read back through this
        /// interface. UnmanagedType.Struct sends each object argument as a VARIANT.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
            set;
        }

        [DispId(6)]
        object ResultsSelectionOption
        {
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
            set;
        }

        [DispId(7)]
        object ResultsVariables
        {
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
            set;
        }

        [DispId(8)]
        int ResultsOption
        {
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
            set;
        }

        [DispId(9)]
        object ResultsCodes
        {
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
            set;
        }

        [DispId(10)]
        string ResultsSaveFileName
        {
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
            set;
        }

        [DispId(11)]
        object ResultsValues
        {
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
            set;
        }

        [DispId(12)]
        object ResultsOutputFields
        {
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
            set;
        }

        /// <summary>
        /// Variables is split into get_ and set_ methods because the getter returns a BSTR while
        /// the setter takes a VARIANT, a pair a C# property cannot express. SpecialName and the
        /// shared dispatch id keep them one property to COM.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809344)] [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809344)]
        void set_Variables([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(1610809346)]
        double FirstPercentile
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
            set;
        }

        [DispId(1610809348)]
        double SecondPercentile
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
            set;
        }

        /// <summary>
        /// Comes back as a raw IDispatch wrapped in object; cast it or use late binding to reach
        /// its members.
        /// </summary>
        [DispId(1610809350)]
        object BoxWhiskerPlot { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1610809351)]
        object Summary { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
}
