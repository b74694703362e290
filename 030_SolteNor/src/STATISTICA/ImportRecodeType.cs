namespace STATISTICA
{
    /// <summary>
    /// Int values are fixed by the COM type library and must not be renumbered.
    /// </summary>
    public enum ImportRecodeType : int
    {
        scImportTextToTV = 0,
        scImportTextToMD = 1
    }
}
