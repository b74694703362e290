/*
 * Groups the handlers for the X- and Y-category parameters of a graph: variable selection, first
 * variable code, multiple subset selection, and a boundary dialog with its OK step, each declared
 * once for X and once for Y.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using AlreRen.DataMinerNodes.ViewModel;

using Ssta = STATISTICA; //STATISTICA ENTERPRISE


namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// ComVisible(false) keeps this interface out of COM, unlike its neighbours. Each method has
    /// the (object, EventArgs) shape of EventHandler, so it can be attached directly to a .NET
    /// event.
    /// </summary>
    [ComVisible(false)]
    public interface IGraphModel
    {
        void _Parameters_XCatVariableSelection(object val, EventArgs viewModelEventArgs);
        void _Parameters__XCatSelectFirstVariableCode(object val, EventArgs viewModelEventArgs);
        void _Parameters_YCatVariableSelection(object val, EventArgs viewModelEventArgs);
        void _Parameters__YCatSelectFirstVariableCode(object val, EventArgs viewModelEventArgs);
        void _Parameters__XCatMultipleSubsetSelectionDialog(object val, EventArgs viewModelEventArgs);
        void _Parameters__YCatMultipleSubsetSelectionDialog(object val, EventArgs viewModelEventArgs);
        void _Parameters_GetXCatBoundaryDialog(object val, EventArgs viewModelEventArgs);
        void _Parameters_XCatBoundaryOK(object val, EventArgs viewModelEventArgs);
        void _Parameters_GetYCatBoundaryDialog(object val, EventArgs viewModelEventArgs);
        void _Parameters_YCatBoundaryOK(object val, EventArgs viewModelEventArgs);
    }
}
