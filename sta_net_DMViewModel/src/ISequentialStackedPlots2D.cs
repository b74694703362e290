/*
 * Declares the COM-visible contract for a sequential stacked 2D plot node. It pairs a settable
 * Weight and SelectionCondition with a read-only Specifications object and a read-only Home.
 */
namespace AlreRen.DataMinerNodes.ViewModel
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [Guid("c9e2a3f9-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISequentialStackedPlots2D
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
      /// Specifications has only a getter, so callers change settings on the returned object
      /// instead of replacing it.
      /// </summary>
      SequentialStackedPlots2DSpecifications Specifications
      {
        get;
      }  // property

      Home Home
      {
        get;
      } // property
    }
}
