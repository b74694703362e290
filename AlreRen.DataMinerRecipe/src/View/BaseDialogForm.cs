using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Engine;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// Base of the recipe's dialogs: holds the project properties, shows the tooltip of the control
    /// under the mouse (as TabPage does for the step pages) and opens the dialog's help topic.
    /// </summary>
    [ComVisible(false)]
    public class BaseDialogForm : Form
    {
        private ProjectProperties m_ProjectProperties = null;

        public BaseDialogForm()
        {
        }

        public BaseDialogForm(ProjectProperties pp)
        {
            m_ProjectProperties = pp;
            StartPosition = FormStartPosition.CenterParent;
        }

        internal ProjectProperties ProjectProperties
        {
            get { return m_ProjectProperties; }
        }

        /// <summary>
        /// The dialog shows the application's icon.
        /// </summary>
        protected void SetIcon()
        {
            Icon = AlreRen.Properties.Resources.STATISTICA;
        }

        protected virtual void AddMouseMoveEventsForControl()
        {
            foreach (Control c in this.Controls)
                AddMouseMoveEventsForControl(c);
        }

        protected virtual void AddMouseMoveEventsForControl(Control c)
        {
            c.MouseMove += new MouseEventHandler(c_MouseMove);
            foreach (Control child in c.Controls)
                AddMouseMoveEventsForControl(child);
        }

        private void c_MouseMove(object sender, MouseEventArgs e)
        {
            Control c = sender as Control;
            if (c == null) return;
            string val = GetTextToolTip(c);
            if (val != null && ProjectProperties != null)
                ProjectProperties.ShowToolTipText(val, c);
        }

        protected virtual string GetTextToolTip(Control c)
        {
            return null;
        }

        internal virtual string HelpID
        {
            get { return HelpIds.ID_HelpID_General; }
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            hevent.Handled = true;
            ApplicationView.CallHelp(HelpID);
        }
    }
}
