using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.Engine
{
    /// <summary>
    /// What a step engine's Submit returns (see ModelBuilding.Submit).
    /// </summary>
    [ComVisible(false)]
    public static class StepEngine
    {
        public enum RetCode
        {
            kSuccess = 0,
            kError = 1
        }
    }
}
