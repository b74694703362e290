/*
 * Dialog for editing the ordered phases of a MultiPhaseMSPC: adding, deleting, renaming and
 * reordering them, with the list box showing their names. Moves and renames act on
 * m_EditedPhaseOrder, and CommitOrIgnorePhaseSequenceChange asks the user whether to copy that
 * order back into m_ListOfPhases. Add and delete change the MultiPhaseMSPC directly, but only
 * after any pending reorder has been settled. Afterwards they refill m_EditedPhaseOrder from the
 * committed list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;

namespace Monitor
{
    /// <summary>
    /// Summary description for ModifyAnalysisConfiguration.
    /// </summary>
    /// 

    [ComVisible(false)]
    public class ModifyAnalysisConfiguration : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Button button_AddPhase;
        private Button button_DeletePhase;
        private ListBox listBox_Phases;
        /// <summary>
        /// The phase collection being edited. Add and delete change it directly.
        /// </summary>
        private MultiPhaseMSPC m_MultiPhase;
        /// <summary>
        /// Supplies PMML for new phases. It is also the owner window of the name prompt when it
        /// implements IWin32Window; otherwise the owner is null.
        /// </summary>
        private Start m_Start;
        private Button button_MovePhaseUp;
        private Button button_MovePhaseDown;
        private GroupBox groupBox1;
        private Button button_OK;
        /// <summary>
        /// Working copy of the phase order, created from m_ListOfPhases on the first move or
        /// rename. It holds the same MSPCPhase objects, not copies. A rename through m_EditedPhaseOrder therefore
        /// shows up in m_ListOfPhases at once. A new order reaches m_ListOfPhases only when the
        /// user answers Yes in CommitOrIgnorePhaseSequenceChange.
        /// </summary>
        private ArrayList m_EditedPhaseOrder;

        /// <summary>
        /// The constructor fills it once with new MSPCPhase objects copying each phase's name and
        /// Phase value. Later renames of the shared objects therefore do not reach it.
        /// </summary>
        public System.Collections.ArrayList OriginalPhaseState=null;

        /// <summary>
        /// Appends the names to the list box and selects the last one. A null array returns false.
        /// An empty array makes SetSelected(-1) throw, and the bare catch turns that into false.
        /// </summary>
        public bool LoadPhaseNames(string[] PhaseNames)
        {
            try
            {

                if (PhaseNames != null)
                {
                    for (int i = 0; i < PhaseNames.Length; i++)
                    {
                        listBox_Phases.Items.Add(PhaseNames[i]);
                    }
                    listBox_Phases.SetSelected(listBox_Phases.Items.Count - 1, true);
                    return true;
                }
                return false;
            }
            catch
            {
            }
            return false;            
        }
       
        /// <summary>
        /// flag 1 is add, 2 is delete, any other value is OK or rename; it only selects the message
        /// parts. Returns No without asking when the order is unchanged. Yes copies m_EditedPhaseOrder into
        /// m_ListOfPhases. No rebuilds the list box and m_EditedPhaseOrder from m_ListOfPhases, discarding the new
        /// order.
        /// </summary>
        public DialogResult CommitOrIgnorePhaseSequenceChange(int AddOrDeleteflag)
        {
            // Stays No when no reorder is pending, so callers can call this without checking
            // first.
            DialogResult dr = DialogResult.No;
            if (CheckPhaseSequenceChange() == true)
            {
                // Message parts: flag 2 adds ONLYIFCOMMITTED, DELETEPHASE1 and DOYOUWISH2. Flag 1
                // adds only DOYOUWISH1. Any other flag adds only DOYOUWISH2.
                string s=ResourceFunctions.Resources("ID_STATISTICA_MAC_PHASESEQUENCECHANGE");
                
                if (AddOrDeleteflag == 2)
                {
                    s = s + " " + ResourceFunctions.Resources("ID_STATISTICA_MAC_ONLYIFCOMMITTED");
                }
                
                if (AddOrDeleteflag == 1)
                {
                    s = s + " " + ResourceFunctions.Resources("ID_STATISTICA_MAC_DOYOUWISH1");
                }
                else if (AddOrDeleteflag == 2)
                {
                    s = s + " " + ResourceFunctions.Resources("ID_STATISTICA_MAC_DELETEPHASE1");
                }
                if (AddOrDeleteflag != 1)
                {
                    s = s + " " + ResourceFunctions.Resources("ID_STATISTICA_MAC_DOYOUWISH2");
                }
                dr = MessageBox.Show(s, ResourceFunctions.Resources("ID_STATISTICA_MAC"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.Yes)
                {

                    // The committed list is cleared and refilled in place, so every holder of that
                    // ArrayList sees the new order.
                    m_MultiPhase.m_ListOfPhases.Clear();
                    for (int i = 0; i < m_EditedPhaseOrder.Count; i++)
                    {
                        m_MultiPhase.m_ListOfPhases.Add(m_EditedPhaseOrder[i]);
                    }
                }
                else
                {
                    // After No, the working list is reset to the committed order, the list box is
                    // redrawn from it, and the last phase is selected.
                    listBox_Phases.Items.Clear();
                    m_EditedPhaseOrder.Clear();
                    for (int i = 0; i < m_MultiPhase.m_ListOfPhases.Count; i++)
                    {
                        listBox_Phases.Items.Add(((MSPCPhase)m_MultiPhase.m_ListOfPhases[i]).PhaseName);
                        m_EditedPhaseOrder.Add(m_MultiPhase.m_ListOfPhases[i]);
                    }
                    listBox_Phases.SetSelected(m_MultiPhase.m_ListOfPhases.Count - 1, true);                    
                }

            }


            return dr;
        }

        /// <summary>
        /// Compares position by position over m_ListOfPhases.Count. A null m_EditedPhaseOrder means no edit has
        /// been made yet and gives false. Since both lists share objects, a rename at an unchanged
        /// position does not count as a change.
        /// </summary>
        public bool CheckPhaseSequenceChange()
        {
            bool changeMade = false;
            if (m_EditedPhaseOrder != null)
            {
                for (int i = 0; i < m_MultiPhase.m_ListOfPhases.Count; i++)
                {
                    // A position differs when either its Phase value or its name compares unequal.
                    if (((MSPCPhase)m_EditedPhaseOrder[i]).Phase.CompareTo(((MSPCPhase)m_MultiPhase.m_ListOfPhases[i]).Phase) != 0 || ((MSPCPhase)m_EditedPhaseOrder[i]).PhaseName.CompareTo(((MSPCPhase)m_MultiPhase.m_ListOfPhases[i]).PhaseName) != 0)
                    {
                        changeMade = true;
                        break;
                    }
                }
                return changeMade;
            }
            return changeMade;
        }

        internal ModifyAnalysisConfiguration(ref MultiPhaseMSPC mspc, ref Start start)
        {
            //
            //Required for Windows Form Designer support
            //
            InitializeComponent();

            m_MultiPhase = mspc;
            m_Start = start;
            if (this.OriginalPhaseState ==null)
            {
                OriginalPhaseState = new System.Collections.ArrayList();
                for (int i = 0; i < m_MultiPhase.m_ListOfPhases.Count; i++)
                {
                    OriginalPhaseState.Add(new MSPCPhase(((MSPCPhase)m_MultiPhase.m_ListOfPhases[i]).PhaseName, ((MSPCPhase)m_MultiPhase.m_ListOfPhases[i]).Phase));
                }                    
            }
            // Must follow InitializeComponent, because the list box has to exist before names are
            // loaded.
            LoadPhaseNames(m_MultiPhase.PhaseNamesList());
        }

        /// <summary>
        /// Prompts for a phase name, prefilled with phasename or, for a new phase, with the default
        /// label and the next ordinal; with three phases the default ends in " 4". Returns null
        /// when the prompt is cancelled.
        /// </summary>
        internal string PhaseName(string phasename)
        {            
            int num = (m_MultiPhase != null && m_MultiPhase.m_ListOfPhases != null) ? m_MultiPhase.m_ListOfPhases.Count + 1 : 1;
            string sDefault = phasename != null ? phasename : MonitorResource.ID_STATISTICA_Monitor_DefaultPhaseName + " " + num.ToString();
            string title = MonitorResource.ID_STATISTICA_Monitor_PhaseNameDialogTitle;
            GetTextDialog getText = new GetTextDialog(title, sDefault);
            return getText.GetText(m_Start as IWin32Window);
        }

        /// <summary>
        /// After either answer the add goes ahead: after No, m_EditedPhaseOrder has been reset to match, so the
        /// second check is false.
        /// </summary>
        private void button_AddPhase_Click(object sender, EventArgs e)
        {
            DialogResult dr=CommitOrIgnorePhaseSequenceChange(1);
            

            if (CheckPhaseSequenceChange()==false || dr==DialogResult.Yes)
            {
                string s = PhaseName(null);
                if (s != null)
                {
                    // The new phase goes right after the selection. With nothing selected,
                    // SelectedIndex is -1 and the phase is inserted at index 0.
                    int currindex = listBox_Phases.SelectedIndex;
                    m_MultiPhase.InsertPhase(s, m_Start.PMML, currindex + 1);
                    listBox_Phases.Items.Insert(currindex + 1, s);
                    listBox_Phases.SetSelected(currindex + 1, true);
                    // A working list exists only after a move or a rename. When it does, it is
                    // refilled so that it matches the list that now includes the new phase.
                    if (m_EditedPhaseOrder != null)
                    {
                        m_EditedPhaseOrder.Clear();
                        for (int i = 0; i < m_MultiPhase.m_ListOfPhases.Count; i++)
                        {
                            m_EditedPhaseOrder.Add(m_MultiPhase.m_ListOfPhases[i]);
                        }
                    }

                }

            }            
        }

        /// <summary>
        /// Offers to commit a pending reorder, then closes. With no phases it closes at once. The
        /// button's DialogResult is OK, so the form closes with that result.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {           
            if (m_MultiPhase.m_ListOfPhases.Count > 0)
            {
                CommitOrIgnorePhaseSequenceChange(-1);
            }

            this.Close();
        }

        private void button_DeletePhase_Click(object sender, EventArgs e)
        {
            // The delete runs when no reorder is pending or when the user commits it. Declining
            // the commit reverts the order and shows DELETEPHASE2 instead.
            if (CheckPhaseSequenceChange() == false || CommitOrIgnorePhaseSequenceChange(2) == DialogResult.Yes)
            {
                if (listBox_Phases.Items.Count != 0)
                {
                    string phasename = listBox_Phases.SelectedItem.ToString();
                    int currindex = listBox_Phases.SelectedIndex;
                    // Picks the index to select after the delete. With 3 items, deleting index 0
                    // gives 0 (the item that moves up) and deleting index 2 gives 1. With one item
                    // it gives -1, and nothing is selected.
                    int tbset = 0;
                    if (currindex + 1 <= listBox_Phases.Items.Count - 1)
                    {
                        tbset = currindex;
                    }
                    else if (currindex - 1 >= 0)
                    {
                        tbset = currindex - 1;
                    }
                    else
                    {
                        tbset = -1;
                    }
                    // The MultiPhaseMSPC is updated before the list box, while SelectedIndex still
                    // points at the item being deleted.
                    m_MultiPhase.DeletePhase(phasename,listBox_Phases.SelectedIndex);
                    listBox_Phases.Items.RemoveAt(listBox_Phases.SelectedIndex);
                    if (tbset != -1)
                    {
                        listBox_Phases.SetSelected(tbset, true);
                    }
                    if (m_EditedPhaseOrder != null)
                    {
                        m_EditedPhaseOrder.Clear();
                        for (int i = 0; i < m_MultiPhase.m_ListOfPhases.Count; i++)
                        {
                            m_EditedPhaseOrder.Add(m_MultiPhase.m_ListOfPhases[i]);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(ResourceFunctions.Resources("ID_STATISTICA_MAC_NOTHINGTODELETE"), ResourceFunctions.Resources("ID_STATISTICA_MAC"),  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                MessageBox.Show(ResourceFunctions.Resources("ID_STATISTICA_MAC_DELETEPHASE2"),ResourceFunctions.Resources("ID_STATISTICA_MAC"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Moves within m_EditedPhaseOrder only, and the top item wraps to the bottom. Example [A,B,C] with B
        /// selected: Insert gives [B,A,B,C] and RemoveAt(2) gives [B,A,C]. With A selected the
        /// result is [B,C,A] and index 2 is selected.
        /// </summary>
        private void button_MovePhaseUp_Click(object sender, EventArgs e)
        {
            int itouse = listBox_Phases.SelectedIndex;
            int newindex = 0;
            // The selection is checked against the committed count, which equals the working
            // list's length because add and delete keep the two in step.
            if (itouse >= 0 && itouse < m_MultiPhase.m_ListOfPhases.Count)
            {
                // The working list is created on the first edit as a copy of the committed order.
                if (m_EditedPhaseOrder == null)
                {                    
                    m_EditedPhaseOrder=new ArrayList();
                    for (int i = 0; i < m_MultiPhase.m_ListOfPhases.Count; i++)
                    {
                        m_EditedPhaseOrder.Add(m_MultiPhase.m_ListOfPhases[i]);
                    }
                }

                if (itouse - 1 >= 0)
                {
                    newindex = itouse-1;
                    m_EditedPhaseOrder.Insert(itouse - 1, m_EditedPhaseOrder[itouse]);
                    m_EditedPhaseOrder.RemoveAt(itouse + 1);
                   
                }
                else
                {
                    // The top item wraps to the bottom.
                    newindex = m_EditedPhaseOrder.Count-1;
                    m_EditedPhaseOrder.Insert(m_EditedPhaseOrder.Count, m_EditedPhaseOrder[0]);
                    m_EditedPhaseOrder.RemoveAt(0);
                }
                
                // The list box shows m_EditedPhaseOrder's order, not m_ListOfPhases'.
                listBox_Phases.Items.Clear();
                for (int i = 0; i < m_EditedPhaseOrder.Count; i++)
                {
                    listBox_Phases.Items.Add(((MSPCPhase)m_EditedPhaseOrder[i]).PhaseName);
                    
                }
                listBox_Phases.SetSelected(newindex, true);
               
                
            }
            else
            {
                MessageBox.Show(ResourceFunctions.Resources("ID_STATISTICA_MAC_NOTHINGTOMODIFY"), ResourceFunctions.Resources("ID_STATISTICA_MAC"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
          
        }

        /// <summary>
        /// Counterpart of MovePhaseUp; the bottom item wraps to the top. Example [A,B,C] with A
        /// selected: Insert(2,A) gives [A,B,A,C], RemoveAt(0) gives [B,A,C], and index 1 is
        /// selected. With C selected: Insert(0,C) gives [C,A,B,C], RemoveAt(3) gives [C,A,B], and
        /// index 0 is selected.
        /// </summary>
        private void button_MovePhaseDown_Click(object sender, EventArgs e)
        {
            int itouse = listBox_Phases.SelectedIndex;
            int newindex = 0;
            if (itouse >= 0 && itouse < m_MultiPhase.m_ListOfPhases.Count)
            {
                if (m_EditedPhaseOrder == null)
                {
                    m_EditedPhaseOrder = new ArrayList();
                    for (int i = 0; i < m_MultiPhase.m_ListOfPhases.Count; i++)
                    {
                        m_EditedPhaseOrder.Add(m_MultiPhase.m_ListOfPhases[i]);
                    }
                }

                // True unless the selection is the last item. Inserting at itouse+2 and then
                // removing itouse shifts the item down by one place.
                if (itouse + 2 <= m_EditedPhaseOrder.Count)
                {
                    newindex = itouse + 1;
                    m_EditedPhaseOrder.Insert(itouse + 2, m_EditedPhaseOrder[itouse]);
                    m_EditedPhaseOrder.RemoveAt(itouse);
                   
                }
                else
                {
                    newindex = 0;
                    m_EditedPhaseOrder.Insert(0, m_EditedPhaseOrder[m_EditedPhaseOrder.Count - 1]);
                    m_EditedPhaseOrder.RemoveAt(m_EditedPhaseOrder.Count-1);
                }
                
                listBox_Phases.Items.Clear();
                for (int i = 0; i < m_EditedPhaseOrder.Count; i++)
                {
                    listBox_Phases.Items.Add(((MSPCPhase)m_EditedPhaseOrder[i]).PhaseName);
                }
                listBox_Phases.SetSelected(newindex, true);
                

            }
            else
            {
                MessageBox.Show(ResourceFunctions.Resources("ID_STATISTICA_MAC_NOTHINGTOMODIFY"), ResourceFunctions.Resources("ID_STATISTICA_MAC"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }           
            
        }            

        /// <summary>
        /// Renames the phase under the pointer; IndexFromPoint returns -1 when the pointer is off
        /// every item. List box positions follow the working order, so index addresses
        /// m_EditedPhaseOrder directly.
        /// </summary>
        private void listBox_Phases_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int index = (sender as ListBox).IndexFromPoint(e.Location);
            if (index != -1)
            {
                string newphasename = PhaseName((sender as ListBox).Items[index].ToString());
                if (newphasename != null)
                {
                    if (m_EditedPhaseOrder == null)
                    {
                        m_EditedPhaseOrder = new ArrayList();
                        for (int i = 0; i < m_MultiPhase.m_ListOfPhases.Count; i++)
                        {
                            m_EditedPhaseOrder.Add(m_MultiPhase.m_ListOfPhases[i]);
                        }
                    }

                    if (m_EditedPhaseOrder != null && index >= 0 && index <= (m_EditedPhaseOrder.Count-1))
                    {
                        ((MSPCPhase)m_EditedPhaseOrder[index]).PhaseName = newphasename;
                        // Settles any pending reorder before the list is redrawn. The new name
                        // stays whatever the user answers, because it was written into the shared
                        // MSPCPhase object.
                        CommitOrIgnorePhaseSequenceChange(-1);
                        listBox_Phases.Items.Clear();
                        for (int i = 0; i < m_EditedPhaseOrder.Count; i++)
                        {
                            listBox_Phases.Items.Add(((MSPCPhase)m_EditedPhaseOrder[i]).PhaseName);
                        }
                        // The renamed phase keeps its place, so the same index is selected again.
                        listBox_Phases.SetSelected(index, true);
                        

                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModifyAnalysisConfiguration));
            this.button_AddPhase = new System.Windows.Forms.Button();
            this.button_DeletePhase = new System.Windows.Forms.Button();
            this.listBox_Phases = new System.Windows.Forms.ListBox();
            this.button_MovePhaseUp = new System.Windows.Forms.Button();
            this.button_MovePhaseDown = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_AddPhase
            // 
            resources.ApplyResources(this.button_AddPhase, "button_AddPhase");
            this.button_AddPhase.Name = "button_AddPhase";
            this.button_AddPhase.UseVisualStyleBackColor = true;
            this.button_AddPhase.Click += new System.EventHandler(this.button_AddPhase_Click);
            // 
            // button_DeletePhase
            // 
            resources.ApplyResources(this.button_DeletePhase, "button_DeletePhase");
            this.button_DeletePhase.Name = "button_DeletePhase";
            this.button_DeletePhase.UseVisualStyleBackColor = true;
            this.button_DeletePhase.Click += new System.EventHandler(this.button_DeletePhase_Click);
            // 
            // listBox_Phases
            // 
            this.listBox_Phases.FormattingEnabled = true;
            resources.ApplyResources(this.listBox_Phases, "listBox_Phases");
            this.listBox_Phases.Name = "listBox_Phases";
            this.listBox_Phases.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox_Phases_MouseDoubleClick);
            // 
            // button_MovePhaseUp
            // 
            resources.ApplyResources(this.button_MovePhaseUp, "button_MovePhaseUp");
            this.button_MovePhaseUp.Name = "button_MovePhaseUp";
            this.button_MovePhaseUp.UseVisualStyleBackColor = true;
            this.button_MovePhaseUp.Click += new System.EventHandler(this.button_MovePhaseUp_Click);
            // 
            // button_MovePhaseDown
            // 
            resources.ApplyResources(this.button_MovePhaseDown, "button_MovePhaseDown");
            this.button_MovePhaseDown.Name = "button_MovePhaseDown";
            this.button_MovePhaseDown.UseVisualStyleBackColor = true;
            this.button_MovePhaseDown.Click += new System.EventHandler(this.button_MovePhaseDown_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_MovePhaseDown);
            this.groupBox1.Controls.Add(this.button_MovePhaseUp);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // ModifyAnalysisConfiguration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.listBox_Phases);
            this.Controls.Add(this.button_DeletePhase);
            this.Controls.Add(this.button_AddPhase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModifyAnalysisConfiguration";
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code
    }
}
