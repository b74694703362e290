namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the EnterpriseDataConfiguration editor (its XAML design is not in this assembly).
    /// </summary>
    public class EnterpriseDataConfiguration : ViewModelDialog
    {
    }
}
