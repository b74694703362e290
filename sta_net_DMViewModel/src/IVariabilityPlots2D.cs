/*
 * Declares the COM-visible contract for a 2D variability plot node. It pairs a settable Weight and
 * SelectionCondition with a Specifications object and a Home that are both read-only.
 */
namespace AlreRen.DataMinerNodes.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using global::STATISTICA;

    [ComVisible(true)]
    [Guid("c9e2a46d-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IVariabilityPlots2D
    {   
      Weight Weight
      { 
        get;
        set;
       } // property

      SelectionCondition SelectionCondition
      { 
        get;
        set;
       } // property

      /// <summary>
      /// Specifications is get-only, so callers change the returned object instead of replacing it.
      /// </summary>
      VariabilityPlots2DSpecifications Specifications
      {
        get;
      }  // property

      Home Home
      {
        get;
      } // property
    }
}
