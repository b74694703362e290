namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the Rules editor (its XAML design is not in this assembly).
    /// </summary>
    public class Rules : ViewModelDialog
    {
    }
}
