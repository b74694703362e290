namespace STATISTICA
{
    // The types 023 (Weight of Evidence) uses that no copy holds; their values are not known from any copy.

    /// <summary>
    /// The variable kinds the host's variable selector takes for each list (WoEModel.SelectVariables).
    /// </summary>
    public enum VariableTypes
    {
        statContinuous,
        statCategorized,
    }

    /// <summary>
    /// The answer an application-close handler gives (WoEWorkspaceNodeOptions.App_BeforeClose).
    /// </summary>
    public enum ApplicationBeforeCloseOption
    {
        boAppWillBeClosed,
    }
}
