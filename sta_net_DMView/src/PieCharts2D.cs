namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the PieCharts2D editor (its XAML design is not in this assembly).
    /// </summary>
    public class PieCharts2D : ViewModelDialog
    {
    }
}
