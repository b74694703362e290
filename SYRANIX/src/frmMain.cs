using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using TalreRix;

namespace SYRANIX
{
	/// <summary>
	/// The main window of /interactive: connect to a source and a destination database, tick the
	/// objects of the source System View, and copy them (validation report first, copy report
	/// after). The tree helpers of modTreeView take the TreeView that sits on this form, and ImageList1 gives the images of its nodes.
	/// </summary>
	[DesignerGenerated()]
	internal partial class frmMain : System.Windows.Forms.Form
	{
		private ObjectManager m_SourceOM;
		private ObjectManager m_DestOM;
		private string m_SourceDSN;
		private string m_DestDSN;
		private CLogger m_Logger;

		// options, as frmOptions shows and returns them
		private bool m_bGetLatestApproved = false;
		private bool m_bAutoApprove = true;
		private bool m_bFailIfNoApproved = false;
		private bool m_bCopyDESetupSamples = false;
		private bool m_bSystemViewAlphabetically = true;
		private bool m_bOverwriteFolders = false;
		private bool m_bOnlyTransferIfChanged = true;
		private bool m_bPreserveLabelValues = false;
		private bool m_bAlwaysTransferACL = false;
		private bool m_bRemoveMissingAccountsFromDestination = false;

		[DebuggerNonUserCode()]
		public frmMain()
		{
			Load += frmMain_Load;
			System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
			InitializeComponent();
		}

		[DebuggerNonUserCode()]
		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(Disposing);
		}

		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ToolTip ToolTip1;
		public System.Windows.Forms.ImageList ImageList1;
		public System.Windows.Forms.Label lblSourceCaption;
		public System.Windows.Forms.Label lblSource;
		public System.Windows.Forms.Label lblDestCaption;
		public System.Windows.Forms.Label lblDest;
		public System.Windows.Forms.Label lblSystemView;

