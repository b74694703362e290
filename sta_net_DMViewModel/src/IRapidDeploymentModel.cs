/*
 * Non-COM contract of three handlers, each with the EventHandler signature (object, EventArgs), so
 * an implementation can attach them directly to parameter events.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(false)]
    public interface IRapidDeploymentModel
    {
        void _Parameters_SavePrediction(object sender, EventArgs e);
        void _Parameters_OpenDataFile2WriteBack(object sender, EventArgs e);
        void _Parameters_Assign(object sender, EventArgs e);
    }
}
