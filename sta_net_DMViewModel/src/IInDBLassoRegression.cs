/*
 * Exposes an in-database lasso regression node to COM. Besides the usual members, it adds
 * read-only results and a settable output document type.
 */
using System;
using System.Runtime.InteropServices;


namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a3a7-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IInDBLassoRegression
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        InDBLassoRegressionSpecs Specifications { get; }
        InDBLassoRegressionResults Results { get; }
        Home Home { get; }
        InDBLassoRegressionOutputDocumentTypes OutputDocumentType { get; set; }
    }
}
