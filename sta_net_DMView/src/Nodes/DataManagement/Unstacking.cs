namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the Unstacking editor (its XAML design is not in this assembly).
    /// </summary>
    public class Unstacking : ViewModelDialog
    {
    }
}
