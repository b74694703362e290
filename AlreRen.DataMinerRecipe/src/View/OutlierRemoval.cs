/*
 * Dialog that edits outlier-removal settings on a private copy of the caller's Outlier and hands
 * that copy back through UserDefinedValues. The constructor copies the incoming settings and loads
 * the controls from them. The variable button runs DefineVariables, which fills the variable list
 * through a spreadsheet-backed selection dialog. Text edits go into m_Outlier as the user types,
 * but the radio, numeric and checkbox choices reach it only in the OK handler. After each change
 * EnableOKButton decides whether OK is usable.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.Engine;

namespace AlreRen.DataMinerRecipe.View 
{
    [ComVisible(false)]  
    public class OutlierRemoval : BaseDialogForm
    {
    	private System.Windows.Forms.Button buttonXPSelectVariables;
    	private System.Windows.Forms.GroupBox groupBoxCategorical;
    	private System.Windows.Forms.GroupBox groupBoxContinuousVariables;
    	private System.Windows.Forms.GroupBox groupBoxTestType;
    	private System.Windows.Forms.RadioButton radioButtonRecodeToMD;
    	private System.Windows.Forms.RadioButton radioButtonREcodeToBoundary;
    	private System.Windows.Forms.Label labelParameter;
    	private System.Windows.Forms.Button buttonXPOK;
    	private System.Windows.Forms.Button buttonXPCancel;
    	/// <summary>
    	/// Designer limits are 1 to 10 in steps of 0.25 with two decimals, so the constructor's
    	/// assignment throws if the stored Parameter lies outside that range.
    	/// </summary>
    	private System.Windows.Forms.NumericUpDown numericUpDownParameter;
    	private System.Windows.Forms.GroupBox groupBoxMissing;
    	private System.Windows.Forms.RadioButton radioButtonMarkAsMissing;
    	private System.Windows.Forms.RadioButton radioButtonSetToNewValue;
    	private System.Windows.Forms.CheckBox checkBoxTreatNoResponseAsCategorical;
    	private System.Windows.Forms.TextBox textBoxNewValue;
    	private System.Windows.Forms.TextBox textBoxNoResponseCategory;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Working copy of the outlier settings edited by the dialog
        /// </summary>
        private Model.Outlier m_Outlier = new Model.Outlier();

        /// <summary>
        /// Main constructor of the control, use it to create object
        /// </summary>
        /// <param name="pp"></param>
        /// <param name="outlier"></param>
        public OutlierRemoval(ProjectProperties pp, Model.Outlier outlier)
            : base(pp)
        {
            // m_Outlier is created at its declaration, so Copy has a target before any control
            // exists.
            m_Outlier.Copy(outlier);
            InitializeComponent();

            // Both radios are driven from the incoming settings. For a type that is neither value,
            // both end up unchecked, and the OK handler then stores MEASURED_TO_BLANK.
            radioButtonREcodeToBoundary.Checked = outlier.ContinuousRecodeType == STATISTICA.OutlierRecodeType.MEASURED_TO_BOUNDARY;
            radioButtonRecodeToMD.Checked = outlier.ContinuousRecodeType == STATISTICA.OutlierRecodeType.MEASURED_TO_BLANK;

            // Throws ArgumentOutOfRangeException for a value below 1 or above 10.
            numericUpDownParameter.Value = (decimal)outlier.Parameter;

            //categorical
            checkBoxTreatNoResponseAsCategorical.Checked = outlier.TreatNoResponseForCategoricalVariablesAsCategory;
            // The same rule applies here: any type other than these two leaves both radios
            // unchecked, and OK then saves MEASURED_TO_BLANK.
            radioButtonSetToNewValue.Checked = outlier.CategoricalRecodeType == STATISTICA.OutlierRecodeType.MEASURED_TO_NUMBER;
            radioButtonMarkAsMissing.Checked = outlier.CategoricalRecodeType == STATISTICA.OutlierRecodeType.MEASURED_TO_BLANK;
            // The TextChanged handlers are already wired, so a changed Text here writes the string
            // back into m_Outlier and re-checks the OK button.
            textBoxNewValue.Text = outlier.BlankCategory;
            textBoxNoResponseCategory.Text = outlier.NoResponseCategory;
          
            // Sets the starting state: with no variables chosen yet, OK stays disabled.
            EnableOKButton();
            // Called last, once InitializeComponent has created every control.
            AddMouseMoveEventsForControl();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutlierRemoval));
            this.buttonXPSelectVariables = new System.Windows.Forms.Button();
            this.groupBoxCategorical = new System.Windows.Forms.GroupBox();
            this.textBoxNoResponseCategory = new System.Windows.Forms.TextBox();
            this.groupBoxMissing = new System.Windows.Forms.GroupBox();
            this.textBoxNewValue = new System.Windows.Forms.TextBox();
            this.radioButtonMarkAsMissing = new System.Windows.Forms.RadioButton();
            this.radioButtonSetToNewValue = new System.Windows.Forms.RadioButton();
            this.checkBoxTreatNoResponseAsCategorical = new System.Windows.Forms.CheckBox();
            this.groupBoxContinuousVariables = new System.Windows.Forms.GroupBox();
            this.labelParameter = new System.Windows.Forms.Label();
            this.numericUpDownParameter = new System.Windows.Forms.NumericUpDown();
            this.groupBoxTestType = new System.Windows.Forms.GroupBox();
            this.radioButtonREcodeToBoundary = new System.Windows.Forms.RadioButton();
            this.radioButtonRecodeToMD = new System.Windows.Forms.RadioButton();
            this.buttonXPOK = new System.Windows.Forms.Button();
            this.buttonXPCancel = new System.Windows.Forms.Button();
            this.groupBoxCategorical.SuspendLayout();
            this.groupBoxMissing.SuspendLayout();
            this.groupBoxContinuousVariables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownParameter)).BeginInit();
            this.groupBoxTestType.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonXPSelectVariables
            // 
            this.buttonXPSelectVariables.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonXPSelectVariables.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.buttonXPSelectVariables, "buttonXPSelectVariables");
            this.buttonXPSelectVariables.Name = "buttonXPSelectVariables";
            this.buttonXPSelectVariables.UseVisualStyleBackColor = false;
            this.buttonXPSelectVariables.Click += new System.EventHandler(this.buttonXPSelectVariables_Click);
            // 
            // groupBoxCategorical
            // 
            this.groupBoxCategorical.Controls.Add(this.textBoxNoResponseCategory);
            this.groupBoxCategorical.Controls.Add(this.groupBoxMissing);
            this.groupBoxCategorical.Controls.Add(this.checkBoxTreatNoResponseAsCategorical);
            resources.ApplyResources(this.groupBoxCategorical, "groupBoxCategorical");
            this.groupBoxCategorical.Name = "groupBoxCategorical";
            this.groupBoxCategorical.TabStop = false;
            // 
            // textBoxNoResponseCategory
            // 
            resources.ApplyResources(this.textBoxNoResponseCategory, "textBoxNoResponseCategory");
            this.textBoxNoResponseCategory.Name = "textBoxNoResponseCategory";
            this.textBoxNoResponseCategory.TextChanged += new System.EventHandler(this.textBoxNoResponseCategory_TextChanged);
            // 
            // groupBoxMissing
            // 
            this.groupBoxMissing.Controls.Add(this.textBoxNewValue);
            this.groupBoxMissing.Controls.Add(this.radioButtonMarkAsMissing);
            this.groupBoxMissing.Controls.Add(this.radioButtonSetToNewValue);
            resources.ApplyResources(this.groupBoxMissing, "groupBoxMissing");
            this.groupBoxMissing.Name = "groupBoxMissing";
            this.groupBoxMissing.TabStop = false;
            // 
            // textBoxNewValue
            // 
            resources.ApplyResources(this.textBoxNewValue, "textBoxNewValue");
            this.textBoxNewValue.Name = "textBoxNewValue";
            this.textBoxNewValue.TextChanged += new System.EventHandler(this.textBoxNewValue_TextChanged);
            // 
            // radioButtonMarkAsMissing
            // 
            resources.ApplyResources(this.radioButtonMarkAsMissing, "radioButtonMarkAsMissing");
            this.radioButtonMarkAsMissing.Name = "radioButtonMarkAsMissing";
            this.radioButtonMarkAsMissing.TabStop = true;
            this.radioButtonMarkAsMissing.UseVisualStyleBackColor = true;
            // 
            // radioButtonSetToNewValue
            // 
            resources.ApplyResources(this.radioButtonSetToNewValue, "radioButtonSetToNewValue");
            this.radioButtonSetToNewValue.Checked = true;
            this.radioButtonSetToNewValue.Name = "radioButtonSetToNewValue";
            this.radioButtonSetToNewValue.TabStop = true;
            this.radioButtonSetToNewValue.UseVisualStyleBackColor = true;
            // 
            // checkBoxTreatNoResponseAsCategorical
            // 
            resources.ApplyResources(this.checkBoxTreatNoResponseAsCategorical, "checkBoxTreatNoResponseAsCategorical");
            this.checkBoxTreatNoResponseAsCategorical.Checked = true;
            this.checkBoxTreatNoResponseAsCategorical.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTreatNoResponseAsCategorical.Name = "checkBoxTreatNoResponseAsCategorical";
            this.checkBoxTreatNoResponseAsCategorical.UseVisualStyleBackColor = true;
            // 
            // groupBoxContinuousVariables
            // 
            this.groupBoxContinuousVariables.Controls.Add(this.labelParameter);
            this.groupBoxContinuousVariables.Controls.Add(this.numericUpDownParameter);
            this.groupBoxContinuousVariables.Controls.Add(this.groupBoxTestType);
            resources.ApplyResources(this.groupBoxContinuousVariables, "groupBoxContinuousVariables");
            this.groupBoxContinuousVariables.Name = "groupBoxContinuousVariables";
            this.groupBoxContinuousVariables.TabStop = false;
            // 
            // labelParameter
            // 
            resources.ApplyResources(this.labelParameter, "labelParameter");
            this.labelParameter.Name = "labelParameter";
            // 
            // numericUpDownParameter
            // 
            this.numericUpDownParameter.DecimalPlaces = 2;
            this.numericUpDownParameter.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDownParameter, "numericUpDownParameter");
            this.numericUpDownParameter.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownParameter.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownParameter.Name = "numericUpDownParameter";
            this.numericUpDownParameter.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBoxTestType
            // 
            this.groupBoxTestType.Controls.Add(this.radioButtonREcodeToBoundary);
            this.groupBoxTestType.Controls.Add(this.radioButtonRecodeToMD);
            resources.ApplyResources(this.groupBoxTestType, "groupBoxTestType");
            this.groupBoxTestType.Name = "groupBoxTestType";
            this.groupBoxTestType.TabStop = false;
            // 
            // radioButtonREcodeToBoundary
            // 
            resources.ApplyResources(this.radioButtonREcodeToBoundary, "radioButtonREcodeToBoundary");
            this.radioButtonREcodeToBoundary.Name = "radioButtonREcodeToBoundary";
            // 
            // radioButtonRecodeToMD
            // 
            this.radioButtonRecodeToMD.Checked = true;
            resources.ApplyResources(this.radioButtonRecodeToMD, "radioButtonRecodeToMD");
            this.radioButtonRecodeToMD.Name = "radioButtonRecodeToMD";
            this.radioButtonRecodeToMD.TabStop = true;
            // 
            // buttonXPOK
            // 
            this.buttonXPOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonXPOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonXPOK, "buttonXPOK");
            this.buttonXPOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonXPOK.Name = "buttonXPOK";
            this.buttonXPOK.UseVisualStyleBackColor = false;
            this.buttonXPOK.Click += new System.EventHandler(this.buttonXPOK_Click);
            // 
            // buttonXPCancel
            // 
            this.buttonXPCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonXPCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonXPCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.buttonXPCancel, "buttonXPCancel");
            this.buttonXPCancel.Name = "buttonXPCancel";
            this.buttonXPCancel.UseVisualStyleBackColor = false;
            // 
            // OutlierRemoval
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonXPCancel);
            this.Controls.Add(this.buttonXPOK);
            this.Controls.Add(this.buttonXPSelectVariables);
            this.Controls.Add(this.groupBoxContinuousVariables);
            this.Controls.Add(this.groupBoxCategorical);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutlierRemoval";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.groupBoxCategorical.ResumeLayout(false);
            this.groupBoxCategorical.PerformLayout();
            this.groupBoxMissing.ResumeLayout(false);
            this.groupBoxMissing.PerformLayout();
            this.groupBoxContinuousVariables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownParameter)).EndInit();
            this.groupBoxTestType.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Do not use it
        /// </summary>
        private void DefineVariables()
        {
            // The engine fills the spreadsheet through the ref argument. A false result returns at
            // once, so nothing is released and the OK state is not re-checked.
            STATISTICA.Spreadsheet fullDataSpreadsheet = null;
            if (ProjectProperties.DataDefinitionEngine.DefineDataForAdvancedTabOptions(ref fullDataSpreadsheet) == false)
                return;

            //if we don't make any selection, use all the variables as default
            if (m_Outlier.ListOfVariables == null || m_Outlier.ListOfVariables.Count <= 0)
                m_Outlier.ListOfVariables = ProjectProperties.DataDefinitionModel.VariableNameStringList;

            //Get the variable numbers for those found in the variable names list
            object fullDataSpreadsheetObject = fullDataSpreadsheet;
            // varNumbers is sized for every variable in the spreadsheet, so any selection fits.
            // varCount is a one-element array so the callee can write the selected count back into
            // it.
            Int32 numberOfVariables = fullDataSpreadsheet.NumberOfVariables;
            Int32[] varNumbers = new Int32[numberOfVariables];
            Int32[] varCount = { 0 };
            // This is false after the default above only if the model's name list was itself null
            // or empty.
            if (m_Outlier.ListOfVariables != null && m_Outlier.ListOfVariables.Count > 0)
            {
                // The names are copied into a string array so the helper can map them to
                // spreadsheet variable numbers, pre-selecting them in the dialog through
                // varNumbers and varCount[0].
                String[] temp = new String[m_Outlier.ListOfVariables.Count];
                m_Outlier.ListOfVariables.CopyTo(temp);
                Core.STATISTICAFunctionsAddIn.VariableListForMappingVariableSelection(ref temp, ref varNumbers, ref fullDataSpreadsheet, ref varCount);
            }

            //Dispaly dialog displaying all variables for definition
            int success = Core.STATISTICAFunctionsAddIn.SelectVariable1(ref fullDataSpreadsheetObject, Message.ID_STATISTICA_DataPreparation_OutlierRemoval_VariableSelectionDialogTitle, 1, numberOfVariables, varNumbers, varCount, Message.ID_STATISTICA_DataPreparation_OutlierRemoval_Variables, ProjectProperties);

            //If a selection is made
            if (success == 1 && varCount[0] > 0)
            {
                //Ensure that varList have a valid construct going into it
                if (m_Outlier.ListOfVariables == null)
                    m_Outlier.ListOfVariables = new ArrayList();

                // varList is the same ArrayList as m_Outlier.ListOfVariables, so the Clear and Add
                // calls below change the settings in place.
                ArrayList varList = m_Outlier.ListOfVariables;

                //Clear the content
                if (varList.Count > 0)
                    varList.Clear();

                //Start filling vars with valid information
                for (int i = 0; i < varCount[0]; i++)
                {
                    // Only the first varCount[0] entries of varNumbers are read. Each one is
                    // turned into a name by the spreadsheet indexer, with formatting stripped.
                    varList.Add(fullDataSpreadsheet.StripFormatting(fullDataSpreadsheet[varNumbers[i]]));
                }
            }

            //release temporary dat
            Core.CommonFunctions.ReleaseComObject(ref fullDataSpreadsheet);
            // Both references to the spreadsheet are released, the typed one and the object alias
            // passed to the selection dialog.
            Core.CommonFunctions.ReleaseComObject(ref fullDataSpreadsheetObject);
         
            // The variable list may have changed, so the OK state is evaluated again.
            EnableOKButton();
        }

        /// <summary>
        /// Do not use it
        /// </summary>
        private void EnableOKButton()
        {
            // All three conditions must hold: at least one variable, and both category strings
            // non-blank after trimming. For example, a BlankCategory of "  " trims to length 0 and
            // disables OK.
            buttonXPOK.Enabled = m_Outlier != null
                                 && m_Outlier.ListOfVariables != null
                                 && m_Outlier.ListOfVariables.Count > 0
                                 && m_Outlier.BlankCategory != null
                                 && m_Outlier.BlankCategory.Trim().Length > 0
                                 && m_Outlier.NoResponseCategory != null
                                 && m_Outlier.NoResponseCategory.Trim().Length > 0;
        }

        /// <summary>
        /// Do not use it
        /// </summary>
        /// <param name="hevent"></param>
        protected override void OnHelpRequested(System.Windows.Forms.HelpEventArgs hevent)
        {
            // Marking the event handled keeps it from going further up the control chain before
            // the dialog's own help topic opens.
            hevent.Handled = true;
            CommonFunctions.CallHelp(HelpIds.ID_HelpID_OutlierRemoval);
        }

        /// <summary>
        /// Do not use it 
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        protected override string GetTextToolTip(Control c)
        {
            // Maps each interactive control to its tooltip text. Any other control, such as a
            // label, group box or the numeric box, falls through to the base class.
            if (c == buttonXPSelectVariables)
                return ToolTips.OutlierRemovalDialog_buttonXPSelectVariables;
            else if (c == radioButtonRecodeToMD)
                return ToolTips.OutlierRemovalDialog_radioButtonRecodeToMD;
            else if (c == radioButtonREcodeToBoundary)
                return ToolTips.OutlierRemovalDialog_radioButtonREcodeToBoundary;
            else if (c == buttonXPOK)
                return ToolTips.OutlierRemovalDialog_buttonXPOK;
            else if (c == buttonXPCancel)
                return ToolTips.OutlierRemovalDialog_buttonXPCancel;
            else if (c == radioButtonMarkAsMissing)
                return ToolTips.OutlierRemovalDialog_radioButtonMarkAsMissing;
            else if (c == radioButtonSetToNewValue)
                return ToolTips.OutlierRemovalDialog_radioButtonSetToNewValue;
            else if (c == checkBoxTreatNoResponseAsCategorical)
                return ToolTips.OutlierRemovalDialog_checkBoxTreatNoResponseAsCategorical;
            else if (c == textBoxNewValue)
                return ToolTips.OutlierRemovalDialog_textBoxNewValue;
            else if (c == textBoxNoResponseCategory)
                return ToolTips.OutlierRemovalDialog_textBoxNoResponseCategory;
            else
                return base.GetTextToolTip(c);
        }

        /// <summary>
        /// Holds all defined values set by the user
        /// </summary>
        internal Model.Outlier UserDefinedValues
        {
            get
            {
                // Returns the working object itself, so the caller sees every change made while
                // the dialog was open.
                return m_Outlier;
            }
        }

        /// <summary>
        /// Do not use it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonXPSelectVariables_Click(object sender, EventArgs e)
        {
            // The handler only forwards to DefineVariables.
            DefineVariables();
        }

        /// <summary>
        /// Do not use it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonXPOK_Click(object sender, EventArgs e)
        {
            // Any state other than the boundary radio being checked, including neither radio
            // checked, saves MEASURED_TO_BLANK.
            m_Outlier.ContinuousRecodeType = radioButtonREcodeToBoundary.Checked ? 
                                            STATISTICA.OutlierRecodeType.MEASURED_TO_BOUNDARY : 
                                            STATISTICA.OutlierRecodeType.MEASURED_TO_BLANK;


            // Likewise, unless the new-value radio is checked, categorical outliers are saved as
            // MEASURED_TO_BLANK.
            m_Outlier.CategoricalRecodeType = radioButtonSetToNewValue.Checked ? 
                                            STATISTICA.OutlierRecodeType.MEASURED_TO_NUMBER : 
                                            STATISTICA.OutlierRecodeType.MEASURED_TO_BLANK;

            // The control's decimal is stored as a double, for example 2.25 becomes 2.25.
            m_Outlier.Parameter = (double)numericUpDownParameter.Value;
            m_Outlier.TreatNoResponseForCategoricalVariablesAsCategory = checkBoxTreatNoResponseAsCategorical.Checked;
            m_Outlier.BlankCategory = textBoxNewValue.Text;
            m_Outlier.NoResponseCategory = textBoxNoResponseCategory.Text;

            // The button's DialogResult is OK, so closing here returns OK to ShowDialog.
            Close();
        }

        /// <summary>
        /// Keeping BlankCategory in step as the user types lets EnableOKButton judge the current
        /// text.
        /// </summary>
        private void textBoxNewValue_TextChanged(object sender, EventArgs e)
        {
            m_Outlier.BlankCategory = textBoxNewValue.Text;
            EnableOKButton();
        }

        /// <summary>
        /// This does the same for NoResponseCategory, so clearing either box disables OK at once.
        /// </summary>
        private void textBoxNoResponseCategory_TextChanged(object sender, EventArgs e)
        {
            m_Outlier.NoResponseCategory = textBoxNoResponseCategory.Text;
            EnableOKButton();
        }
    }
}