		private System.Windows.Forms.TreeView _tvSource;
		public virtual System.Windows.Forms.TreeView tvSource
		{
			get { return _tvSource; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_tvSource != null)
				{
					_tvSource.BeforeExpand -= tvSource_BeforeExpand;
					_tvSource.AfterCheck -= tvSource_AfterCheck;
				}
				_tvSource = value;
				if (_tvSource != null)
				{
					_tvSource.BeforeExpand += tvSource_BeforeExpand;
					_tvSource.AfterCheck += tvSource_AfterCheck;
				}
			}
		}

		private System.Windows.Forms.Button _cmdSource;
		public virtual System.Windows.Forms.Button cmdSource
		{
			get { return _cmdSource; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_cmdSource != null)
					_cmdSource.Click -= cmdSource_Click;
				_cmdSource = value;
				if (_cmdSource != null)
					_cmdSource.Click += cmdSource_Click;
			}
		}

		private System.Windows.Forms.Button _cmdDest;
		public virtual System.Windows.Forms.Button cmdDest
		{
			get { return _cmdDest; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_cmdDest != null)
					_cmdDest.Click -= cmdDest_Click;
				_cmdDest = value;
				if (_cmdDest != null)
					_cmdDest.Click += cmdDest_Click;
			}
		}

		private System.Windows.Forms.Button _cmdSelectDependencies;
		public virtual System.Windows.Forms.Button cmdSelectDependencies
		{
			get { return _cmdSelectDependencies; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_cmdSelectDependencies != null)
					_cmdSelectDependencies.Click -= cmdSelectDependencies_Click;
				_cmdSelectDependencies = value;
				if (_cmdSelectDependencies != null)
					_cmdSelectDependencies.Click += cmdSelectDependencies_Click;
			}
		}

		private System.Windows.Forms.Button _cmdReload;
		public virtual System.Windows.Forms.Button cmdReload
		{
			get { return _cmdReload; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_cmdReload != null)
					_cmdReload.Click -= cmdReload_Click;
				_cmdReload = value;
				if (_cmdReload != null)
					_cmdReload.Click += cmdReload_Click;
			}
		}

		private System.Windows.Forms.Button _cmdOptions;
		public virtual System.Windows.Forms.Button cmdOptions
		{
			get { return _cmdOptions; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_cmdOptions != null)
					_cmdOptions.Click -= cmdOptions_Click;
				_cmdOptions = value;
				if (_cmdOptions != null)
					_cmdOptions.Click += cmdOptions_Click;
			}
		}

		private System.Windows.Forms.Button _cmdCopy;
		public virtual System.Windows.Forms.Button cmdCopy
		{
			get { return _cmdCopy; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_cmdCopy != null)
					_cmdCopy.Click -= cmdCopy_Click;
				_cmdCopy = value;
				if (_cmdCopy != null)
					_cmdCopy.Click += cmdCopy_Click;
			}
		}

		private System.Windows.Forms.Button _cmdClose;
		public virtual System.Windows.Forms.Button cmdClose
		{
			get { return _cmdClose; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_cmdClose != null)
					_cmdClose.Click -= cmdClose_Click;
				_cmdClose = value;
				if (_cmdClose != null)
					_cmdClose.Click += cmdClose_Click;
			}
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lblSourceCaption = new System.Windows.Forms.Label();
			this.lblSource = new System.Windows.Forms.Label();
			this.cmdSource = new System.Windows.Forms.Button();
			this.lblDestCaption = new System.Windows.Forms.Label();
			this.lblDest = new System.Windows.Forms.Label();
			this.cmdDest = new System.Windows.Forms.Button();
			this.lblSystemView = new System.Windows.Forms.Label();
			this.tvSource = new System.Windows.Forms.TreeView();
			this.cmdSelectDependencies = new System.Windows.Forms.Button();
			this.cmdReload = new System.Windows.Forms.Button();
			this.cmdOptions = new System.Windows.Forms.Button();
			this.cmdCopy = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// ImageList1
			//
			this.ImageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList1.ImageStream");
			this.ImageList1.TransparentColor = System.Drawing.Color.FromArgb(192, 192, 192);
			this.ImageList1.Images.SetKeyName(0, "Unknown");
			this.ImageList1.Images.SetKeyName(1, "Monitor");
			this.ImageList1.Images.SetKeyName(2, "ExternalProfile");
			this.ImageList1.Images.SetKeyName(3, "SVBMonitor");
			this.ImageList1.Images.SetKeyName(4, "OutputMonitor");
			this.ImageList1.Images.SetKeyName(5, "Taskset");
			this.ImageList1.Images.SetKeyName(6, "Dashboard");
			this.ImageList1.Images.SetKeyName(7, "RMonitor");
			this.ImageList1.Images.SetKeyName(8, "OtherMonitor");
			this.ImageList1.Images.SetKeyName(9, "DataMonitor");
			this.ImageList1.Images.SetKeyName(10, "Station");
			this.ImageList1.Images.SetKeyName(11, "SEWSS");
			this.ImageList1.Images.SetKeyName(12, "OpenFolder");
			this.ImageList1.Images.SetKeyName(13, "Characteristic");
			this.ImageList1.Images.SetKeyName(14, "StandardProfile");
			this.ImageList1.Images.SetKeyName(15, "Label");
			this.ImageList1.Images.SetKeyName(16, "Folder");
			this.ImageList1.Images.SetKeyName(17, "svbmon_dmr");
			this.ImageList1.Images.SetKeyName(18, "svbmon_dmws");
			this.ImageList1.Images.SetKeyName(19, "svbmon_rd");
			this.ImageList1.Images.SetKeyName(20, "svbmon_rules");
			this.ImageList1.Images.SetKeyName(21, "SVB");
			this.ImageList1.Images.SetKeyName(22, "svbmon_ade");
			this.ImageList1.Images.SetKeyName(23, "svbmon_mspc");
			this.ImageList1.Images.SetKeyName(24, "Connection");
			this.ImageList1.Images.SetKeyName(25, "SVBProfile");
			this.ImageList1.Images.SetKeyName(26, "bindoc");
			this.ImageList1.Images.SetKeyName(27, "BinaryDocument");
			this.ImageList1.Images.SetKeyName(28, "StandardProfileSequence");
			this.ImageList1.Images.SetKeyName(29, "HDFSServer");
			this.ImageList1.Images.SetKeyName(30, "ExternalDatabaseConnection");
			this.ImageList1.Images.SetKeyName(31, "SPCFolder");
			//
			// lblSourceCaption
			//
			resources.ApplyResources(this.lblSourceCaption, "lblSourceCaption");
			this.lblSourceCaption.Name = "lblSourceCaption";
			//
			// lblSource
			//
			this.lblSource.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lblSource, "lblSource");
			this.lblSource.Name = "lblSource";
			//
			// cmdSource
			//
			resources.ApplyResources(this.cmdSource, "cmdSource");
			this.cmdSource.Name = "cmdSource";
			this.cmdSource.UseVisualStyleBackColor = true;
			//
			// lblDestCaption
			//
			resources.ApplyResources(this.lblDestCaption, "lblDestCaption");
			this.lblDestCaption.Name = "lblDestCaption";
			//
			// lblDest
			//
			this.lblDest.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lblDest, "lblDest");
			this.lblDest.Name = "lblDest";
			//
			// cmdDest
			//
			resources.ApplyResources(this.cmdDest, "cmdDest");
			this.cmdDest.Name = "cmdDest";
			this.cmdDest.UseVisualStyleBackColor = true;
			//
			// lblSystemView
			//
			resources.ApplyResources(this.lblSystemView, "lblSystemView");
			this.lblSystemView.Name = "lblSystemView";
			//
			// tvSource
			//
			resources.ApplyResources(this.tvSource, "tvSource");
			this.tvSource.CheckBoxes = true;
			this.tvSource.HideSelection = false;
			this.tvSource.ImageList = this.ImageList1;
			this.tvSource.Name = "tvSource";
			//
			// cmdSelectDependencies
			//
			resources.ApplyResources(this.cmdSelectDependencies, "cmdSelectDependencies");
			this.cmdSelectDependencies.Name = "cmdSelectDependencies";
			this.cmdSelectDependencies.UseVisualStyleBackColor = true;
			//
			// cmdReload
			//
			resources.ApplyResources(this.cmdReload, "cmdReload");
			this.cmdReload.Name = "cmdReload";
			this.cmdReload.UseVisualStyleBackColor = true;
			//
			// cmdOptions
			//
			resources.ApplyResources(this.cmdOptions, "cmdOptions");
			this.cmdOptions.Name = "cmdOptions";
			this.cmdOptions.UseVisualStyleBackColor = true;
			//
			// cmdCopy
			//
			resources.ApplyResources(this.cmdCopy, "cmdCopy");
			this.cmdCopy.Name = "cmdCopy";
			this.cmdCopy.UseVisualStyleBackColor = true;
			//
			// cmdClose
			//
			this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cmdClose, "cmdClose");
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.UseVisualStyleBackColor = true;
			//
			// frmMain
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdClose;
			this.Controls.Add(this.cmdClose);
			this.Controls.Add(this.cmdCopy);
			this.Controls.Add(this.cmdOptions);
			this.Controls.Add(this.cmdReload);
			this.Controls.Add(this.cmdSelectDependencies);
			this.Controls.Add(this.tvSource);
			this.Controls.Add(this.lblSystemView);
			this.Controls.Add(this.cmdDest);
			this.Controls.Add(this.lblDest);
			this.Controls.Add(this.lblDestCaption);
			this.Controls.Add(this.cmdSource);
			this.Controls.Add(this.lblSource);
			this.Controls.Add(this.lblSourceCaption);
			this.Name = "frmMain";
			this.ResumeLayout(false);
		}

		private void frmMain_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			m_Logger = new CLogger(ImageList1);
			this.Text = SYRANIX.My.Resources.Resources.appName;
			this.ToolTip1.SetToolTip(this.cmdSelectDependencies, SYRANIX.My.Resources.Resources.SelectDependenciesButtonTooltip);
			EnableButtons();
		}

		private void EnableButtons()
		{
			cmdReload.Enabled = m_SourceOM != null;
			cmdSelectDependencies.Enabled = m_SourceOM != null;
			cmdCopy.Enabled = m_SourceOM != null && m_DestOM != null;
		}

		/// <summary>
		/// Shows the logon dialog for one side; the connection it makes replaces that side's.
		/// </summary>
		private bool Connect(ref ObjectManager OM, ref string sDSN, System.Windows.Forms.Label lblConnection)
		{
			frmConnect fConnect = new frmConnect();
			fConnect.m_DSN = sDSN;
			fConnect.ShowDialog(this);
			if (!fConnect.ValidConnection)
			{
				return false;
			}
			OM = fConnect.m_OM;
			sDSN = fConnect.m_DSN;
			lblConnection.Text = sDSN + "  (" + OM.RootFolder.Name + ")";
			return true;
		}

		private void cmdSource_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (Connect(ref m_SourceOM, ref m_SourceDSN, lblSource))
			{
				LoadSystemView();
			}
			EnableButtons();
		}

		private void cmdDest_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Connect(ref m_DestOM, ref m_DestDSN, lblDest);
			EnableButtons();
		}

		/// <summary>
		/// Shows the source's System View: its root folder, whose contents load when it is expanded.
		/// </summary>
		private void LoadSystemView()
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				tvSource.Nodes.Clear();
				tvSource.Sorted = m_bSystemViewAlphabetically;
				SPCFolder oRoot = m_SourceOM.RootFolder;
				TreeNode oNode = new TreeNode(oRoot.Name);
				oNode.ImageKey = "Folder";
				oNode.SelectedImageKey = "Folder";
				oNode.Tag = oRoot;
				oNode.Name = oRoot.Name;
				tvSource.Nodes.Add(oNode);
				oNode.Nodes.Add(new TreeNode());
				oNode.Expand();
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void cmdReload_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (Interaction.MsgBox(SYRANIX.My.Resources.Resources.ReloadSystemView, MsgBoxStyle.OkCancel, SYRANIX.My.Resources.Resources.ReloadSystemViewWindowCaption) == MsgBoxResult.Ok)
			{
				LoadSystemView();
			}
		}

		private void tvSource_BeforeExpand(System.Object sender, TreeViewCancelEventArgs e)
		{
			// A folder still holding its placeholder child is filled now.
			if (e.Node.FirstNode != null && e.Node.FirstNode.Tag == null && e.Node.Tag is SPCFolder)
			{
				this.Cursor = Cursors.WaitCursor;
				modTreeView.PopulateTree(e.Node, m_SourceOM, m_Logger, false, false, true);
				this.Cursor = Cursors.Default;
			}
		}

		private bool m_bChecking = false;

		/// <summary>
		/// Ticking a folder or an object ticks what lies below it; a folder not loaded yet is loaded
		/// in full first.
		/// </summary>
		private void tvSource_AfterCheck(System.Object sender, TreeViewEventArgs e)
		{
			if (m_bChecking || e.Action == TreeViewAction.Unknown)
			{
				return;
			}
			m_bChecking = true;
			try
			{
				if (e.Node.Checked && e.Node.Tag is SPCFolder && modTreeView.CheckForDummyNodes(e.Node.Parent ?? e.Node))
				{
					if (e.Node.FirstNode != null && e.Node.FirstNode.Tag == null)
					{
						modTreeView.PopulateTree(e.Node, m_SourceOM, m_Logger, false, true, true);
					}
				}
				modTreeView.ChkAllChildNodes(e.Node.FirstNode, e.Node.Checked, m_DestOM);
			}
			finally
			{
				m_bChecking = false;
			}
		}

		/// <summary>
		/// The objects whose nodes are ticked; folders come back in oFolders.
		/// </summary>
		private void GetCheckedObjects(TreeNodeCollection oNodes, Collection oObjects, Collection oFolders)
		{
			foreach (TreeNode oNode in oNodes)
			{
				if (oNode.Checked && oNode.Tag != null)
				{
					if (oNode.Tag is SPCFolder)
					{
						oFolders.Add(oNode.Tag);
					}
					else
					{
						oObjects.Add(oNode.Tag);
					}
				}
				GetCheckedObjects(oNode.Nodes, oObjects, oFolders);
			}
		}

		/// <summary>
		/// Ticks in the tree every object that the ticked objects depend on.
		/// </summary>
		private void cmdSelectDependencies_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Collection oObjects = new Collection();
			Collection oFolders = new Collection();
			GetCheckedObjects(tvSource.Nodes, oObjects, oFolders);
			CSourceItems oDependencies = new CSourceItems(m_SourceOM, m_DestOM, ImageList1);
			int iSelected = 0;
			this.Cursor = Cursors.WaitCursor;
			m_bChecking = true;
			try
			{
				foreach (object oItem in oObjects)
				{
					oDependencies.SelectDependentObjects(oItem);
				}
				foreach (object oItem in oDependencies.GetAllObjects(true))
				{
					if (modTreeView.SelectObjectInTree(tvSource, m_SourceOM, m_DestOM, oItem))
					{
						iSelected = iSelected + 1;
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Interaction.MsgBox(ex.Message, MsgBoxStyle.Exclamation, SYRANIX.My.Resources.Resources.SelectDependenciesWindowCaption);
				ProjectData.ClearProjectError();
			}
			finally
			{
				m_bChecking = false;
				this.Cursor = Cursors.Default;
			}
			if (iSelected == 0)
			{
				Interaction.MsgBox(SYRANIX.My.Resources.Resources.NoAdditionalDependenciesWereSelected, MsgBoxStyle.Information, SYRANIX.My.Resources.Resources.SelectDependenciesWindowCaption);
			}
			else
			{
				Interaction.MsgBox(SYRANIX.My.Resources.Resources.SelectDependenciesDescription, MsgBoxStyle.Information, SYRANIX.My.Resources.Resources.SelectDependenciesWindowCaption);
			}
		}

		private void cmdOptions_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			frmOptions fOptions = new frmOptions();
			fOptions.m_bGetLatestApproved = m_bGetLatestApproved;
			fOptions.m_bAutoApprove = m_bAutoApprove;
			fOptions.m_bFailIfNoApproved = m_bFailIfNoApproved;
			fOptions.m_bCopyDESetupSamples = m_bCopyDESetupSamples;
			fOptions.m_bSystemViewAlphabetically = m_bSystemViewAlphabetically;
			fOptions.m_bOverwriteFolders = m_bOverwriteFolders;
			fOptions.m_bOnlyTransferIfChanged = m_bOnlyTransferIfChanged;
			fOptions.m_bPreserveLabelValues = m_bPreserveLabelValues;
			fOptions.m_bAlwaysTransferACL = m_bAlwaysTransferACL;
			fOptions.m_bRemoveMissingAccountsFromDestination = m_bRemoveMissingAccountsFromDestination;
			if (fOptions.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			m_bGetLatestApproved = fOptions.m_bGetLatestApproved;
			m_bAutoApprove = fOptions.m_bAutoApprove;
			m_bFailIfNoApproved = fOptions.m_bFailIfNoApproved;
			m_bCopyDESetupSamples = fOptions.m_bCopyDESetupSamples;
			m_bOverwriteFolders = fOptions.m_bOverwriteFolders;
			m_bOnlyTransferIfChanged = fOptions.m_bOnlyTransferIfChanged;
			m_bPreserveLabelValues = fOptions.m_bPreserveLabelValues;
			m_bAlwaysTransferACL = fOptions.m_bAlwaysTransferACL;
			m_bRemoveMissingAccountsFromDestination = fOptions.m_bRemoveMissingAccountsFromDestination;
			if (m_bSystemViewAlphabetically != fOptions.m_bSystemViewAlphabetically)
			{
				m_bSystemViewAlphabetically = fOptions.m_bSystemViewAlphabetically;
				tvSource.Sorted = m_bSystemViewAlphabetically;
			}
		}

		/// <summary>
		/// Copies the ticked objects: a validation report first, which the user confirms, then the
		/// copy and its report.
		/// </summary>
		private void cmdCopy_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Collection oObjects = new Collection();
			Collection oFolders = new Collection();
			GetCheckedObjects(tvSource.Nodes, oObjects, oFolders);
			if (oObjects.Count == 0 && oFolders.Count == 0)
			{
				Interaction.MsgBox(SYRANIX.My.Resources.Resources.str116, MsgBoxStyle.Exclamation);
				return;
			}

			CSourceItems oSourceItems = new CSourceItems(m_SourceOM, m_DestOM, ImageList1);
			oSourceItems.GetLatestApproved = m_bGetLatestApproved;
			oSourceItems.AutoApprove = m_bAutoApprove;
			oSourceItems.FailIfNoApproved = m_bFailIfNoApproved;
			oSourceItems.CopyDESetupSamples = m_bCopyDESetupSamples;
			oSourceItems.ForceUpdate = !m_bOnlyTransferIfChanged;
			oSourceItems.PreserveLabelValues = m_bPreserveLabelValues;
			oSourceItems.AlwaysUpdateACL = m_bAlwaysTransferACL;
			oSourceItems.RemoveMissingAccountsFromDestination = m_bRemoveMissingAccountsFromDestination;
			oSourceItems.CopyConnectionObjects = true;

			foreach (SPCFolder oFolder in oFolders)
			{
				oSourceItems.AddFolder(oFolder.Path);
			}
			foreach (object oItem in oObjects)
			{
				oSourceItems.AddItem(oItem);
			}

			// Only the top ticked folders can be overwritten: their destination contents that the
			// copy does not bring are removed.
			if (m_bOverwriteFolders)
			{
				Collection oRootFolders = new Collection();
				foreach (SPCFolder oFolder in oFolders)
				{
					bool bParentChecked = false;
					foreach (SPCFolder oOther in oFolders)
					{
						if (!ReferenceEquals(oOther, oFolder) && oFolder.Path.StartsWith(oOther.Path + "\\", StringComparison.OrdinalIgnoreCase))
						{
							bParentChecked = true;
						}
					}
					if (!bParentChecked)
					{
						oRootFolders.Add(oFolder);
					}
				}
				if (!oSourceItems.VerifyFolderOverwriteSelections(oRootFolders, this))
				{
					return;
				}
			}

			if (oSourceItems.ValidateSelections(this))
			{
				oSourceItems.PerformCopy(this);
			}
		}

		private void cmdClose_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			this.Close();
		}
	}
}
