namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the GDMTraditionalAnalysis editor (its XAML design is not in this assembly).
    /// </summary>
    public class GDMTraditionalAnalysis : ViewModelDialog
    {
    }
}
