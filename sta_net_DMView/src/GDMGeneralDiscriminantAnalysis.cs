namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the GDMGeneralDiscriminantAnalysis editor (its XAML design is not in this assembly).
    /// </summary>
    public class GDMGeneralDiscriminantAnalysis : ViewModelDialog
    {
    }
}
