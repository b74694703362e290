/*
 * Declares the COM-visible contract for a 3D ternary plot node. It pairs a settable Weight and
 * SelectionCondition with a Specifications object and a Home that are both read-only.
 */
namespace AlreRen.DataMinerNodes.ViewModel
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [Guid("c9e2a40d-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ITernaryPlots3D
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
      /// Specifications has only a getter, so callers change settings on the returned object.
      /// </summary>
      TernaryPlots3DSpecifications Specifications
      {
        get;
      }  // property

      Home Home
      {
        get;
      } // property
    }
}
