namespace COLLECTIONLib
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Coclass interfaces: each joins the default interface of a coclass and its source
    // interface's events, under the default interface's Guid (as the type library importer does).

    [ComImport]
    [Guid("C67C5655-68D7-5539-886A-08ABC073643B")]
    [CoClass(typeof(CXEnumVARIANTClass))]
    public interface CXEnumVARIANT : stdole.IEnumVARIANT
    {
    }

    [ComImport]
    [Guid("873026A7-3AB3-11D5-A6D4-000000000000")]
    [CoClass(typeof(CollectionClass))]
    public interface Collection : IXCollection
    {
    }
}
