namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the GNIPImportData editor (its XAML design is not in this assembly).
    /// </summary>
    public class GNIPImportData : ViewModelDialog
    {
    }
}
