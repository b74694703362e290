/*
 * Declares the COM contracts for the observed-versus-expected node. They follow the same shape as
 * the correlation matrix contracts: a node interface with weight, selection condition, get-only
 * Specifications and Home, and an output document type. The spec holds only a Summary flag and a
 * Variables string.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics
{
    namespace ObservedVsExpected
    {
        /// <summary>
        /// scNone is 0 and scSummary is 1; the trailing comma after scSummary is legal C# and adds
        /// no member.
        /// </summary>
        [ComVisible(true), Guid("b3d4a889-1fbd-4b18-b329-616ad3e97069")]
        public enum ObservedVsExpectedOutputDocumentTypes
        {
            scNone,
            scSummary,
        };

        [ComVisible(true), Guid("c9e2a4a2-3d45-11d4-9ff4-00c04fa0d540")]
        public interface IObservedVsExpected
        {
            Weight Weight { get; set; }
            SelectionCondition SelectionCondition { get; set; }
            AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.ObservedVsExpected.ObservedVsExpectedSpec Specifications { get; }
            AlreRen.DataMinerNodes.ViewModel.Home Home { get; }
            ObservedVsExpectedOutputDocumentTypes OutputDocumentType { get; set; }
        }

        /// <summary>
        /// The Guid is the COM interface ID, so changing it breaks existing COM clients.
        /// </summary>
        [ComVisible(true), Guid("c9e2a4a1-3d45-11d4-9ff4-00c04fa0d540")]
        public interface IObservedVsExpectedSpec
        {
            bool Summary { get; set; }

            string Variables { get; set; }
        }
    }
}
