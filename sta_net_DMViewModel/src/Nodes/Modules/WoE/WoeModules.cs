/*
 * Declares COM-visible contracts for a weight-of-evidence node. A view-model interface pairs
 * specifications with deployment results, and a separate interface holds the result flags.
 * Deployment and model interfaces each expose a home object. A non-COM interface gathers model
 * operations that take sender and EventArgs pairs. An output enum runs from scNone = 0 to
 * scPredictorVariablesSummary = 1.
 */
using System.Runtime.InteropServices;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE
{
    [ComVisible(true)]
    [GuidAttribute("ac38875a-2024-4c72-96ad-677b03332b11")]
    public enum WoEOutputDocumentTypes
    {
        scNone = 0,
        scPredictorVariablesSummary
    };

    #region WoE I/F
    
    /// <summary>
    /// Defines the Weight of Evidence Node ViewModel_s properties and functions
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("c9e2a35d-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IDMWoEViewModel
    {
        DMWoEViewModelSpecifications Specifications { get; set; }
        WoEDeploymentResults Results { get; set; }
    }

    [ComVisible(true)]
    [GuidAttribute("c9e2a35b-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IDMWoEViewModelSpecifications
    {
        bool IsSavedAsProjectFile { get; set; }
        string ProjectFileName { get; set; }
        /// <summary>
        /// ProjectXML has only a setter, so clients can write the project XML but cannot read it
        /// back through this interface.
        /// </summary>
        string ProjectXML { set; }
    }

    #endregion

    #region WoE Model I/F
    [ComVisible(true)]
    [GuidAttribute("c9e2a358-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IWoEDeploymentResults
    {
        //Inputs
        bool AllCoding { get; set; }
        bool SelectedCoding { get; set; }
        bool Summary { get; set; }
        bool UnboundedRules { get; set; }
        bool Rules { get; set; }
        bool ApplyCodingOnNodeRun { get; set; }
        bool GenerateRulesNodeOnNodeRun { get; set; }
    }

    [ComVisible(true)]
    [GuidAttribute("c9e2a357-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IWoEDeployment
    {
        WoEDeploymentResults Results { get; set; }
        Home Home { get; }
    }

    [ComVisible(true)]
    [GuidAttribute("c9e2a35c-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IWoEModel
    {
        DMWoEViewModelSpecifications Specifications { get; set; }
        Home Home { get; }
  
    }

    /// <summary>
    /// Unlike its neighbours, this interface carries no ComVisible or Guid attribute. All three
    /// members take a sender/EventArgs pair shaped like an event handler. VariableDisplay is the
    /// only one that returns data, as a string array.
    /// </summary>
    public interface IWoEModelModel
    {
        void LoadPMML(object sender, System.EventArgs e);
        void DeployModelToEnterprise(object val, System.EventArgs viewModelEventArgs);
        string[] VariableDisplay(object sender, System.EventArgs e);
    }

    #endregion
}
