/*
 * Declares the COM-visible top-level contract of a categorized 2D histogram node: Weight and
 * SelectionCondition are settable, while Specifications, typed as the
 * CategorizedHistograms2DSpecifications class, and Home are read-only.
 */
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{

    //--------------------------------------------------------------------------
    //     CategorizedHistograms2D
    //--------------------------------------------------------------------------  
    #region ICategorizedHistograms2D

    [Guid("c9e2a430-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface ICategorizedHistograms2D
    {
        // Properties 
        #region Interface Properties

        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }

        CategorizedHistograms2DSpecifications Specifications { get; }

        Home Home { get; }

        #endregion

    }

    #endregion
}
