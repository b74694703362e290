/*
 * COM-visible concrete result type for the lasso node; it adds no members to
 * LassoRegressionResults and only implements ILassoRegressionResults.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a3a1-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class LassoRegressionResult : LassoRegressionResults, ILassoRegressionResults
    {

    }
}//End AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression
