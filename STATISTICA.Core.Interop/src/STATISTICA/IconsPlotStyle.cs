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
        scStandardizeTwice = 3,
        // names used by sta_net_DMModel; values not confirmed by the type library
        IPS_Off = 4,
        IPS_Variables = 5,
        IPS_Cases = 6,
        IPS_VariablesAndCases = 7,
    }
}
