/*
 * Declares the BoundaryDefType and BarOrientation enumerations; their members get implicit integer
 * values from zero, in declared order.
 */
using System.CodeDom.Compiler;

namespace SolteNor
{
    public enum BoundaryDefType
    {
        scgUpperBoundaries,
        scgLowerBoundaries
    };

    public enum BarOrientation
    {
        scgBarBottomLeft,
        scgBarTopRight,
        scgBarDevLevel,
        scgBarDegenerate,
        scgBarVariable
    };

}
