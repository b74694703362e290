/*
 * A modal logon dialog lists the machine's ODBC data sources, collects a database user and
 * password plus enterprise account credentials, and connects through modSupport. Callers may
 * preset the public m_ fields before showing it. frmConnect_Load creates a TalreRix object manager
 * and ends the application if that fails; it then fills the data source list and copies the preset
 * fields into the controls. cmdOK_Click copies the controls back into the same fields and builds
 * ConnectionString from them. On a successful logon it stores the object manager and SPC object
 * and sets ValidConnection before closing; cmdCancel_Click clears that flag instead.
 */
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;



namespace SYRANIX
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	internal partial class frmConnect : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds ToolTip1, which is created with this container, so Dispose releases both.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Each backing field is reached through the property of the same name without the
		/// underscore; the properties for the text boxes, the check box and the buttons also attach
		/// this form's event handlers.
		/// </summary>
		private System.Windows.Forms.TextBox _txtSEWSSUser;
		private System.Windows.Forms.TextBox _txtSEWSSPassword;
		private System.Windows.Forms.CheckBox _chkUseIntegratedAuthentication;
		private System.Windows.Forms.Label _lblSEWSSUser;
		private System.Windows.Forms.Label _lblSEWSSPassword;
		private System.Windows.Forms.GroupBox _fraEnterpriseLogin;
		private System.Windows.Forms.Button _cmdCancel;
		private System.Windows.Forms.Button _cmdOK;
		private System.Windows.Forms.Button _cmdRefresh;
		private System.Windows.Forms.TextBox _txtPWD;
		private System.Windows.Forms.TextBox _txtUser;
		private System.Windows.Forms.ComboBox _cmbDSN;
		private System.Windows.Forms.Label _lblPassword;
		private System.Windows.Forms.Label _lblUID;
		private System.Windows.Forms.Label _lblDSN;
		private System.Windows.Forms.GroupBox _fraODBCLogin;
		
		/// <summary>
		/// GetDSNsAndDrivers declares locals with these names, and inside that method the locals
		/// hide these constants.
		/// </summary>
		const int SQL_SUCCESS = 0;
		const int SQL_FETCH_NEXT = 1;
		
		/// <summary>
		/// The m_ fields are both input and output: a caller may set them before showing the form
		/// to prefill the controls, and reads them after it closes. Every OK click overwrites the
		/// six entry fields from the controls, even when the logon then fails.
		/// </summary>
		public bool m_ValidConnection;
		public string m_DSN;
		public string m_UID;
		public string m_PWD;
		public bool m_bUseIntegrated;
		public string m_SEWSSUser;
		public string m_SEWSSPwd;
		/// <summary>
		/// Set to a new ObjectManagerClass in frmConnect_Load and replaced by the result of
		/// ConnectToEnterprise on logon; m_SPC comes from GetSPC(m_OM).
		/// </summary>
		public TalreRix.ObjectManager m_OM;
		public SPCLib.CssSPC m_SPC;
		/// <summary>
		/// VBByRefStr passes each .NET string as a writable ANSI buffer and copies the text back,
		/// so cbDSNMax and cbDescriptionMax must not exceed the lengths of the strings passed in.
		/// </summary>
		[DllImport("ODBC32.DLL", CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		static extern int SQLDataSources(IntPtr henv, short fDirection, [MarshalAs(UnmanagedType.VBByRefStr)] ref string szDSN, short cbDSNMax, ref short pcbDSN, [MarshalAs(UnmanagedType.VBByRefStr)] ref string szDescription, short cbDescriptionMax, ref short pcbDescription);
		/// <summary>
		/// Fills env with a new ODBC environment handle; a return of -1 is SQL_ERROR, which
		/// GetDSNsAndDrivers treats as failure.
		/// </summary>
		[DllImport("ODBC32.DLL", CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		static extern int SQLAllocEnv(ref IntPtr env);
		
		public frmConnect() : base()
		{
			// The UI culture is set to the current culture before InitializeComponent, so the
			// ApplyResources calls there load resources for the user's regional culture.
			Load += frmConnect_Load;
			
			
			//This call is required by the Windows Form Designer.
			
			System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
			InitializeComponent();
		}
		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if ((components != null))
				{
					components.Dispose();
				}
			}
			base.Dispose(Disposing);
		}
		
		public System.Windows.Forms.ToolTip ToolTip1;
		/// <summary>
		/// Controls are assigned through the properties rather than the underscore fields, so each
		/// property setter attaches its event handlers as the control is created. Captions applied
		/// here from resources are later overwritten by LoadResStrings.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConnect));
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdRefresh = new System.Windows.Forms.Button();
            this.fraEnterpriseLogin = new System.Windows.Forms.GroupBox();
            this.txtSEWSSUser = new System.Windows.Forms.TextBox();
            this.txtSEWSSPassword = new System.Windows.Forms.TextBox();
            this.chkUseIntegratedAuthentication = new System.Windows.Forms.CheckBox();
            this.lblSEWSSUser = new System.Windows.Forms.Label();
            this.lblSEWSSPassword = new System.Windows.Forms.Label();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.fraODBCLogin = new System.Windows.Forms.GroupBox();
            this.txtPWD = new System.Windows.Forms.TextBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.cmbDSN = new System.Windows.Forms.ComboBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUID = new System.Windows.Forms.Label();
            this.lblDSN = new System.Windows.Forms.Label();
            this.fraEnterpriseLogin.SuspendLayout();
            this.fraODBCLogin.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.cmdRefresh.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.cmdRefresh, "cmdRefresh");
            this.cmdRefresh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdRefresh.Name = "cmdRefresh";
            this.ToolTip1.SetToolTip(this.cmdRefresh, resources.GetString("cmdRefresh.ToolTip"));
            this.cmdRefresh.UseVisualStyleBackColor = false;
            // 
            // fraEnterpriseLogin
            // 
            this.fraEnterpriseLogin.BackColor = System.Drawing.SystemColors.Control;
            this.fraEnterpriseLogin.Controls.Add(this.txtSEWSSUser);
            this.fraEnterpriseLogin.Controls.Add(this.txtSEWSSPassword);
            this.fraEnterpriseLogin.Controls.Add(this.chkUseIntegratedAuthentication);
            this.fraEnterpriseLogin.Controls.Add(this.lblSEWSSUser);
            this.fraEnterpriseLogin.Controls.Add(this.lblSEWSSPassword);
            resources.ApplyResources(this.fraEnterpriseLogin, "fraEnterpriseLogin");
            this.fraEnterpriseLogin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraEnterpriseLogin.Name = "fraEnterpriseLogin";
            this.fraEnterpriseLogin.TabStop = false;
            // 
            // txtSEWSSUser
            // 
            this.txtSEWSSUser.AcceptsReturn = true;
            this.txtSEWSSUser.BackColor = System.Drawing.SystemColors.Window;
            this.txtSEWSSUser.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtSEWSSUser, "txtSEWSSUser");
            this.txtSEWSSUser.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSEWSSUser.Name = "txtSEWSSUser";
            // 
            // txtSEWSSPassword
            // 
            this.txtSEWSSPassword.AcceptsReturn = true;
            this.txtSEWSSPassword.BackColor = System.Drawing.SystemColors.Window;
            this.txtSEWSSPassword.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtSEWSSPassword, "txtSEWSSPassword");
            this.txtSEWSSPassword.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSEWSSPassword.Name = "txtSEWSSPassword";
            // 
            // chkUseIntegratedAuthentication
            // 
            this.chkUseIntegratedAuthentication.BackColor = System.Drawing.SystemColors.Control;
            this.chkUseIntegratedAuthentication.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.chkUseIntegratedAuthentication, "chkUseIntegratedAuthentication");
            this.chkUseIntegratedAuthentication.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkUseIntegratedAuthentication.Name = "chkUseIntegratedAuthentication";
            this.chkUseIntegratedAuthentication.UseVisualStyleBackColor = false;
            // 
            // lblSEWSSUser
            // 
            this.lblSEWSSUser.BackColor = System.Drawing.SystemColors.Control;
            this.lblSEWSSUser.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.lblSEWSSUser, "lblSEWSSUser");
            this.lblSEWSSUser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSEWSSUser.Name = "lblSEWSSUser";
            // 
            // lblSEWSSPassword
            // 
            this.lblSEWSSPassword.BackColor = System.Drawing.SystemColors.Control;
            this.lblSEWSSPassword.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.lblSEWSSPassword, "lblSEWSSPassword");
            this.lblSEWSSPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSEWSSPassword.Name = "lblSEWSSPassword";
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
            // fraODBCLogin
            // 
            this.fraODBCLogin.BackColor = System.Drawing.SystemColors.Control;
            this.fraODBCLogin.Controls.Add(this.cmdRefresh);
            this.fraODBCLogin.Controls.Add(this.txtPWD);
            this.fraODBCLogin.Controls.Add(this.txtUser);
            this.fraODBCLogin.Controls.Add(this.cmbDSN);
            this.fraODBCLogin.Controls.Add(this.lblPassword);
            this.fraODBCLogin.Controls.Add(this.lblUID);
            this.fraODBCLogin.Controls.Add(this.lblDSN);
            resources.ApplyResources(this.fraODBCLogin, "fraODBCLogin");
            this.fraODBCLogin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraODBCLogin.Name = "fraODBCLogin";
            this.fraODBCLogin.TabStop = false;
            // 
            // txtPWD
            // 
            this.txtPWD.AcceptsReturn = true;
            this.txtPWD.BackColor = System.Drawing.SystemColors.Window;
            this.txtPWD.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtPWD, "txtPWD");
            this.txtPWD.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPWD.Name = "txtPWD";
            // 
            // txtUser
            // 
            this.txtUser.AcceptsReturn = true;
            this.txtUser.BackColor = System.Drawing.SystemColors.Window;
            this.txtUser.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtUser, "txtUser");
            this.txtUser.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtUser.Name = "txtUser";
            // 
            // cmbDSN
            // 
            this.cmbDSN.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDSN.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbDSN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbDSN, "cmbDSN");
            this.cmbDSN.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbDSN.Name = "cmbDSN";
            this.cmbDSN.Sorted = true;
            // 
            // lblPassword
            // 
            this.lblPassword.BackColor = System.Drawing.SystemColors.Control;
            this.lblPassword.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPassword.Name = "lblPassword";
            // 
            // lblUID
            // 
            this.lblUID.BackColor = System.Drawing.SystemColors.Control;
            this.lblUID.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.lblUID, "lblUID");
            this.lblUID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUID.Name = "lblUID";
            // 
            // lblDSN
            // 
            this.lblDSN.BackColor = System.Drawing.SystemColors.Control;
            this.lblDSN.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.lblDSN, "lblDSN");
            this.lblDSN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDSN.Name = "lblDSN";
            // 
            // frmConnect
            // 
            this.AcceptButton = this.cmdOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.cmdCancel;
            this.Controls.Add(this.fraEnterpriseLogin);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.fraODBCLogin);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConnect";
            this.ShowInTaskbar = false;
            this.fraEnterpriseLogin.ResumeLayout(false);
            this.fraEnterpriseLogin.PerformLayout();
            this.fraODBCLogin.ResumeLayout(false);
            this.fraODBCLogin.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// The setter removes the Enter handler from the previous text box and adds it to the new
        /// one. Synchronized locks the form instance while the swap happens. Assigning
        /// _txtSEWSSUser directly would leave the handler unattached.
        /// </summary>
        public virtual System.Windows.Forms.TextBox txtSEWSSUser
		{
			[System.Diagnostics.DebuggerStepThrough()]get
			{
				return _txtSEWSSUser;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				EventHandler eventHandler = txtSEWSSUser_Enter;
				if (_txtSEWSSUser != null)
				{
					_txtSEWSSUser.Enter -= eventHandler;
				}
				_txtSEWSSUser = value;
				if (_txtSEWSSUser != null)
				{
					_txtSEWSSUser.Enter += eventHandler;
				}
			}
		}
		public virtual System.Windows.Forms.TextBox txtSEWSSPassword
		{
			[System.Diagnostics.DebuggerStepThrough()]get
			{
				return _txtSEWSSPassword;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				EventHandler eventHandler = txtSEWSSPassword_Enter;
				if (_txtSEWSSPassword != null)
				{
					_txtSEWSSPassword.Enter -= eventHandler;
				}
				_txtSEWSSPassword = value;
				if (_txtSEWSSPassword != null)
				{
					_txtSEWSSPassword.Enter += eventHandler;
				}
			}
		}
		public virtual System.Windows.Forms.CheckBox chkUseIntegratedAuthentication
		{
			[System.Diagnostics.DebuggerStepThrough()]get
			{
				return _chkUseIntegratedAuthentication;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				EventHandler eventHandler = chkUseIntegratedAuthentication_CheckStateChanged;
				if (_chkUseIntegratedAuthentication != null)
				{
					_chkUseIntegratedAuthentication.CheckStateChanged -= eventHandler;
				}
				_chkUseIntegratedAuthentication = value;
				if (_chkUseIntegratedAuthentication != null)
				{
					_chkUseIntegratedAuthentication.CheckStateChanged += eventHandler;
				}
			}
		}
		public virtual System.Windows.Forms.Label lblSEWSSUser
		{
			[System.Diagnostics.DebuggerStepThrough()]get
			{
				return _lblSEWSSUser;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				_lblSEWSSUser = value;
			}
		}
		public virtual System.Windows.Forms.Label lblSEWSSPassword
		{
			[System.Diagnostics.DebuggerStepThrough()]get
			{
				return _lblSEWSSPassword;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				_lblSEWSSPassword = value;
			}
		}
		public virtual System.Windows.Forms.GroupBox fraEnterpriseLogin
		{
			[System.Diagnostics.DebuggerStepThrough()]get
			{
				return _fraEnterpriseLogin;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				_fraEnterpriseLogin = value;
			}
		}
		public virtual System.Windows.Forms.Button cmdCancel
		{
			[System.Diagnostics.DebuggerStepThrough()]get
			{
				return _cmdCancel;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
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
		public virtual System.Windows.Forms.Button cmdOK
		{
			[System.Diagnostics.DebuggerStepThrough()]get
			{
				return _cmdOK;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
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
		public virtual System.Windows.Forms.Button cmdRefresh
		{
			[System.Diagnostics.DebuggerStepThrough()]get
			{
				return _cmdRefresh;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				EventHandler eventHandler = cmdRefresh_Click;
				if (_cmdRefresh != null)
				{
					_cmdRefresh.Click -= eventHandler;
				}
				_cmdRefresh = value;
				if (_cmdRefresh != null)
				{
					_cmdRefresh.Click += eventHandler;
				}
			}
		}
		public virtual System.Windows.Forms.TextBox txtPWD
		{
			[System.Diagnostics.DebuggerStepThrough()]get
			{
				return _txtPWD;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				EventHandler eventHandler = txtPWD_Enter;
				if (_txtPWD != null)
				{
					_txtPWD.Enter -= eventHandler;
				}
				_txtPWD = value;
				if (_txtPWD != null)
				{
					_txtPWD.Enter += eventHandler;
				}
			}
		}
		public virtual System.Windows.Forms.TextBox txtUser
		{
			[System.Diagnostics.DebuggerStepThrough()]get
			{
				return _txtUser;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				EventHandler eventHandler = txtUser_Enter;
				if (_txtUser != null)
				{
					_txtUser.Enter -= eventHandler;
				}
				_txtUser = value;
				if (_txtUser != null)
				{
					_txtUser.Enter += eventHandler;
				}
			}
		}
		public virtual System.Windows.Forms.ComboBox cmbDSN
		{
			[System.Diagnostics.DebuggerStepThrough()]get
			{
				return _cmbDSN;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				_cmbDSN = value;
			}
		}
		public virtual System.Windows.Forms.Label lblPassword
		{
			[System.Diagnostics.DebuggerStepThrough()]get
			{
				return _lblPassword;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				_lblPassword = value;
			}
		}
		public virtual System.Windows.Forms.Label lblUID
		{
			[System.Diagnostics.DebuggerStepThrough()]get
			{
				return _lblUID;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				_lblUID = value;
			}
		}
		public virtual System.Windows.Forms.Label lblDSN
		{
			[System.Diagnostics.DebuggerStepThrough()]get
			{
				return _lblDSN;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				_lblDSN = value;
			}
		}
		public virtual System.Windows.Forms.GroupBox fraODBCLogin
		{
			[System.Diagnostics.DebuggerStepThrough()]get
			{
				return _fraODBCLogin;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set
			{
				_fraODBCLogin = value;
			}
		}
		
		
		/// <summary>
		/// Within this form, only cmdOK_Click sets this to true, and only after both
		/// ConnectToEnterprise and GetSPC return without throwing.
		/// </summary>
		public bool ValidConnection
		{
			get
			{
				return m_ValidConnection;
			}
			
		}
		
		public string ConnectionString
		{
			get
			{
				// For example, m_DSN "Sales", m_UID "sa" and an empty m_PWD give
				// "DSN=Sales;UID=sa;PWD=;".
				return "DSN=" + m_DSN + ";UID=" + m_UID + ";PWD=" + m_PWD + ";";
				
			}
		}
		
		private void  chkUseIntegratedAuthentication_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			// When checked, cmdOK_Click passes empty strings instead of the enterprise user and
			// password, so those fields are disabled here. Any text typed in them is still copied
			// into m_SEWSSUser and m_SEWSSPwd.
			if (chkUseIntegratedAuthentication.CheckState == System.Windows.Forms.CheckState.Checked)
			{
				
				lblSEWSSUser.Enabled = false;
				lblSEWSSPassword.Enabled = false;
				txtSEWSSUser.Enabled = false;
				txtSEWSSPassword.Enabled = false;
				
			}
			else
			{
				
				lblSEWSSUser.Enabled = true;
				lblSEWSSPassword.Enabled = true;
				txtSEWSSUser.Enabled = true;
				txtSEWSSPassword.Enabled = true;
				
			}
		}
		
		private void  cmdCancel_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			
			// cmdCancel is also the form's CancelButton, so pressing Escape runs this handler as
			// well.
			m_ValidConnection = false;
			
			this.Close();
			
		}
		
		/// <summary>
		/// Logs on to the chosen data source with the enterprise account, or with integrated
		/// sign-on, and closes the dialog once connected. A failed logon keeps the dialog open.
		/// </summary>
		private void  cmdOK_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// The list is a DropDownList and GetDSNsAndDrivers selects index 0 whenever it has
			// items, so this branch is reached only when no data source was found.
			if (cmbDSN.SelectedIndex < 0)
			{
				MessageBox.Show(SYRANIX.My.Resources.Resources.str112, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			
			// The values are copied before the logon attempt, so they survive a failure and
			// prefill the controls the next time the form loads.
			m_DSN = cmbDSN.Text;
			m_UID = txtUser.Text;
			m_PWD = txtPWD.Text;
			m_bUseIntegrated = chkUseIntegratedAuthentication.CheckState == System.Windows.Forms.CheckState.Checked;
			m_SEWSSUser = txtSEWSSUser.Text;
			m_SEWSSPwd = txtSEWSSPassword.Text;
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				// An empty enterprise user makes ConnectToEnterprise use integrated sign-on.
				m_OM = modSupport.ConnectToEnterprise(ConnectionString, m_bUseIntegrated ? "" : m_SEWSSUser, m_bUseIntegrated ? "" : m_SEWSSPwd);
				// GetSPC must follow ConnectToEnterprise because it reads the new m_OM. If GetSPC
				// throws, m_OM already holds the new object but ValidConnection is set false.
				m_SPC = modSupport.GetSPC(m_OM);
				m_ValidConnection = true;
				// The cursor is reset before Close here, and before the message box in the catch
				// block, so neither path leaves the wait cursor showing.
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				this.Close();
			}
			catch(Exception excep)
			{
				// SetProjectError records the exception in the Visual Basic Err object and
				// ClearProjectError resets it. The dialog stays open so the user can change the
				// entries and try again.
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(excep);
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				m_ValidConnection = false;
				MessageBox.Show(SYRANIX.My.Resources.Resources.str113 + "\r\n\r\n" + excep.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
		}
		
		/// <summary>
		/// Fills the data source list with the ODBC data sources (user and system) that the driver
		/// manager knows, and selects the first one.
		/// </summary>
		private void  GetDSNsAndDrivers()
		{
			const short SQL_FETCH_NEXT = 1;
			const int SQL_SUCCESS = 0;
			const int SQL_SUCCESS_WITH_INFO = 1;
			IntPtr henv = IntPtr.Zero;
			// Both buffers are 1024 spaces long, matching the 1024 passed as the maximum lengths
			// in each SQLDataSources call.
			string sDSNItem = new string(' ', 1024);
			string sDRVItem = new string(' ', 1024);
			short iDSNLen = 0;
			short iDRVLen = 0;
			
			cmbDSN.Items.Clear();
			try
			{
				if (SQLAllocEnv(ref henv) != -1)
				{
					// Under ODBC, a first SQL_FETCH_NEXT call on a fresh environment returns the
					// first data source. The loop stops on any other return code, such as
					// SQL_NO_DATA after the last source.
					int iRet = SQLDataSources(henv, SQL_FETCH_NEXT, ref sDSNItem, 1024, ref iDSNLen, ref sDRVItem, 1024, ref iDRVLen);
					while (iRet == SQL_SUCCESS || iRet == SQL_SUCCESS_WITH_INFO)
					{
						// iDSNLen is the reported name length, so a five-character name keeps only
						// the first five characters of the buffer and drops the padding. Names
						// that are blank after trimming are skipped.
						string sDSN = Microsoft.VisualBasic.Strings.Left(sDSNItem, iDSNLen);
						if (sDSN.Trim() != "")
						{
							cmbDSN.Items.Add(sDSN);
						}
						// The buffers are replaced with fresh 1024-character strings so each call
						// again receives buffers of the size it is told about.
						sDSNItem = new string(' ', 1024);
						sDRVItem = new string(' ', 1024);
						iRet = SQLDataSources(henv, SQL_FETCH_NEXT, ref sDSNItem, 1024, ref iDSNLen, ref sDRVItem, 1024, ref iDRVLen);
					}
				}
			}
			catch(Exception excep)
			{
				// Without an ODBC driver manager the list stays empty.
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(excep);
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
			
			// The combo box is Sorted, so index 0 is the alphabetically first data source. An
			// empty list leaves no selection, which cmdOK_Click reports.
			if (cmbDSN.Items.Count > 0)
			{
				cmbDSN.SelectedIndex = 0;
			}
		}
		
		/// <summary>
		/// The list is rebuilt, so a previous selection is replaced by the first data source.
		/// </summary>
		private void  cmdRefresh_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			GetDSNsAndDrivers();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void  frmConnect_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			
			short i = 0;
			
			try
			{
				// cmdOK_Click replaces this instance on logon; if it cannot be created here, the
				// application does not continue.
				m_OM = new TalreRix.ObjectManagerClass();
			}
			catch(Exception excep)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(excep);
				// EndApp ends the process, so no code after it runs.
				MessageBox.Show("Error initializing SPC Extension libraries.  Please make sure the necessary STATISTICA Enterprise libraries are installed.", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
			
			GetDSNsAndDrivers();
			
			// A null m_DSN skips the search. StrComp with CompareMethod.Text compares without
			// regard to case. The loop does not stop at a match, so the last matching item wins,
			// and with no match the first item stays selected.
			if (!Microsoft.VisualBasic.Information.IsNothing(m_DSN))
			{
				for (i = 0; i <= (short) (cmbDSN.Items.Count - 1); i++)
				{
					if (Microsoft.VisualBasic.Strings.StrComp(cmbDSN.GetItemText(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(cmbDSN.Items[i])), m_DSN, Microsoft.VisualBasic.CompareMethod.Text) == 0)
					{
						cmbDSN.SelectedIndex = i;
					}
				}
			}
			
			txtUser.Text = m_UID;
			txtPWD.Text = m_PWD;
			txtSEWSSUser.Text = m_SEWSSUser;
			txtSEWSSPassword.Text = m_SEWSSPwd;
			// Assigning CheckState raises CheckStateChanged only when the state changes. The
			// default Unchecked state already matches the enabled enterprise fields.
			chkUseIntegratedAuthentication.CheckState = m_bUseIntegrated ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
			// This runs last so resource strings replace the captions set in InitializeComponent.
			LoadResStrings();
			
		}
		
		/// <summary>
		/// Selecting all text on focus lets typing replace the old value; Len returns 0 for empty
		/// text, giving an empty selection.
		/// </summary>
		private void  txtPWD_Enter(System.Object eventSender, System.EventArgs eventArgs)
		{
			txtPWD.SelectionStart = 0;
			txtPWD.SelectionLength = Microsoft.VisualBasic.Strings.Len(txtPWD.Text);
		}
		
		private void  txtUser_Enter(System.Object eventSender, System.EventArgs eventArgs)
		{
			txtUser.SelectionStart = 0;
			txtUser.SelectionLength = Microsoft.VisualBasic.Strings.Len(txtUser.Text);
		}
		
		private void  txtSEWSSUser_Enter(System.Object eventSender, System.EventArgs eventArgs)
		{
			txtSEWSSUser.SelectionStart = 0;
			txtSEWSSUser.SelectionLength = Microsoft.VisualBasic.Strings.Len(txtSEWSSUser.Text);
		}
		
		private void  txtSEWSSPassword_Enter(System.Object eventSender, System.EventArgs eventArgs)
		{
			txtSEWSSPassword.SelectionStart = 0;
			txtSEWSSPassword.SelectionLength = Microsoft.VisualBasic.Strings.Len(txtSEWSSPassword.Text);
		}
		
		/// <summary>
		/// Sets each caption and the refresh button's tooltip from resource strings;
		/// frmConnect_Load calls it once after filling the controls.
		/// </summary>
		private void  LoadResStrings()
		{
			this.Text = SYRANIX.My.Resources.Resources.str101;
			this.fraODBCLogin.Text = SYRANIX.My.Resources.Resources.str102;
			this.lblDSN.Text = SYRANIX.My.Resources.Resources.str103;
			this.lblUID.Text = SYRANIX.My.Resources.Resources.str104;
			this.lblPassword.Text = SYRANIX.My.Resources.Resources.str105;
			this.fraEnterpriseLogin.Text = SYRANIX.My.Resources.Resources.str106;
			this.chkUseIntegratedAuthentication.Text = SYRANIX.My.Resources.Resources.str107;
			this.lblSEWSSUser.Text = SYRANIX.My.Resources.Resources.str108;
			this.lblSEWSSPassword.Text = SYRANIX.My.Resources.Resources.str109;
			this.cmdOK.Text = SYRANIX.My.Resources.Resources.str110;
			this.cmdCancel.Text = SYRANIX.My.Resources.Resources.str111;
			this.ToolTip1.SetToolTip(this.cmdRefresh, SYRANIX.My.Resources.Resources.str117);
		}
	}
}
