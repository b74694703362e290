/*
 * Declares a model interface with one message method and two handlers that take the usual (sender,
 * EventArgs) pair.
 */
using AlreRen.DataMinerNodes;
using System;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DistFitting
{
    public interface IDistributionFittingModel
    {
        void ContDistributionOthersMsg();
        void _Parameters_DistributionCommandSelection(Object sender, EventArgs e);
        void _Parameters_SetToDefaultSelection(object sender, EventArgs e);
    }
}
