/*
 * Declares the COM-visible contract of a main-effect ANOVA node: settable Weight,
 * SelectionCondition and output type, plus get-only Specifications, Results and Home objects that
 * clients edit in place.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GLM {

    [System.Runtime.InteropServices.ComVisible(true)]  
    [System.Runtime.InteropServices.Guid("c9e2a1e3-3d45-11d4-9ff4-00c04fa0d540")]  
    public interface IGLMMainEffectANOVA {  

        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        GLMMainEffectANOVASpecifications Specifications { get; }
        GLMMainEffectANOVAResults Results { get; }
        Home Home { get; }

        DataMiningOutputDocumentTypes OutputDocumentType { get; set; }
    }
}
