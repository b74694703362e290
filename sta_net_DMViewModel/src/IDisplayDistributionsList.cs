/*
 * Declares COM-visible distribution display settings: a variable-type string, an int distribution
 * type, and int contour bounds with no check that the minimum stays at or below the maximum.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a49c-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IDisplayDistributionsList
    {
        string VariableType { get; set;}

	    int DistributionType { get; set;}

        int ContourRangeMin { get; set;}

        int ContourRangeMax { get; set;}
    }
}
