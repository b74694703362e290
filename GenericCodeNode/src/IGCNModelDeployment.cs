namespace GenericCodeNode
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// COM-visible interface for a model that deploys other models; the Guid must stay fixed for
  /// registered COM clients.
  /// </summary>
  [Guid("c9e2a52f-3d45-11d4-9ff4-00c04fa0d540")]
  [System.Runtime.InteropServices.ComVisible(true)]
  public interface IGCNModelDeployment:IGCNModel,AlreRen.DataMinerNodes.ViewModel.IModel
  {
    /// <summary>
    /// Is called to find out which models are connected to us.
    /// </summary>
    /// <param name="dataminer">Pointer to the datamining class of STATISTICA.</param>
    /// <param name="pThisNode">Pointer to this node in the STATISTICA application.</param>
    /// <returns>Returns an Array of DMModels of the connected models.</returns>
    object[] ModelsConnected(STATISTICADataMiner.IDMNodeHelper dataminer, STATISTICADataMiner.DataMinerNode pThisNode);

  }//IGCNModelDeployment
}
