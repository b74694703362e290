using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// Kinds of a step's extra tab pages, as Steps.TabsForSteps takes them.
    /// </summary>
    [ComVisible(false)]
    public enum TabTypes
    {
        AdvanceTab = 1,
        OptionsTab = 2
    }
}
