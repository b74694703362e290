/*
 * Defines the COM-visible contract for an in-database logistic regression node: weight, selection
 * condition and output document type can be set, while specifications and home are read-only.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Imports STATISTICAAX although no member uses it.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a340-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IInDBLogisticRegression
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        InDBLogisticRegressionSpecs Specifications { get; }
        Home Home { get; }
        InDBLogisticRegressionOutputDocumentTypes OutputDocumentType { get; set; }
    }
}
