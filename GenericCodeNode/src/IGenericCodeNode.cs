/*
 * Declares the COM-visible contract for a node with a settable title and GCNData, plus read-only
 * flags that report object changes and parameter validity.
 */
namespace GenericCodeNode
{
  using System;
  using System.Runtime.InteropServices;

  [Guid("c9e2a540-3d45-11d4-9ff4-00c04fa0d540")]
  [System.Runtime.InteropServices.ComVisible(true)]
  public interface IGenericCodeNode
  {
    string Title
    {
      get;
      set;
    }
    bool ObjectChanged
    {
      get;
    }
    GCNData NodeData
    {
      get;
      set;
    }
    bool ParametersAreValid
    {
      get;
    }

  }//IGenericCodeNode

}//namespace GenericCodeNode
