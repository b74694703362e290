/*
 * Lets the user choose how a validation (hold-out) sample is defined: no sample, a percentage of
 * cases, or two codes taken from one spreadsheet variable. The constructor copies the caller's
 * Sampling into a working copy, restores the radio buttons, percentage and codes from it, and
 * fills both code combo boxes from the named variable's unique values. Radio button clicks switch
 * SamplingMethod on the working copy and enable only the matching group box. buttonOK_Click copies
 * the chosen codes or percentage into the working copy, and the caller reads it through the
 * Sampling property after the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using STATISTICA;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Engine;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.Core.Enums;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// The base class takes the ProjectProperties and declares GetTextToolTip, which is overridden
    /// below; ComVisible(false) keeps this form out of COM exposure.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class ValidationSampleSelectionDialog : BaseDialogForm
	{
		private System.Windows.Forms.GroupBox groupBoxModelBuildingSampleCodes;
        private System.Windows.Forms.RadioButton radioButtonModelBuildingQuickPercentage;
        private System.Windows.Forms.RadioButton radioButtonModelbuildingQuickUserDefinedVariable;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// Holds the hold-out percentage, with a designer default of 20; its value reaches
        /// PercentageCase only when OK is clicked.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownHoldOut;
        private System.Windows.Forms.RadioButton radioButtonNone;
        /// <summary>
        /// Both code combo boxes are filled with the same list of codes; ClassificationCode[1] is
        /// read from this one and ClassificationCode[0] from the training one.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxModelBuildingHoldOutCode;
        private System.Windows.Forms.GroupBox groupBoxPercentageOfCases;
        private System.Windows.Forms.Label labelSpreadsheetVariableName;
        private System.Windows.Forms.Button buttonSelectVariable;
        private System.Windows.Forms.Label labelVariableName;
        private System.Windows.Forms.GroupBox groupBoxSpreadsheetVariable;
        private System.Windows.Forms.Label labelSelectValidationCode;
        private System.Windows.Forms.Label labelSpecifyPercentage;
        private System.Windows.Forms.Label labelTrainingSample;
        private System.Windows.Forms.ComboBox comboBoxTrainingSampleCode;
        /// <summary>
        /// Spreadsheet whose variable supplies the codes; it is read each time the code lists are
        /// filled.
        /// </summary>
        private Spreadsheet spreadsheet;
        /// <summary>
        /// Passed unchanged as the mask argument of the variable selection call.
        /// </summary>
        private int[] vbMask;

		/// <summary>
		/// The designer container is disposed only on explicit disposal, while the base call runs
		/// in both cases.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidationSampleSelectionDialog));
            this.groupBoxModelBuildingSampleCodes = new System.Windows.Forms.GroupBox();
            this.groupBoxPercentageOfCases = new System.Windows.Forms.GroupBox();
            this.labelSpecifyPercentage = new System.Windows.Forms.Label();
            this.numericUpDownHoldOut = new System.Windows.Forms.NumericUpDown();
            this.radioButtonModelbuildingQuickUserDefinedVariable = new System.Windows.Forms.RadioButton();
            this.radioButtonNone = new System.Windows.Forms.RadioButton();
            this.radioButtonModelBuildingQuickPercentage = new System.Windows.Forms.RadioButton();
            this.groupBoxSpreadsheetVariable = new System.Windows.Forms.GroupBox();
            this.labelTrainingSample = new System.Windows.Forms.Label();
            this.comboBoxTrainingSampleCode = new System.Windows.Forms.ComboBox();
            this.labelSelectValidationCode = new System.Windows.Forms.Label();
            this.labelSpreadsheetVariableName = new System.Windows.Forms.Label();
            this.comboBoxModelBuildingHoldOutCode = new System.Windows.Forms.ComboBox();
            this.labelVariableName = new System.Windows.Forms.Label();
            this.buttonSelectVariable = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxModelBuildingSampleCodes.SuspendLayout();
            this.groupBoxPercentageOfCases.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoldOut)).BeginInit();
            this.groupBoxSpreadsheetVariable.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxModelBuildingSampleCodes
            // 
            this.groupBoxModelBuildingSampleCodes.Controls.Add(this.groupBoxPercentageOfCases);
            this.groupBoxModelBuildingSampleCodes.Controls.Add(this.radioButtonModelbuildingQuickUserDefinedVariable);
            this.groupBoxModelBuildingSampleCodes.Controls.Add(this.radioButtonNone);
            this.groupBoxModelBuildingSampleCodes.Controls.Add(this.radioButtonModelBuildingQuickPercentage);
            this.groupBoxModelBuildingSampleCodes.Controls.Add(this.groupBoxSpreadsheetVariable);
            resources.ApplyResources(this.groupBoxModelBuildingSampleCodes, "groupBoxModelBuildingSampleCodes");
            this.groupBoxModelBuildingSampleCodes.Name = "groupBoxModelBuildingSampleCodes";
            this.groupBoxModelBuildingSampleCodes.TabStop = false;
            // 
            // groupBoxPercentageOfCases
            // 
            this.groupBoxPercentageOfCases.Controls.Add(this.labelSpecifyPercentage);
            this.groupBoxPercentageOfCases.Controls.Add(this.numericUpDownHoldOut);
            resources.ApplyResources(this.groupBoxPercentageOfCases, "groupBoxPercentageOfCases");
            this.groupBoxPercentageOfCases.Name = "groupBoxPercentageOfCases";
            this.groupBoxPercentageOfCases.TabStop = false;
            // 
            // labelSpecifyPercentage
            // 
            resources.ApplyResources(this.labelSpecifyPercentage, "labelSpecifyPercentage");
            this.labelSpecifyPercentage.Name = "labelSpecifyPercentage";
            // 
            // numericUpDownHoldOut
            // 
            resources.ApplyResources(this.numericUpDownHoldOut, "numericUpDownHoldOut");
            this.numericUpDownHoldOut.Name = "numericUpDownHoldOut";
            this.numericUpDownHoldOut.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // radioButtonModelbuildingQuickUserDefinedVariable
            // 
            this.radioButtonModelbuildingQuickUserDefinedVariable.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.radioButtonModelbuildingQuickUserDefinedVariable, "radioButtonModelbuildingQuickUserDefinedVariable");
            this.radioButtonModelbuildingQuickUserDefinedVariable.Name = "radioButtonModelbuildingQuickUserDefinedVariable";
            this.radioButtonModelbuildingQuickUserDefinedVariable.Click += new System.EventHandler(this.radioButtonModelbuildingQuickUserDefinedVariable_Click);
            // 
            // radioButtonNone
            // 
            this.radioButtonNone.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.radioButtonNone, "radioButtonNone");
            this.radioButtonNone.Name = "radioButtonNone";
            this.radioButtonNone.Click += new System.EventHandler(this.radioButtonNone_Click);
            // 
            // radioButtonModelBuildingQuickPercentage
            // 
            this.radioButtonModelBuildingQuickPercentage.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.radioButtonModelBuildingQuickPercentage, "radioButtonModelBuildingQuickPercentage");
            this.radioButtonModelBuildingQuickPercentage.Name = "radioButtonModelBuildingQuickPercentage";
            this.radioButtonModelBuildingQuickPercentage.Click += new System.EventHandler(this.radioButtonModelBuildingQuickPercentage_Click);
            // 
            // groupBoxSpreadsheetVariable
            // 
            this.groupBoxSpreadsheetVariable.Controls.Add(this.labelTrainingSample);
            this.groupBoxSpreadsheetVariable.Controls.Add(this.comboBoxTrainingSampleCode);
            this.groupBoxSpreadsheetVariable.Controls.Add(this.labelSelectValidationCode);
            this.groupBoxSpreadsheetVariable.Controls.Add(this.labelSpreadsheetVariableName);
            this.groupBoxSpreadsheetVariable.Controls.Add(this.comboBoxModelBuildingHoldOutCode);
            this.groupBoxSpreadsheetVariable.Controls.Add(this.labelVariableName);
            this.groupBoxSpreadsheetVariable.Controls.Add(this.buttonSelectVariable);
            resources.ApplyResources(this.groupBoxSpreadsheetVariable, "groupBoxSpreadsheetVariable");
            this.groupBoxSpreadsheetVariable.Name = "groupBoxSpreadsheetVariable";
            this.groupBoxSpreadsheetVariable.TabStop = false;
            // 
            // labelTrainingSample
            // 
            resources.ApplyResources(this.labelTrainingSample, "labelTrainingSample");
            this.labelTrainingSample.Name = "labelTrainingSample";
            // 
            // comboBoxTrainingSampleCode
            // 
            resources.ApplyResources(this.comboBoxTrainingSampleCode, "comboBoxTrainingSampleCode");
            this.comboBoxTrainingSampleCode.Name = "comboBoxTrainingSampleCode";
            // 
            // labelSelectValidationCode
            // 
            resources.ApplyResources(this.labelSelectValidationCode, "labelSelectValidationCode");
            this.labelSelectValidationCode.Name = "labelSelectValidationCode";
            // 
            // labelSpreadsheetVariableName
            // 
            resources.ApplyResources(this.labelSpreadsheetVariableName, "labelSpreadsheetVariableName");
            this.labelSpreadsheetVariableName.Name = "labelSpreadsheetVariableName";
            // 
            // comboBoxModelBuildingHoldOutCode
            // 
            resources.ApplyResources(this.comboBoxModelBuildingHoldOutCode, "comboBoxModelBuildingHoldOutCode");
            this.comboBoxModelBuildingHoldOutCode.Name = "comboBoxModelBuildingHoldOutCode";
            // 
            // labelVariableName
            // 
            resources.ApplyResources(this.labelVariableName, "labelVariableName");
            this.labelVariableName.Name = "labelVariableName";
            // 
            // buttonSelectVariable
            // 
            resources.ApplyResources(this.buttonSelectVariable, "buttonSelectVariable");
            this.buttonSelectVariable.Name = "buttonSelectVariable";
            this.buttonSelectVariable.Click += new System.EventHandler(this.buttonSelectVariable_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            // 
            // ValidationSampleSelectionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxModelBuildingSampleCodes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ValidationSampleSelectionDialog";
            this.ShowInTaskbar = false;
            this.groupBoxModelBuildingSampleCodes.ResumeLayout(false);
            this.groupBoxPercentageOfCases.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoldOut)).EndInit();
            this.groupBoxSpreadsheetVariable.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Stays null unless the designer adds components, which is why Dispose checks it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Working copy edited by every handler; the constructor fills it from the caller's
		/// Sampling through Copy.
		/// </summary>
		private Sampling m_ValidationSamplingLocal = new Sampling();
        
        /// <summary>
        /// True when no variable name was passed; the constructor then disables the whole variable
        /// group.
        /// </summary>
        private bool m_NoVariableAvailableToSelect = true;
        /// <summary>
        /// Name of the spreadsheet variable whose unique values become the codes; it is set once in
        /// the constructor.
        /// </summary>
        private string m_VariableName = null;
		
        public ValidationSampleSelectionDialog(ProjectProperties pp, ref Spreadsheet spr, ref int[] VBMask, Sampling validationsample, string validationsamplevariable) : base(pp)
		{
            InitializeComponent();

            // Set first because both the radio button check and the code loading below read it.
            m_VariableName = validationsamplevariable;

            // The variable radio button is disabled when no name was passed or the spreadsheet
            // does not know the name (VariableNumber returns zero or less).
            if ((m_VariableName == null) || (m_VariableName == "") || (spr.VariableNumber(m_VariableName)<=0))
                radioButtonModelbuildingQuickUserDefinedVariable.Enabled = false;

			// Centers the dialog on the primary screen's full bounds, taskbar area included; for
			// example, a 1920x1080 screen and a 400x300 dialog give the location (760, 390).
			var workingAreaSize = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            var x = (workingAreaSize.Width - Width) / 2;
            var y = (workingAreaSize.Height - Height) / 2;
            Location = new Point(x, y);
            // Both fields must be stored before SelectVariableAndAddItemsToComboBoxes runs below,
            // since it reads them.
            spreadsheet = spr;
            vbMask = VBMask;

            // Only a null or empty name counts here; a name missing from the spreadsheet still
            // leaves the variable group enabled.
            m_NoVariableAvailableToSelect = (m_VariableName == null) || (m_VariableName == "");
			// The dialog edits a copy, so the caller's Sampling object stays unchanged until it
			// reads the Sampling property after OK.
			m_ValidationSamplingLocal.Copy(validationsample);

            if (m_NoVariableAvailableToSelect)
            {
                radioButtonModelbuildingQuickUserDefinedVariable.Enabled = false;
                groupBoxSpreadsheetVariable.Enabled = false;
                buttonSelectVariable.Enabled = false;
            }

            // The variable method is only restored when a variable name exists; otherwise a saved
            // variable method leaves no radio button checked.
            if (!m_NoVariableAvailableToSelect && (m_ValidationSamplingLocal.SamplingMethod == ValidationSamplingMethod.SpreadsheetVariable))
                radioButtonModelbuildingQuickUserDefinedVariable.Checked = true;
            else if (m_ValidationSamplingLocal.SamplingMethod == ValidationSamplingMethod.PercentageOfCases)
                radioButtonModelBuildingQuickPercentage.Checked = true;
			else if (m_ValidationSamplingLocal.SamplingMethod == ValidationSamplingMethod.NotDefined)
                radioButtonNone.Checked = true;

			// Fills both code lists from the current variable without prompting; the result is not
			// used, so a failure only leaves the lists empty.
			bool varcorrect = SelectVariableAndAddItemsToComboBoxes(false);

            if (m_ValidationSamplingLocal.ClassificationCode != null)
            {
                // ClassificationCode[1] is the validation code and [0] the training code; an empty
                // validation code means no pair was chosen yet.
                if (m_ValidationSamplingLocal.ClassificationCode[1] != "")
                {
                    labelVariableName.Text = m_VariableName;
                    // IndexOf returns -1 when a saved code is no longer among the variable's
                    // values, which clears the selection.
                    comboBoxModelBuildingHoldOutCode.SelectedIndex = comboBoxModelBuildingHoldOutCode.Items.IndexOf(m_ValidationSamplingLocal.ClassificationCode[1]);
                    comboBoxTrainingSampleCode.SelectedIndex = comboBoxTrainingSampleCode.Items.IndexOf(m_ValidationSamplingLocal.ClassificationCode[0]);
                }
            }

			// A negative PercentageCase keeps the designer default of 20.
			if (m_ValidationSamplingLocal.PercentageCase >= 0)
			{
				numericUpDownHoldOut.Value = m_ValidationSamplingLocal.PercentageCase;
			}

            // Runs after the method and codes are restored so that OK reflects them; for the
            // variable method it checks the working copy's own VariableName, not m_VariableName.
            EnableDisableOKButton();

            AddMouseMoveEventsForControl();
		}

        /// <summary>
        /// The variable method needs a variable name and two different codes; the other two methods
        /// need nothing more. Any other method leaves the button as it was.
        /// </summary>
        private void EnableDisableOKButton()
        {
            if ((m_ValidationSamplingLocal.SamplingMethod == ValidationSamplingMethod.NotDefined) ||
                (m_ValidationSamplingLocal.SamplingMethod == ValidationSamplingMethod.PercentageOfCases))
                buttonOK.Enabled = true;
            else
            if (m_ValidationSamplingLocal.SamplingMethod == ValidationSamplingMethod.SpreadsheetVariable)
            {
                // For example, with a non-empty VariableName the codes "A" and "B" enable OK,
                // while "A" and "A" disable it.
                if ((m_ValidationSamplingLocal.VariableName != null) && (m_ValidationSamplingLocal.VariableName.Length>0)
                    && (m_ValidationSamplingLocal.ClassificationCode != null) &&
                    (m_ValidationSamplingLocal.ClassificationCode.Length >= 2) &&
                    (m_ValidationSamplingLocal.ClassificationCode[0] != m_ValidationSamplingLocal.ClassificationCode[1]))
                    buttonOK.Enabled = true;
                else
                    buttonOK.Enabled = false;
            }
        }

        /// <summary>
        /// Marking the request handled stops the default help processing, so only this dialog's
        /// help topic opens.
        /// </summary>
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            hevent.Handled = true;
            CommonFunctions.CallHelp(HelpIds.ID_HelpID_ValidationSampleSelection);
        }

        /// <summary>
        /// Maps each control to its tooltip text; labels, group boxes and the select button fall
        /// through to the base class.
        /// </summary>
        protected override string GetTextToolTip(Control c)
        {
            if (c == radioButtonModelBuildingQuickPercentage)
                return ToolTips.TrainingTestingSampleSelectionDialog_radioButtonModelBuildingQuickPercentage;
            else
            if (c == radioButtonModelbuildingQuickUserDefinedVariable)
                return ToolTips.TrainingTestingSampleSelectionDialog_radioButtonModelbuildingQuickUserDefinedVariable;
            else
            if (c == buttonOK)
                return ToolTips.TrainingTestingSampleSelectionDialog_buttonOK;
            else
            if (c == buttonCancel)
                return ToolTips.TrainingTestingSampleSelectionDialog_buttonCancel;
            else
            if (c == radioButtonNone)
                return ToolTips.TrainingTestingSampleSelectionDialog_radioButtonNone;
            else
            if (c == comboBoxTrainingSampleCode)
                return ToolTips.TrainingTestingSampleSelectionDialog_comboBoxTrainingSampleCode;
            else
            if (c == comboBoxModelBuildingHoldOutCode)
                return ToolTips.TrainingTestingSampleSelectionDialog_comboBoxModelBuildingHoldOutCode;
            else
            if (c == numericUpDownHoldOut)
                return ToolTips.TrainingTestingSampleSelectionDialog_numericUpDownHoldOut;
            else
                return base.GetTextToolTip(c);
        }

        #region Event handling

        /// <summary>
        /// OK is only disabled when no codes exist yet, and EnableDisableOKButton is not rerun
        /// here.
        /// </summary>
        private void radioButtonModelbuildingQuickUserDefinedVariable_Click(object sender, EventArgs e)
		{
			groupBoxSpreadsheetVariable.Enabled = true;
            groupBoxPercentageOfCases.Enabled = false;
            m_ValidationSamplingLocal.SamplingMethod = ValidationSamplingMethod.SpreadsheetVariable;

            // With codes already chosen, the OK state is left unchanged.
            if (m_ValidationSamplingLocal.ClassificationCode == null)
                buttonOK.Enabled = false;
		}

		/// <summary>
		/// A percentage needs no further input, so OK is enabled at once; the value itself is read
		/// only in buttonOK_Click.
		/// </summary>
		private void radioButtonModelBuildingQuickPercentage_Click(object sender, EventArgs e)
		{
			groupBoxSpreadsheetVariable.Enabled = false;
            groupBoxPercentageOfCases.Enabled = true;
            m_ValidationSamplingLocal.SamplingMethod = ValidationSamplingMethod.PercentageOfCases;		
			buttonOK.Enabled = true;
        }

		/// <summary>
		/// Reloads both code lists from the current variable.
		/// </summary>
		private void buttonSelectVariable_Click(object sender, EventArgs e)
		{
			SelectVariableAndAddItemsToComboBoxes(true);
		}

		/// <summary>
		/// Finds m_VariableName among the spreadsheet's variables, reads that variable's unique
		/// values and loads them as text into both combo boxes, returning true only when at least
		/// two codes were loaded. Along the way it sets IsClassificationCodeText, may create a
		/// default ClassificationCode pair, and enables OK.
		/// </summary>
		private bool SelectVariableAndAddItemsToComboBoxes(bool ShowVariableSelectionDialog)
        {
            ShowVariableSelectionDialog = false;

            int numTotalVars = spreadsheet.NumberOfVariables;

            // One preset variable and one selectable variable are passed to the selection call.
            int numDefVars = 1;
            int numSelectableVars = 1;
            int[] SelVars = new int[numSelectableVars];
            SelVars[0] = 0;
            int[] nselcurvar = new int[1];
            nselcurvar[0] = 0;

            if ((m_VariableName != null) && (m_VariableName != ""))
            {
                for (int i = 1; i <= spreadsheet.NumberOfVariables; i++)
                {
                    // Spreadsheet variables are numbered from 1. Names match ignoring case,
                    // surrounding spaces and formatting in the spreadsheet name.
                    if (String.Compare(m_VariableName.Trim(), spreadsheet.StripFormatting(spreadsheet[i].Trim()), true) == 0)
                    {
                        // SelVars and nselcurvar are passed to the selection call as the preset
                        // choice and receive the user's choice.
                        SelVars[0] = i;
                        nselcurvar[0] = 1;
                        break;
                    }
                }
            }

            // Title and prompt are shown by the selection call.
            string DialogTitle = "Select variable for training, hold-out and validation sample";
            string DescText = "Variable";
            // The selection call takes the spreadsheet as a ref object, so it is passed through
            // sh.
            object sh = spreadsheet;

            if (ShowVariableSelectionDialog == true)
            {
                bool bok = false;
                // Repeats until the call returns 0 or a variable is selected.
                do
                {
                    // Starts at -1, so a call that throws leaves bok false and the loop repeats
                    // while no variable is selected.
                    int rslt = -1;
                    try
                    {
                        rslt = STATISTICAFunctionsAddIn.InternalSelectVariables1PROCEED(ref sh, DialogTitle, numDefVars, numSelectableVars,
                                                                       SelVars, nselcurvar, DescText, vbMask);
                        if (rslt != 0)
                        {
                        }

                        else
                            bok = true;
                    }
                    catch
                    {
                        // Re-enables the host application window after the selection call throws,
                        // so it does not stay disabled.
                        Win32.EnableWindow(new System.IntPtr(Application.Handle), true);
                    }
                } while ((nselcurvar[0] <= 0) && (bok == false));
            }
			// Stays null when no variable matched, which makes the method return false at the end.
			System.Array nvalues = null;

            bool bString = true;

            // SelVars[0] stays 0 when no variable matched, so no values are read and the method
            // returns false.
            if (SelVars[0] > 0)
            {
                System.Array TempValues;
                object TempValuesObj;

                try
                {
                    // Unique values come back in two arrays; a variable whose values cannot be
                    // read disables the variable option and falls back to no hold-out if it was
                    // checked.
                    spreadsheet.GetUniqueValues(SelVars[0], false, out nvalues, out TempValuesObj);
                }
                catch
                {
                    radioButtonModelbuildingQuickUserDefinedVariable.Enabled = false;
                    if (radioButtonModelbuildingQuickUserDefinedVariable.Checked) radioButtonNone.Checked = true;

                    return false;
                }

                // The second unique-value array arrives as an object out-parameter and is cast
                // here.
                TempValues = (System.Array)TempValuesObj;

                // A non-empty text entry means the codes are text labels; otherwise the numeric
                // values in nvalues are used.
                if ((TempValues.Length > 0) && ((string)TempValues.GetValue(1) != ""))
                {
                    nvalues = TempValues;
                    bString = true;
                }
                else
                {
                    bString = false;
                }
            }

            if (nvalues != null)
			{
				// At least two distinct codes are needed, one for training and one for validation.
				if (nvalues.Length > 1)
				{
					// aStr has one slot per unique value, so every code is listed once.
					string[] aStr = new string[nvalues.Length];

					int j = 0;
					// The returned array may not start at index 0, so j tracks the position in
					// aStr separately.
					for (int i = nvalues.GetLowerBound(0); i <= nvalues.GetUpperBound(0); i++, j++)
					{
                        if (bString)
                        {
                            aStr[j] = spreadsheet.StripFormatting((string)nvalues.GetValue(i));
                            // The last value written decides the flag, which is the same for every
                            // value in one pass.
                            m_ValidationSamplingLocal.IsClassificationCodeText = true;
                        }
                        else
                        {
                            // Numeric codes are turned into text with the current culture; for
                            // example, 1.0 becomes "1" and 2.5 becomes "2.5", or "2,5" under a
                            // comma-decimal culture. Saved codes are then matched by this text.
                            aStr[j] = ((double)nvalues.GetValue(i)).ToString();
                            m_ValidationSamplingLocal.IsClassificationCodeText = false;
                        }
                    }

					// The lists are enabled only when at least two codes were found.
					comboBoxModelBuildingHoldOutCode.Enabled = true;
					comboBoxTrainingSampleCode.Enabled = true;

					// Both lists hold the same codes, so each case can be assigned to either
					// sample.
					comboBoxModelBuildingHoldOutCode.Items.Clear();
					comboBoxTrainingSampleCode.Items.Clear();

					comboBoxModelBuildingHoldOutCode.Items.AddRange(aStr);
					comboBoxTrainingSampleCode.Items.AddRange(aStr);

                    // A stored pair whose texts are not in the new list leaves the boxes
                    // unselected, while ClassificationCode keeps the old texts until OK is
                    // clicked.
                    if (m_ValidationSamplingLocal.ClassificationCode != null)
                    {
                        comboBoxModelBuildingHoldOutCode.SelectedIndex = comboBoxModelBuildingHoldOutCode.Items.IndexOf(m_ValidationSamplingLocal.ClassificationCode[1]);
                        comboBoxTrainingSampleCode.SelectedIndex = comboBoxTrainingSampleCode.Items.IndexOf(m_ValidationSamplingLocal.ClassificationCode[0]);
                    }
                    else
					{
						// Default pair: the first code for validation and the second for training,
						// which are always different since there are at least two codes.
						comboBoxModelBuildingHoldOutCode.SelectedIndex = 0;
						comboBoxTrainingSampleCode.SelectedIndex = 1;

						// Example: the values 0, 1 and 2 give the lists "0", "1" and "2", so
						// validation gets "0", training gets "1", and the stored pair is {"1",
						// "0"}.
						m_ValidationSamplingLocal.ClassificationCode = new string[2];
						m_ValidationSamplingLocal.ClassificationCode[0] = (string)comboBoxTrainingSampleCode.SelectedItem;
						m_ValidationSamplingLocal.ClassificationCode[1] = (string)comboBoxModelBuildingHoldOutCode.SelectedItem;
					}
				}
				else
				{
					// The message appears only when the user was prompted; the automatic load in
					// the constructor fails silently.
					if (ShowVariableSelectionDialog)
						Core.Resource.MessageBoxOK("Not enough codes for the classification. Select different variable", ProjectProperties);
					return false;
				}

                // The label shows the name passed in, not one chosen in the selection call.
                if (m_VariableName != null)
				    labelVariableName.Text = m_VariableName;

				// Enables OK whenever codes were loaded, without checking that the two chosen
				// codes differ.
				buttonOK.Enabled = true;
				return true;
			}
			else
				return false;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Codes and the percentage are copied from the controls only here, so edits made
			// before Cancel are not stored in them.
			if (m_ValidationSamplingLocal.SamplingMethod == ValidationSamplingMethod.SpreadsheetVariable)
			{
				// The array is created here when the variable method was picked before any codes
				// were loaded.
				if (m_ValidationSamplingLocal.ClassificationCode == null)
					m_ValidationSamplingLocal.ClassificationCode = new string[2];

				// SelectedItem is null when nothing is selected, which leaves a null code.
				m_ValidationSamplingLocal.ClassificationCode[1] = (string)comboBoxModelBuildingHoldOutCode.SelectedItem;
				m_ValidationSamplingLocal.ClassificationCode[0] = (string)comboBoxTrainingSampleCode.SelectedItem;
			}
			else if (m_ValidationSamplingLocal.SamplingMethod == ValidationSamplingMethod.PercentageOfCases)
				m_ValidationSamplingLocal.PercentageCase = (int)numericUpDownHoldOut.Value;
		}

        /// <summary>
        /// Disables both group boxes; on OK nothing is read from them for this method.
        /// </summary>
        private void radioButtonNone_Click(object sender, EventArgs e)
        {
            groupBoxSpreadsheetVariable.Enabled = false;
            groupBoxPercentageOfCases.Enabled = false;
            m_ValidationSamplingLocal.SamplingMethod = ValidationSamplingMethod.NotDefined;
        }
        #endregion

        /// <summary>
        /// Read after the dialog closes; it returns the working copy whether OK or Cancel was
        /// pressed.
        /// </summary>
        public Sampling Sampling
        {
            get { return m_ValidationSamplingLocal; }
        }

        #region Properties

        /// <summary>
        /// Inside this class the name Application refers to this property, not
        /// System.Windows.Forms.Application; its Handle is used to re-enable the host window after
        /// a failed selection call.
        /// </summary>
        STATISTICA.Application Application { get { return ProjectProperties.Application; } }

        #endregion


    }
}
