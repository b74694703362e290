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
        /// Carries the view model that raised the event so the node can read its settings.
        /// </summary>
        public ViewModelEventArgs(object viewmodel)
        {
            Parameters = viewmodel;
        }
    }
}
