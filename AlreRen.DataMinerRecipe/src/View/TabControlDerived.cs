/*
 * Subclass of the project's TabControl that adds only an empty constructor.
 */
using System.ComponentModel.Design;
using System.Runtime.InteropServices;


namespace AlreRen.DataMinerRecipe.View
{
    [ComVisibleAttribute(false)]
    public class TabControlDerived : TabControl
    {
        public TabControlDerived()
        {
        }
    }
}
