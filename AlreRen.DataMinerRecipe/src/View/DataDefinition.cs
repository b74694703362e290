/*
 * A tab page for the data definition step that shows the chosen data file, data transformation,
 * selected variables and labels, and two options for subsampling and removing duplicate records.
 * Each button handler passes an optional argument carried by EventArgsDerived to the step engine
 * (DataDefn), then calls UpdateTabPage. UpdateTabPage reads the step model again from
 * ProjectProperties, redraws the labels, enables controls in two stages (after file selection,
 * then after variable selection) and copies the model's options into the checkboxes.
 * m_FlagSuppressEvent is shared between UpdateTabPage and the checkbox handlers so that a refresh
 * does not write back into the model. Once the step is validated, changing an option asks the user
 * through the engine; the box is then either reverted or the label selection is cleared.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Interfaces;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.Engine;
using DataDefnition = AlreRen.DataMinerRecipe.Model.DataDefinition;

namespace AlreRen.DataMinerRecipe.View
{    
	/// <summary>
	/// Keeps this control class hidden from COM clients.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
    public class DataDefinition : StepTabBase
    {        
        // Controls
        private Label labelDataDefintionQuickLabels;
        private Button buttonDataDefintionQuickLabels;
        private Label labelDataDefinitionQuickDataTransformation;
        private Button buttonDataDefinitonQuickApplyDataTransformation;
        private Label labelDisplayDataFileNameTextQuickDataDefinition;
        private Button buttonOpenQuickDataDefinition;
        private Label labelDataDefinitionQuickListOfAllSelectVariables;
        internal CheckBox checkBoxDataDefinitionUseSamples;
        internal CheckBox checkBoxDataDefinitionRemoveDuplicateRecords;
        private TabControl tabControlVariablesDisplay;
        private TabPageDataGidView tabPageVariablesList;
        private Button buttonDataDefinitionQuickSelectVariablesAll;
      
        /// <summary>
        /// UpdateTabPage sets this flag while it copies model values into the checkboxes, so the
        /// CheckedChanged handlers return early instead of treating the refresh as a user edit.
        /// </summary>
        private bool m_FlagSuppressEvent = false;

        #region Constructor

        public DataDefinition()
        {
            InitializeComponent();
            // Runs after InitializeComponent, once every child control has been created and added.
            AddMouseMoveEventsForControl();
        }

        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlreRen.DataMinerRecipe.View.DataDefinition));
            this.labelDataDefintionQuickLabels = new System.Windows.Forms.Label();
            this.buttonDataDefintionQuickLabels = new System.Windows.Forms.Button();
            this.labelDataDefinitionQuickDataTransformation = new System.Windows.Forms.Label();
            this.labelDisplayDataFileNameTextQuickDataDefinition = new System.Windows.Forms.Label();
            this.labelDataDefinitionQuickListOfAllSelectVariables = new System.Windows.Forms.Label();
            this.checkBoxDataDefinitionUseSamples = new System.Windows.Forms.CheckBox();
            this.checkBoxDataDefinitionRemoveDuplicateRecords = new System.Windows.Forms.CheckBox();
            this.tabControlVariablesDisplay = new AlreRen.DataMinerRecipe.View.TabControl();
            this.tabPageVariablesList = new AlreRen.DataMinerRecipe.View.TabPageDataGidView();
            this.buttonDataDefinitonQuickApplyDataTransformation = new System.Windows.Forms.Button();
            this.buttonOpenQuickDataDefinition = new System.Windows.Forms.Button();
            this.buttonDataDefinitionQuickSelectVariablesAll = new System.Windows.Forms.Button();
            this.tabControlVariablesDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDataDefintionQuickLabels
            // 
            resources.ApplyResources(this.labelDataDefintionQuickLabels, "labelDataDefintionQuickLabels");
            this.labelDataDefintionQuickLabels.BackColor = System.Drawing.SystemColors.Control;
            this.labelDataDefintionQuickLabels.ForeColor = System.Drawing.Color.Blue;
            this.labelDataDefintionQuickLabels.Name = "labelDataDefintionQuickLabels";
            // 
            // buttonDataDefintionQuickLabels
            // 
            this.buttonDataDefintionQuickLabels.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonDataDefintionQuickLabels.BackgroundImage = global::AlreRen.Properties.Resources.Variables1;
            resources.ApplyResources(this.buttonDataDefintionQuickLabels, "buttonDataDefintionQuickLabels");
            this.buttonDataDefintionQuickLabels.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonDataDefintionQuickLabels.Name = "buttonDataDefintionQuickLabels";
            this.buttonDataDefintionQuickLabels.UseVisualStyleBackColor = false;
            this.buttonDataDefintionQuickLabels.Click += new System.EventHandler(this.buttonDataDefintionQuickLabels_Click);
            // 
            // labelDataDefinitionQuickDataTransformation
            // 
            resources.ApplyResources(this.labelDataDefinitionQuickDataTransformation, "labelDataDefinitionQuickDataTransformation");
            this.labelDataDefinitionQuickDataTransformation.BackColor = System.Drawing.SystemColors.Control;
            this.labelDataDefinitionQuickDataTransformation.ForeColor = System.Drawing.Color.Blue;
            this.labelDataDefinitionQuickDataTransformation.Name = "labelDataDefinitionQuickDataTransformation";
            // 
            // labelDisplayDataFileNameTextQuickDataDefinition
            // 
            resources.ApplyResources(this.labelDisplayDataFileNameTextQuickDataDefinition, "labelDisplayDataFileNameTextQuickDataDefinition");
            this.labelDisplayDataFileNameTextQuickDataDefinition.BackColor = System.Drawing.SystemColors.Control;
            this.labelDisplayDataFileNameTextQuickDataDefinition.ForeColor = System.Drawing.Color.Blue;
            this.labelDisplayDataFileNameTextQuickDataDefinition.Name = "labelDisplayDataFileNameTextQuickDataDefinition";
            // 
            // labelDataDefinitionQuickListOfAllSelectVariables
            // 
            resources.ApplyResources(this.labelDataDefinitionQuickListOfAllSelectVariables, "labelDataDefinitionQuickListOfAllSelectVariables");
            this.labelDataDefinitionQuickListOfAllSelectVariables.BackColor = System.Drawing.SystemColors.Control;
            this.labelDataDefinitionQuickListOfAllSelectVariables.ForeColor = System.Drawing.Color.Blue;
            this.labelDataDefinitionQuickListOfAllSelectVariables.Name = "labelDataDefinitionQuickListOfAllSelectVariables";
            // 
            // checkBoxDataDefinitionUseSamples
            // 
            resources.ApplyResources(this.checkBoxDataDefinitionUseSamples, "checkBoxDataDefinitionUseSamples");
            this.checkBoxDataDefinitionUseSamples.Name = "checkBoxDataDefinitionUseSamples";
            this.checkBoxDataDefinitionUseSamples.CheckedChanged += new System.EventHandler(this.checkBoxDataDefinitionUseSamples_CheckedChanged);
            // 
            // checkBoxDataDefinitionRemoveDuplicateRecords
            // 
            resources.ApplyResources(this.checkBoxDataDefinitionRemoveDuplicateRecords, "checkBoxDataDefinitionRemoveDuplicateRecords");
            this.checkBoxDataDefinitionRemoveDuplicateRecords.Name = "checkBoxDataDefinitionRemoveDuplicateRecords";
            this.checkBoxDataDefinitionRemoveDuplicateRecords.CheckedChanged += new System.EventHandler(this.checkBoxDataDefinitionRemoveDuplicateRecords_CheckedChanged);
            // 
            // tabControlVariablesDisplay
            // 
            resources.ApplyResources(this.tabControlVariablesDisplay, "tabControlVariablesDisplay");
            this.tabControlVariablesDisplay.Controls.Add(this.tabPageVariablesList);
            this.tabControlVariablesDisplay.Name = "tabControlVariablesDisplay";
            this.tabControlVariablesDisplay.SelectedIndex = 0;
           
            // 
            // tabPageVariablesList
            // 

            resources.ApplyResources(this.tabPageVariablesList, "tabPageVariablesList");
            this.tabPageVariablesList.Name = "tabPageVariablesList";
            this.tabPageVariablesList.TreatFirstColumnOfTableAsHeaderColumn = false;
            this.tabPageVariablesList.UseVisualStyleBackColor = true;
            // 
            // buttonDataDefinitonQuickApplyDataTransformation
            // 
            this.buttonDataDefinitonQuickApplyDataTransformation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonDataDefinitonQuickApplyDataTransformation.BackgroundImage = global::AlreRen.Properties.Resources.BatchTransformation;
            resources.ApplyResources(this.buttonDataDefinitonQuickApplyDataTransformation, "buttonDataDefinitonQuickApplyDataTransformation");
            this.buttonDataDefinitonQuickApplyDataTransformation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonDataDefinitonQuickApplyDataTransformation.Name = "buttonDataDefinitonQuickApplyDataTransformation";
            this.buttonDataDefinitonQuickApplyDataTransformation.UseVisualStyleBackColor = false;
            this.buttonDataDefinitonQuickApplyDataTransformation.Click += new System.EventHandler(this.buttonDataDefinitonQuickApplyDataTransformation_Click);
            // 
            // buttonOpenQuickDataDefinition
            // 
            this.buttonOpenQuickDataDefinition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonOpenQuickDataDefinition.BackgroundImage = global::AlreRen.Properties.Resources.FolderOpen;
            resources.ApplyResources(this.buttonOpenQuickDataDefinition, "buttonOpenQuickDataDefinition");
            this.buttonOpenQuickDataDefinition.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOpenQuickDataDefinition.Name = "buttonOpenQuickDataDefinition";
            this.buttonOpenQuickDataDefinition.UseVisualStyleBackColor = false;
            this.buttonOpenQuickDataDefinition.Click += new System.EventHandler(this.buttonOpenQuickDataDefinition_Click);
            // 
            // buttonDataDefinitionQuickSelectVariablesAll
            // 
            this.buttonDataDefinitionQuickSelectVariablesAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonDataDefinitionQuickSelectVariablesAll.BackgroundImage = global::AlreRen.Properties.Resources.Variables;
            resources.ApplyResources(this.buttonDataDefinitionQuickSelectVariablesAll, "buttonDataDefinitionQuickSelectVariablesAll");
            this.buttonDataDefinitionQuickSelectVariablesAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonDataDefinitionQuickSelectVariablesAll.Name = "buttonDataDefinitionQuickSelectVariablesAll";
            this.buttonDataDefinitionQuickSelectVariablesAll.UseVisualStyleBackColor = false;
            this.buttonDataDefinitionQuickSelectVariablesAll.Click += new System.EventHandler(this.buttonDataDefinitionQuickSelectVariablesAll_Click);
            // 
            // DataDefinition
            // 
            this.Controls.Add(this.tabControlVariablesDisplay);
            this.Controls.Add(this.checkBoxDataDefinitionRemoveDuplicateRecords);
            this.Controls.Add(this.checkBoxDataDefinitionUseSamples);
            this.Controls.Add(this.labelDataDefintionQuickLabels);
            this.Controls.Add(this.buttonDataDefintionQuickLabels);
            this.Controls.Add(this.labelDataDefinitionQuickDataTransformation);
            this.Controls.Add(this.buttonDataDefinitonQuickApplyDataTransformation);
            this.Controls.Add(this.labelDisplayDataFileNameTextQuickDataDefinition);
            this.Controls.Add(this.buttonOpenQuickDataDefinition);
            this.Controls.Add(this.labelDataDefinitionQuickListOfAllSelectVariables);
            this.Controls.Add(this.buttonDataDefinitionQuickSelectVariablesAll);
            this.Name = "DataDefinition";
            resources.ApplyResources(this, "$this");
            this.tabControlVariablesDisplay.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

        #region Event Handlers

        internal void buttonOpenQuickDataDefinition_Click(object sender, EventArgs e)
        {
            // The exact type test means a plain EventArgs from a real click, or a subclass of
            // EventArgsDerived, takes the null path.
            if ((null != e) && (e.GetType() == typeof(EventArgsDerived)))
            {
                // A caller that invokes this handler directly can pass the file to open in
                // m_Object; otherwise the engine gets null.
                DataDefn.OpenDataFile(((EventArgsDerived)e).m_Object);          
            }
            else
            {
                DataDefn.OpenDataFile(null);                
            }
            UpdateTabPage(null);
        }

        /// <summary>
        /// First stage of enabling, driven by whether the file selection is valid. For example,
        /// with enabled true and an in-place database input, transformation stays disabled while
        /// variable selection is enabled.
        /// </summary>
        protected virtual void EnableButtonsAfterFileSelection(bool enabled)
        {
            //Data transformation is not available when the input file is an in-place database.
            DataDefnition dataDefinition = (DataDefnition)ProjectProperties.get_StepModel(Node);
            buttonDataDefinitonQuickApplyDataTransformation.Enabled = enabled && dataDefinition.DataFile != null &&
                (dataDefinition.DataFile.InputDataTypeForProject != AlreRen.DataMinerRecipe.Core.Enums.InputDataType.InPlaceDB);
            buttonDataDefinitionQuickSelectVariablesAll.Enabled = enabled;
        }

        /// <summary>
        /// Second stage: label selection and both options become usable only after a valid variable
        /// selection.
        /// </summary>
        protected virtual void EnableButtonsAfterVariableSelection(bool enabled)
        {
            buttonDataDefintionQuickLabels.Enabled = enabled;
            checkBoxDataDefinitionUseSamples.Enabled = enabled;
            checkBoxDataDefinitionRemoveDuplicateRecords.Enabled = enabled;
        }

        internal void buttonDataDefinitonQuickApplyDataTransformation_Click(object sender, EventArgs e)
        {
            // In-place database input shows a message and never reaches the engine's
            // transformation call.
            if (DataDefinitionModel.DataFile.InputDataTypeForProject == AlreRen.DataMinerRecipe.Core.Enums.InputDataType.InPlaceDB)
            {
                Resource.MessageBoxOK(Message.ID_STATISTICA_DataDefinition_InplaceDBNoTransformation, ProjectProperties);
            }
            else
            {
                if ((null != e) && (e.GetType() == typeof(EventArgsDerived)))
                {
                    DataDefn.DefineApplyDataTransformation(((EventArgsDerived)e).m_String);
                }
                else
                    DataDefn.DefineApplyDataTransformation(null);
                UpdateTabPage(null);
            }
        }

        internal void buttonDataDefinitionQuickSelectVariablesAll_Click(object sender, EventArgs e)
        {
            // The engine reports whether the variable selection changed, and that decides whether
            // target-variable tab pages are added.
            bool paramChanged = false;
            if ((null != e) && (e.GetType() == typeof(EventArgsDerived)))
            {
                paramChanged = DataDefn.SelectVariables(((EventArgsDerived)e).m_String);
            }
            else
                paramChanged = DataDefn.SelectVariables(null);
            try
            {
                // The application view stays disabled while the grid and labels refresh; the
                // finally block re-enables it even if the refresh throws, and the empty catch
                // discards the exception.
                ProjectProperties.ApplicationView.Enabled = false;
                UpdateVariablesTabPage();
                UpdateTabPage(null);

                if (paramChanged)
                {
                    // The model is fetched again after the selection, and tab pages are added only
                    // when at least one variable exists.
                    DataDefnition dataDefnModel = (DataDefnition)ProjectProperties.get_StepModel(Node);
                    if (dataDefnModel.Variables != null && dataDefnModel.Variables.Count > 0)
                        AddTabPagesForTargetVariable();
                }
                // Recolours the step nodes whenever a steps view is present, whether or not the
                // selection changed.
                if (StepsView != null)
                    StepsView.SetNodesColorForOptionSetting(true);
                
            }
            catch {}
            finally
            {
                 ProjectProperties.ApplicationView.Enabled = true;
            }
        }

        internal void buttonDataDefintionQuickLabels_Click(object sender, EventArgs e)
        {
            if ((null != e) && (e.GetType() == typeof(EventArgsDerived)))
            {
                // m_String carries a preset label selection when the handler is called directly;
                // otherwise null is passed.
                DataDefn.SelectLabelVariables(((EventArgsDerived)e).m_String);
            }
            else
                DataDefn.SelectLabelVariables(null);
            UpdateTabPage(null);
        }
        
        private void checkBoxDataDefinitionUseSamples_CheckedChanged(object sender, EventArgs e)
        {
            if (m_FlagSuppressEvent)
                return;
            // Stores whatever Continue settles on, which is the stored value again if the user
            // declines.
            DataDefinitionModel.DataFile.IsSubSampleUsed = Continue(checkBoxDataDefinitionUseSamples, DataDefinitionModel.DataFile.IsSubSampleUsed);
        }
     
        private void checkBoxDataDefinitionRemoveDuplicateRecords_CheckedChanged(object sender, EventArgs e)
        {
            if (m_FlagSuppressEvent)
                return;
            DataDefinitionModel.DataFile.RemoveDuplicateCases = Continue(checkBoxDataDefinitionRemoveDuplicateRecords, DataDefinitionModel.DataFile.RemoveDuplicateCases);
        }

        /// <summary>
        /// Returns the value the model should hold. A prompt appears only for a validated step
        /// whose box now differs from the stored value. Example: stored false, user checks the box
        /// and declines, so the box is set back to false. That re-raises CheckedChanged, and the
        /// nested Continue sees no difference and returns false, as does the outer call.
        /// </summary>
        private bool Continue(CheckBox cb, bool val)
        {
            if (DataDefinitionModel.IsValidated && (cb.Checked != val))
            {
                if (!DataDefn.DoUserWishToContinue())
                {
                    //set value back
                    bool suppresVal = m_FlagSuppressEvent;
                    // The flag is cleared, not set, during the revert, so the nested handler runs
                    // and writes the reverted value to the model. Its previous value is restored
                    // afterwards.
                    m_FlagSuppressEvent = false;
                    cb.Checked = val;
                    m_FlagSuppressEvent = suppresVal;
                    }
                else
                {
                    DataDefn.ClearLabelSelection(false);                
                    // Calls the base refresh directly, bypassing this class's override.
                    base.UpdateTabPage(null);
                }
            }
            return cb.Checked;
        }

        #endregion Event Handlers      

        /// <summary>
        /// The refresh order matters: file label and file-stage buttons first, then the
        /// transformation text, then variables and grid, then the checkboxes inside the suppress
        /// flag.
        /// </summary>
        public override void UpdateTabPage(EventArgs e)
        {
            // Without ProjectProperties only the base refresh runs.
            if (ProjectProperties != null)
            {
                DataDefnition model = (DataDefnition)ProjectProperties.get_StepModel(Node);
                string str = "";

                if (model == null)
                {					
                    // Returning here also skips base.UpdateTabPage.
                    return;
                }

                // An invalid file selection shows the "none" resource text instead of a file name.
                bool validFlag = DataDefn.DataFileSelectionValid();
                if (!validFlag)
                    str = ApplicationResource.ID_STATISTICA_None;
                else
                    str = model.DataFile.DataFileNameForDisplay;
                Resource.TextLabel(labelDisplayDataFileNameTextQuickDataDefinition, str);                            
                                                      
                EnableButtonsAfterFileSelection(validFlag);

                // A null or empty transformation shows "none"; any other text is converted for
                // display.
                if (null == model.DataTransformationFunction || model.DataTransformationFunction == "")
                    str = ApplicationResource.ID_STATISTICA_None;
                else
                {
                    str = model.DataTransformationFunction;
                    // The conversion takes its text by ref object, so the string is boxed and read
                    // back with ToString.
                    object locSTR = str;

                    //Converting DataTransformationFunction to display it to user appropriate for the UI
                    if (model.DataTransformationFunction != null && model.DataTransformationFunction.Trim().Length > 0)
                        STATISTICAFunctionsAddIn.PARSE_TEXT_TO_SPECFORMAT(ref locSTR, STATISTICAFunctionsAddIn.PARSE_TO_INTERNATIONAL);

                    str = locSTR.ToString();
                }
                Resource.TextLabel(labelDataDefinitionQuickDataTransformation, str);
                validFlag = DataDefn.VariableSelectionValid();
             
                string varsToDisplay = model.VariablesToDisplay;
               
                // This only turns the button on. When variables are invalid, it keeps the state
                // EnableButtonsAfterFileSelection gave it.
                if (validFlag)
                       buttonDataDefinitionQuickSelectVariablesAll.Enabled = validFlag;
               
                Resource.TextLabel(labelDataDefinitionQuickListOfAllSelectVariables, varsToDisplay);
                EnableButtonsAfterVariableSelection(validFlag);

				// The grid is filled only once, while it is not yet initialized. When no variables
				// remain, its rows are cleared.
				if (null != model && null != model.Variables && (model.Variables.Count > 0))
				{
					if (model != null && model.Variables != null && model.Variables.Count > 0 && !tabPageVariablesList.IsInitialized)
						UpdateVariablesTabPage();
				}
				else
					tabPageVariablesList.DeleteRows();

                // Suppresses the CheckedChanged handlers so these assignments are not treated as
                // user changes.
                m_FlagSuppressEvent = true;
                checkBoxDataDefinitionUseSamples.Checked = model.DataFile.IsSubSampleUsed;
                checkBoxDataDefinitionRemoveDuplicateRecords.Checked = model.DataFile.RemoveDuplicateCases;
                m_FlagSuppressEvent = false;
                labelDataDefintionQuickLabels.Text = model.LabelsToDisplay;
            }
            base.UpdateTabPage(e);
        }

        /// <summary>
        /// Builds a basic-statistics table for the whole data (SampleIdentifier.None) and reloads
        /// the grid with its first column used as row headers. A failure is discarded, which can
        /// leave the grid cleared.
        /// </summary>
        private void UpdateVariablesTabPage()
        {
            try
            {
				DataTableBasicStatistics dtstat = new DataTableBasicStatistics(ProjectProperties, AlreRen.DataMinerRecipe.Core.Enums.SampleIdentifier.None);
				tabPageVariablesList.TreatFirstColumnOfTableAsHeaderColumn = true;
				tabPageVariablesList.DeleteRows();
				tabPageVariablesList.Initialize(dtstat.DataTable, false, false, false, true, false);
			}
            catch { }
        }

        /// <summary>
        /// After the base setup, this page is renamed and placed first in tab order.
        /// </summary>
        public override void InitializeProperties(ref object tag, ref object nodetag, string tabpagename, bool issteptab, ref object parentnodetag)
        {
            base.InitializeProperties(ref tag, ref nodetag, tabpagename, issteptab,ref parentnodetag);
            this.Name = "tabPageDataDefinition";
            TabIndex = 0;
        }
        
        /// <summary>
        /// After base validation, the engine releases its workbook and the application view is
        /// maximized.
        /// </summary>
        public override void RunAndValidate(ref string messageID)
        {
            DataDefnition model = DataDefinitionModel;
            base.RunAndValidate(ref messageID);
            if (DataDefn != null)
                DataDefn.ReleaseWorkbook();
            if (ProjectProperties != null && ProjectProperties.ApplicationView != null)
                ProjectProperties.ApplicationView.Maximize();
        }

        /// <summary>
        /// Passes the model's continuous and categorical dependent variable names so the
        /// application view can add the tab pages that depend on them.
        /// </summary>
        private void AddTabPagesForTargetVariable()
        {
            if (ProjectProperties != null && ProjectProperties.ApplicationView != null)
                ProjectProperties.ApplicationView.AddTabPagesAfterTargetVariableSelection(((DataDefnition)ProjectProperties.get_StepModel(Node)).ContinuousDependentVariablesName,
                    ((DataDefnition)ProjectProperties.get_StepModel(Node)).CategoricalDependentVariablesName);
        }         

        // If the step has already been validated, ask the user before clearing the subsample.
        internal bool Modify()
        {
            // Returns false only when the step is validated and the user declines. An unvalidated
            // step always returns true without clearing anything.
            if (DataDefinitionModel.IsValidated)
            {                
                if (DataDefn.DoUserWishToContinue())
                    DataDefn.ClearSubsample(true);                
                else return false;
            }
            return true;
        }
               
        /// <summary>
        /// Matches controls by reference. A null or unmatched control falls through to the base
        /// tooltip.
        /// </summary>
        protected override string GetTextToolTip(System.Windows.Forms.Control c)
        {
            if (c != null)
            {
                if (c == buttonOpenQuickDataDefinition)
                    return ToolTips.DataPreparation_OpenDataFileButton;
                else if (c == labelDisplayDataFileNameTextQuickDataDefinition)
                {
                    string tip = null;
                    // The data file label's tooltip shows the original data file when one is
                    // known, and otherwise a generic text.
                    if (ProjectProperties != null && ProjectProperties.DataFileWithoutSet != null)
                        tip = ProjectProperties.DataFileWithoutSet.OriginalDataFile;
                    if (tip == null)
                        tip = ToolTips.DataPreparation_DataSourceNameText;
                    return tip;
                }
                else if (labelDataDefintionQuickLabels == c)
                    return ToolTips.DataPreparation_labelDataDefintionQuickLabels;
                else if (buttonDataDefintionQuickLabels == c)
                    return ToolTips.DataPreparation_buttonDataDefintionQuickLabels;
                else if (labelDataDefinitionQuickDataTransformation == c)
                    return ToolTips.DataPreparation_labelDataDefinitionQuickDataTransformation;
                else if (buttonDataDefinitonQuickApplyDataTransformation == c)
                    return ToolTips.DataPreparation_buttonDataDefinitonQuickApplyDataTransformation;
                else if (labelDataDefinitionQuickListOfAllSelectVariables == c)
                    return ToolTips.DataPreparation_labelDataDefinitionQuickListOfAllSelectVariables;
                else if (checkBoxDataDefinitionUseSamples == c)
                    return ToolTips.DataPreparation_checkBoxDataDefinitionUseSamples;
                else if (checkBoxDataDefinitionRemoveDuplicateRecords == c)
                    return ToolTips.DataPreparation_checkBoxDataDefinitionRemoveDuplicateRecords;
                else if (tabControlVariablesDisplay == c)
                    return ToolTips.DataPreparation_tabControlVariablesDisplay;
                else if (buttonDataDefinitionQuickSelectVariablesAll == c)
                    return ToolTips.DataPreparation_buttonDataDefinitionQuickSelectVariablesAll;
                    }

            return base.GetTextToolTip(c);
        }
         
        # region Methods =======

        # region Properties ==============

        /// <summary>
        /// Looks up the step engine for this node on every access. It is null when
        /// ProjectProperties is not set.
        /// </summary>
        internal AlreRen.DataMinerRecipe.Engine.DataDefinition DataDefn
        {
            get {
                if (ProjectProperties != null)
                {
                    AlreRen.DataMinerRecipe.Engine.DataDefinition engine = (AlreRen.DataMinerRecipe.Engine.DataDefinition)ProjectProperties.get_StepEngine(Node);
                    return engine;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Reads the model for this node from ProjectProperties on every access, so callers always
        /// see the current instance.
        /// </summary>
        internal virtual DataDefnition DataDefinitionModel
        {
            get
            {
                return (DataDefnition)ProjectProperties.get_StepModel(Node);
            }
        }

        /// <summary>
        /// Reports the checkbox as displayed, not the model's IsSubSampleUsed value.
        /// </summary>
        internal bool UseSampleChecked
        {
            get
            {
                return checkBoxDataDefinitionUseSamples.Checked;
            }

        }

        /// <summary>
        /// Reports the checkbox as displayed, not the model's RemoveDuplicateCases value.
        /// </summary>
        internal bool RemoveDuplicateRecords
        {
            get
            {
                return checkBoxDataDefinitionRemoveDuplicateRecords.Checked;
            }
        }

        /// <summary>
        /// Help text identifier for this step.
        /// </summary>
        internal override string HelpTextID
        {
            get
            {
                return HelpIds.ID_HelpTextID_DataDefinition;                
            }
        }

        /// <summary>
        /// Help topic identifier for this step.
        /// </summary>
        internal override string HelpID
        {
            get
            {
                return HelpIds.ID_HelpID_DataDefinition;
            }
        }

        #endregion 'Properties' =====
        #endregion 'Methods' ========
    }
}
