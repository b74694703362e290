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
