namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the LinePlotsVariables2D editor (its XAML design is not in this assembly).
    /// </summary>
    public class LinePlotsVariables2D : ViewModelDialog
    {
    }
}
