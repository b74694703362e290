using System;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ViewModelEventArgs: EventArgs
    {
        public object Parameters { get; set; }

        /// <summary>
        /// The host window, helper and node of the node whose dialog raised the event.
        /// </summary>
        public int HWNDParent { get; set; }
        public STATISTICADataMiner.IDMNodeHelper DataMinerHelper { get; set; }
        public STATISTICADataMiner.DataMinerNode NodePtr { get; set; }

        /// <summary>
        /// Carries the view model that raised the event so the node can read its settings.
        /// </summary>
        public ViewModelEventArgs(object viewmodel)
        {
            Parameters = viewmodel;
        }
    }
}
