namespace STATISTICA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Default interface of AnalysisClass; no decompiled copy holds it, so it carries the
    /// members that the coclass declares. The Guid was made up for this build.
    /// </summary>
    [ComImport]
    [Guid("313F87C2-25FE-51B4-8286-7B25BB29596E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface _Analysis
    {
        [DispId(1610743814)]
        int Run();

        [DispId(1610743815)]
        void GoBack();

        [DispId(1610743824)]
        void Activate();

        [DispId(1610743833)]
        void Close();

        [DispId(1610743844)]
        void ClearSavedOutputs();
    }
}
