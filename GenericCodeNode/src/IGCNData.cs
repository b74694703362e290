namespace GenericCodeNode
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Top-level node data reached through COM, built from a set of tabs.
  /// </summary>
  [Guid("c9e2a541-3d45-11d4-9ff4-00c04fa0d540")]
  [System.Runtime.InteropServices.ComVisible(true)]
  public interface IGCNData
  {
    bool ObjectChanged
    {
      get;
    }
    bool ParametersAreValid
    {
      get;
    }
    int TabCount
    {
      get;
    }
    /// <summary>
    /// Returns the tab at the given index.
    /// </summary>
    /// <param name="index">The tab index.</param>
    /// <returns>A tab containing generic data about the node.</returns>
    GCNTab GetTab(int index);
  }//IGCNData
}
