/*
 * Declares the COM-visible base contract that the code, options and parameters tab interfaces
 * inherit: a settable visibility, read-only state and name, plus read-only change and validity
 * flags.
 */
namespace GenericCodeNode
{
  using System;
  using System.Runtime.InteropServices;

  [Guid("c9e2a542-3d45-11d4-9ff4-00c04fa0d540")]
  [System.Runtime.InteropServices.ComVisible(true)]
  public interface IGCNTab
  {
    bool TabIsVisible
    {
      get;
      set;
    }
    bool TabIsReadOnly
    {
      get;
      set;
    }
    string TabName
    {
      get;
      set;
    }
    bool ObjectChanged
    {
      get;
    }
    bool ParametersAreValid
    {
      get;
    }

  }//IGCNTab
}
