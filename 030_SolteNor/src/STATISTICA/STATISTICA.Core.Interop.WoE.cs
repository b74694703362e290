namespace STATISTICA
{
    // The types the Weight of Evidence solution uses; their values are not confirmed.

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
