/*
 * Exposes two free-form string settings, Settings and Macro, that COM callers can read and write.
 * Their content format is left to the implementation.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true)]
    [Guid("c9e2a536-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IPIEFSpecifications
    {
        //     String Settings;
        string Settings
        {
            set; get;
        }

        //     LPCTSTR Macro;
        string Macro
        {
            set; get;
        }

    }
}
