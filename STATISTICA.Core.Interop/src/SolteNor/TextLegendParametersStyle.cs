/*
 * Declares the dual COM interface for a text-legend style object, the type that
 * TextLegendParameters.Style gets and sets. The _IGStyle members are declared again ahead of
 * CopyFrom in a fixed order, because ComImport vtable slots follow declaration order. Every call
 * is dispatched by the runtime to the COM object behind the interface.
 */
namespace SolteNor
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using STATISTICA;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("C9E2B12D-3D45-11D4-9FF4-00C04FA0D540")]
    public interface TextLegendParametersStyle : _IGStyle
    {
        [DispId(0x60020000)]
        _Application Application { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020001)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020002)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x60020004)]
        GraphicsStyles GraphicsStyles { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020005)]
        GraphicsStyleType Type { [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        bool Clear();
        [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] TextLegendParametersStyle Style);
    }
}
