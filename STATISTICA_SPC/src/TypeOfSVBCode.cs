namespace STATISTICA_SPC
{
    /// <summary>
    /// The SVB code a monitor deployment runs: the script that fits the kind of model, code of the
    /// user's own, or none chosen yet. The wizard reads the display text of the first seven (0 to 6)
    /// from its resources by these names.
    /// </summary>
    public enum TypeOfSVBCode
    {
        CustomSVB = 0,
        DefaultSVB = 1,
        DataMiningModels = 2,
        SANNModels = 3,
        MSPCModels = 4,
        MSPCMultiPhaseDeployment = 5,
        DataMinerRecipeProjects = 6,
        NotSelected = -1,
    }
}
