/*
 * Rules-node UI handlers hidden from COM. Both match the EventHandler (object, EventArgs) shape.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(false)]
    public interface IRulesModel
    {
        void EditRules(object val, EventArgs viewModelEventArgs);
        void SelectCopyVariables(object val, EventArgs viewModelEventArgs);
    }
}
