/*
 * Shows the entries of a CLogger in a three-column list (object, description, severity) and lets
 * the user save the log as a text file, close the form, or confirm an export. The caller sets
 * Logger and then calls BuildReport before any rows appear. Checking or unchecking the filter box
 * reruns BuildReport without an SPC argument, so the earlier prompt-for-reason decision is kept.
 * DoExport records which button ended the form: the export button sets it true and the close
 * button sets it false. Mouse moves track the row under the pointer, a click on that row shows its
 * extended info, and resizing lays out the controls in twips with minimum sizes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SYRANIX;

[DesignerGenerated]
internal class frmReport : Form
{
	private IContainer components;

	public ToolTip ToolTip1;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("cmdSave")]
	private Button _cmdSave;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("cmdClose")]
	private Button _cmdClose;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("_ListView1_ColumnHeader_1")]
	private ColumnHeader __ListView1_ColumnHeader_1;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("_ListView1_ColumnHeader_2")]
	private ColumnHeader __ListView1_ColumnHeader_2;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("_ListView1_ColumnHeader_3")]
	private ColumnHeader __ListView1_ColumnHeader_3;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("ListView1")]
	private ListView _ListView1;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("cmdDoExport")]
	private Button _cmdDoExport;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("chkOnlyShowErrors")]
	private CheckBox _chkOnlyShowErrors;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("lblCaption")]
	private Label _lblCaption;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("SaveFileDialog1")]
	private SaveFileDialog _SaveFileDialog1;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("ImageList1")]
	private ImageList _ImageList1;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("cmbApprovalTypes")]
	private ComboBox _cmbApprovalTypes;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("panelOptions")]
	private Panel _panelOptions;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("lblApprovalType")]
	private Label _lblApprovalType;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("cmdRevalidate")]
	private Button _cmdRevalidate;

	/// <summary>
	/// Set true only by the export button, and only after any required reason has been given; set
	/// false by the close button. It keeps its default of false if the form closes in any other
	/// way.
	/// </summary>
	public bool DoExport;

	/// <summary>
	/// Source of every row, reached through the write-only Logger property. BuildReport reads its
	/// Count before anything else, so it must be set before BuildReport runs.
	/// </summary>
	private CLogger m_Logger;

	/// <summary>
	/// Whether the export button must ask for a reason. It changes only when BuildReport receives
	/// an SPC object, so later rebuilds without one keep the last value.
	/// </summary>
	private bool bPromptForReason;

	/// <summary>
	/// The row currently under the mouse pointer, or null. RefreshItem maintains it and
	/// ListView1_Click acts on it.
	/// </summary>
	private ListViewItem m_pItem;

	/// <summary>
	/// Last pointer X in list client coordinates. A value of -1, paired with m_iMouseY, marks the
	/// pointer as outside the list, so GetItemAt finds no row.
	/// </summary>
	private int m_iMouseX;

	private int m_iMouseY;

	internal virtual SaveFileDialog SaveFileDialog1
	{
		get
		{
			return _SaveFileDialog1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			_SaveFileDialog1 = value;
		}
	}

	public virtual ImageList ImageList1
	{
		get
		{
			return _ImageList1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			_ImageList1 = value;
		}
	}

	internal virtual ComboBox cmbApprovalTypes
	{
		get
		{
			return _cmbApprovalTypes;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			_cmbApprovalTypes = value;
		}
	}

	internal virtual Panel panelOptions
	{
		get
		{
			return _panelOptions;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			_panelOptions = value;
		}
	}

	internal virtual Label lblApprovalType
	{
		get
		{
			return _lblApprovalType;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			_lblApprovalType = value;
		}
	}

	public virtual Button cmdRevalidate
	{
		get
		{
			return _cmdRevalidate;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			_cmdRevalidate = value;
		}
	}

	public virtual Button cmdSave
	{
		get
		{
			return _cmdSave;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			// Unhooks the handler from the previous button and hooks it to the new one, so a
			// replaced control stops raising cmdSave_Click. The other event-bearing properties
			// follow the same pattern.
			EventHandler value2 = cmdSave_Click;
			Button cmdSave = _cmdSave;
			if (cmdSave != null)
			{
				cmdSave.Click -= value2;
			}
			_cmdSave = value;
			cmdSave = _cmdSave;
			if (cmdSave != null)
			{
				cmdSave.Click += value2;
			}
		}
	}

	public virtual Button cmdClose
	{
		get
		{
			return _cmdClose;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler value2 = cmdClose_Click;
			Button cmdClose = _cmdClose;
			if (cmdClose != null)
			{
				cmdClose.Click -= value2;
			}
			_cmdClose = value;
			cmdClose = _cmdClose;
			if (cmdClose != null)
			{
				cmdClose.Click += value2;
			}
		}
	}

	public virtual ColumnHeader _ListView1_ColumnHeader_1
	{
		get
		{
			return __ListView1_ColumnHeader_1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			__ListView1_ColumnHeader_1 = value;
		}
	}

	public virtual ColumnHeader _ListView1_ColumnHeader_2
	{
		get
		{
			return __ListView1_ColumnHeader_2;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			__ListView1_ColumnHeader_2 = value;
		}
	}

	public virtual ColumnHeader _ListView1_ColumnHeader_3
	{
		get
		{
			return __ListView1_ColumnHeader_3;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			__ListView1_ColumnHeader_3 = value;
		}
	}

	public virtual ListView ListView1
	{
		get
		{
			return _ListView1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler value2 = ListView1_Click;
			EventHandler value3 = ListView1_MouseLeave;
			MouseEventHandler value4 = ListView1_MouseMove;
			ListView listView = _ListView1;
			if (listView != null)
			{
				listView.Click -= value2;
				listView.MouseLeave -= value3;
				listView.MouseMove -= value4;
			}
			_ListView1 = value;
			listView = _ListView1;
			if (listView != null)
			{
				listView.Click += value2;
				listView.MouseLeave += value3;
				listView.MouseMove += value4;
			}
		}
	}

	public virtual Button cmdDoExport
	{
		get
		{
			return _cmdDoExport;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler value2 = cmdDoExport_Click;
			Button cmdDoExport = _cmdDoExport;
			if (cmdDoExport != null)
			{
				cmdDoExport.Click -= value2;
			}
			_cmdDoExport = value;
			cmdDoExport = _cmdDoExport;
			if (cmdDoExport != null)
			{
				cmdDoExport.Click += value2;
			}
		}
	}

	public virtual CheckBox chkOnlyShowErrors
	{
		get
		{
			return _chkOnlyShowErrors;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler value2 = chkOnlyShowErrors_CheckStateChanged;
			EventHandler value3 = chkOnlyShowErrors_CheckedChanged;
			CheckBox checkBox = _chkOnlyShowErrors;
			if (checkBox != null)
			{
				checkBox.CheckStateChanged -= value2;
				checkBox.CheckedChanged -= value3;
			}
			_chkOnlyShowErrors = value;
			checkBox = _chkOnlyShowErrors;
			if (checkBox != null)
			{
				checkBox.CheckStateChanged += value2;
				checkBox.CheckedChanged += value3;
			}
		}
	}

	public virtual Label lblCaption
	{
		get
		{
			return _lblCaption;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			_lblCaption = value;
		}
	}

	/// <summary>
	/// Write-only; the form never creates a logger itself.
	/// </summary>
	public CLogger Logger
	{
		set
		{
			m_Logger = value;
		}
	}

	[DebuggerNonUserCode]
	public frmReport()
	{
		Load += frmReport_Load;
		base.Resize += frmReport_Resize;
		base.Shown += frmReport_Shown;
		bPromptForReason = false;
		// Aligns the UI culture with the current culture before InitializeComponent, so the
		// resources applied there and in LoadResStrings are looked up for that culture.
		Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
		InitializeComponent();
		// Must follow InitializeComponent, because it writes text into the controls created there.
		LoadResStrings();
	}

	[DebuggerNonUserCode]
	protected override void Dispose(bool Disposing)
	{
		if (Disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(Disposing);
	}

	/// <summary>
	/// Builds the controls, applies the localized layout and names the images in ImageList1.
	/// BuildReport passes an entry's item type as the image key, so a type equal to one of these
	/// names gets that icon.
	/// </summary>
	[DebuggerStepThrough]
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(frmReport));
		ToolTip1 = new ToolTip(components);
		cmdSave = new Button();
		cmdClose = new Button();
		ListView1 = new ListView();
		_ListView1_ColumnHeader_1 = new ColumnHeader();
		_ListView1_ColumnHeader_2 = new ColumnHeader();
		_ListView1_ColumnHeader_3 = new ColumnHeader();
		ImageList1 = new ImageList(components);
		cmdDoExport = new Button();
		chkOnlyShowErrors = new CheckBox();
		lblCaption = new Label();
		SaveFileDialog1 = new SaveFileDialog();
		cmbApprovalTypes = new ComboBox();
		panelOptions = new Panel();
		lblApprovalType = new Label();
		cmdRevalidate = new Button();
		panelOptions.SuspendLayout();
		SuspendLayout();
		cmdSave.BackColor = SystemColors.Control;
		cmdSave.Cursor = Cursors.Default;
		resources.ApplyResources(cmdSave, "cmdSave");
		cmdSave.ForeColor = SystemColors.ControlText;
		cmdSave.Name = "cmdSave";
		cmdSave.UseVisualStyleBackColor = false;
		cmdClose.BackColor = SystemColors.Control;
		cmdClose.Cursor = Cursors.Default;
		resources.ApplyResources(cmdClose, "cmdClose");
		cmdClose.ForeColor = SystemColors.ControlText;
		cmdClose.Name = "cmdClose";
		cmdClose.UseVisualStyleBackColor = false;
		ListView1.BackColor = SystemColors.Window;
		ListView1.Columns.AddRange(new ColumnHeader[] { _ListView1_ColumnHeader_1, _ListView1_ColumnHeader_2, _ListView1_ColumnHeader_3 });
		resources.ApplyResources(ListView1, "ListView1");
		ListView1.ForeColor = SystemColors.WindowText;
		ListView1.FullRowSelect = true;
		ListView1.Name = "ListView1";
		ListView1.SmallImageList = ImageList1;
		ListView1.UseCompatibleStateImageBehavior = false;
		ListView1.View = View.Details;
		resources.ApplyResources(_ListView1_ColumnHeader_1, "_ListView1_ColumnHeader_1");
		resources.ApplyResources(_ListView1_ColumnHeader_2, "_ListView1_ColumnHeader_2");
		resources.ApplyResources(_ListView1_ColumnHeader_3, "_ListView1_ColumnHeader_3");
		ImageList1.ImageStream = (ImageListStreamer)resources.GetObject("ImageList1.ImageStream");
		ImageList1.TransparentColor = Color.FromArgb(192, 192, 192);
		ImageList1.Images.SetKeyName(0, "Unknown");
		ImageList1.Images.SetKeyName(1, "Monitor");
		ImageList1.Images.SetKeyName(2, "ExternalProfile");
		ImageList1.Images.SetKeyName(3, "SVBMonitor");
		ImageList1.Images.SetKeyName(4, "OutputMonitor");
		ImageList1.Images.SetKeyName(5, "Taskset");
		ImageList1.Images.SetKeyName(6, "Dashboard");
		ImageList1.Images.SetKeyName(7, "RMonitor");
		ImageList1.Images.SetKeyName(8, "OtherMonitor");
		ImageList1.Images.SetKeyName(9, "DataMonitor");
		ImageList1.Images.SetKeyName(10, "Station");
		ImageList1.Images.SetKeyName(11, "SEWSS");
		ImageList1.Images.SetKeyName(12, "OpenFolder");
		ImageList1.Images.SetKeyName(13, "Characteristic");
		ImageList1.Images.SetKeyName(14, "StandardProfile");
		ImageList1.Images.SetKeyName(15, "Label");
		ImageList1.Images.SetKeyName(16, "Folder");
		ImageList1.Images.SetKeyName(17, "svbmon_dmr");
		ImageList1.Images.SetKeyName(18, "svbmon_dmws");
		ImageList1.Images.SetKeyName(19, "svbmon_rd");
		ImageList1.Images.SetKeyName(20, "svbmon_rules");
		ImageList1.Images.SetKeyName(21, "SVB");
		ImageList1.Images.SetKeyName(22, "svbmon_ade");
		ImageList1.Images.SetKeyName(23, "svbmon_mspc");
		ImageList1.Images.SetKeyName(24, "Connection");
		ImageList1.Images.SetKeyName(25, "SVBProfile");
		ImageList1.Images.SetKeyName(26, "bindoc");
		ImageList1.Images.SetKeyName(27, "bindoc_m");
		ImageList1.Images.SetKeyName(28, "bindoc_s");
		ImageList1.Images.SetKeyName(29, "bindoc_sm");
		ImageList1.Images.SetKeyName(30, "bindoc_sqy");
		ImageList1.Images.SetKeyName(31, "bindoc_sta");
		ImageList1.Images.SetKeyName(32, "bindoc_str");
		ImageList1.Images.SetKeyName(33, "bindoc_stw");
		ImageList1.Images.SetKeyName(34, "bindoc_svb");
		ImageList1.Images.SetKeyName(35, "bindoc_txt");
		ImageList1.Images.SetKeyName(36, "bindoc_xml");
		ImageList1.Images.SetKeyName(37, "StandardProfileSequence");
		ImageList1.Images.SetKeyName(39, "HDFSServer");
		cmdDoExport.BackColor = SystemColors.Control;
		cmdDoExport.Cursor = Cursors.Default;
		resources.ApplyResources(cmdDoExport, "cmdDoExport");
		cmdDoExport.ForeColor = SystemColors.ControlText;
		cmdDoExport.Name = "cmdDoExport";
		cmdDoExport.UseVisualStyleBackColor = false;
		chkOnlyShowErrors.BackColor = SystemColors.Control;
		chkOnlyShowErrors.Cursor = Cursors.Default;
		resources.ApplyResources(chkOnlyShowErrors, "chkOnlyShowErrors");
		chkOnlyShowErrors.ForeColor = SystemColors.ControlText;
		chkOnlyShowErrors.Name = "chkOnlyShowErrors";
		chkOnlyShowErrors.UseVisualStyleBackColor = false;
		lblCaption.BackColor = SystemColors.Control;
		lblCaption.Cursor = Cursors.Default;
		resources.ApplyResources(lblCaption, "lblCaption");
		lblCaption.ForeColor = SystemColors.ControlText;
		lblCaption.Name = "lblCaption";
		cmbApprovalTypes.DropDownStyle = ComboBoxStyle.DropDownList;
		cmbApprovalTypes.FormattingEnabled = true;
		resources.ApplyResources(cmbApprovalTypes, "cmbApprovalTypes");
		cmbApprovalTypes.Name = "cmbApprovalTypes";
		panelOptions.Controls.Add(lblApprovalType);
		panelOptions.Controls.Add(cmbApprovalTypes);
		resources.ApplyResources(panelOptions, "panelOptions");
		panelOptions.Name = "panelOptions";
		resources.ApplyResources(lblApprovalType, "lblApprovalType");
		lblApprovalType.Name = "lblApprovalType";
		cmdRevalidate.BackColor = SystemColors.Control;
		cmdRevalidate.Cursor = Cursors.Default;
		resources.ApplyResources(cmdRevalidate, "cmdRevalidate");
		cmdRevalidate.ForeColor = SystemColors.ControlText;
		cmdRevalidate.Name = "cmdRevalidate";
		cmdRevalidate.UseVisualStyleBackColor = false;
		resources.ApplyResources(this, "$this");
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = SystemColors.Control;
		ControlBox = false;
		Controls.Add(cmdRevalidate);
		Controls.Add(panelOptions);
		Controls.Add(cmdSave);
		Controls.Add(cmdClose);
		Controls.Add(ListView1);
		Controls.Add(cmdDoExport);
		Controls.Add(chkOnlyShowErrors);
		Controls.Add(lblCaption);
		Cursor = Cursors.Default;
		Name = "frmReport";
		ShowInTaskbar = false;
		panelOptions.ResumeLayout(false);
		panelOptions.PerformLayout();
		ResumeLayout(false);
	}

	/// <summary>
	/// Rebuilds the whole list from the logger on each call, first deciding whether the filter box
	/// is shown and then adding one row per entry that passes the filter.
	/// </summary>
	public void BuildReport(SPCLib.CssSPC oSPC = null)
	{
		CLogger logger = m_Logger;
		if (oSPC != null)
		{
			bPromptForReason = modLogging.IsPromptForReasonRequired(oSPC);
		}
		ListView1.SmallImageList = ImageList1;
		// Columns are recreated on every call, so repeated rebuilds do not duplicate them.
		ListView1.Columns.Clear();
		checked
		{
			bool bAllErrors = false;
			bool bHasErrors = false;
			using (Graphics graphics = CreateGraphics())
			{
				// Widths are given in twips and converted for the current display. These widths
				// are replaced by the AutoResize loop at the end.
				ListView1.Columns.Add("", "Object", Extensions.TwipsToPixelsX(graphics, 2000));
				ListView1.Columns.Add("", "Description", Extensions.TwipsToPixelsX(graphics, 2000));
				ListView1.Columns.Add("", "Severity", Extensions.TwipsToPixelsX(graphics, 200));
			}
			ListView1.Items.Clear();
			bool bHasWarnings = false;
			// Log indices run from 1 to Count inclusive, both here and in the row loop below.
			int count = logger.Count;
			for (int i = 1; i <= count; i++)
			{
				if (logger.get_LogLevel(i) == CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR)
				{
					bHasErrors = true;
				}
				else
				{
					bAllErrors = false;
				}
				if (logger.get_LogLevel(i) == CLogger.eLOG_LEVEL.LOG_LEVEL_WARNING)
				{
					bHasWarnings = true;
				}
			}
			// The filter box appears only when there are more than ten entries and at least one
			// error or warning. For example, 12 entries with one warning show it, while 12
			// info-only entries hide it.
			if (logger.Count > 10 & (bHasErrors | bHasWarnings) & !bAllErrors)
			{
				chkOnlyShowErrors.Visible = true;
			}
			else
			{
				chkOnlyShowErrors.Visible = false;
			}
			if (m_Logger != null)
			{
				int count2 = logger.Count;
				for (int i = 1; i <= count2; i++)
				{
					// A row is added when the box is unchecked, or when its level is error or
					// warning, so checking the box hides info entries.
					if (chkOnlyShowErrors.CheckState == CheckState.Unchecked | (logger.get_LogLevel(i) == CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR | logger.get_LogLevel(i) == CLogger.eLOG_LEVEL.LOG_LEVEL_WARNING))
					{
						ListViewItem listViewItem;
						// An entry with a non-empty type uses that type as its image key; an entry
						// with an empty type gets no icon.
						if (Operators.CompareString(logger.get_LogItemType(i), "", TextCompare: true) != 0)
						{
							listViewItem = ListView1.Items.Add(logger.get_LogItem(i), logger.get_LogItemType(i));
						}
						else
						{
							listViewItem = ListView1.Items.Add(logger.get_LogItem(i));
						}
						// Without this, the per-subitem colour and font set below would be ignored
						// in favour of the row's style.
						listViewItem.UseItemStyleForSubItems = false;
						// Stores the 1-based logger index; the click and hover code reads it back
						// with an int cast.
						listViewItem.Tag = i;
						// A freshly added item holds only its text subitem, so the insert branch
						// is the one that normally runs.
						if (listViewItem.SubItems.Count > 1)
						{
							listViewItem.SubItems[1].Text = logger[i];
						}
						else
						{
							listViewItem.SubItems.Insert(1, new ListViewItem.ListViewSubItem(null, logger[i]));
						}
						// Levels other than these three get no severity text, which leaves the row
						// with two columns.
						switch (logger.get_LogLevel(i))
						{
						case CLogger.eLOG_LEVEL.LOG_LEVEL_INFO:
							if (listViewItem.SubItems.Count > 2)
							{
								listViewItem.SubItems[2].Text = "Info";
							}
							else
							{
								listViewItem.SubItems.Insert(2, new ListViewItem.ListViewSubItem(null, "Info"));
							}
							break;
						case CLogger.eLOG_LEVEL.LOG_LEVEL_WARNING:
							if (listViewItem.SubItems.Count > 2)
							{
								listViewItem.SubItems[2].Text = "Warning";
							}
							else
							{
								listViewItem.SubItems.Insert(2, new ListViewItem.ListViewSubItem(null, "Warning"));
							}
							// Warnings get a bold description; errors below get bold red.
							listViewItem.SubItems[1].Font = new Font(ListView1.Font, FontStyle.Bold);
							break;
						case CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR:
							if (listViewItem.SubItems.Count > 2)
							{
								listViewItem.SubItems[2].Text = "Error";
							}
							else
							{
								listViewItem.SubItems.Insert(2, new ListViewItem.ListViewSubItem(null, "Error"));
							}
							listViewItem.SubItems[1].ForeColor = Color.Red;
							listViewItem.SubItems[1].Font = new Font(ListView1.Font, FontStyle.Bold);
							break;
						}
					}
				}
				// Sizes each column to its header, overriding the twip widths set above.
				int lastColumn = ListView1.Columns.Count - 1;
				for (int iCol = 0; iCol <= lastColumn; iCol++)
				{
					ListView1.Columns[iCol].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
				}
			}
		}
	}

	/// <summary>
	/// Called without an SPC, so bPromptForReason keeps its value from the first build.
	/// </summary>
	private void chkOnlyShowErrors_CheckStateChanged(object eventSender, EventArgs eventArgs)
	{
		BuildReport();
	}

	private void cmdClose_Click(object eventSender, EventArgs eventArgs)
	{
		DoExport = false;
		Close();
	}

	/// <summary>
	/// Writes the full log text to the chosen file, whatever the filter shows. Any exception is
	/// reported in a message box and leaves the form open.
	/// </summary>
	private void cmdSave_Click(object eventSender, EventArgs eventArgs)
	{
		ProjectData.ClearProjectError();
		try
		{
			SaveFileDialog1.Filter = "Text File (*.txt)|*.txt";
			SaveFileDialog1.Title = "Migrate Report";
			SaveFileDialog1.RestoreDirectory = true;
			if (SaveFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				StreamWriter streamWriter = new StreamWriter(SaveFileDialog1.FileName);
				streamWriter.Write(m_Logger.GetLogText());
				streamWriter.Close();
			}
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			Interaction.MsgBox(global::SYRANIX.My.Resources.Resources.ErrorSavingFile + "\r\n\r\n" + Information.Err().Description);
			ProjectData.ClearProjectError();
		}
	}

	/// <summary>
	/// When a reason is required, the trimmed input must be non-empty. A blank answer, or a
	/// cancelled InputBox (which returns an empty string), shows a warning and returns without
	/// closing or setting DoExport.
	/// </summary>
	private void cmdDoExport_Click(object eventSender, EventArgs eventArgs)
	{
		if (bPromptForReason)
		{
			modLogging.g_AuditLoggingReason = Strings.Trim(Interaction.InputBox(global::SYRANIX.My.Resources.Resources.str231, global::SYRANIX.My.Resources.Resources.str232));
			if (Operators.CompareString(modLogging.g_AuditLoggingReason, "", TextCompare: true) == 0)
			{
				Interaction.MsgBox(global::SYRANIX.My.Resources.Resources.str233, MsgBoxStyle.Exclamation, null);
				return;
			}
		}
		DoExport = true;
		Close();
	}

	/// <summary>
	/// Clears the hover state so no row counts as hovered until the mouse moves.
	/// </summary>
	private void frmReport_Load(object eventSender, EventArgs eventArgs)
	{
		m_pItem = null;
		m_iMouseX = -1;
		m_iMouseY = -1;
	}

	private void frmReport_Resize(object eventSender, EventArgs eventArgs)
	{
		DoResize();
	}

	/// <summary>
	/// Works in twips with floors of 5600 wide and 2000 high, then stacks the list, the optional
	/// panel and the buttons. Example: with a client height of 4000, caption 300, close button 375,
	/// checkbox 255 and the panel hidden, the list height is 4000 - (300+200+375+300+255) = 2570
	/// twips.
	/// </summary>
	private void DoResize()
	{
		Graphics graphics = CreateGraphics();
		checked
		{
			try
			{
				// IIf evaluates both branches, then picks the larger of the width and 5600. A
				// client width of 4000 twips gives 5600, so controls can extend past the client
				// area.
				int num = Conversions.ToInteger(Interaction.IIf(Extensions.PixelsToTwipsX(graphics, ClientRectangle.Width) < 5600, (object)5600, (object)Extensions.PixelsToTwipsX(graphics, ClientRectangle.Width)));
				int num2 = Conversions.ToInteger(Interaction.IIf(Extensions.PixelsToTwipsY(graphics, ClientRectangle.Height) < 2000, (object)2000, (object)Extensions.PixelsToTwipsY(graphics, ClientRectangle.Height)));
				lblCaption.Width = Extensions.TwipsToPixelsX(graphics, num);
				int num3 = 0;
				if (panelOptions.Visible)
				{
					// Extra vertical room kept for the panel: the close button's height plus 200
					// twips, and only while the panel is visible.
					num3 = Extensions.PixelsToTwipsY(graphics, cmdClose.Height) + 200;
				}
				ListView1.Height = Extensions.TwipsToPixelsY(graphics, num2 - (Extensions.PixelsToTwipsY(graphics, lblCaption.Height) + 200 + Extensions.PixelsToTwipsY(graphics, cmdClose.Height) + 300 + Extensions.PixelsToTwipsY(graphics, chkOnlyShowErrors.Height) + num3));
				ListView1.Width = Extensions.TwipsToPixelsX(graphics, num);
				if (panelOptions.Visible)
				{
					// The panel sits 100 twips below the list.
					panelOptions.Top = Extensions.TwipsToPixelsY(graphics, Extensions.PixelsToTwipsY(graphics, ListView1.Top) + Extensions.PixelsToTwipsY(graphics, ListView1.Height) + 100);
				}
				// The buttons sit 150 twips below the list, plus the panel room when the panel is
				// visible.
				cmdClose.Top = Extensions.TwipsToPixelsY(graphics, Extensions.PixelsToTwipsY(graphics, ListView1.Top) + Extensions.PixelsToTwipsY(graphics, ListView1.Height) + 150 + num3);
				cmdClose.Left = Extensions.TwipsToPixelsX(graphics, num - Extensions.PixelsToTwipsX(graphics, cmdClose.Width));
				cmdDoExport.Top = cmdClose.Top;
				// Export sits left of Close with a 150-twip gap. Save only gets its Top here; its
				// Left comes from the resources.
				cmdDoExport.Left = Extensions.TwipsToPixelsX(graphics, num - (Extensions.PixelsToTwipsX(graphics, cmdClose.Width) + Extensions.PixelsToTwipsX(graphics, cmdDoExport.Width) + 150));
				cmdSave.Top = cmdClose.Top;
			}
			finally
			{
				// Runs even if a conversion or the checked arithmetic throws, so the Graphics
				// object is always released.
				if (graphics != null)
				{
					graphics.Dispose();
				}
			}
		}
	}

	/// <summary>
	/// Replaces the designer texts with resource strings for the form caption, label, buttons and
	/// checkbox.
	/// </summary>
	private void LoadResStrings()
	{
		Text = global::SYRANIX.My.Resources.Resources.str128;
		lblCaption.Text = global::SYRANIX.My.Resources.Resources.str129;
		cmdSave.Text = global::SYRANIX.My.Resources.Resources.str130;
		cmdDoExport.Text = global::SYRANIX.My.Resources.Resources.str131;
		cmdClose.Text = global::SYRANIX.My.Resources.Resources.str132;
		chkOnlyShowErrors.Text = global::SYRANIX.My.Resources.Resources.str133;
	}

	/// <summary>
	/// Rebuilding is handled by the CheckStateChanged handler; this handler does nothing.
	/// </summary>
	private void chkOnlyShowErrors_CheckedChanged(object sender, EventArgs e)
	{
	}

	private void ListView1_Click(object sender, EventArgs e)
	{
		// Each row's Tag holds its 1-based logger entry index. The click acts on
		// the hovered row tracked by RefreshItem, not on the selection.
		if (m_pItem != null && Operators.CompareString(m_Logger.get_ExtendedInfo((int)m_pItem.Tag), "", TextCompare: true) != 0)
		{
			Interaction.MsgBox(m_Logger.get_ExtendedInfo((int)m_pItem.Tag), MsgBoxStyle.Information, null);
		}
	}

	/// <summary>
	/// Hit-tests the last pointer position. It shows a hand cursor over rows that have extended
	/// info and the default cursor when the pointer is over no row.
	/// </summary>
	private void RefreshItem()
	{
		ListViewItem itemAt = ListView1.GetItemAt(m_iMouseX, m_iMouseY);
		if (itemAt != m_pItem)
		{
			m_pItem = itemAt;
		}
		if (m_pItem == null)
		{
			ListView1.Cursor = Cursors.Default;
		}
		else if (Operators.CompareString(m_Logger.get_ExtendedInfo((int)itemAt.Tag), "", TextCompare: true) != 0)
		{
			ListView1.Cursor = Cursors.Hand;
		}
	}

	/// <summary>
	/// Setting -1 coordinates makes GetItemAt return null, which clears m_pItem and resets the
	/// cursor.
	/// </summary>
	private void ListView1_MouseLeave(object sender, EventArgs e)
	{
		m_iMouseX = -1;
		m_iMouseY = -1;
		RefreshItem();
	}

	private void ListView1_MouseMove(object sender, MouseEventArgs e)
	{
		m_iMouseX = e.X;
		m_iMouseY = e.Y;
		RefreshItem();
	}

	/// <summary>
	/// Lays out the controls once on first display, whether or not a Resize event has fired.
	/// </summary>
	private void frmReport_Shown(object sender, EventArgs e)
	{
		DoResize();
	}
}
