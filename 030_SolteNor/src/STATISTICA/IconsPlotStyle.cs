namespace STATISTICA
{
    
    /// <summary>
    /// Values must match the type library constants exactly, because they cross COM as plain ints.
    /// </summary>
    public enum IconsPlotStyle : int
    {
        scStandardizeOff = 0,
        scStandardizeVariable = 1,
        scStandardizeCases = 2,
        scStandardizeTwice = 3
    }
}
