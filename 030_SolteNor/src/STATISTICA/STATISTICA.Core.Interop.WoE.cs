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
        // names used by sta_net_DMModel; values not confirmed by the type library
        VT_CONTINOUS = 2,
        VT_CATEGORICAL = 3,
    }

    /// <summary>
    /// The answer an application-close handler gives (WoEWorkspaceNodeOptions.App_BeforeClose).
    /// </summary>
    public enum ApplicationBeforeCloseOption
    {
        boAppWillBeClosed,
    }
}
