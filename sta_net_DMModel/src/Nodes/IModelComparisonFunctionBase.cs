using STATISTICADataMiner;
using STATISTICA;

namespace AlreRen.DataMinerNodes.Model.Nodes
{
    /// <summary>
    /// Shared base for both the deployment comparison and the single-model comparison contracts.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IModelComparisonFunctionBase
    {
        /// <summary>
        /// Gets the name of the dependent variable of the model/s.
        /// </summary>
        /// <param name="DataMiner">The DataMinerhelper to comunicate with the IE node.</param>
        /// <param name="pThisNode">The node on which the model comparison job is being executed.</param>
        /// <param name="IsNodeConnectedToOtherNodes">Set to true if the node is connected to other nodes on which model comparisons is not executed, for ex: classification or regression error estimator nodes.</param>
        /// <returns>The dependent variable name</returns>
        string DependentVariableName(IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, out bool IsNodeConnectedToOtherNodes);
    }
}
