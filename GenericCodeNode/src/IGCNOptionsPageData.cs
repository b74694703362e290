namespace GenericCodeNode
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Settings from the node's options tab; the Guid must stay unchanged for COM callers.
  /// </summary>
  [Guid("c9e2a545-3d45-11d4-9ff4-00c04fa0d540")]
  [System.Runtime.InteropServices.ComVisible(true)]
  public interface IGCNOptionsPageData : IGCNTab
  {
    /// <summary>
    /// Gets or sets if the model requires an input dataset.
    /// </summary>
    bool RequiresInput
    {
      get;
      set;
    }
    /// <summary>
    /// Gets or sets if the model has an output dataset.
    /// </summary>
    bool HasOutputDataset
    {
      get;
      set;
    }
    /// <summary>
    /// Gets or sets the help id.
    /// </summary>
    int HelpId { get; set; }
    int IconId
    {
      get;
      set;
    }
    /// <summary>
    /// Upper bound on input connections; MinInputsValue gives the lower bound.
    /// </summary>
    int MaxNumberOfInputs
    {
      get;
      set;
    }
    int MinInputsValue
    {
      get;
      set;
    }
    /// <summary>
    /// Hide the datatable section if we do not need parameters.
    /// </summary>
    bool ParametersMode
    {
      get;
      set;
    }

  }//IGCNOptionsPageData
}
