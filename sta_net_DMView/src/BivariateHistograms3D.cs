namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the BivariateHistograms3D editor (its XAML design is not in this assembly).
    /// </summary>
    public class BivariateHistograms3D : ViewModelDialog
    {
    }
}
