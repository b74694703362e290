/*
 * Declares the COM-visible top-level contract of a categorized 2D box plot node with the same
 * shape as IBoxPlots3D: Weight and SelectionCondition are settable, while Specifications, typed as
 * the CategorizedBoxPlots2DSpecifications class, and Home are read-only.
 */
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{

    //--------------------------------------------------------------------------
    //     CategorizedBoxPlots2D
    //--------------------------------------------------------------------------  
    #region ICategorizedBoxPlots2D

    [Guid("c9e2a43f-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface ICategorizedBoxPlots2D
    {
        // Properties 
        #region Interface Properties

        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }

        CategorizedBoxPlots2DSpecifications Specifications { get; }

        Home Home { get; }

        #endregion

    }

    #endregion

}
