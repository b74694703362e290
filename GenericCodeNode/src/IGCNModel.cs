namespace GenericCodeNode
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Model side of the node as reached through COM, covering dialogs and helpers the node calls
  /// back into.
  /// </summary>
  [Guid("c9e2a4fc-3d45-11d4-9ff4-00c04fa0d540")]
  [System.Runtime.InteropServices.ComVisible(true)]
  public interface IGCNModel:AlreRen.DataMinerNodes.ViewModel.IModel
  {
    /// <summary>
    /// Fires when the model is O.K.'d
    /// </summary>
    /// <param name="sender">NA.</param>
    /// <param name="e">NA.</param>
    void OKButtonClickedCommandMethod(object sender, EventArgs e);
    /// <summary>
    /// This method implements the GCNVariableSelectionHelper and is
    /// called by the model when dealing with a tab containing task specific
    /// variable selection.
    /// </summary>
    object VariableSelectionHelperMethod(object oCurrentVarSelection, string sVarSelectionTitle, string sVarSelectionCaption, int minVarCount, int maxVarCount, int measureType, object owner);
    /// <summary>
    /// This method handles all of the selection of internal datasets.
    /// </summary>
    object EnterpriseObjectSelectionHelperMethod(object oCurrObj, string sCaption, int iTypes, int iFlags, out bool bSelectionOK);
    /// <summary>
    /// Gets the image the node should use. For example, the calendar node could
    /// return a calendar icon.
    /// </summary>
    /// <param name="pType">The type of image to return.</param>
    /// <param name="pvIcon">The image.</param>
    void GetIcon(out STATISTICADataMiner.DMIconType pType, out object pvIcon);
    /// <summary>
    /// Switches editing between the code view and the regular parameter view.
    /// </summary>
    bool EditInCodeMode
    {
      get;
      set;
    }

  }//IGCNModel
}
