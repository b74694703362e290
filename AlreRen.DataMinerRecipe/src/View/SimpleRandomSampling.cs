/*
 * Shows a modal dialog for simple random sampling settings: whether to sample a percentage or a
 * number of cases, the value for that mode, and a random seed. The constructor resets the data
 * file's sampling defaults, then builds the model from the saved settings if there are any, or
 * else a new one. It copies the model into the controls. Clicking OK copies the controls back into
 * that same model, which callers read through Sample. Cancel writes nothing to the model. Tooltips
 * are chosen per control, and help opens one fixed topic.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.Engine;
using AlreRen.DataMinerRecipe.Core;
namespace AlreRen.DataMinerRecipe.View
{
	/// <summary>
	/// Page to define Simple Random Sampling properties
	/// </summary>
	[ComVisible(false)]
	public class SimpleRandomSampling : BaseDialogForm
	{
		#region UI Vars declaration
		private NumericUpDown numericUpDownPercentValue;
		private NumericUpDown numericUpDownApproxNumber;
		private RadioButton radioButtonPercentageOfCases;
		private RadioButton radioButtonNumberOfCases;
		private Button buttonXPCancel;
		private Button buttonXPOK;
		private Label labelSamplingSeed;
		private NumericUpDown numericUpDownRandomSeedForSampling;
		#endregion

		#region Logic Vars declaration...
		/// <summary>
		/// The one model shared by UpdateControl (reads), the OK handler (writes) and Sample
		/// (exposes). It is null only until the constructor assigns it.
		/// </summary>
		AlreRen.DataMinerRecipe.Model.SimpleRandomSampling m_Sample = null;
		#endregion

		#region Logic Constructor...
		/// <summary>
		/// Order matters: defaults are set before the saved settings are read. The model is chosen
		/// before InitializeComponent, and the controls exist only after it, so UpdateControl must
		/// come last.
		/// </summary>
		public SimpleRandomSampling(ProjectProperties pp)
			: base(pp)
		{
            // Runs before the check below, so the branch sees whatever settings this call leaves
            // on the data file.
            SetDefaults();

			// Both the sampling object and its settings must be non-null to use the saved values.
			// If either is missing, the parameterless model is used instead.
			if (DataDefinition.DataFile.Sampling != null && 			
				DataDefinition.DataFile.Sampling.SimpleRandomSamplingSettings != null)
				m_Sample = new AlreRen.DataMinerRecipe.Model.SimpleRandomSampling(DataDefinition.DataFile.Sampling.SimpleRandomSamplingSettings);
			else
			{
				m_Sample = new AlreRen.DataMinerRecipe.Model.SimpleRandomSampling();
			}

			// Creates the controls with designer values (seed 500, 50 percent, 500 cases).
			// UpdateControl then overwrites them from the model.
			InitializeComponent();
			// Needs both a non-null m_Sample and the created controls. It throws here if a model
			// value falls outside a control's range.
			UpdateControl();
			AddMouseMoveEventsForControl();
		}
		#endregion

		#region Logic Methods...
		private void SetDefaults()
		{
			DataDefinition.DataFile.SetDefaultsForSimpleRandomSampling();
		}

		protected void UpdateControl()
		{
			// Both buttons take their state from the same flag, so the designer's default of
			// percentage is overridden in either direction.
			radioButtonNumberOfCases.Checked = !m_Sample.IsPercentage;
			radioButtonPercentageOfCases.Checked = m_Sample.IsPercentage;
			// Setting Value outside Minimum..Maximum throws. Cases and RandomSeed must lie in 1 to
			// 99999999, and Percentage must be at least 1.
			numericUpDownApproxNumber.Value = m_Sample.Cases;
			// The double is converted to decimal because NumericUpDown.Value is decimal.
			numericUpDownPercentValue.Value = (decimal)m_Sample.Percentage;
			numericUpDownRandomSeedForSampling.Value = m_Sample.RandomSeed;
		}

		/// <summary>
		/// Matches controls by reference. The seed box and its label are not listed, so they fall
		/// through to the base text.
		/// </summary>
		protected override string GetTextToolTip(Control c)
		{
			if (c == numericUpDownPercentValue) return ToolTips.SimpleRandomSamplingDialog_numericUpDownPercentValue;
			else if (c == numericUpDownApproxNumber) return ToolTips.SimpleRandomSamplingDialog_numericUpDownApproxNumber;
			else if (c == radioButtonPercentageOfCases) return ToolTips.SimpleRandomSamplingDialog_radioButtonPercentageOfCases;
			else if (c == radioButtonNumberOfCases) return ToolTips.SimpleRandomSamplingDialog_radioButtonNumberOfCases;
			else if (c == buttonXPCancel) return ToolTips.SimpleRandomSamplingDialog_buttonXPCancel;
			else if (c == buttonXPOK) return ToolTips.SimpleRandomSamplingDialog_buttonXPOK;
			else return base.GetTextToolTip(c);
		}
		#endregion

		#region Logic Properties...
		/// <summary>
		/// Gets the object to get Sampling settings information
		/// </summary>
		public AlreRen.DataMinerRecipe.Model.SimpleRandomSampling Sample
		{
			// The same instance the OK handler edits. Read it after the dialog closes with OK.
			get
			{
				return m_Sample;
			}
		}

        int MaximumNumberOfCasesForDefaultSetting
        {
            get
            {
                return InputDataFileAccess.MaximumNumberOfCasesForDefaultSetting;
            }
        }
        int MultiplierNVars
        {
            get
            {
                return InputDataFileAccess.MultiplierNVars;
            }
        }

        int MinimumNumberOfCases
        {
            get
            {
                return InputDataFileAccess.MinimumNumberOfCases;
            }
        }

        int MaximumNumberOfCases
        {
            get
            {
                return InputDataFileAccess.MaximumNumberOfCases;
            }
        }

        /// <summary>
        /// Resolves through ProjectProperties on each access. SetDefaults and the constructor both
        /// read the data file through it.
        /// </summary>
        AlreRen.DataMinerRecipe.Model.DataDefinition DataDefinition
        { 
            get
            {
                return ProjectProperties.DataDefinitionModel;
            }
        }
        #endregion

        #region Logic Methods
        /// <summary>
        /// Only the value for the chosen mode is written; the other keeps its previous model value.
        /// The seed is always written. The button's DialogResult of OK closes the form after this
        /// runs.
        /// </summary>
        private void buttonXPOK_Click(object sender, System.EventArgs e)
		{
			// Number-of-cases mode is implied whenever the percentage button is unchecked.
			m_Sample.IsPercentage = radioButtonPercentageOfCases.Checked;
			// Example: in percentage mode with 25.5 entered, Percentage becomes 25.5 and Cases
			// keeps its earlier value.
			if(m_Sample.IsPercentage)
				m_Sample.Percentage = (double)numericUpDownPercentValue.Value;
			else
				m_Sample.Cases = (int)numericUpDownApproxNumber.Value;

			// The seed box is limited to 1 to 99999999, so the cast to int cannot overflow.
			m_Sample.RandomSeed = (int)numericUpDownRandomSeedForSampling.Value;
            
		}

		/// <summary>
		/// Marks the request handled so it is not passed on after the topic is opened.
		/// </summary>
		protected override void OnHelpRequested(HelpEventArgs hevent)
		{
			hevent.Handled = true;
			CommonFunctions.CallHelp(HelpIds.ID_HelpID_SimpleRandomSampling);
		}

		/// <summary>
		/// The form holds nothing of its own to release, so disposal is passed straight to the
		/// base.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}
		#endregion

		#region UI Functions & methods
		/// <summary>
		/// Designer setup. Minimum and Maximum are set before Value, so the defaults of 500 and 50
		/// are within range when assigned. Only the OK button's Click is wired to a handler. Its
		/// DialogResult of OK closes the form after the handler returns.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleRandomSampling));
			this.numericUpDownRandomSeedForSampling = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownPercentValue = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownApproxNumber = new System.Windows.Forms.NumericUpDown();
			this.radioButtonPercentageOfCases = new System.Windows.Forms.RadioButton();
			this.radioButtonNumberOfCases = new System.Windows.Forms.RadioButton();
			this.buttonXPCancel = new System.Windows.Forms.Button();
			this.buttonXPOK = new System.Windows.Forms.Button();
			this.labelSamplingSeed = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRandomSeedForSampling)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPercentValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownApproxNumber)).BeginInit();
			this.SuspendLayout();
			// 
			// numericUpDownRandomSeedForSampling
			// 
			resources.ApplyResources(this.numericUpDownRandomSeedForSampling, "numericUpDownRandomSeedForSampling");
			this.numericUpDownRandomSeedForSampling.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.numericUpDownRandomSeedForSampling.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownRandomSeedForSampling.Name = "numericUpDownRandomSeedForSampling";
			this.numericUpDownRandomSeedForSampling.Tag = "Seed$$$Random seed to be used for sampling.";
			this.numericUpDownRandomSeedForSampling.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
			// 
			// numericUpDownPercentValue
			// 
			this.numericUpDownPercentValue.DecimalPlaces = 2;
			this.numericUpDownPercentValue.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			resources.ApplyResources(this.numericUpDownPercentValue, "numericUpDownPercentValue");
			this.numericUpDownPercentValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownPercentValue.Name = "numericUpDownPercentValue";
			this.numericUpDownPercentValue.Tag = "PercentValue$$$The percentage of cases to use.";
			this.numericUpDownPercentValue.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
			// 
			// numericUpDownApproxNumber
			// 
			resources.ApplyResources(this.numericUpDownApproxNumber, "numericUpDownApproxNumber");
			this.numericUpDownApproxNumber.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.numericUpDownApproxNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownApproxNumber.Name = "numericUpDownApproxNumber";
			this.numericUpDownApproxNumber.Tag = "ApproxNumber$$$The approximate number of cases to use.";
			this.numericUpDownApproxNumber.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
			// 
			// radioButtonPercentageOfCases
			// 
			resources.ApplyResources(this.radioButtonPercentageOfCases, "radioButtonPercentageOfCases");
			this.radioButtonPercentageOfCases.Checked = true;
			this.radioButtonPercentageOfCases.Name = "radioButtonPercentageOfCases";
			this.radioButtonPercentageOfCases.TabStop = true;
			this.radioButtonPercentageOfCases.UseVisualStyleBackColor = true;
			// 
			// radioButtonNumberOfCases
			// 
			resources.ApplyResources(this.radioButtonNumberOfCases, "radioButtonNumberOfCases");
			this.radioButtonNumberOfCases.Name = "radioButtonNumberOfCases";
			this.radioButtonNumberOfCases.UseVisualStyleBackColor = true;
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
			// buttonXPOK
			// 
			this.buttonXPOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.buttonXPOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonXPOK.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.buttonXPOK, "buttonXPOK");
			this.buttonXPOK.Name = "buttonXPOK";
			this.buttonXPOK.UseVisualStyleBackColor = false;
			this.buttonXPOK.Click += new System.EventHandler(this.buttonXPOK_Click);
			// 
			// labelSamplingSeed
			// 
			resources.ApplyResources(this.labelSamplingSeed, "labelSamplingSeed");
			this.labelSamplingSeed.Name = "labelSamplingSeed";
			// 
			// SimpleRandomSampling
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.numericUpDownRandomSeedForSampling);
			this.Controls.Add(this.labelSamplingSeed);
			this.Controls.Add(this.buttonXPCancel);
			this.Controls.Add(this.buttonXPOK);
			this.Controls.Add(this.radioButtonNumberOfCases);
			this.Controls.Add(this.radioButtonPercentageOfCases);
			this.Controls.Add(this.numericUpDownPercentValue);
			this.Controls.Add(this.numericUpDownApproxNumber);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SimpleRandomSampling";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRandomSeedForSampling)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPercentValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownApproxNumber)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
    }
}
