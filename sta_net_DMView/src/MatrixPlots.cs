namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the MatrixPlots editor (its XAML design is not in this assembly).
    /// </summary>
    public class MatrixPlots : ViewModelDialog
    {
    }
}
