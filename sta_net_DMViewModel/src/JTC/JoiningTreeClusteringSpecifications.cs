/*
 * Exposes the joining-tree clustering specifications to COM under a fixed GUID; the empty class
 * adds nothing, so every setting and behavior comes from JoiningTreeClusteringSpecs.
 */
using Newtonsoft.Json;
using STACluster;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;

namespace AlreRen.DataMinerNodes.ViewModel.JTC
{

    [Guid("c9e2a479-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class JoiningTreeClusteringSpecifications : JoiningTreeClusteringSpecs, IJoiningTreeClusteringSpecifications
    {
        public JoiningTreeClusteringSpecifications()
        {
        }
    }

}
