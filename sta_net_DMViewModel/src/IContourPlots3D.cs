/*
 * Declares a COM-visible contract that pairs a settable Weight and SelectionCondition with a
 * Specifications object and a Home that can only be read.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a467-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IContourPlots3D
    {
        Weight Weight {get; set;}
        SelectionCondition SelectionCondition {get; set;}
        ContourPlots3DSpecifications Specifications {get;}
        Home Home {get;}

    }
}
