/*
 * Implements the deployment step's tab page, which keeps a deployment model in sync with its
 * controls and passes actions on to the step's deployment engine. UpdateTabPage pulls the
 * write-back file name from the engine and sets labels, the check box and enabled states from the
 * model. The click and check handlers change the model and often clear a validated step first,
 * after asking the user. After each change they call UpdateTabPage again. RunAndValidate copies
 * the check box into the model before the base validation runs. The enterprise action serializes
 * the whole project to a temporary XML file, reads it back as text and hands it to the add-in.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

#region DMR Namespace Imports

using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.XML;
using AlreRen.DataMinerRecipe.Engine;

#endregion

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// Displays deployment user interface.
    /// </summary>
    [ComVisible(false)]
    public class DeploymentView : StepTabBase
    {
        #region Protected Members

        protected System.Windows.Forms.Button buttonDeploymentViewSelect;
        /// <summary>
        /// Mirrors the model's WriteBackToDeployedFile flag; it is written in UpdateTabPage,
        /// ReadControls and its own CheckedChanged handler.
        /// </summary>
        internal System.Windows.Forms.CheckBox checkBoxWriteBackToDataFile;
        protected System.Windows.Forms.Label labelDataFileNameForDeployment;
        protected System.Windows.Forms.Label labelOutputVariable;
        protected System.Windows.Forms.GroupBox groupBoxLocalDeployment;
        protected System.Windows.Forms.Button buttonViewCode;
        protected System.Windows.Forms.Button buttonDeployToSTATISTICAEnterprise;
        protected System.Windows.Forms.Button buttonXPAssignVariables;

        #endregion Protected Members

        #region Constructors

        public DeploymentView()
        {
            InitializeComponent();
            // Called after InitializeComponent, once every control has been created and added to
            // the view.
            AddMouseMoveEventsForControl();
        }

        #endregion Constructors

        #region WindowsFormDesignerDeploymentView

        /// <summary>
        /// Builds the controls and sets their look from the resource manager. The file select and
        /// variables buttons, the write-back check box and both labels go inside the local
        /// deployment group box. The code and enterprise buttons sit directly on the view. Layout
        /// is suspended during setup and resumed at the end.
        /// </summary>
        protected virtual void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeploymentView));
            this.buttonDeploymentViewSelect = new System.Windows.Forms.Button();
            this.checkBoxWriteBackToDataFile = new System.Windows.Forms.CheckBox();
            this.buttonXPAssignVariables = new System.Windows.Forms.Button();
            this.labelDataFileNameForDeployment = new System.Windows.Forms.Label();
            this.labelOutputVariable = new System.Windows.Forms.Label();
            this.groupBoxLocalDeployment = new System.Windows.Forms.GroupBox();
            this.buttonViewCode = new System.Windows.Forms.Button();
            this.buttonDeployToSTATISTICAEnterprise = new System.Windows.Forms.Button();
            this.groupBoxLocalDeployment.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonDeploymentViewSelect
            // 
            this.buttonDeploymentViewSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonDeploymentViewSelect.BackgroundImage = global::AlreRen.Properties.Resources.FolderOpen;
            resources.ApplyResources(this.buttonDeploymentViewSelect, "buttonDeploymentViewSelect");
            this.buttonDeploymentViewSelect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonDeploymentViewSelect.Name = "buttonDeploymentViewSelect";
            this.buttonDeploymentViewSelect.UseVisualStyleBackColor = false;
            this.buttonDeploymentViewSelect.Click += new System.EventHandler(this.buttonDeploymentViewSelect_Click);
            // 
            // checkBoxWriteBackToDataFile
            // 
            resources.ApplyResources(this.checkBoxWriteBackToDataFile, "checkBoxWriteBackToDataFile");
            this.checkBoxWriteBackToDataFile.Name = "checkBoxWriteBackToDataFile";
            this.checkBoxWriteBackToDataFile.CheckedChanged += new System.EventHandler(this.checkBoxWriteBackToDataFile_CheckedChanged);
            // 
            // buttonXPAssignVariables
            // 
            this.buttonXPAssignVariables.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonXPAssignVariables.BackgroundImage = global::AlreRen.Properties.Resources.Variables;
            resources.ApplyResources(this.buttonXPAssignVariables, "buttonXPAssignVariables");
            this.buttonXPAssignVariables.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonXPAssignVariables.Name = "buttonXPAssignVariables";
            this.buttonXPAssignVariables.UseVisualStyleBackColor = false;
            this.buttonXPAssignVariables.Click += new System.EventHandler(this.buttonXPAssignVariables_Click);
            // 
            // labelDataFileNameForDeployment
            // 
            resources.ApplyResources(this.labelDataFileNameForDeployment, "labelDataFileNameForDeployment");
            this.labelDataFileNameForDeployment.ForeColor = System.Drawing.Color.Blue;
            this.labelDataFileNameForDeployment.Name = "labelDataFileNameForDeployment";
            // 
            // labelOutputVariable
            // 
            resources.ApplyResources(this.labelOutputVariable, "labelOutputVariable");
            this.labelOutputVariable.ForeColor = System.Drawing.Color.Blue;
            this.labelOutputVariable.Name = "labelOutputVariable";
            // 
            // groupBoxLocalDeployment
            // 
            resources.ApplyResources(this.groupBoxLocalDeployment, "groupBoxLocalDeployment");
            this.groupBoxLocalDeployment.Controls.Add(this.buttonDeploymentViewSelect);
            this.groupBoxLocalDeployment.Controls.Add(this.labelOutputVariable);
            this.groupBoxLocalDeployment.Controls.Add(this.buttonXPAssignVariables);
            this.groupBoxLocalDeployment.Controls.Add(this.labelDataFileNameForDeployment);
            this.groupBoxLocalDeployment.Controls.Add(this.checkBoxWriteBackToDataFile);
            this.groupBoxLocalDeployment.Name = "groupBoxLocalDeployment";
            this.groupBoxLocalDeployment.TabStop = false;
            // 
            // buttonViewCode
            // 
            this.buttonViewCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonViewCode.BackgroundImage = global::AlreRen.Properties.Resources.CodeGenerator;
            resources.ApplyResources(this.buttonViewCode, "buttonViewCode");
            this.buttonViewCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonViewCode.Image = global::AlreRen.Properties.Resources.drop_ar;
            this.buttonViewCode.Name = "buttonViewCode";
            this.buttonViewCode.UseVisualStyleBackColor = false;
            this.buttonViewCode.Click += new System.EventHandler(this.buttonViewCode_Click);
            // 
            // buttonDeployToSTATISTICAEnterprise
            // 
            this.buttonDeployToSTATISTICAEnterprise.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            resources.ApplyResources(this.buttonDeployToSTATISTICAEnterprise, "buttonDeployToSTATISTICAEnterprise");
            this.buttonDeployToSTATISTICAEnterprise.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonDeployToSTATISTICAEnterprise.Name = "buttonDeployToSTATISTICAEnterprise";
            this.buttonDeployToSTATISTICAEnterprise.UseVisualStyleBackColor = false;
            this.buttonDeployToSTATISTICAEnterprise.Click += new System.EventHandler(this.buttonDeployToSTATISTICAEnterprise_Click);
            // 
            // DeploymentView
            // 
            this.Controls.Add(this.buttonDeployToSTATISTICAEnterprise);
            this.Controls.Add(this.buttonViewCode);
            this.Controls.Add(this.groupBoxLocalDeployment);
            this.Name = "DeploymentView";
            resources.ApplyResources(this, "$this");
            this.groupBoxLocalDeployment.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion WindowsFormDesignerDeploymentView

        #region Protected Methods

        /// <summary>
        /// Initializes <see cref="DeploymentView"/> to new object.
        /// </summary>
        /// <param name="tag">Passed on to the base class.</param>
        /// <param name="nodetag">Passed on to the base class.</param>
        /// <param name="tabpagename">Passed on to the base class.</param>
        /// <param name="issteptab">Passed on to the base class.</param>
        /// <param name="parentnodetag">Passed on to the base class.</param>
        public override void InitializeProperties(ref object tag,
                                                   ref object nodetag,
                                                   string tabpagename,
                                                   bool issteptab,
                                                   ref object parentnodetag)
        {
            // Adds nothing of its own; all five arguments go straight to the base class.
            base.InitializeProperties(ref tag,
                                      ref nodetag,
                                      tabpagename,
                                      issteptab,
                                      ref parentnodetag);
        }

        /// <summary>
        /// Runs and Validates <see cref="DeploymentView"/> state.
        /// </summary>
        /// <param name="messageID">Paramter holds message from Engine.</param>
        public override void RunAndValidate(ref string messageID)
        {
            // When the project is running to completion, the tab does nothing at all, not even the
            // base validation.
            if (ProjectProperties.RunToCompletion) return;
            // The check box state must reach the model before PrepareDictionary and the base
            // validation read it.
            ReadControls();
            PrepareDictionary(null);
            base.RunAndValidate(ref messageID);
        }

        /// <summary>
        /// Returns advance tabs.
        /// </summary>
        /// <param name="advanceTabs">Paramater holds data to be filled</param>
        public override void ListOfAdvanceTabObjects(ref ArrayList advanceTabs)
        {
            // Because the list is passed by ref, a null list is replaced here and the caller
            // receives the new one.
            if (advanceTabs == null) advanceTabs = new ArrayList();
            advanceTabs.Add(this);
        }
        /// <summary>
        /// Updates UI of this view.
        /// </summary>
        /// <param name="e">Passed on to the base class.</param>
		public override void UpdateTabPage(EventArgs e)
		{
			DataMinerRecipe.Model.Deployment modelDeployment = DeploymentModel;
            string fileName = null;
            // The engine fills fileName through the ref argument and returns whether a write-back
            // file name could be set.
            bool fileNameInitialized = ((DataMinerRecipe.Engine.DeploymentEngine)Step).InitializeFileNameToWriteBack(ref fileName);
            string none = ApplicationResource.ID_STATISTICA_None;
            // The label shows only the file name, for example "data.sta" out of a full path. The
            // full path is shown in the tooltip.
            Resource.TextLabel(labelDataFileNameForDeployment, fileNameInitialized ? Path.GetFileName(fileName) : none);
            // The check is on the exact type, so a subclass of MultipleDeployment still takes this
            // branch.
            if (modelDeployment.GetType() != typeof(MultipleDeployment))
            {
                // With no write-back file the flag is forced off, so the check box below always
                // shows unchecked in that case.
                if (!fileNameInitialized) modelDeployment.WriteBackToDeployedFile = false;
                checkBoxWriteBackToDataFile.Checked = modelDeployment.WriteBackToDeployedFile;
                // In option-setting mode the check box and the variables button stay disabled even
                // when a file exists.
                fileNameInitialized = fileNameInitialized && !ProjectProperties.OptionSettingMode;
                checkBoxWriteBackToDataFile.Enabled = fileNameInitialized;
                // Assigning variables needs both an enabled write-back file and a checked box.
                buttonXPAssignVariables.Enabled = fileNameInitialized && checkBoxWriteBackToDataFile.Checked;
                // Falls back to the "none" resource text when no variables have been assigned.
                Resource.TextLabel(labelOutputVariable, modelDeployment.AssignedVariableNames ?? none);
            }
            // Code generation and enterprise deployment are disabled in option-setting mode,
            // whatever the model holds.
            buttonViewCode.Enabled = !ProjectProperties.OptionSettingMode;
            buttonDeployToSTATISTICAEnterprise.Enabled = !ProjectProperties.OptionSettingMode;
            base.UpdateTabPage(e);
		}
		
        /// <summary>
        /// Reads UI state to Model.
        /// </summary>
        void ReadControls()
        {
            // Only the write-back flag is read from the controls; the file name and variables are
            // written by their own handlers.
            DataMinerRecipe.Model.Deployment modelDeployment = DeploymentModel;
            modelDeployment.WriteBackToDeployedFile = checkBoxWriteBackToDataFile.Checked;
        }

        /// <summary>
        /// If the name is different with step model </br>
        /// then check whether it is a valid file name and</br>
        /// if this step is valid then clear the step and assign</br>
        /// the new file name to step model. 
        /// </summary>
        /// <param name="name">Parameter takes name of the file.Name can be empty.</param>
        /// <returns>Returns false if the file extension is not valid, otherwise true.</returns>
        bool DeploymentFileChanged(string name)
        {
            #region No file name change
            //No change in name
            if ((DeploymentModel.DeployFile != null) && (DeploymentModel.DeployFile.CompareTo(name) == 0))
            {
                // No change in file name.
            }
            #endregion No file name change
            else if (!STATISTICAFunctionsAddIn.IsInputDataFileHasValidExtension(name,ApplicationResource.ID_STATISTICA_Deployment_FileTypes))
            {
                // File name has changed but its extension is not valid.
                return false;
            }
            #region File name Change and extension correct
            else
            {
                // A step that is not yet validated takes the new file without prompting.
                if (DeploymentModel.IsValidated)
                {
                    // Clearing the step throws away validated results, so the user is asked first.
                    if (Step.DoUserWishToContinue())
                        Step.ClearStep(); // reset step
                    else return true; // So that the prop change handler can reset the control contents appropriately
                }
                // update model
                DeploymentModel.DeployFile = name;
                // Variables were assigned for the old file, so both the names and the list are
                // dropped with it.
                DeploymentModel.AssignedVariableNames = null;
                DeploymentModel.AssignedVariables = null;
            }
            #endregion File name Change and extension correct
            // Reached when the name did not change and after a successful update, so false means
            // only a bad extension.
            return true;
        }

        
        #endregion Protected Methods
	
        #region Protected Virtual Methods

        /// <summary>
        /// The file label tooltip shows the model's full deploy path when one is set, and the
        /// generic tip otherwise.
        /// </summary>
        protected override string GetTextToolTip(Control c)
        {
            if (c == buttonDeploymentViewSelect) return ToolTips.Deployment_buttonDeploymentViewSelect;
            else if (c == checkBoxWriteBackToDataFile) return ToolTips.Deployment_checkBoxWriteBackToDataFile;
            else if (c == labelDataFileNameForDeployment) 
            {
                if ((DeploymentModel != null) && (DeploymentModel.DeployFile != null))
                    return DeploymentModel.DeployFile;
                else 
                    return ToolTips.Deployment_labelDataFileNameForDeployment;
            }
            else if (c == labelOutputVariable)
            {
                return ToolTips.Deployment_labelOutputVariable; 
            }
            else if (c == buttonViewCode) return ToolTips.Deployment_buttonViewCode;
           else if (c==buttonXPAssignVariables) return ToolTips.Deployment_buttonXPAssignVariables;
           else if (c==buttonDeployToSTATISTICAEnterprise) return ToolTips.Deployment_buttonDeployToSTATISTICAEnterprise;
            else return base.GetTextToolTip(c);
        }
        #endregion

        internal void buttonDeploymentViewSelect_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = ApplicationResource.ID_STATISTICA_Deployment_FileTypes;
            // On cancel the else branch calls DeploymentFileChanged with null and ignores its
            // result.
            if (DialogResult.OK == openFileDialog.ShowDialog(ProjectProperties.ApplicationView.OwnerWindow))
            {
                // False means only that the chosen file's extension failed the check, so the error
                // message is shown.
                if (!DeploymentFileChanged(openFileDialog.FileName))
                {
                    Resource.MessageBoxOK(Message.ID_STATISTICA_DeploymentFileInvalid, ProjectProperties);
                }
            }
            else DeploymentFileChanged(null);
            openFileDialog.Dispose();
            // The tab is refreshed in every case so the labels and enabled states follow the
            // model.
            UpdateTabPage(e);
        }

        private void checkBoxWriteBackToDataFile_CheckedChanged(object sender, EventArgs e)
        {
            // A prompt appears only when the step is validated and the box no longer matches the
            // model, so changes that only sync the box to the model pass straight through.
            if (StepModel.IsValidated && (((DataMinerRecipe.Model.Deployment)StepModel).WriteBackToDeployedFile != checkBoxWriteBackToDataFile.Checked))
            {
                if (Step.DoUserWishToContinue())
                {
                    // ClearStep resets the model, so the deploy file is saved here and put back
                    // afterwards.
                    string deployFile = ((DataMinerRecipe.Model.Deployment)StepModel).DeployFile;
                    ((DataMinerRecipe.Engine.DeploymentEngine)Step).ClearStep();
                    ((DataMinerRecipe.Model.Deployment)StepModel).DeployFile = deployFile;
                    UpdateTabPage(null);
                }
                else
                {
                    // Trace of a decline: the model holds false and the user checks the box.
                    // Resetting Checked to false fires this handler again. Now the box matches the
                    // model, so that second call only syncs the button and the model.
                    checkBoxWriteBackToDataFile.Checked = ((DataMinerRecipe.Model.Deployment)StepModel).WriteBackToDeployedFile;
                    return;
                }
            }
            // Once the prompt is passed, or when none was needed, the variables button and the
            // model follow the box.
            buttonXPAssignVariables.Enabled = checkBoxWriteBackToDataFile.Checked;
            ((DataMinerRecipe.Model.Deployment)StepModel).WriteBackToDeployedFile = checkBoxWriteBackToDataFile.Checked;
        }

        /// <summary>
        /// A validated step is cleared first (after asking) while its file, flag and variables are
        /// kept. The engine's AssignVariables then runs and the tab is refreshed.
        /// </summary>
        internal void buttonXPAssignVariables_Click(object sender, EventArgs e)
        {
            if (StepModel.IsValidated)
            {
                if (Step.DoUserWishToContinue())
                {
                    // The model reference is taken before ClearStep so its values can be written
                    // back into StepModel afterwards.
                    DataMinerRecipe.Model.Deployment model = (DataMinerRecipe.Model.Deployment)StepModel;
                    ((DataMinerRecipe.Engine.DeploymentEngine)Step).ClearStep();
                    ((DataMinerRecipe.Model.Deployment)StepModel).DeployFile = model.DeployFile;
                    ((DataMinerRecipe.Model.Deployment)StepModel).WriteBackToDeployedFile = model.WriteBackToDeployedFile;
                    ((DataMinerRecipe.Model.Deployment)StepModel).AssignedVariables = model.AssignedVariables;
                    ((DataMinerRecipe.Model.Deployment)StepModel).AssignedVariableNames = model.AssignedVariableNames;
                    // The refresh comes before AssignVariables, so the controls reflect the
                    // cleared step.
                    UpdateTabPage(null);
                }
                else
                    return;
            }
            ((DataMinerRecipe.Engine.DeploymentEngine)Step).AssignVariables();
            // Refreshes again so the label shows the variable names the engine assigned.
            UpdateTabPage(e);
        }

        #region Private Properties

        /// <summary>
        /// Looks up this tab's node in the project. The explicit cast throws if the stored step
        /// model is not a Deployment.
        /// </summary>
        DataMinerRecipe.Model.Deployment DeploymentModel
        {
            get
            {
                return (DataMinerRecipe.Model.Deployment)ProjectProperties.get_StepModel(Node);
            }

        }
        #endregion Private Properties
	
        #region Protected Virtual Properties

        /// <summary>
        /// Used by the base class to pick this step's help text.
        /// </summary>
        internal override string HelpTextID
        {
            get
            {
                return HelpIds.ID_HelpTextID_Deployment;
            }
        }

        /// <summary>
        /// Used by the base class to pick this step's help topic.
        /// </summary>
        internal override string HelpID
        {
            get
            {
                return HelpIds.ID_HelpID_Deployment;
            }
        }

        #endregion Protected Virtual Properties

        /// <summary>
        /// Any exception from the licence query shows a "not available" message and stops. A query
        /// that returns false simply does nothing.
        /// </summary>
        private void buttonDeployToEnterprise_Click(object sender, System.EventArgs e)
        {
            bool sewsslicenced = false; 
            try
            {
                sewsslicenced = STATISTICAFunctionsAddIn.IsSEWSSLicenced();
            }
            catch 
            {
                Resource.MessageBoxOK(Message.ID_STATISTICA_DEPLOYMENT_NOTAVAILABLE, ProjectProperties);
                return;
            }

              
            // After the licence check, any exception is caught and ignored, so the user sees no
            // message.
            try
            {
                if (sewsslicenced)
                {
                    // set the project
                    ProjectProperties.Project.TargetVariableForDeploymentToEnterpriseManager = this.VariableNameForDeployment;
                    // The target variable and multiple-deployment value come from the virtual
                    // properties, so derived views can supply their own.
                    ProjectProperties.Project.MultipleTargetVariableDeployment = this.MultipleDeploymentModel;
                    // Builds a unique temporary path, such as "<working dir>\<new guid>.dmrproj",
                    // so concurrent saves cannot collide.
                    string filenew = "" + ProjectProperties.PathToWorkingDirectory + @"\" + Guid.NewGuid() + ".dmrproj";
                    // The include-type list is passed so the serializer can write the derived
                    // model types the project holds.
                    bool saved = StepModel.SaveObjectToXMLFile(ProjectProperties.Project, filenew, XmlIncludeTypes.XmlIncludeList());
                    if (saved)
                    {
                        // The file is read back whole as text and deleted before the add-in call.
                        // The text is boxed as object because the call takes it by ref.
                        StreamReader sr = new System.IO.StreamReader(filenew);
                        object p = sr.ReadToEnd();
                        sr.Close();
                        System.IO.File.Delete(filenew);
                        STATISTICAFunctionsAddIn.EnterpriseMonitorDeploymentForDMR(ref p, 25710, 0);

                    }

                    // delete the project
                    if (System.IO.File.Exists(filenew))
                        System.IO.File.Delete(filenew);
                }
            }
            catch
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// Builds a drop-down with one item per target language. Each item's Tag carries the
        /// matching dictionary value for CodeGenerator_Click.
        /// </summary>
        private void buttonViewCode_Click(object sender, EventArgs e)
        {
            string[] codeTypes = new string[] { ApplicationResource.ID_STATISTICA_Deployment_CodeGeneratorPMML,
                                                ApplicationResource.ID_STATISTICA_Deployment_CodeGeneratorC,
                                                ApplicationResource.ID_STATISTICA_Deployment_CodeGeneratorSVB,
                                                ApplicationResource.ID_STATISTICA_Deployment_CodeGeneratorCSharp,
                                                ApplicationResource.ID_STATISTICA_Deployment_CodeGeneratorJava,
                                                ApplicationResource.ID_STATISTICA_Deployment_CodeGeneratorSAS,
                                                ApplicationResource.ID_STATISTICA_Deployment_CodeGeneratorSQLStoredProcedure,
                                                ApplicationResource.ID_STATISTICA_Deployment_CodeGeneratorSQLUDF,
                                                ApplicationResource.ID_STATISTICA_Deployment_CodeGeneratorTeradata
                                               };
            // Must stay in the same order and length as codeTypes. The loop pairs them by index,
            // and a shorter array would throw IndexOutOfRangeException.
            string[] codeTypesTags = new string[] { DataMinerRecipe.Model.ModelBuilding.PMMLCodeDictionaryValue,
                                                    DataMinerRecipe.Model.ModelBuilding.CLangCodeDictionaryValue,
                                                    DataMinerRecipe.Model.ModelBuilding.SVBCodeDictionaryValue,
                                                    DataMinerRecipe.Model.ModelBuilding.CSharpCodeDictionaryValue,
                                                    DataMinerRecipe.Model.ModelBuilding.JavaCodeDictionaryValue,
                                                    DataMinerRecipe.Model.ModelBuilding.SASCodeDictionaryValue,
                                                    DataMinerRecipe.Model.ModelBuilding.SQLCodeDictionaryValue,
                                                    DataMinerRecipe.Model.ModelBuilding.UDFCodeDictionaryValue,
                                                    DataMinerRecipe.Model.ModelBuilding.TeradataCodeDictionaryValue
                                                  };

            MenuItem[] codeGeneratorMenuItems = new MenuItem[codeTypes.Length];
            for (int i = 0; i < codeTypes.Length; i++)
            {
                codeGeneratorMenuItems[i] = new MenuItem(codeTypes[i], new EventHandler(CodeGenerator_Click));
                codeGeneratorMenuItems[i].Tag = codeTypesTags[i];
            }
            Button buttonCodeGenerator = (Button)sender;
            ContextMenu contextMenu = new ContextMenu(codeGeneratorMenuItems);
            // Anchors the menu at the button's bottom-left corner so it opens just below it.
            Point ChildNodeButtonLocation = new Point(buttonCodeGenerator.ClientRectangle.Left, buttonCodeGenerator.ClientRectangle.Bottom);
            contextMenu.Show(buttonCodeGenerator, ChildNodeButtonLocation);

        }

        /// <summary>
        /// Forwards the designer-wired click to buttonDeployToEnterprise_Click.
        /// </summary>
        private void buttonDeployToSTATISTICAEnterprise_Click(object sender, EventArgs e)
        {
            buttonDeployToEnterprise_Click(sender,  e);
        }

        /// <summary>
        /// Passes the clicked item's Tag, one of the ModelBuilding dictionary values, to the engine
        /// unchanged.
        /// </summary>
        internal void CodeGenerator_Click(object sender, EventArgs e)
        {
            ((DataMinerRecipe.Engine.DeploymentEngine)Step).CodeGenerator(((MenuItem)sender).Tag);
        }

        /// <summary>
        /// Passes the integer 0 to CodeGenerator instead of a menu item's Tag.
        /// </summary>
        internal void PMMLCode_Click(object sender, EventArgs e)
        {
            ((DataMinerRecipe.Engine.DeploymentEngine)Step).CodeGenerator(new int());
        }

        /// <summary>
        /// Passes the integer 1 to CodeGenerator instead of a menu item's Tag.
        /// </summary>
        internal void CCode_Click(object sender, EventArgs e)
        {
            ((DataMinerRecipe.Engine.DeploymentEngine)Step).CodeGenerator(1);
        }

        /// <summary>
        /// Returns null when the view has no node. The value is stored in the project before an
        /// enterprise deployment.
        /// </summary>
        protected virtual string VariableNameForDeployment
        {
            get
            {
                if (Node != null)
                    return Node.VariableName;
                else
                    return null;
            }
        }

        /// <summary>
        /// This view always reports 0; derived views can override it.
        /// </summary>
        protected virtual int MultipleDeploymentModel
        {
            get
            {
                return 0;
            }
        }
    }
}
