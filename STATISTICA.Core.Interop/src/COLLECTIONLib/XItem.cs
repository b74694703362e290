namespace COLLECTIONLib
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Interfaces that this library's members return or take. Their Guids are not confirmed.

    [ComImport]
    [Guid("484BCA14-4B91-5162-942A-A101A7DF63D6")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface XItem : IXItem
    {
    }

    // The item's value, which stat.exe reads from a cached document's entry.
    [ComImport]
    [Guid("3C8E0B52-6B1A-5C1E-9E51-5B7C0F1A2D11")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IXItem
    {
        [DispId(0)]
        object Value { [return: MarshalAs(UnmanagedType.Struct)][DispId(0)] get; }

        // The item's key, which the import node view models read; its DispId is not confirmed.
        [DispId(1)]
        object Key { [return: MarshalAs(UnmanagedType.Struct)][DispId(1)] get; }
    }
}
