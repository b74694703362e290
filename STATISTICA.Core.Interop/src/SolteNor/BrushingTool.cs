/*
 * Integer values for the Brushing.tool property, numbered 0 to 8 without gaps. They marshal as
 * ints, so the numbers must stay fixed.
 */
namespace SolteNor
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum BrushingTool
    {
        scgBrushNone = 0,
        scgBrushPoint = 1,
        scgBrushRectangle = 2,
        scgBrushLasso = 3,
        scgBrushCube = 4,
        scgBrushSliceX = 5,
        scgBrushSliceY = 6,
        scgBrushSliceZ = 7,
        scgBrushPointInfo = 8
    }
}
