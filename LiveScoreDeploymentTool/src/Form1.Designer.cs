namespace LiveScoreDeploymentTool
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form1 : System.Windows.Forms.Form
    {
        private SPCLib.CssSPC SPC;
        private TalreRix.ObjectManager OM;

        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.EnterpriseTree = new System.Windows.Forms.TreeView();
            this.Deploy = new System.Windows.Forms.Button();
            this.Finish = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.Host = new System.Windows.Forms.TextBox();
            this.HostLabel = new System.Windows.Forms.Label();
            this.PortLabel = new System.Windows.Forms.Label();
            this.Port = new System.Windows.Forms.TextBox();
            this.OperationLabel = new System.Windows.Forms.Label();
            this.Operation = new System.Windows.Forms.TextBox();
            this.EntImageList = new System.Windows.Forms.ImageList(this.components);
            this.UseLatestVersion = new System.Windows.Forms.CheckBox();
            this.GetPMML = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // EnterpriseTree
            // 
            this.EnterpriseTree.HideSelection = false;
            this.EnterpriseTree.Location = new System.Drawing.Point(12, 34);
            this.EnterpriseTree.Name = "EnterpriseTree";
            this.EnterpriseTree.Size = new System.Drawing.Size(263, 229);
            this.EnterpriseTree.TabIndex = 0;
            // 
            // Deploy
            // 
            this.Deploy.Enabled = false;
            this.Deploy.Location = new System.Drawing.Point(10, 370);
            this.Deploy.Name = "Deploy";
            this.Deploy.Size = new System.Drawing.Size(97, 23);
            this.Deploy.TabIndex = 1;
            this.Deploy.Text = "Generate WSDL";
            this.Deploy.UseVisualStyleBackColor = true;
            // 
            // Finish
            // 
            this.Finish.Location = new System.Drawing.Point(200, 370);
            this.Finish.Name = "Finish";
            this.Finish.Size = new System.Drawing.Size(75, 23);
            this.Finish.TabIndex = 2;
            this.Finish.Text = "Close";
            this.Finish.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(12, 13);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(135, 13);
            this.Label1.TabIndex = 3;
            this.Label1.Text = "Select the model to deploy:";
            // 
            // Host
            // 
            this.Host.Location = new System.Drawing.Point(47, 279);
            this.Host.Name = "Host";
            this.Host.Size = new System.Drawing.Size(130, 20);
            this.Host.TabIndex = 4;
            this.Host.Text = "localhost";
            // 
            // HostLabel
            // 
            this.HostLabel.AutoSize = true;
            this.HostLabel.Location = new System.Drawing.Point(9, 282);
            this.HostLabel.Name = "HostLabel";
            this.HostLabel.Size = new System.Drawing.Size(32, 13);
            this.HostLabel.TabIndex = 3;
            this.HostLabel.Text = "Host:";
            // 
            // PortLabel
            // 
            this.PortLabel.AutoSize = true;
            this.PortLabel.Location = new System.Drawing.Point(183, 282);
            this.PortLabel.Name = "PortLabel";
            this.PortLabel.Size = new System.Drawing.Size(29, 13);
            this.PortLabel.TabIndex = 3;
            this.PortLabel.Text = "Port:";
            // 
            // Port
            // 
            this.Port.Location = new System.Drawing.Point(218, 279);
            this.Port.MaxLength = 5;
            this.Port.Name = "Port";
            this.Port.Size = new System.Drawing.Size(57, 20);
            this.Port.TabIndex = 4;
            this.Port.Text = "8081";
            // 
            // OperationLabel
            // 
            this.OperationLabel.AutoSize = true;
            this.OperationLabel.Location = new System.Drawing.Point(9, 309);
            this.OperationLabel.Name = "OperationLabel";
            this.OperationLabel.Size = new System.Drawing.Size(56, 13);
            this.OperationLabel.TabIndex = 3;
            this.OperationLabel.Text = "Operation:";
            // 
            // Operation
            // 
            this.Operation.Location = new System.Drawing.Point(71, 306);
            this.Operation.Name = "Operation";
            this.Operation.Size = new System.Drawing.Size(204, 20);
            this.Operation.TabIndex = 4;
            this.Operation.Text = "Score";
            // 
            // EntImageList
            // 
            this.EntImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("EntImageList.ImageStream"));
            this.EntImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.EntImageList.Images.SetKeyName(0, "folder.ico");
            this.EntImageList.Images.SetKeyName(1, "openfolder.ico");
            this.EntImageList.Images.SetKeyName(2, "sem.ico");
            this.EntImageList.Images.SetKeyName(3, "svbmon.ico");
            // 
            // UseLatestVersion
            // 
            this.UseLatestVersion.AutoSize = true;
            this.UseLatestVersion.Location = new System.Drawing.Point(12, 335);
            this.UseLatestVersion.Name = "UseLatestVersion";
            this.UseLatestVersion.Size = new System.Drawing.Size(244, 17);
            this.UseLatestVersion.TabIndex = 5;
            this.UseLatestVersion.Text = "Use Latest version instead of Latest Approved";
            this.UseLatestVersion.UseVisualStyleBackColor = true;
            // 
            // GetPMML
            // 
            this.GetPMML.Enabled = false;
            this.GetPMML.Location = new System.Drawing.Point(112, 370);
            this.GetPMML.Name = "GetPMML";
            this.GetPMML.Size = new System.Drawing.Size(46, 23);
            this.GetPMML.TabIndex = 6;
            this.GetPMML.Text = "PMML";
            this.GetPMML.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 403);
            this.Controls.Add(this.GetPMML);
            this.Controls.Add(this.UseLatestVersion);
            this.Controls.Add(this.Port);
            this.Controls.Add(this.Operation);
            this.Controls.Add(this.Host);
            this.Controls.Add(this.PortLabel);
            this.Controls.Add(this.OperationLabel);
            this.Controls.Add(this.HostLabel);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Finish);
            this.Controls.Add(this.Deploy);
            this.Controls.Add(this.EnterpriseTree);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Live Score Deployment";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal virtual System.Windows.Forms.TreeView EnterpriseTree
        {
            get { return _EnterpriseTree; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.TreeViewEventHandler AfterSelectEventHandler = new System.Windows.Forms.TreeViewEventHandler(EnterpriseTree_AfterSelect);
                System.Windows.Forms.TreeViewCancelEventHandler BeforeExpandEventHandler = new System.Windows.Forms.TreeViewCancelEventHandler(EnterpriseTree_BeforeExpand);
                System.Windows.Forms.TreeView temp = this._EnterpriseTree;
                if ((temp != null ))
                {
                    temp.AfterSelect -= AfterSelectEventHandler;
                    temp.BeforeExpand -= BeforeExpandEventHandler;
                }
                this._EnterpriseTree = value;
                temp = this._EnterpriseTree;
                if ((temp != null ))
                {
                    temp.AfterSelect += AfterSelectEventHandler;
                    temp.BeforeExpand += BeforeExpandEventHandler;
                }
            }
        }

        private System.Windows.Forms.TreeView _EnterpriseTree;
        

        internal virtual System.Windows.Forms.Button Deploy
        {
            get { return _Deploy; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler OK_ClickEventHandler = new System.EventHandler(OK_Click);
                if (_Deploy != null)
                {
                    _Deploy.Click -= OK_ClickEventHandler;
                }

                _Deploy = value;
                if (_Deploy != null)
                {
                    _Deploy.Click += OK_ClickEventHandler;
                }
            }
        }

        private System.Windows.Forms.Button _Deploy;


        internal virtual System.Windows.Forms.Button Finish
        {
            get { return _Finish; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler Finish_ClickEventHandler = new System.EventHandler(Finish_Click);
                if (_Finish != null)
                {
                    _Finish.Click -= Finish_ClickEventHandler;
                }

                _Finish = value;
                if (_Finish != null)
                {
                    _Finish.Click += Finish_ClickEventHandler;
                }
            }
        }

        private System.Windows.Forms.Button _Finish;


        internal virtual System.Windows.Forms.Label Label1
        {
            get { return _Label1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        private System.Windows.Forms.Label _Label1;


        internal virtual System.Windows.Forms.TextBox Host
        {
            get { return _Host; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Host = value;
            }
        }

        private System.Windows.Forms.TextBox _Host;


        internal virtual System.Windows.Forms.Label HostLabel
        {
            get { return _HostLabel; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _HostLabel = value;
            }
        }

        private System.Windows.Forms.Label _HostLabel;


        internal virtual System.Windows.Forms.Label PortLabel
        {
            get { return _PortLabel; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PortLabel = value;
            }
        }

        private System.Windows.Forms.Label _PortLabel;


        internal virtual System.Windows.Forms.TextBox Port
        {
            get { return _Port; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Port = value;
            }
        }

        private System.Windows.Forms.TextBox _Port;


        internal virtual System.Windows.Forms.Label OperationLabel
        {
            get { return _OperationLabel; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _OperationLabel = value;
            }
        }

        private System.Windows.Forms.Label _OperationLabel;


        internal virtual System.Windows.Forms.TextBox Operation
        {
            get { return _Operation; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Operation = value;
            }
        }

        private System.Windows.Forms.TextBox _Operation;


        internal virtual System.Windows.Forms.ImageList EntImageList
        {
            get { return _EntImageList; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _EntImageList = value;
            }
        }

        private System.Windows.Forms.ImageList _EntImageList;


        internal virtual System.Windows.Forms.CheckBox UseLatestVersion
        {
            get { return _UseLatestVersion; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _UseLatestVersion = value;
            }
        }

        private System.Windows.Forms.CheckBox _UseLatestVersion;


        internal virtual System.Windows.Forms.Button GetPMML
        {
            get { return _GetPMML; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler OK_ClickEventHandler = new System.EventHandler(OK_Click);
                if (_GetPMML != null)
                {
                    _GetPMML.Click -= OK_ClickEventHandler;
                }

                _GetPMML = value;
                if (_GetPMML != null)
                {
                    _GetPMML.Click += OK_ClickEventHandler;
                }
            }
        }

        private System.Windows.Forms.Button _GetPMML;
    }
}
