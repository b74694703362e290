/*
 * Holds an array of VariableSpecs and an Autofit switch for COM callers.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true)]
    [Guid("c9e2a3c1-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IVariableFormatSpecifications
    {
        VariableSpecs[] Specs
        {
            // Both accessors marshal Specs as a SAFEARRAY of VT_DISPATCH, so COM sees an array of
            // IDispatch pointers, one per VariableSpecs object.
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
            get;
            [param: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
            set;
        }
        bool Autofit { set; get; }

    }
}
