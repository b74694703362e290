using System.Windows.Forms;

namespace Monitor
{
    /// <summary>
    /// The base of the wizard's pages. Start lays all pages over each other in its panel; the page
    /// made visible hides the others and becomes the active page, to which Start hands the Back and
    /// Next/Finish clicks and the help request.
    /// </summary>
    internal class UserControlDerived : UserControl
    {
        internal Start m_Start;

        internal UserControlDerived()
        {
            Visible = false;
        }

        internal virtual void Initialize(Start start)
        {
            m_Start = start;
        }

        /// <summary>Fills the page each time it is shown.</summary>
        internal virtual void InitializeControls()
        {
        }

        /// <summary>Next or Finish: a page checks its input and moves the wizard on.</summary>
        internal virtual void NextFinish()
        {
        }

        internal virtual void Back()
        {
            m_Start.Back();
        }

        internal virtual string HelpID
        {
            get { return null; }
        }

        internal bool ControlVisible
        {
            get { return Visible; }
            set
            {
                if (value && Parent != null)
                {
                    foreach (Control c in Parent.Controls)
                        if (c != this && c is UserControlDerived)
                            c.Visible = false;
                    m_Start.CurrentActiveControl = this;
                }
                Visible = value;
            }
        }
    }
}
