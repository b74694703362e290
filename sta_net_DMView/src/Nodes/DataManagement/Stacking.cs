namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the Stacking editor (its XAML design is not in this assembly).
    /// </summary>
    public class Stacking : ViewModelDialog
    {
    }
}
