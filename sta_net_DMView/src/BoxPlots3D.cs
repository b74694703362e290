namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the BoxPlots3D editor (its XAML design is not in this assembly).
    /// </summary>
    public class BoxPlots3D : ViewModelDialog
    {
    }
}
