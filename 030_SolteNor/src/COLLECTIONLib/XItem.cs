namespace COLLECTIONLib
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Interfaces that this library's members return or take and that no decompiled copy holds.
    // Their members are not known from these files; the Guids were made up for this build.

    [ComImport]
    [Guid("484BCA14-4B91-5162-942A-A101A7DF63D6")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface XItem
    {
    }
}
