/*
 * Integer selectors passed to Brushing.AnimationControl and OnAnimationEvent. Value 3 is unnamed,
 * and renumbering changes what is sent.
 */
namespace SolteNor
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum BrushingAnimationControl
    {
        scgBrushingAnimXStep = 0,
        scgBrushingAnimYStep = 1,
        scgBrushingAnimZStep = 2,
        scgBrushingAnimWait = 4,
        scgBrushingAnimPause = 5,
        scgBrushingAnimReset = 6,
        scgBrushingAnimClose = 7
    }
}
