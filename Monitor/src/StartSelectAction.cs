using System.Drawing;
using System.Windows.Forms;

namespace Monitor
{
    /// <summary>
    /// First page of the wizard: create a new monitor for the analysis, or add the analysis to an
    /// existing monitor. For an MSPC analysis it also offers the multiple-phase deployment.
    /// </summary>
    internal class StartSelectAction : UserControlDerived
    {
        private GroupBox groupBoxAction;
        internal RadioButton radioButtonCreate;
        internal RadioButton radioButtonModify;
        internal CheckBox checkBoxMultiPhaseMSPC;
        private Label labelHelp;

        internal StartSelectAction()
        {
            InitializeComponent();
        }

        internal override void InitializeControls()
        {
            m_Start.buttonFinish.Text = ResourceFunctions.Resources("ID_STATISTICA_Monitor_Next");
            m_Start.buttonFinish.Enabled = true;
            m_Start.buttonBack.Enabled = false;
            groupBoxAction.Text = ResourceFunctions.Resources("ID_STATISTICA_MONITOR_Action");
            labelHelp.Text = ResourceFunctions.Resources("ID_STATISTICA_Monitor_Select") + "\n" + ResourceFunctions.Resources("ID_STATISTICA_SelectMonitor_HelpText");
            checkBoxMultiPhaseMSPC.Text = ResourceFunctions.Resources("ID_STATISTICA_MSPCMultiPhaseDeployment");
        }

        /// <summary>
        /// The analysis is an MSPC deployment: its monitors are deployed through MSPCDeployment, and
        /// the multiple-phase choice is shown.
        /// </summary>
        internal void InitializeMSPC()
        {
            m_Start.m_MSPC = new MSPCDeployment(m_Start);
            checkBoxMultiPhaseMSPC.Visible = true;
        }

        internal override void NextFinish()
        {
            m_Start.SelectAction = radioButtonModify.Checked ? Action.Modify : Action.Create;
            if (m_Start.m_MSPC != null)
                m_Start.m_MSPC.m_MultiplePhaseMSPC = checkBoxMultiPhaseMSPC.Checked;
            m_Start.NextFinish();
        }

        internal override string HelpID
        {
            get { return "ID_Deployment_HelpID_StartSelectAction"; }
        }

        private void InitializeComponent()
        {
            groupBoxAction = new GroupBox();
            radioButtonCreate = new RadioButton();
            radioButtonModify = new RadioButton();
            checkBoxMultiPhaseMSPC = new CheckBox();
            labelHelp = new Label();
            groupBoxAction.SuspendLayout();
            SuspendLayout();
            radioButtonCreate.Name = "radioButtonCreate";
            radioButtonCreate.Text = "Create a new monitor";
            radioButtonCreate.Location = new Point(16, 24);
            radioButtonCreate.Size = new Size(400, 22);
            radioButtonCreate.Checked = true;
            radioButtonModify.Name = "radioButtonModify";
            radioButtonModify.Text = "Add the analysis to an existing monitor";
            radioButtonModify.Location = new Point(16, 52);
            radioButtonModify.Size = new Size(400, 22);
            checkBoxMultiPhaseMSPC.Name = "checkBoxMultiPhaseMSPC";
            checkBoxMultiPhaseMSPC.Location = new Point(16, 86);
            checkBoxMultiPhaseMSPC.Size = new Size(400, 22);
            checkBoxMultiPhaseMSPC.Visible = false;
            groupBoxAction.Name = "groupBoxAction";
            groupBoxAction.Location = new Point(8, 8);
            groupBoxAction.Size = new Size(496, 124);
            groupBoxAction.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxAction.Controls.Add(radioButtonCreate);
            groupBoxAction.Controls.Add(radioButtonModify);
            groupBoxAction.Controls.Add(checkBoxMultiPhaseMSPC);
            labelHelp.Name = "labelHelp";
            labelHelp.Location = new Point(8, 144);
            labelHelp.Size = new Size(496, 80);
            labelHelp.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(groupBoxAction);
            Controls.Add(labelHelp);
            Name = "StartSelectAction";
            Size = new Size(512, 360);
            groupBoxAction.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
