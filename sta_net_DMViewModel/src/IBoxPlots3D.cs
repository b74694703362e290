/*
 * Declares the COM-visible top-level contract of a 3D box plot node: the caller can replace Weight
 * and SelectionCondition, while Specifications and Home are read-only and are supplied by the
 * implementer.
 */
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{

    //--------------------------------------------------------------------------
    //     BoxPlots3D
    //--------------------------------------------------------------------------  
    #region IBoxPlots3D

    [Guid("c9e2a3d1-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IBoxPlots3D
    {
        // Properties 
        #region Interface Properties

        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }

        BoxPlots3DSpecifications Specifications { get; }

        Home Home { get; }

        #endregion
    }

    #endregion

}
