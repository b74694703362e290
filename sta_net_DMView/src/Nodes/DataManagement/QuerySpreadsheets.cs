namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the QuerySpreadsheets editor (its XAML design is not in this assembly).
    /// </summary>
    public class QuerySpreadsheets : ViewModelDialog
    {
    }
}
