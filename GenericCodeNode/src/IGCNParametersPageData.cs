/*
 * Declares a COM-visible tab contract that exposes parameters as key/value pairs, with keys looked
 * up by index and values read and written by key.
 */
namespace GenericCodeNode
{
  using System;
  using System.Runtime.InteropServices;

  [Guid("c9e2a544-3d45-11d4-9ff4-00c04fa0d540")]
  [System.Runtime.InteropServices.ComVisible(true)]
  public interface IGCNParametersPageData : IGCNTab
  {
    int ParameterCount
    {
      get;
    }
    string GetParameterKey(int iIndex);
    object GetParameterValue(string sKey);
    void SetParameterValue(string sKey, object oValue);
  }//IGCNParametersPageData
}
