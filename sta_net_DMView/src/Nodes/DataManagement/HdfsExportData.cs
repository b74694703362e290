namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the HdfsExportData editor (its XAML design is not in this assembly).
    /// </summary>
    public class HdfsExportData : ViewModelDialog
    {
    }
}
