/*
 * Lists seven handlers with the EventHandler signature (object sender, EventArgs e), so each can
 * be subscribed directly to a parameters event. Unlike the other contracts here, it carries no
 * ComVisible attribute.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
	public interface IRunWorkflowsEvents
    {
        void Parameters_event_GetServer(object sender, EventArgs e);
        void Parameters_event_GetModels(object sender, EventArgs e);
        void Parameters_event_GetJobStatus(object sender, EventArgs e);
        void Parameters_event_RunAsyncJob(object sender, EventArgs e);
        void Parameters_event_GetClusters(object sender, EventArgs e);
        void Parameters_event_ConfigureOutput(object sender, EventArgs e);
        void Parameters_event_GetSinkStatus(object sender, EventArgs e);
    }
}
