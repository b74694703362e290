/*
 * Declares six handler methods, each with the standard sender and EventArgs signature, so an
 * implementing class can attach them directly to EventHandler events.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels
{
    public interface IGLZModel
    {
        void event_BetweenEffectDisplayDailog(object sender, EventArgs e);
        void event_OkButton(object sender, EventArgs e);
        void event_CancelButton(object sender, EventArgs e);
        void event_Offset(object sender, EventArgs e);
        void event_SetReferenceLevel(object sender, EventArgs e);
        void event_SetScaleParams(object sender, EventArgs e);
    }
}
