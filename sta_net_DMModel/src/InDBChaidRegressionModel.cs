/*
 * Registers a COM-visible data miner node for in-database CHAID regression trees. It builds on
 * ITreesCHAIDRegressionBase and overrides only what makes it in-database: IsInDBNode reports true,
 * NewParameters and getViewDialog return the in-database view model and dialog, and
 * ExecuteModelBase passes the entire run to an InDBChaidRegression wrapped around this node.
 */
using System;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.View.InDBAnalytics.ITrees;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.InDBAnalytics.Trees;
using AlreRen.DataMinerNodes.View;
using System.Runtime.InteropServices;
using STARegression;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.InDBAnalytics.Trees;
using AlreRen.DataMinerNodes.Model.InDBAnalytics;
using AlreRen.DataMinerNodes.Model.Support;

namespace AlreRen.DataMinerNodes.Model
{
    [ComVisible(true)]
    [Guid("c9e2a155-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class InDBChaidRegressionModel : ITreesCHAIDRegressionBase, IModelUnitTesting, IDMNode, IInDBTree
    {
        #region IDMNode Members
        /// <summary>
        /// Has to match the Guid attribute on the class, in braces, so the reported class ID and
        /// the COM registration agree.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a155-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        public override bool IsInDBNode()
        {
            return true;
        }

        public override ViewModelMainBase NewParameters
        {
            get { return new ItreesCHAIDRegressionInDB(); }
        }

        #endregion

        #region Override Methods

        public override WindowBaseForNode getViewDialog()
        {
            return new ITreesCHAIDRegression();
        }

        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray,
            StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // Each run builds a fresh helper around this node, and whatever that helper assigns to
            // ppOutputData becomes the node's output.
            InDBChaidRegression inDBChaidRegression = new InDBChaidRegression(this);
            inDBChaidRegression.ExecuteModelBase(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out ppOutputData);
        }

        #endregion


    }
}
