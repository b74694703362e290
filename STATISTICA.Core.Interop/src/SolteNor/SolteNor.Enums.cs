namespace SolteNor
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Enumerations that this library's interfaces use. Their values are not confirmed: each member
    // gets the next value from zero.

    public enum AxisPositions
    {
    }

    public enum AxisProportion
    {
    }

    public enum CompoundScaleStep
    {
    }

    public enum ConnectLabelsType
    {
    }

    public enum ContourLinesDefinitionType
    {
    }

    public enum ContourType
    {
    }

    public enum CoordinateSystem
    {
    }

    public enum FitDistConfBandsLevelType
    {
    }

    public enum Plot2DAxAssign
    {
    }

    public enum Plot2DScale
    {
    }

    public enum Plot2DType
    {
        // named by the Stepwise Model Builder; values not confirmed
        psp2Line,
    }

    public enum PolynomialOrder
    {
        // names used by sta_net_DMModel; values not confirmed
        kPolynomialFitLinear,
        kPolynomialFitQuad,
        kPolynomialFitCubic,
        kPolynomialFitQuartic,
    }

    public enum ReconnectType
    {
    }

    public enum SplineType
    {
    }

    public enum SurfaceTopStyle
    {
    }

    public enum TextAnchorPos
    {
    }
}
