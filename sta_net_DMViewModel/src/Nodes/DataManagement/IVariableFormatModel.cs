/*
 * Variable-format UI handlers hidden from COM: EditVariableSpecs and ClearAll, both with the
 * EventHandler (object, EventArgs) shape.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(false)]
    public interface IVariableFormatModel
    {
        void EditVariableSpecs(object val, EventArgs viewModelEventArgs);
        void ClearAll(object val, EventArgs viewModelEventArgs);
    }
}
