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
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        VT_CONTINOUS = statContinuous,
        VT_CATEGORICAL = statCategorized,
    }

    /// <summary>
    /// The answer an application-close handler gives (WoEWorkspaceNodeOptions.App_BeforeClose).
    /// </summary>
    public enum ApplicationBeforeCloseOption
    {
        boAppWillBeClosed,
    }
}
