/*
 * Declares image-file add/change and remove handlers, a case-label handler and a case-adding
 * method for a 2D scatter image plot model, hidden from COM.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs 
{
    [ComVisible(false)]
    public interface IScatterImagePlots2DModel
    {
        void _Parameters__AddChangeImageFile(object sender, EventArgs e);
        void _Parameters__RemoveImageFile(object sender, EventArgs e);
        void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e);
        /// <summary>
        /// Unlike the other members, this one takes a List&lt;string&gt; rather than event
        /// arguments. The implementer receives the caller's list instance, so changes it makes are
        /// visible to the caller.
        /// </summary>
        void _Parameters__AddCases(List<string> thisList);
    }
}
