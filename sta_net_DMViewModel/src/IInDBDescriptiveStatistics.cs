/*
 * Exposes an in-database descriptive statistics node to COM, with settable weight, selection and
 * output document type and read-only specifications and home.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a38c-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IInDBDescriptiveStatistics
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        InDBDescriptivesSpecs Specifications { get; }
        Home Home { get; }
        DescriptiveStatisticsOutputDocumentTypes OutputDocumentType { get; set; }
    }
}
