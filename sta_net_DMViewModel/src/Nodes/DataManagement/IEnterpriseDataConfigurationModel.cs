/*
 * Non-COM model contract whose SelectObject has the EventHandler signature, so it can be attached
 * directly to a UI event.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(false)]
    public interface IEnterpriseDataConfigurationModel
    {
        void SelectObject(object sender, EventArgs e);
    }
}
