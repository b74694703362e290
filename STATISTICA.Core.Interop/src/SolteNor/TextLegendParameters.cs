/*
 * Declares the dual COM interface through which .NET code reads and changes the text-legend
 * settings of a graph, with each call forwarded by the runtime to the COM object behind it. The
 * members up to CopyToStyle come first and keep their order, because a ComImport interface's
 * vtable slots follow declaration order. Style then gives access to the paired
 * TextLegendParametersStyle object.
 */
namespace SolteNor
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using STATISTICA;

    /// <summary>
    /// The Guid is the interface ID the runtime asks for through QueryInterface, and FDual lets
    /// callers bind either through the vtable or late through IDispatch by DispId.
    /// </summary>
    [ComImport, Guid("C9E2B12C-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface TextLegendParameters : _IObjectProp
    {
        [DispId(0x60020000)]
        _Application Application { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020001)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020002)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020003)]
        Graph GraphDocument { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)]
        bool IsCustomized();
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateStyle();
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)]
        void DefaultStyle();
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyToStyle([Optional, MarshalAs(UnmanagedType.Struct), In] object inStyle);
        [DispId(0x60040000)]
        TextLegendParametersStyle Style { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60040000), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [DispId(0x60040000), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
