namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    /// <summary>
    /// Enum representing the different actions/events carried out in Interactions Dialog.
    /// </summary>
    public enum InteractionActions
    {
        /// <summary>
        /// None is the first member, value zero, and is the default for an unset action.
        /// </summary>
        None,
        DeleteRow,
        AddRow,
        SelectVariableTerms,
        CellSelected,
        RecomputeWoE,
        OnOK,
        OnCancel,
        CreateInteractionSpreadsheet,
        CreateInteractionTermCrossTabList,
        OptimalGrouping,
        ClearGrouping,
        RecomputeInteractionRulesWithFlag
    }
}
