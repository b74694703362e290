/*
 * Exposes a COM graphics-style object holding fit line settings, so managed code can read and
 * write its line resolution and stiffness and copy them from another instance. Every member is an
 * InternalCall stub that the runtime forwards to the COM object. The dual flags let each member be
 * reached through the vtable or by its DispId. Members are declared in vtable order, so reordering
 * them would send calls to the wrong slot.
 */
namespace SolteNor
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C9E2B06B-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface FitParametersStyle : _IGStyle
    {
        [DispId(1610743808)]
        STATISTICA._Application Application { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610743809)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610743810)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; [param: MarshalAs(UnmanagedType.BStr), In] [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743812)]
        GraphicsStyles GraphicsStyles { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610743813)]
        GraphicsStyleType Type { [DispId(1610743813), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Declared bool with default COM interop marshaling, which maps the result to a
        /// VARIANT_BOOL.
        /// </summary>
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        bool Clear();
        /// <summary>
        /// The source style is passed as an interface pointer of this same interface type.
        /// </summary>
        [DispId(1610809344), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([MarshalAs(UnmanagedType.Interface), In] FitParametersStyle Style);

        /// <summary>
        /// Takes FitResolution members, which cross the interop boundary as the integers 0 to 4.
        /// </summary>
        [DispId(1610809345)]
        FitResolution LineResolution { [DispId(1610809345), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(1610809345), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809347)]
        double Stiffness { [DispId(1610809347), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(1610809347), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
