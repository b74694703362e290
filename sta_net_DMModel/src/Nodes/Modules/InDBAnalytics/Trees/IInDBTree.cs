namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.InDBAnalytics.Trees
{
    /// <summary>
    /// Marks the in-database tree nodes (InDBChaidClassificationModel, InDBChaidRegressionModel) that InDBTreeBase drives.
    /// </summary>
    public interface IInDBTree
    {
    }
}
