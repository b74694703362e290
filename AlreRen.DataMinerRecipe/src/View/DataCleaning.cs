/*
 * Shows the data-cleaning step as a tab with a grid of basic statistics for all cases, plus
 * training and testing grids when a validation sample is in use. The constructor builds the
 * designer controls and hides both sample pages. UpdateTabPage sets the sample label from the step
 * model and fills the all-cases grid, while RunAndValidate runs the base step first and then also
 * rebuilds the sample pages. The step engine and model are looked up from ProjectProperties by
 * this.Node on each use rather than cached, and ClearStep empties the grids.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Engine;
using AlreRen.DataMinerRecipe.Model;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// Interface for view of step 1
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DataCleaning : StepTabBase
    {
        private AlreRen.DataMinerRecipe.View.TabControl tabControlBasicStatist;
        private AlreRen.DataMinerRecipe.View.TabPageDataGidView tabPageAll;
        private System.Windows.Forms.Label labelBasicStatistics;
        private AlreRen.DataMinerRecipe.View.TabPageDataGidView tabPageTraining;
        private AlreRen.DataMinerRecipe.View.TabPageDataGidView tabPageTesting;
        private System.Windows.Forms.Label labelTestingSampleSelected;
        private System.Windows.Forms.Button buttonDataCleaningValidationSample;

        #region "Constructor"

        /// <summary>
        /// Constructor
        /// </summary>
        public DataCleaning()
        {
            // Must run first, because every control field used by the following calls is created
            // here.
            this.InitializeComponent();
            this.AddEventsToTabPage();
            // The designer adds the training and testing pages, so they are taken out here to
            // start hidden; AddTabPage puts them back once a sampling method is set.
            this.tabControlBasicStatist.TabPages.Remove(this.tabPageTraining);
            this.tabControlBasicStatist.TabPages.Remove(this.tabPageTesting);
            this.AddMouseMoveEventsForControl();
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (DataCleaning));
            this.tabControlBasicStatist = new AlreRen.DataMinerRecipe.View.TabControl();
            this.tabPageAll = new AlreRen.DataMinerRecipe.View.TabPageDataGidView();
            this.tabPageTraining = new AlreRen.DataMinerRecipe.View.TabPageDataGidView();
            this.tabPageTesting = new AlreRen.DataMinerRecipe.View.TabPageDataGidView();
            this.labelBasicStatistics = new System.Windows.Forms.Label();
            this.labelTestingSampleSelected = new System.Windows.Forms.Label();
            this.buttonDataCleaningValidationSample = new System.Windows.Forms.Button();
            this.tabControlBasicStatist.SuspendLayout();
            this.SuspendLayout();
            //
            // tabControlBasicStatist
            //
            resources.ApplyResources(this.tabControlBasicStatist, "tabControlBasicStatist");
            this.tabControlBasicStatist.Controls.Add(this.tabPageAll);
            this.tabControlBasicStatist.Controls.Add(this.tabPageTraining);
            this.tabControlBasicStatist.Controls.Add(this.tabPageTesting);
            this.tabControlBasicStatist.Name = "tabControlBasicStatist";
            this.tabControlBasicStatist.SelectedIndex = 0;
            this.tabControlBasicStatist.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControlBasicStatist_Selected);
            //
            // tabPageAll
            //
            resources.ApplyResources(this.tabPageAll, "tabPageAll");
            this.tabPageAll.Name = "tabPageAll";
            this.tabPageAll.TreatFirstColumnOfTableAsHeaderColumn = false;
            this.tabPageAll.UseVisualStyleBackColor = true;
            //
            // tabPageTraining
            //
            resources.ApplyResources(this.tabPageTraining, "tabPageTraining");
            this.tabPageTraining.Name = "tabPageTraining";
            this.tabPageTraining.TreatFirstColumnOfTableAsHeaderColumn = false;
            this.tabPageTraining.UseVisualStyleBackColor = true;
            //
            // tabPageTesting
            //
            resources.ApplyResources(this.tabPageTesting, "tabPageTesting");
            this.tabPageTesting.Name = "tabPageTesting";
            this.tabPageTesting.TreatFirstColumnOfTableAsHeaderColumn = false;
            this.tabPageTesting.UseVisualStyleBackColor = true;
            //
            // labelBasicStatistics
            //
            resources.ApplyResources(this.labelBasicStatistics, "labelBasicStatistics");
            this.labelBasicStatistics.Name = "labelBasicStatistics";
            //
            // labelTestingSampleSelected
            //
            resources.ApplyResources(this.labelTestingSampleSelected, "labelTestingSampleSelected");
            this.labelTestingSampleSelected.ForeColor = System.Drawing.Color.Blue;
            this.labelTestingSampleSelected.Name = "labelTestingSampleSelected";
            //
            // buttonDataCleaningValidationSample
            //
            this.buttonDataCleaningValidationSample.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.buttonDataCleaningValidationSample.BackgroundImage = AlreRen.Properties.Resources.MoreOption1;
            resources.ApplyResources(this.buttonDataCleaningValidationSample, "buttonDataCleaningValidationSample");
            this.buttonDataCleaningValidationSample.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonDataCleaningValidationSample.Name = "buttonDataCleaningValidationSample";
            this.buttonDataCleaningValidationSample.UseVisualStyleBackColor = false;
            this.buttonDataCleaningValidationSample.Click += new System.EventHandler(this.buttonDataCleaningValidationSample_Click);
            //
            // DataCleaning
            //
            this.Controls.Add(this.labelTestingSampleSelected);
            this.Controls.Add(this.labelBasicStatistics);
            this.Controls.Add(this.tabControlBasicStatist);
            this.Controls.Add(this.buttonDataCleaningValidationSample);
            this.Name = "DataCleaning";
            resources.ApplyResources(this, "$this");
            this.tabControlBasicStatist.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion

        #region Overrides for Step tabs

        /// <summary>
        /// Initializes the properties.
        /// </summary>
        /// <param name="tag">The tag.</param>
        /// <param name="nodetag">The nodetag.</param>
        /// <param name="tabpagename">The tabpagename.</param>
        /// <param name="issteptab">if set to <c>true</c> [issteptab].</param>
        /// <param name="parentnodetag">The parentnodetag.</param>
        public override void InitializeProperties(ref object tag, ref object nodetag, string tabpagename,
                                                  bool issteptab, ref object parentnodetag)
        {
            base.InitializeProperties(ref tag, ref nodetag, tabpagename, issteptab, ref parentnodetag);
            this.Name = "tabPageDataCleaning";
            this.TabIndex = 0;
        }

        /// <summary>
        /// Adds the events to tab page.
        /// </summary>
        private void AddEventsToTabPage()
        {
            this.tabPageAll.MouseMove += new MouseEventHandler(this.c_MouseMove);
        }

        /// <summary>
        /// Updates the tab page.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public override void UpdateTabPage(EventArgs e)
        {
            string testingSampleSelected = ApplicationResource.ID_STATISTICA_None;
            // DataClean is the step engine, while the sampling settings are read from the step
            // model fetched separately for the same node.
            if (this.DataClean != null)
            {
                DataMinerRecipe.Model.DataCleaning dataClean = (DataMinerRecipe.Model.DataCleaning)this.ProjectProperties.get_StepModel(this.Node);
                if (dataClean != null && dataClean.ValidationSampling != null)                
                {                    
                    // Any sampling method other than None shows the Selected text; None keeps the
                    // default None text.
                    testingSampleSelected = ((ValidationSamplingMethod)dataClean.ValidationSampling.SamplingMethod) == ValidationSamplingMethod.None
                                                ? ApplicationResource.ID_STATISTICA_None
                                                : ApplicationResource.ID_STATISTICA_Selected;
                    // With no sampling method defined, any training and validation pages added by
                    // an earlier run are taken off the tab control.
                    if (dataClean.ValidationSampling.SamplingMethod == ValidationSamplingMethod.NotDefined)
                    {
                        this.RemoveTabPage(SampleIdentifier.Training);
                        this.RemoveTabPage(SampleIdentifier.Validation);
                    }

                }
            }

            this.labelTestingSampleSelected.Text = testingSampleSelected;
            // Called on every update, but AddAllStatTabPage only rebuilds when the all-cases grid
            // is empty, so repeated refreshes reuse the existing table.
            this.AddAllStatTabPage();
            base.UpdateTabPage(e);
        }
        
        internal void AddAllStatTabPage()
        {            
            // Rebuilds only when the page has not been initialized or has no rows; for example,
            // after ClearStep deletes the rows NumberOfRows is 0 and the next call refills it.
            if (!this.tabPageAll.IsInitialized || this.tabPageAll.NumberOfRows <= 0)
            {
                // Both ProjectProperties and its ProgressBar may be null, in which case the table
                // is still built without progress feedback.
                if (this.ProjectProperties != null)
                    if (this.ProjectProperties.ProgressBar != null)
                    {
                        this.ProjectProperties.ProgressBar.Start(false);
                        this.ProjectProperties.ProgressBar.ShowStatus(Message.ID_DataCleaning_AddingTabPage);
                    }

                try
                {
                    DataTableBasicStatistics basicStatistics = new DataTableBasicStatistics(
                        this.ProjectProperties, SampleIdentifier.All);
                    // Set before Initialize so the grid loads the table with its first column
                    // treated as row headers.
                    this.tabPageAll.TreatFirstColumnOfTableAsHeaderColumn = true;
                    this.tabPageAll.Initialize(basicStatistics.DataTable, false, false, false, true, false);
                }
                catch
                {
                    // Do nothing just ignore...
                }

                // Reached whether or not building the table threw, because the catch above
                // swallows the exception, so a started progress bar is always stopped.
                if (this.ProjectProperties != null)
                    if (this.ProjectProperties.ProgressBar != null)
                        this.ProjectProperties.ProgressBar.Stop();
            }
        }


        /// <summary>
        /// Runs and validates the specified message ID.
        /// </summary>
        /// <param name="messageID">The message ID.</param>
        public override void RunAndValidate(ref string messageID)
        {
            // The base run comes first so the statistics tables built next reflect the finished
            // step.
            base.RunAndValidate(ref messageID);
            this.AddTabPageForStatistics();
        }

        private void AddTabPageForStatistics()
        {
            this.AddAllStatTabPage();
            // Sample pages are added only when the model has validation sampling and its method is
            // not None.
            if (((DataMinerRecipe.Model.DataCleaning)this.StepModel).ValidationSampling != null)
            {
                if (((DataMinerRecipe.Model.DataCleaning)this.StepModel).ValidationSampling.SamplingMethod !=
                    ValidationSamplingMethod.None)
                {
                    // An exception from either call is swallowed; if the training page fails, the
                    // validation page is not attempted.
                    try
                    {
                        this.AddTabPage(SampleIdentifier.Training);
                        this.AddTabPage(SampleIdentifier.Validation);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Maps Training to tabPageTraining and Validation to tabPageTesting; any other identifier
        /// does nothing.
        /// </summary>
        private void RemoveTabPage(SampleIdentifier si)
        {
            TabPageDataGidView tabpageToCheck = null; 

            if (si == SampleIdentifier.Training)
                tabpageToCheck = this.tabPageTraining; 
            else if (si == SampleIdentifier.Validation)
                tabpageToCheck = this.tabPageTesting;
            else
                return; 

            // The Contains check makes removing an already hidden page a no-op.
            if (this.tabControlBasicStatist.TabPages.Contains(tabpageToCheck))            
                this.tabControlBasicStatist.TabPages.Remove(tabpageToCheck);
            
        }


        private void AddTabPage(SampleIdentifier si)
        {
            DataTableBasicStatistics tableStatistics = new DataTableBasicStatistics(this.ProjectProperties, si);
            // Every identifier other than Training gets the testing caption.
            string tabPageName = si == SampleIdentifier.Training
                                     ? ApplicationResource.ID_STATISTICA_DMR_Training
                                     : ApplicationResource.ID_STATISTICA_DMR_Testing;

            TabPageDataGidView tabpageIstanceToCheck = null;
            if (si == SampleIdentifier.Training)
                tabpageIstanceToCheck = this.tabPageTraining;
            else if (si == SampleIdentifier.Validation)
                tabpageIstanceToCheck = this.tabPageTesting;
            else
                return; 

            // Old rows are cleared before the new table is loaded, since the same page instance is
            // reused on each run.
            tabpageIstanceToCheck.DeleteRows();
            tabpageIstanceToCheck.Name = tabPageName;
            tabpageIstanceToCheck.TreatFirstColumnOfTableAsHeaderColumn = true;
            // The tab caption is the same localized text as the page name.
            tabpageIstanceToCheck.Text = tabpageIstanceToCheck.Name;
            tabpageIstanceToCheck.Initialize(tableStatistics.DataTable, false, false, false, true, false);
            
            // The Contains check keeps a repeated run from adding the same page twice.
            if (!this.tabControlBasicStatist.TabPages.Contains(tabpageIstanceToCheck))

                this.tabControlBasicStatist.TabPages.Add(tabpageIstanceToCheck);
            
            tabpageIstanceToCheck.dataGridView1.Columns[0].Width += 1;
            // hack to get the dataGridView1.SelectionMode to change to full row

            ((DataMinerRecipe.Engine.DataCleaning)this.Step).AddBasicStatSpreadsheet(si, ref tableStatistics);
        }

        /// <summary>
        /// Clears all 3 data grid views and the step diagram.
        /// </summary>
        public override void ClearStep()
        {
            // A full clear, which also clears the base step state.
            this.ClearStep(false);
        }

        internal void ClearStep(bool bClearTabPagesOnly)
        {
            // The all-cases page is emptied in place rather than removed, so it stays the first
            // tab.
            this.tabPageAll.DeleteRows();
            foreach (TabPageDataGidView tb in this.tabControlBasicStatist.TabPages)
            {
                if (tb != this.tabPageAll)
                    tabControlBasicStatist.TabPages.Remove(tb);
            }
            // With bClearTabPagesOnly true, only this view's grids are changed and the base step
            // is left alone.
            if (!bClearTabPagesOnly)
                base.ClearStep();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Contains all the ToolTipTexts assigned to tabcontrols and label
        /// </summary>
        /// <param name="c">c</param>
        /// <returns>string</returns>
        protected override string GetTextToolTip(Control c)
        {
            // Controls are matched by reference; the statistics label shares the tab control's
            // tooltip, and unmatched controls fall back to the base text.
            if ((object)c == (object)this.tabControlBasicStatist)
                return ToolTips.DataForAnalysis_tabControlBasicStatist;
            else if ((object)c == (object)this.tabPageAll)
                return ToolTips.DataForAnalysis_tabPageAll;
            else if ((object)c == (object)this.labelBasicStatistics)
                return ToolTips.DataForAnalysis_tabControlBasicStatist;
            else if ((object)c == (object)this.tabPageTraining)
                return ToolTips.DataForAnalysis_tabPageTraining;
            else if ((object)c == (object)this.tabPageTesting)
                return ToolTips.DataForAnalysis_tabPageTesting;
            else if ((object)c == (object)this.labelTestingSampleSelected)
                return ToolTips.DataForAnalysis_labelTestingSampleSelected;
            else if ((object)c == (object)this.buttonDataCleaningValidationSample)
                return ToolTips.DataForAnalysis_buttonDataCleaningValidationSample;
            else
                return base.GetTextToolTip(c);
        }


        /// <summary>
        /// Defines the validation sample.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonDataCleaningValidationSample_Click(object sender, EventArgs e)
        {
            // The engine defines the validation sample first, so the update that follows reads the
            // new sampling method for the label and pages.
            this.DataClean.ValidationSample();
            this.UpdateTabPage(null);
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// Gets the data clean.
        /// </summary>
        /// <value>The data clean.</value>
        private DataMinerRecipe.Engine.DataCleaning DataClean
        {
            get
            {
                // Returns null when no ProjectProperties is set; otherwise the node's engine is
                // cast to the data-cleaning engine.
                if (this.ProjectProperties != null)
                {
                    DataMinerRecipe.Engine.DataCleaning step = (DataMinerRecipe.Engine.DataCleaning)this.ProjectProperties.get_StepEngine(this.Node);
                    return step;
                }
                return null;
            }
        }

        /// <summary>
        /// Get the file name of your help (*.chm) file.
        /// </summary>
        internal override string HelpTextID { get { return HelpIds.ID_HelpTextID_DataCleaning; } }

        /// <summary>
        /// Get the Help ID.  Help ID is of 8 digits, ranging 0 - 99999999.
        /// SA03-0003-0004 is 00030004.  To cover 99999999 of ID, an integer will not be enough because
        /// 2147483647 is the largest number an integer can cover (without using Int64).
        /// </summary>
        internal override string HelpID { get { return HelpIds.ID_HelpID_DataCleaning; } }

        #endregion

        /// <summary>
        /// The width goes up by one and back down, so the net width is unchanged; the two
        /// assignments only make the newly selected grid handle a resize.
        /// </summary>
        private void tabControlBasicStatist_Selected(object sender, TabControlEventArgs e)
        {
            ((TabPageDataGidView)e.TabPage).dataGridView1.Width = ((TabPageDataGidView)e.TabPage).dataGridView1.Width + 1;
            ((TabPageDataGidView)e.TabPage).dataGridView1.Width = ((TabPageDataGidView)e.TabPage).dataGridView1.Width - 1;            
        }
    }
}
