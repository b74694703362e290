/*
 * Declares a COM-visible factor analysis contract with a settable weight, selection condition and
 * output document type, plus Specifications and Home properties that can only be read.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a3b6-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IFactorAnalysis
    {
        Weight Weight {get; set;}
        SelectionCondition SelectionCondition {get; set;}
	    FactorAnalysisSpecs Specifications {get;}
	    Home Home{get;}
        FactorAnalysisOutputDocumentTypes OutputDocumentType { get; set; }
    }
}
