using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
    //  Class implements properties and methods, which are used in main view and methods of IBMPLSSpecifications interface.
    [ComVisible(true), Guid("c9e2a240-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class BMPLSSpecifications : PLSPCANIPALSSpecs, IBMPLSSpecifications
    {
        #region Overridable objects

        /// <summary>
        /// Always true for this class, so code shared through PLSPCANIPALSSpecs can branch on the
        /// batch PLS case without a type check.
        /// </summary>
        public override bool IsBMPLSAnalysis
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region Class constructor
        //  Default class constructor.
        public BMPLSSpecifications() { }
        #endregion
    }
}
