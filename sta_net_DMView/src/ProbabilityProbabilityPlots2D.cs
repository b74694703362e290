namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the ProbabilityProbabilityPlots2D editor (its XAML design is not in this assembly).
    /// </summary>
    public class ProbabilityProbabilityPlots2D : ViewModelDialog
    {
    }
}
