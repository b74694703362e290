namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the InDBEnterpriseDataConfiguration editor (its XAML design is not in this assembly).
    /// </summary>
    public class InDBEnterpriseDataConfiguration : ViewModelDialog
    {
    }
}
