namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    /// <summary>
    /// Enum representing the different methods of arriving at actual values in Logodds Plot
    /// </summary>
    public enum LogoddsPlotBinsSettings
    {
        /// <summary>
        /// UseSettings1 is zero and so the default for an unset field.
        /// </summary>
        UseSettings1,
        UseCustomSettings
    }

    /// <summary>
    /// Enum representing the different modes in which an WoE project can be opened
    /// </summary>
    public enum WoEMode
    {
        View,
        EditStage1,
        EditStage2,
        DeployStage1,
        DeployStage2,
        /// <summary>
        /// None comes last, so its value is five, not zero; an unset WoEMode defaults to View.
        /// </summary>
        None,
        // the names of another version that the model's pieces use: None is the project not yet
        // defined; Deploy and Interactions are set by nothing here
        Undefined = None,
        DefineStage1 = None,
        Deploy,
        Interactions,
        // names used by sta_net_DMModel; values not confirmed
        woeRecalculateMode = 8,
        woeOpenTestSetMode = 9,
        woeFinalMode = 10,
        woeWorkspaceMode = 11
    }
}
