/*
 * A fixed-border dialog with no control box, taskbar button, minimize or maximize that shows a
 * label and a progress bar inside a group box. The constructor aligns the thread's UI culture,
 * then builds the controls. Text, size and placement come from the form's localized resources
 * through ApplyResources.
 */
using System.ComponentModel;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace SYRANIX
{
	[DesignerGenerated]
	internal class frmProgress : Form
  {
    private IContainer components;
    public ToolTip ToolTip1;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [AccessedThroughProperty("ProgressBar1")]
    private ProgressBar _ProgressBar1;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [AccessedThroughProperty("Frame1")]
    private GroupBox _Frame1;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [AccessedThroughProperty("Label1")]
    private Label _Label1;
    
		[System.Diagnostics.DebuggerNonUserCode]
    public frmProgress() : base()
    {
      // The resource manager picks resources by UI culture, so this must run before
      // InitializeComponent to load the set matching the regional culture.
      Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
      InitializeComponent();
    }

		[System.Diagnostics.DebuggerNonUserCode]
    protected override void Dispose(bool Disposing)
    {
      // The components container holds only ToolTip1; child controls are disposed by the base
      // Form.
      if (Disposing)
        if (components != null)
          components.Dispose();
      base.Dispose(Disposing);
    }

    public virtual ProgressBar ProgressBar1
    {
			[System.Diagnostics.DebuggerNonUserCode]
      get => _ProgressBar1;

			// Synchronized makes the setter lock on this form instance.
			[System.Diagnostics.DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
      set => _ProgressBar1 = value;
    }

    public virtual GroupBox Frame1
    {
			[System.Diagnostics.DebuggerNonUserCode]
      get => _Frame1;

			[System.Diagnostics.DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
      set => _Frame1 = value;
    }
    public virtual Label Label1
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get => _Label1;
      
			[System.Diagnostics.DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
      set => _Label1 = value;
    }

    /// <summary>
    /// Both layouts stay suspended while resources are applied and controls added, avoiding a
    /// layout pass per change.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProgress));
      ToolTip1 = new System.Windows.Forms.ToolTip(components);
      Frame1 = new System.Windows.Forms.GroupBox();
      ProgressBar1 = new System.Windows.Forms.ProgressBar();
      Label1 = new System.Windows.Forms.Label();
      Frame1.SuspendLayout();
      SuspendLayout();
      Frame1.BackColor = System.Drawing.SystemColors.Control;
      Frame1.Controls.Add(ProgressBar1);
      resources.ApplyResources(Frame1, "Frame1");
      Frame1.ForeColor = System.Drawing.SystemColors.ControlText;
      Frame1.Name = "Frame1";
      Frame1.TabStop = false;
      resources.ApplyResources(ProgressBar1, "ProgressBar1");
      ProgressBar1.Name = "ProgressBar1";
      Label1.BackColor = System.Drawing.SystemColors.Control;
      Label1.Cursor = System.Windows.Forms.Cursors.Default;
      resources.ApplyResources(Label1, "Label1");
      Label1.ForeColor = System.Drawing.SystemColors.ControlText;
      Label1.Name = "Label1";
      resources.ApplyResources(this, "$this");
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      BackColor = System.Drawing.SystemColors.Control;
      ControlBox = false;
      Controls.Add(Frame1);
      Controls.Add(Label1);
      Cursor = System.Windows.Forms.Cursors.Default;
      FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      KeyPreview = true;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "frmProgress";
      ShowInTaskbar = false;
      Frame1.ResumeLayout(false);
      ResumeLayout(false);
    }
  }
}
