/*
 * Dialog handlers for canonical analysis, hidden from COM. Each takes a sender and EventArgs, so
 * it fits System.EventHandler and can be attached to events directly.
 */
using System;

using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Canonical
{
    [ComVisible(false)]
    public interface ICanonicalAnalysisModel
    {
        void Parameters_SaveCanonicalScores(Object sender, EventArgs e);

        void Parameters_GetResultsSelection(Object sender, EventArgs e);

        void Parameters_OkButton(Object sender, EventArgs e);

        void Parameters_CancelButton(Object sender, EventArgs e);
    }
}
