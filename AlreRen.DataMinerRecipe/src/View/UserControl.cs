/*
 * Builds a dialog from a list of tab page types, each a StepTabBase set up for one node and
 * analysis. The constructor stores the node and types before AddTabPages creates each page, passes
 * it the project properties and node, sizes the dialog to it and adds it. OK asks each page to
 * validate and write its values into the model's dictionary, then stores advanced settings taken
 * from the first page. Model and AnalysisIdentifier are looked up through ProjectProperties from
 * the node, so the node must be set before pages are created.
 */
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Engine;
using AlreRen.DataMinerRecipe.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlreRen.DataMinerRecipe.View
{
    [ComVisible(false)]
    public class UserControl : BaseDialogForm
    {
#region fields
        private TabControlDerived tabControl;
        private System.Windows.Forms.Button buttonXPCancel;
        private System.Windows.Forms.Button buttonXPOK;
        private System.ComponentModel.Container components = null;
        private object m_Node = null;
        private Type[] m_TabPages = null;
#endregion fields

#region Constructor
        public UserControl(ProjectProperties pp, NodeTag nodetag, Type[] tabpages)
            : base(pp)
        {
            InitializeComponent();
            SetIcon();
            this.Text = Message.ID_STATISTICA;
            // Stored before AddTabPages, which reads it through AnalysisIdentifier and passes it
            // to each page.
            m_Node = nodetag;
            m_TabPages = tabpages;
            AddTabPages();
            AddMouseMoveEventsForControl();
        }
#endregion Constructor       

        protected virtual void SetBackColor()
        {
            this.BackColor = Resource.ControlColor;            
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The Cancel button closes through its DialogResult alone; only the OK button has a click
        /// handler that runs OK.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(UserControl));
            this.buttonXPCancel = new System.Windows.Forms.Button();
            this.buttonXPOK = new System.Windows.Forms.Button();
            this.tabControl = new AlreRen.DataMinerRecipe.View.TabControlDerived();
            this.SuspendLayout();
            // 
            // buttonXPCancel
            // 
            resources.ApplyResources(this.buttonXPCancel, "buttonXPCancel");
            this.buttonXPCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonXPCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonXPCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonXPCancel.Name = "buttonXPCancel";
            this.buttonXPCancel.UseVisualStyleBackColor = false;
            // 
            // buttonXPOK
            // 
            resources.ApplyResources(this.buttonXPOK, "buttonXPOK");
            this.buttonXPOK.BackColor = System.Drawing.SystemColors.Control;
            this.buttonXPOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonXPOK.Name = "buttonXPOK";
            this.buttonXPOK.UseVisualStyleBackColor = false;
            this.buttonXPOK.Click += new System.EventHandler(this.buttonXPOK_Click);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // UserControl
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.buttonXPCancel);
            this.Controls.Add(this.buttonXPOK);
            this.Controls.Add(this.tabControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserControl";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// A null type list leaves the designer tab pages in place. Each type must derive from
        /// StepTabBase and have a public parameterless constructor, or the creation or cast fails.
        /// </summary>
        private void AddTabPages()
        {
            if (m_TabPages != null)
            {
                tabControl.TabPages.Clear();

                foreach (Type t in m_TabPages)
                {
                    StepTabBase tp = (StepTabBase)Activator.CreateInstance(t);
                    object tmp;

                    // A property cannot be passed by ref, so the project properties are copied to
                    // a local first.
                    tmp = this.ProjectProperties;
                    tp.InitializeProperties(
                        ref tmp,
                        ref m_Node,
                        tp.TabPageTitleID,
                        false,
                        ref m_Node, 
                        this.AnalysisIdentifier);
                    // Resizing happens per page, so the dialog ends up sized for the last page
                    // added.
                    ResizeControl(tp);
                    tabControl.TabPages.Add(tp);
                }
            }
        }

        private void ResizeControl(StepTabBase tab)
        {
            if (tab != null)
            {
                // Adds room for the buttons below and a margin beside the tab. For example, a 400
                // by 300 tab gives a 420 by 400 dialog.
                Size buttonsize = new Size(20, 100);
                this.Size = tab.Size + buttonsize;
            }
        }

        internal string PrepareOptionsString()
        {
            // Only the first page is asked, and only when its direct base type is StepTabBase; a
            // page derived through another class yields null.
            if (tabControl != null && tabControl.TabPages != null && tabControl.TabPages.Count > 0 && tabControl.TabPages[0].GetType().BaseType == typeof(StepTabBase))
            {
                return ((StepTabBase)tabControl.TabPages[0]).PrepareOptionsString(this.AnalysisIdentifier);
            }
            return null;
        }
#region API 

        public new NodeTag Node
        {
            get
            {
                return ((NodeTag)m_Node);

            }
        }

        public new StepBase Engine
        {
            get
            {
                // Looks up the engine for this dialog's node; the new keyword hides the base
                // member of the same name.
                return (StepBase)ProjectProperties.get_StepEngine(Node);
            }
        }

        public new StepModelBase Model
        {
            get
            {
                return (StepModelBase)ProjectProperties.get_StepModel(Node);
            }
        }

        public virtual object AnalysisIdentifier { get { return this.Model.AnalysisIdentifier; } }

        /// <summary>
        /// The dialog's title: the name of the method it sets up.
        /// </summary>
        protected string SetTitle
        {
            set { this.Text = value; }
        }

        /// <summary>
        /// Pages are checked in tab order. The first invalid page stops the loop and returns false,
        /// but pages before it have already written into the dictionary.
        /// </summary>
        internal virtual bool OK()
        {
            KeyValueCustomCollection _dictionary = Model.Dictionary(this.AnalysisIdentifier);
            foreach (TabPage tp in tabControl.TabPages)
            {
                if (((StepTabBase)tp).IsTestUIValid())
                    ((StepTabBase)tp).Dictionary(ref _dictionary);
                else
                    return false;
            }
            string advancedSettings = this.PrepareOptionsString();
            // A null result leaves the model's advanced settings unchanged.
            if (advancedSettings != null)
                this.Model.SetAdvancedSettings(this.AnalysisIdentifier, advancedSettings);
            return true;
        }

        /// <summary>
        /// Gives the two dialog buttons their own tooltip text and leaves all other controls to the
        /// base form.
        /// </summary>
        protected override string GetTextToolTip(Control c)
        {
            if (c == buttonXPCancel) return ToolTips.GeneralDialog_buttonXPCancel;
            else if (c == buttonXPOK) return ToolTips.GeneralDialog_buttonXPOK;
            else return base.GetTextToolTip(c);
        }
        #endregion

        private void buttonXPOK_Click(object sender, EventArgs e)
        {
            if(OK())
            {
                DialogResult = DialogResult.OK;
                // The dialog is disposed only after OK succeeds.
                base.Dispose();
            }
            else
            {
                // None keeps the dialog open so the settings can be corrected.
                DialogResult = DialogResult.None;
            }            
        }
    }
}
