/*
 * COM-visible concrete specification type for the lasso node, built on LassoRegressionSpecs and
 * ILassoRegressionSpecifications.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a39f-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class LassoRegressionSpecifications : LassoRegressionSpecs, ILassoRegressionSpecifications
    {
        /// <summary>
        /// Wire Commands
        /// </summary>
        public override void WireCommands(Object pMainParametersObject)
        {
            // Forwards the parameters object that LassoRegression.WireCommands passes in to the
            // base unchanged; nothing is added here.
            base.WireCommands(pMainParametersObject);
        }

    }  //End Class LassoRegressionSpecifications
} //end namespace AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression
