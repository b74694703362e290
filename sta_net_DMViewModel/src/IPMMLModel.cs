using AlreRen.DataMinerNodes.ViewModel.Nodes.PredictorScreening;
using System;
using STATISTICA;
using System.Xml.XPath;
using System.Xml.Xsl;


namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Contract for the PMML model viewer; the event-handler shape (sender, EventArgs) lets each
    /// method be wired straight to a UI command or event.
    /// </summary>
    public interface IPMMLModel
    {
        /// <summary>
        /// Loads an existing PMML model into the Viewer
        /// </summary>
        void LoadPMML(object sender, System.EventArgs e);

        /// <summary>
        /// Deploys a PMML Model directly into Enterprise
        /// </summary>
        void DeployModelToEnterprise(object val, System.EventArgs viewModelEventArgs);

        /// <summary>
        /// Same handler shape as the other commands, so it can be bound without an adapter.
        /// </summary>
        void EnterprisePMML(object sender, System.EventArgs e);

        /// <summary>
        /// Parameter names follow DeployModelToEnterprise, so both deploy commands can be invoked
        /// the same way.
        /// </summary>
        void DeployModelToSBDA(object val, System.EventArgs viewModelEventArgs);

        /// <summary>
        /// Callers must check error as well as the returned string. The default for
        /// bForceGetCopyFromSource is taken from the type the call is made through, so an
        /// implementation cannot change it for callers that use this interface.
        /// </summary>
        string GetPMML(System.EventArgs e, out string error, bool bForceGetCopyFromSource = false);

        /// <summary>
        /// Unlike the other commands, this one reports through its bool result, so callers can
        /// react when linking does not happen.
        /// </summary>
        bool LinkModel(object sender, System.EventArgs e);

    }
}
