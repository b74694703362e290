/*
 * Declares handler methods, each with the (object sender, EventArgs e) shape of the standard
 * EventHandler delegate, so an implementation's methods can be attached directly to events; the
 * interface fixes no call order among them.
 */
using System;

using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GDM
{
    public interface IGDAModel
    {
        void event_DependentVariableSelectionProfiler(object sender, EventArgs e);

        void event_ApplyToAllFactor(object sender, EventArgs e);

        void event_ApplyToAllDependent(object sender, EventArgs e);

        void event_DependentVariableSelectionResids(object sender, EventArgs e);

        void event_BetweenEffectDisplayDailog(object sender, EventArgs e);

        void event_OkButton(object sender, EventArgs e);

        void event_GetFactorValues(object sender, EventArgs e);
    }
}
