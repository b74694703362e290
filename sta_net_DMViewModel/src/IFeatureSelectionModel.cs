/*
 * Declares two methods that are hidden from COM and have the (object sender, EventArgs e) shape,
 * so each one can be assigned directly to an EventHandler delegate.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IFeatureSelectionModel
    {
        void SelectVariablesCommandMethod(object sender, EventArgs e);
        void SelectCountVariableCommandMethod(object sender, EventArgs e);
    }
}
