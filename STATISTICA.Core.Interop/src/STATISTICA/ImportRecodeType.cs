namespace STATISTICA
{
    /// <summary>
    /// Int values are fixed by the COM type library and must not be renumbered.
    /// </summary>
    public enum ImportRecodeType : int
    {
        scImportTextToTV = 0,
        scImportTextToMD = 1,
        // names used by sta_net_DMModel; values not confirmed by the type library
        irtCasesAsVariables = 2,
        irtNone = 3,
    }
}
