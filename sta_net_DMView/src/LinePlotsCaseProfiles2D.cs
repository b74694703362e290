namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the LinePlotsCaseProfiles2D editor (its XAML design is not in this assembly).
    /// </summary>
    public class LinePlotsCaseProfiles2D : ViewModelDialog
    {
    }
}
