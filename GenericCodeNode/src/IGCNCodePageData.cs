namespace GenericCodeNode
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Script source for the node's code tab.
  /// </summary>
  [Guid("c9e2a543-3d45-11d4-9ff4-00c04fa0d540")]
  [System.Runtime.InteropServices.ComVisible(true)]
  public interface IGCNCodePageData : IGCNTab
  {
    /// <summary>
    /// Gets or sets if the script is in a file.
    /// </summary>
    bool UseScriptFile
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the locatin of the script.
    /// </summary>
    string ScriptFile
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the script code.
    /// </summary>
    string ScriptCode
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets which scripting engine to use.
    /// </summary>
    string ScriptLanguage
    {
      get;
      set;
    }

  }//IGCNCodePageData
}
