namespace AlreRen.DataMinerNodes.View.Nodes.Modules.InDBAnalytics.CorrelationMatrices
{
    /// <summary>
    /// Dialog of the Module editor (its XAML design is not in this assembly).
    /// </summary>
    public class Module : AlreRen.DataMinerNodes.View.ViewModelDialog
    {
    }
}
