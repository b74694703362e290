namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the ExportData editor (its XAML design is not in this assembly).
    /// </summary>
    public class ExportData : ViewModelDialog
    {
    }
}
