using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.Core
{
    /// <summary>
    /// What the cancel callback given to SetExternalCancelProc answers the host: go on, or stop
    /// the running workspace.
    /// </summary>
    [ComVisible(false)]
    public enum ExternalCancelState
    {
        ExternalNotCancel = 0,
        ExternalCancel = 1
    }
}
