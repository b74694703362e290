/*
 * Lists handler methods that all share the EventHandler shape of (object sender, EventArgs e), so
 * each can be attached directly to an event as a method group. None returns a value, so any effect
 * reaches the caller only through state the implementer changes.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GLM
{
    public interface IGLMModel
    {
        void event_RandomFactors(object sender, EventArgs e);
        void event_DependentVariableSelectionProfiler(object sender, EventArgs e);
        void event_ApplyToAllFactor(object sender, EventArgs e);
        void event_ApplyToAllDependent(object sender, EventArgs e);
        void event_DependentVariableSelectionPostHoc(object sender, EventArgs e);
        void event_DependentVariableSelectionReisdual(object sender, EventArgs e);
        void event_DependentVariableSelectionAssumption(object sender, EventArgs e);
        void event_DependentVariableSelectionLSM(object sender, EventArgs e);
        void event_DependentVariableSelectionUnweight(object sender, EventArgs e);
        void event_DependentVariableSelectionWeight(object sender, EventArgs e);
        void event_BetweenEffectDisplayDailog(object sender, EventArgs e);
        /// <summary>
        /// The OK and options handlers receive the same plain EventArgs as the selection handlers,
        /// so no button-specific data arrives through the arguments.
        /// </summary>
        void event_OkButton(object sender, EventArgs e);
        void event_OptionsButton(object sender, EventArgs e);
        void event_SpecifyWithinEffectDisplayDailog(object sender, EventArgs e);
        void event_SpecifyWithinEffectOkButton(object sender, EventArgs e);
        void event_WithinEffectDisplayDailog(object sender, EventArgs e);
        void event_WithinEffectOkButton(object sender, EventArgs e);
        void event_GetUserDefinedCovariates(object sender, EventArgs e);
    }
}
