/*
 * Declares the same four members as the 2D scatter image contract, for a 3D scatter image plot
 * model, not exported to COM.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs 
{
    [ComVisible(false)]
    public interface IScatterImagePlots3DModel
    {
        void _Parameters__AddChangeImageFile(object sender, EventArgs e);
        void _Parameters__RemoveImageFile(object sender, EventArgs e);
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
        /// <summary>
        /// This member takes the caller's List&lt;string&gt; instance directly, not a copy, so any
        /// changes made by the implementer reach the caller.
        /// </summary>
        void _Parameters__AddCases(List<string> thisList);
    }
}
