/*
 * A modal options dialog for transfer settings, exchanging values with its caller through the
 * public m_b boolean fields. The caller sets those fields, Load copies them into the checkboxes,
 * and OK copies the checkbox states back before closing with DialogResult.OK. Cancel leaves the
 * fields untouched. When m_targetDBEnforceLatestApproved is true, the three approval checkboxes
 * are forced on and locked. The checkbox and button property setters attach their event handlers,
 * and _bLoading keeps the informational message box quiet while Load fills in the initial states.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SYRANIX
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	internal class frmOptions : System.Windows.Forms.Form
	{

		[DebuggerNonUserCode()]
		public frmOptions()
		{
			// Registered before InitializeComponent, so the form's Load event always runs
			// frmConnect_Load, which fills the checkboxes from the m_b fields.
			Load += new System.EventHandler(frmConnect_Load);
			_bLoading = false;
			// Sets the UI culture before InitializeComponent so that ComponentResourceManager
			// loads texts and layout for the regional culture; this changes the whole thread, not
			// only this form.
			System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
			// Assigning the control properties here runs their setters, which is where the Click
			// and CheckedChanged handlers get attached.
			InitializeComponent();
		}

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool Disposing)
		{
			// Disposing is true only on an explicit Dispose call, and only then are the managed
			// components such as ToolTip1 released.
			if (Disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(Disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Button _cmdCancel;

		/// <summary>
		/// The setter removes the handler from the old button before swapping it in, so a
		/// reassigned button never stays wired and the new one is never subscribed twice.
		/// </summary>
		public virtual System.Windows.Forms.Button cmdCancel
		{
			get
			{
				return _cmdCancel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// A new delegate is built on each call, but removal still works because delegates
				// to the same method on the same instance compare equal.
				EventHandler eventHandler = cmdCancel_Click;
				if (_cmdCancel != null)
				{
					_cmdCancel.Click -= eventHandler;
				}
				_cmdCancel = value;
				if (_cmdCancel != null)
				{
					_cmdCancel.Click += eventHandler;
				}
			}
		}

		private System.Windows.Forms.Button _cmdOK;

		public virtual System.Windows.Forms.Button cmdOK
		{
			get
			{
				return _cmdOK;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdOK_Click;
				if (_cmdOK != null)
				{
					_cmdOK.Click -= eventHandler;
				}
				_cmdOK = value;
				if (_cmdOK != null)
				{
					_cmdOK.Click += eventHandler;
				}
			}
		}

		private System.Windows.Forms.GroupBox _fraSDMSOptions;

		public virtual System.Windows.Forms.GroupBox fraSDMSOptions
		{
			get
			{
				return _fraSDMSOptions;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_fraSDMSOptions = value;
			}
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptions));
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chkOverwriteFolders = new System.Windows.Forms.CheckBox();
            this.chkPreserveLabelValues = new System.Windows.Forms.CheckBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.fraSDMSOptions = new System.Windows.Forms.GroupBox();
            this.chkFailIfNoApproved = new System.Windows.Forms.CheckBox();
            this.chkOnlyTransferIfChanged = new System.Windows.Forms.CheckBox();
            this.chkAutoApprove = new System.Windows.Forms.CheckBox();
            this.chkTransferLatestApproved = new System.Windows.Forms.CheckBox();
            this.fraDESetupOptions = new System.Windows.Forms.GroupBox();
            this.chkCopyDESetupSamples = new System.Windows.Forms.CheckBox();
            this.fraGeneral = new System.Windows.Forms.GroupBox();
            this.chkSystemViewAlpahbetically = new System.Windows.Forms.CheckBox();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.chkRemoveAccountsNotFoundInSource = new System.Windows.Forms.CheckBox();
            this.chkUpdateAccessPermissions = new System.Windows.Forms.CheckBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.fraSDMSOptions.SuspendLayout();
            this.fraDESetupOptions.SuspendLayout();
            this.fraGeneral.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkOverwriteFolders
            // 
            resources.ApplyResources(this.chkOverwriteFolders, "chkOverwriteFolders");
            this.chkOverwriteFolders.Name = "chkOverwriteFolders";
            this.ToolTip1.SetToolTip(this.chkOverwriteFolders, resources.GetString("chkOverwriteFolders.ToolTip"));
            this.chkOverwriteFolders.UseVisualStyleBackColor = true;
            // 
            // chkPreserveLabelValues
            // 
            resources.ApplyResources(this.chkPreserveLabelValues, "chkPreserveLabelValues");
            this.chkPreserveLabelValues.Name = "chkPreserveLabelValues";
            this.ToolTip1.SetToolTip(this.chkPreserveLabelValues, resources.GetString("chkPreserveLabelValues.ToolTip"));
            this.chkPreserveLabelValues.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.UseVisualStyleBackColor = false;
            // 
            // cmdOK
            // 
            this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.UseVisualStyleBackColor = false;
            // 
            // fraSDMSOptions
            // 
            this.fraSDMSOptions.BackColor = System.Drawing.SystemColors.Control;
            this.fraSDMSOptions.Controls.Add(this.Label1);
            this.fraSDMSOptions.Controls.Add(this.chkFailIfNoApproved);
            this.fraSDMSOptions.Controls.Add(this.chkOnlyTransferIfChanged);
            this.fraSDMSOptions.Controls.Add(this.chkAutoApprove);
            this.fraSDMSOptions.Controls.Add(this.chkTransferLatestApproved);
            resources.ApplyResources(this.fraSDMSOptions, "fraSDMSOptions");
            this.fraSDMSOptions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraSDMSOptions.Name = "fraSDMSOptions";
            this.fraSDMSOptions.TabStop = false;
            // 
            // chkFailIfNoApproved
            // 
            resources.ApplyResources(this.chkFailIfNoApproved, "chkFailIfNoApproved");
            this.chkFailIfNoApproved.Name = "chkFailIfNoApproved";
            this.chkFailIfNoApproved.UseVisualStyleBackColor = true;
            // 
            // chkOnlyTransferIfChanged
            // 
            resources.ApplyResources(this.chkOnlyTransferIfChanged, "chkOnlyTransferIfChanged");
            this.chkOnlyTransferIfChanged.Name = "chkOnlyTransferIfChanged";
            this.chkOnlyTransferIfChanged.UseVisualStyleBackColor = true;
            // 
            // chkAutoApprove
            // 
            resources.ApplyResources(this.chkAutoApprove, "chkAutoApprove");
            this.chkAutoApprove.Name = "chkAutoApprove";
            this.chkAutoApprove.UseVisualStyleBackColor = true;
            // 
            // chkTransferLatestApproved
            // 
            resources.ApplyResources(this.chkTransferLatestApproved, "chkTransferLatestApproved");
            this.chkTransferLatestApproved.Name = "chkTransferLatestApproved";
            this.chkTransferLatestApproved.UseVisualStyleBackColor = true;
            // 
            // fraDESetupOptions
            // 
            this.fraDESetupOptions.BackColor = System.Drawing.SystemColors.Control;
            this.fraDESetupOptions.Controls.Add(this.chkPreserveLabelValues);
            this.fraDESetupOptions.Controls.Add(this.chkCopyDESetupSamples);
            resources.ApplyResources(this.fraDESetupOptions, "fraDESetupOptions");
            this.fraDESetupOptions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraDESetupOptions.Name = "fraDESetupOptions";
            this.fraDESetupOptions.TabStop = false;
            // 
            // chkCopyDESetupSamples
            // 
            resources.ApplyResources(this.chkCopyDESetupSamples, "chkCopyDESetupSamples");
            this.chkCopyDESetupSamples.Name = "chkCopyDESetupSamples";
            this.chkCopyDESetupSamples.UseVisualStyleBackColor = true;
            // 
            // fraGeneral
            // 
            this.fraGeneral.BackColor = System.Drawing.SystemColors.Control;
            this.fraGeneral.Controls.Add(this.chkOverwriteFolders);
            this.fraGeneral.Controls.Add(this.chkSystemViewAlpahbetically);
            resources.ApplyResources(this.fraGeneral, "fraGeneral");
            this.fraGeneral.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraGeneral.Name = "fraGeneral";
            this.fraGeneral.TabStop = false;
            // 
            // chkSystemViewAlpahbetically
            // 
            resources.ApplyResources(this.chkSystemViewAlpahbetically, "chkSystemViewAlpahbetically");
            this.chkSystemViewAlpahbetically.Name = "chkSystemViewAlpahbetically";
            this.chkSystemViewAlpahbetically.UseVisualStyleBackColor = true;
            // 
            // GroupBox1
            // 
            this.GroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.GroupBox1.Controls.Add(this.chkRemoveAccountsNotFoundInSource);
            this.GroupBox1.Controls.Add(this.chkUpdateAccessPermissions);
            resources.ApplyResources(this.GroupBox1, "GroupBox1");
            this.GroupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.TabStop = false;
            // 
            // chkRemoveAccountsNotFoundInSource
            // 
            resources.ApplyResources(this.chkRemoveAccountsNotFoundInSource, "chkRemoveAccountsNotFoundInSource");
            this.chkRemoveAccountsNotFoundInSource.Name = "chkRemoveAccountsNotFoundInSource";
            this.chkRemoveAccountsNotFoundInSource.UseVisualStyleBackColor = true;
            // 
            // chkUpdateAccessPermissions
            // 
            resources.ApplyResources(this.chkUpdateAccessPermissions, "chkUpdateAccessPermissions");
            this.chkUpdateAccessPermissions.Name = "chkUpdateAccessPermissions";
            this.chkUpdateAccessPermissions.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.Name = "Label1";
            // 
            // frmOptions
            // 
            this.AcceptButton = this.cmdOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.cmdCancel;
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.fraGeneral);
            this.Controls.Add(this.fraDESetupOptions);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.fraSDMSOptions);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.fraSDMSOptions.ResumeLayout(false);
            this.fraSDMSOptions.PerformLayout();
            this.fraDESetupOptions.ResumeLayout(false);
            this.fraDESetupOptions.PerformLayout();
            this.fraGeneral.ResumeLayout(false);
            this.fraGeneral.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		private System.Windows.Forms.CheckBox _chkTransferLatestApproved;

		/// <summary>
		/// Assigning this checkbox wires CheckedChanged to the handler that enables or disables the
		/// auto-approve and fail-if-none boxes.
		/// </summary>
		internal virtual System.Windows.Forms.CheckBox chkTransferLatestApproved
		{
			get
			{
				return _chkTransferLatestApproved;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = chkTransferLatestApproved_CheckedChanged;
				if (_chkTransferLatestApproved != null)
				{
					_chkTransferLatestApproved.CheckedChanged -= eventHandler;
				}
				_chkTransferLatestApproved = value;
				if (_chkTransferLatestApproved != null)
				{
					_chkTransferLatestApproved.CheckedChanged += eventHandler;
				}
			}
		}
		private System.Windows.Forms.GroupBox _fraDESetupOptions;

		public virtual System.Windows.Forms.GroupBox fraDESetupOptions
		{
			get
			{
				return _fraDESetupOptions;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_fraDESetupOptions = value;
			}
		}
		private System.Windows.Forms.CheckBox _chkCopyDESetupSamples;

		internal virtual System.Windows.Forms.CheckBox chkCopyDESetupSamples
		{
			get
			{
				return _chkCopyDESetupSamples;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_chkCopyDESetupSamples = value;
			}
		}
		private System.Windows.Forms.CheckBox _chkAutoApprove;

		internal virtual System.Windows.Forms.CheckBox chkAutoApprove
		{
			get
			{
				return _chkAutoApprove;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_chkAutoApprove = value;
			}
		}
		private System.Windows.Forms.GroupBox _fraGeneral;

		public virtual System.Windows.Forms.GroupBox fraGeneral
		{
			get
			{
				return _fraGeneral;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_fraGeneral = value;
			}
		}
		private System.Windows.Forms.CheckBox _chkSystemViewAlpahbetically;

		internal virtual System.Windows.Forms.CheckBox chkSystemViewAlpahbetically
		{
			get
			{
				return _chkSystemViewAlpahbetically;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_chkSystemViewAlpahbetically = value;
			}
		}
		private System.Windows.Forms.CheckBox _chkOverwriteFolders;

		internal virtual System.Windows.Forms.CheckBox chkOverwriteFolders
		{
			get
			{
				return _chkOverwriteFolders;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_chkOverwriteFolders = value;
			}
		}
		private System.Windows.Forms.CheckBox _chkOnlyTransferIfChanged;

		/// <summary>
		/// Assigning this checkbox wires the handler that shows a description message when it is
		/// toggled.
		/// </summary>
		internal virtual System.Windows.Forms.CheckBox chkOnlyTransferIfChanged
		{
			get
			{
				return _chkOnlyTransferIfChanged;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = chkOnlyTransferIfChanged_CheckedChanged;
				if (_chkOnlyTransferIfChanged != null)
				{
					_chkOnlyTransferIfChanged.CheckedChanged -= eventHandler;
				}
				_chkOnlyTransferIfChanged = value;
				if (_chkOnlyTransferIfChanged != null)
				{
					_chkOnlyTransferIfChanged.CheckedChanged += eventHandler;
				}
			}
		}
		private System.Windows.Forms.CheckBox _chkPreserveLabelValues;

		internal virtual System.Windows.Forms.CheckBox chkPreserveLabelValues
		{
			get
			{
				return _chkPreserveLabelValues;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_chkPreserveLabelValues = value;
			}
		}
		private System.Windows.Forms.CheckBox _chkFailIfNoApproved;

		internal virtual System.Windows.Forms.CheckBox chkFailIfNoApproved
		{
			get
			{
				return _chkFailIfNoApproved;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_chkFailIfNoApproved = value;
			}
		}
		private System.Windows.Forms.GroupBox _GroupBox1;

		public virtual System.Windows.Forms.GroupBox GroupBox1
		{
			get
			{
				return _GroupBox1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox1 = value;
			}
		}
		private System.Windows.Forms.CheckBox _chkRemoveAccountsNotFoundInSource;

		internal virtual System.Windows.Forms.CheckBox chkRemoveAccountsNotFoundInSource
		{
			get
			{
				return _chkRemoveAccountsNotFoundInSource;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_chkRemoveAccountsNotFoundInSource = value;
			}
		}
		private System.Windows.Forms.CheckBox _chkUpdateAccessPermissions;

		internal virtual System.Windows.Forms.CheckBox chkUpdateAccessPermissions
		{
			get
			{
				return _chkUpdateAccessPermissions;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_chkUpdateAccessPermissions = value;
			}
		}
		private System.Windows.Forms.Label _Label1;

		internal virtual System.Windows.Forms.Label Label1
		{
			get
			{
				return _Label1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}

		/// <summary>
		/// Input and output values: set these before showing the dialog and read them after it
		/// returns OK.
		/// </summary>
		public bool m_bGetLatestApproved;
		public bool m_bAutoApprove;
		public bool m_bFailIfNoApproved;
		public bool m_bCopyDESetupSamples;
		public bool m_bSystemViewAlphabetically;
		public bool m_bOverwriteFolders;
		public bool m_bOnlyTransferIfChanged;
		public bool m_bPreserveLabelValues;
        /// <summary>
        /// Mirrors chkUpdateAccessPermissions, not a checkbox of a similar name.
        /// </summary>
        public bool m_bAlwaysTransferACL;
        /// <summary>
        /// Mirrors chkRemoveAccountsNotFoundInSource.
        /// </summary>
        public bool m_bRemoveMissingAccountsFromDestination;
        /// <summary>
        /// Input only: Load reads it to lock the approval boxes, and OK never writes it.
        /// </summary>
        public bool m_targetDBEnforceLatestApproved;
        /// <summary>
        /// True only while Load is assigning initial states, so that
        /// chkOnlyTransferIfChanged_CheckedChanged can tell programmatic changes from user clicks.
        /// </summary>
        private bool _bLoading;

		private void cmdCancel_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Because CancelButton is cmdCancel, Esc also ends up here, and the m_b fields keep
			// whatever the caller set.
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		private void cmdOK_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Any state other than Unchecked (0) counts as true, so Indeterminate also gives true.
			// Disabled boxes are still read, so in enforce mode the three approval fields come
			// back true.
			m_bGetLatestApproved = chkTransferLatestApproved.CheckState != 0;
			m_bAutoApprove = chkAutoApprove.CheckState != 0;
			m_bFailIfNoApproved = chkFailIfNoApproved.CheckState != 0;
			m_bCopyDESetupSamples = chkCopyDESetupSamples.CheckState != 0;
			m_bSystemViewAlphabetically = chkSystemViewAlpahbetically.CheckState != 0;
			m_bOverwriteFolders = chkOverwriteFolders.CheckState != 0;
			m_bOnlyTransferIfChanged = chkOnlyTransferIfChanged.CheckState != 0;
			m_bPreserveLabelValues = chkPreserveLabelValues.CheckState != 0;
			m_bAlwaysTransferACL = chkUpdateAccessPermissions.CheckState != 0;
			m_bRemoveMissingAccountsFromDestination = chkRemoveAccountsNotFoundInSource.CheckState != 0;

			// AcceptButton is cmdOK, so Enter also runs this handler.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		private void frmConnect_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Must be set before any CheckState assignment so that the CheckedChanged handlers
			// raised below see it.
			_bLoading = true;

			try {
				if (m_targetDBEnforceLatestApproved)
				{
					// Checking this raises its CheckedChanged, which re-enables the two dependent
					// boxes; the disables below must come after it or they would be undone.
					chkTransferLatestApproved.CheckState = CheckState.Checked;
					chkAutoApprove.CheckState = CheckState.Checked;
					chkFailIfNoApproved.CheckState = CheckState.Checked;
					chkTransferLatestApproved.Enabled = false;
					chkAutoApprove.Enabled = false;
					chkFailIfNoApproved.Enabled = false;
				}
				else
				{
					// IIf returns a boxed 1 or 0, which is converted to Checked or Unchecked; for
					// example m_bGetLatestApproved true gives 1, which gives Checked.
					chkTransferLatestApproved.CheckState = (CheckState)Conversions.ToInteger(Interaction.IIf(m_bGetLatestApproved, 1, 0));
					// CheckedChanged fires only on a real change, and the box starts unchecked, so
					// assigning Unchecked raises nothing and leaves the dependents enabled; this
					// disables them explicitly.
					if (!m_bGetLatestApproved)
					{
						chkFailIfNoApproved.Enabled = false;
						chkAutoApprove.Enabled = false;
					}
					// The dependent values are loaded even when their boxes are disabled, so OK
					// writes back the caller's values rather than losing them.
					chkFailIfNoApproved.CheckState = (CheckState)Conversions.ToInteger(Interaction.IIf(m_bFailIfNoApproved, 1, 0));
					chkAutoApprove.CheckState = (CheckState)Conversions.ToInteger(Interaction.IIf(m_bAutoApprove, 1, 0));
				}

				
				chkCopyDESetupSamples.CheckState = (CheckState)Conversions.ToInteger(Interaction.IIf(m_bCopyDESetupSamples, 1, 0));
				chkSystemViewAlpahbetically.CheckState = (CheckState)Conversions.ToInteger(Interaction.IIf(m_bSystemViewAlphabetically, 1, 0));
				chkOverwriteFolders.CheckState = (CheckState)Conversions.ToInteger(Interaction.IIf(m_bOverwriteFolders, 1, 0));
				// This may raise CheckedChanged; _bLoading being true keeps its message box from
				// appearing during load.
				chkOnlyTransferIfChanged.CheckState = (CheckState)Conversions.ToInteger(Interaction.IIf(m_bOnlyTransferIfChanged, 1, 0));
				chkPreserveLabelValues.CheckState = (CheckState)Conversions.ToInteger(Interaction.IIf(m_bPreserveLabelValues, 1, 0));
				chkUpdateAccessPermissions.CheckState = (CheckState)Conversions.ToInteger(Interaction.IIf(m_bAlwaysTransferACL, 1, 0));
				chkRemoveAccountsNotFoundInSource.CheckState = (CheckState)Conversions.ToInteger(Interaction.IIf(m_bRemoveMissingAccountsFromDestination, 1, 0));
				LoadResStrings();
			} catch (Exception ex) {
				// Any failure is shown to the user and the form stays open, with the boxes before
				// the failing step already set.
				Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly);
			} finally{
				// Cleared in finally so that later user toggles show the message even if loading
				// threw.
				_bLoading = false;
			}
		}

		private void LoadResStrings()
		{
			// A separate ToolTip not added to components, used only for the text from the
			// resources class.
			ToolTip toolTip = new ToolTip();
			toolTip.SetToolTip(chkOnlyTransferIfChanged, My.Resources.Resources.OnlyTransferIfChangedDescription);
		}

		private void chkTransferLatestApproved_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Mirrors the sender's checked state onto the two dependent boxes: unchecked disables
			// both, checked enables both.
			if (((CheckBox)sender).Checked == false) {
				chkFailIfNoApproved.Enabled = false;
				chkAutoApprove.Enabled = false;
			} else {
				chkFailIfNoApproved.Enabled = true;
				chkAutoApprove.Enabled = true;
			}
		}

		private void chkOnlyTransferIfChanged_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Shows the same text as the tooltip on every user toggle, whether the box is checked
			// or unchecked.
			if (chkOnlyTransferIfChanged.Checked && !_bLoading)
				Interaction.MsgBox(My.Resources.Resources.OnlyTransferIfChangedDescription, MsgBoxStyle.Information);
		}
	}
}
