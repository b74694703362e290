namespace DICTIONARYLib
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Coclass interfaces: each joins the default interface of a coclass and its source
    // interface's events, under the default interface's Guid (as the type library importer does).

    [ComImport]
    [Guid("31427C9E-91A2-4824-8876-16C12E8DB0C6")]
    [CoClass(typeof(DictionaryClass))]
    public interface Dictionary : _Dictionary
    {
    }
}
