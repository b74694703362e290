/*
 * Exposes the joining-tree clustering results to COM under a fixed GUID, with all option state and
 * behavior inherited from JoiningTreeClusteringRes and its interface.
 */
using Newtonsoft.Json;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Runtime.InteropServices;
namespace AlreRen.DataMinerNodes.ViewModel.JTC
{

    [Guid("c9e2a47b-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class JoiningTreeClusteringResults : JoiningTreeClusteringRes, IJoiningTreeClusteringResults
    {
        public JoiningTreeClusteringResults()
        {
        }
    }
}
