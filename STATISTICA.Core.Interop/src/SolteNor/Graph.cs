namespace SolteNor
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Coclass interfaces: each joins the default interface of a coclass and its source
    // interface's events, under the default interface's Guid (as the type library importer does).

    [ComImport]
    [Guid("C9E2B000-3D45-11D4-9FF4-00C04FA0D540")]
    [CoClass(typeof(GraphClass))]
    public interface Graph : _Graph, GraphEvents_Event
    {
    }
}
