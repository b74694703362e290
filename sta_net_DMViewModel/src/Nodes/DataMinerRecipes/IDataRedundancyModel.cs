/*
 * Holds one handler, hidden from COM, whose (object, EventArgs) signature lets it attach to a
 * standard EventHandler event.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes
{
    [ComVisible(false)]
    public interface IDataRedundancyModel
    {
        void _Parameters_OpenVarCorrelationDlg(object sender, System.EventArgs e);
    }
}
