/*
 * Shows, as a checkable list, the models from the preceding step (the node's previous sibling)
 * that were marked for evaluation, with their error and correlation or cost figures. The checked
 * rows are kept in step with the step model's SelectedModelIDForDeployment. UpdateTabPage rebuilds
 * the list: columns come from the engine's ColumnHeaderIDs, rows come from each model, then the
 * list is sorted and the saved selection is checked again. Changing a check on an already
 * validated step asks the user first and clears later steps. A right-click menu asks the engine
 * for lift, gains or result output.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Engine;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.Core;
using Image=System.Drawing.Image;
using AlreRen.DataMinerRecipe.Core;

namespace AlreRen.DataMinerRecipe.View
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class EvaluationView : StepTabBase
    {
        private Label labelEvaluationViewSelectModel;
        private Button buttonEvaluationViewEvaluateModels;
        private Button buttonDefineCost;
        private Label labelDefineMatrix;

        /// <summary>
        /// Owner-drawn list whose first column holds each model's key; that text is the ID stored
        /// in the deployment selection, so all checking and chart code reads SubItems[0].
        /// </summary>
        private ListViewDMR listViewEvaluationViewModelsResults;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvaluationView));
            this.listViewEvaluationViewModelsResults = new AlreRen.DataMinerRecipe.View.ListViewDMR();
            this.labelEvaluationViewSelectModel = new System.Windows.Forms.Label();
            this.buttonEvaluationViewEvaluateModels = new System.Windows.Forms.Button();
            this.labelDefineMatrix = new System.Windows.Forms.Label();
            this.buttonDefineCost = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listViewEvaluationViewModelsResults
            // 
            resources.ApplyResources(this.listViewEvaluationViewModelsResults, "listViewEvaluationViewModelsResults");
            this.listViewEvaluationViewModelsResults.CheckBoxes = true;
            this.listViewEvaluationViewModelsResults.FullRowSelect = true;
            this.listViewEvaluationViewModelsResults.HideSelection = false;
            this.listViewEvaluationViewModelsResults.Name = "listViewEvaluationViewModelsResults";
            this.listViewEvaluationViewModelsResults.UseCompatibleStateImageBehavior = false;
            this.listViewEvaluationViewModelsResults.View = System.Windows.Forms.View.Details;
            this.listViewEvaluationViewModelsResults.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewEvaluationViewModelsResults_ItemChecked);
            this.listViewEvaluationViewModelsResults.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewEvaluationViewModelsResults_MouseDown);
            this.listViewEvaluationViewModelsResults.OwnerDraw = true;
            this.listViewEvaluationViewModelsResults.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewEvaluationViewModelsResults_DrawColumnHeader);
            this.listViewEvaluationViewModelsResults.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewEvaluationViewModelsResults_DrawItem);
            // 
            // labelEvaluationViewSelectModel
            // 
            resources.ApplyResources(this.labelEvaluationViewSelectModel, "labelEvaluationViewSelectModel");
            this.labelEvaluationViewSelectModel.Name = "labelEvaluationViewSelectModel";
            // 
            // buttonEvaluationViewEvaluateModels
            // 
            this.buttonEvaluationViewEvaluateModels.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonEvaluationViewEvaluateModels.BackgroundImage = AlreRen.Properties.Resources.EvaluateNodels;
            resources.ApplyResources(this.buttonEvaluationViewEvaluateModels, "buttonEvaluationViewEvaluateModels");
            this.buttonEvaluationViewEvaluateModels.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonEvaluationViewEvaluateModels.Name = "buttonEvaluationViewEvaluateModels";
            this.buttonEvaluationViewEvaluateModels.UseVisualStyleBackColor = false;
            this.buttonEvaluationViewEvaluateModels.Click += new System.EventHandler(this.buttonEvaluationViewEvaluateModels_Click);
            // 
            // labelDefineMatrix
            // 
            this.labelDefineMatrix.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.labelDefineMatrix, "labelDefineMatrix");
            this.labelDefineMatrix.Name = "labelDefineMatrix";
            // 
            // buttonDefineCost
            // 
            this.buttonDefineCost.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonDefineCost.BackgroundImage = AlreRen.Properties.Resources.Matrix;
            resources.ApplyResources(this.buttonDefineCost, "buttonDefineCost");
            this.buttonDefineCost.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonDefineCost.Name = "buttonDefineCost";
            this.buttonDefineCost.UseVisualStyleBackColor = false;
            this.buttonDefineCost.Click += new System.EventHandler(this.buttonDefineCost_Click);
            // 
            // EvaluationView
            // 
            this.Controls.Add(this.labelDefineMatrix);
            this.Controls.Add(this.buttonDefineCost);
            this.Controls.Add(this.labelEvaluationViewSelectModel);
            this.Controls.Add(this.listViewEvaluationViewModelsResults);
            this.Controls.Add(this.buttonEvaluationViewEvaluateModels);
            this.Name = "EvaluationView";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }
        public EvaluationView()
        {
            this.InitializeComponent();
            this.AddMouseMoveEventsForControl();
        }
        public override void InitializeProperties(ref Object tag, ref Object nodetag, String tabpagename, Boolean issteptab, ref Object parentnodetag)
        {
            base.InitializeProperties(ref tag, ref nodetag, tabpagename, issteptab, ref parentnodetag);
        }
        /// <summary>
        /// Builds one header per ID, or returns null when there are no IDs. Width depends only on
        /// position: 40 for the first, 95 for the second and 140 for every later one, so four IDs
        /// give 40, 95, 140, 140.
        /// </summary>
        protected virtual ColumnHeader[] ListViewColumnHeader()
        {
            String[] columnnames = EvaluationViewColumnsHeaders();
            
            if (columnnames == null)
                return null;
            ColumnHeader[] columns = new ColumnHeader[columnnames.Length];
            int i = 0;
            foreach (String name in columnnames)
            {
                columns[i] =  new ColumnHeader();
                columns[i].Text = name;
                
                if (i == 0)
                    columns[i].Width = 40;
                else
                    if (i == 1)
                        columns[i].Width = 95; 
                    else                       
                        columns[i].Width = 140; 
                i++;
            }
            return columns;
        }
        /// <summary>
        /// Null when ProjectProperties is unset, because Evaluation then returns null; a changed
        /// set of IDs is only picked up after ChangeColumnHeader.
        /// </summary>
        public virtual String[] EvaluationViewColumnsHeaders() 
        {
            if (Evaluation == null)
                return null;
            return Evaluation.ColumnHeaderIDs;
        }
        public override void UpdateTabPage(EventArgs e)
        {
            // The cost matrix can only be defined for a categorical target; the label reports
            // whether one is in use.
            buttonDefineCost.Enabled = (Evaluation.TargetVariableType == TypeOfVariable.Categorical);
            labelDefineMatrix.Text = Evaluation.UseMissclassificationCostMatrix ? ApplicationResource.ID_STATISTICA_Selected : ApplicationResource.ID_STATISTICA_None;
            AddModelToListView();
            buttonEvaluationViewEvaluateModels.Enabled = !ProjectProperties.OptionSettingMode;
            base.UpdateTabPage(e);
            
        }
        protected virtual void AddModelToListView()
        {
         // ItemChecked is detached for the whole refill so that clearing items and the checks set
         // by SetSelectionTo don't reach its handler, which could prompt the user or clear later
         // steps; finally reattaches it even after an error.
         listViewEvaluationViewModelsResults.ItemChecked -= new ItemCheckedEventHandler(this.listViewEvaluationViewModelsResults_ItemChecked);
         try
         {
            // Columns are built only when none exist, and they must exist before any rows, because
            // ModelRowValues sizes each row by the column count.
            if (!(listViewEvaluationViewModelsResults.Columns.Count > 0))
            {
                listViewEvaluationViewModelsResults.Columns.Clear();
                listViewEvaluationViewModelsResults.Columns.AddRange(ListViewColumnHeader());
            }

            if (listViewEvaluationViewModelsResults != null)
                listViewEvaluationViewModelsResults.Items.Clear();
            
            // Each entry's Value is handed to ModelRowValues; models not selected for evaluation
            // yield null and get no row.
            foreach (DictionaryEntry Pair in ((AlreRen.DataMinerRecipe.Model.ModelBuilding)ProjectProperties.get_StepModel(Node.PreviousSibling)).Models)
            {
                String[] array = ModelRowValues(Pair.Value);
                if (array != null)
                    listViewEvaluationViewModelsResults.Items.Add(new ListViewItem(array));
            }
            bool CategoricalTargetVariable = (Evaluation.TargetVariableType == TypeOfVariable.Categorical);
            // The sort key is column 2, the error percentage, for a categorical target and column
            // 3, the correlation coefficient, otherwise.
            listViewEvaluationViewModelsResults.ListViewItemSorter = new ListViewDoubleComparer((CategoricalTargetVariable ? 2 : 3), CategoricalTargetVariable);
            listViewEvaluationViewModelsResults.Sort();
            // The saved selection is applied after sorting, so when nothing was saved, the row
            // that ends up on top is the one checked.
            if (listViewEvaluationViewModelsResults.Items.Count > 0)
                this.SetSelectionTo(this.EvaluationModel.SelectedModelIDForDeployment);
         }
         catch {; }
         finally
         {
             listViewEvaluationViewModelsResults.ItemChecked += new ItemCheckedEventHandler(this.listViewEvaluationViewModelsResults_ItemChecked);
         }      

        }
        /// <summary>
        /// Row layout: key, name, error percentage, and in column 3 either the correlation for a
        /// continuous target or the evaluation cost for a categorical one with a cost matrix. A
        /// categorical target without a matrix leaves column 3 null. Validation figures are used
        /// when a validation sample exists, and training figures otherwise.
        /// </summary>
        protected virtual String[] ModelRowValues(Object ok)
        {
            SingleModel model = (SingleModel)((ObjectWithKey)ok).Value;
            if (!model.ModelSelectedForEvaluation)
                return null;
            bool CategoricalTargetVariable = (Evaluation.TargetVariableType == TypeOfVariable.Categorical);
            String[] array = new String[listViewEvaluationViewModelsResults.Columns.Count];
            array[0] =  ((ObjectWithKey)ok).key.ToString();
            array[1] = model.ModelName;
            if (ProjectProperties.IsValidationSampleExists)
            {
                array[2] = Format.ToString(model.PercentageValidationError);
                if (!CategoricalTargetVariable)
                    array[3] = Format.ToString(model.ValidationCorrelationCoeff);
                else
                    if (Evaluation.UseMissclassificationCostMatrix)
                        array[3] = Format.ToString(model.EvaluationCost);
            }
            else
                {
                    array[2] = Format.ToString(model.PercentageTrainingError);
                    if (!CategoricalTargetVariable)
                        array[3] = Format.ToString(model.TrainingCorrelationCoeff);
                    else
                        if (Evaluation.UseMissclassificationCostMatrix)
                            array[3] = Format.ToString(model.EvaluationCost);
            }
            return array;
        }
        /// <summary>
        /// With no saved IDs the first row is checked and added. Otherwise each row is checked only
        /// if its key is in the list, and is added or removed to match, so saved IDs that have no
        /// row stay in the list. The model is updated here directly because ItemChecked is detached
        /// while this runs.
        /// </summary>
        protected void SetSelectionTo(ArrayList id)
        {
            if ((id == null || id.Count <= 0) && listViewEvaluationViewModelsResults.Items.Count > 0)
            {
                listViewEvaluationViewModelsResults.Items[0].Checked = true;
                this.AddRemoveModel(listViewEvaluationViewModelsResults.Items[0].SubItems[0].Text, listViewEvaluationViewModelsResults.Items[0].Checked);
            }
            else
            {
                bool c;
                foreach (ListViewItem item in listViewEvaluationViewModelsResults.Items)
                {
                    c = IsIndexInCollection(item.SubItems[0].Text, id);
                    item.Checked = c;
                    this.AddRemoveModel(item.SubItems[0].Text, c);
                }
            }
        }
        /// <summary>
        /// In run-to-completion mode the models are evaluated and the list refilled here, since the
        /// click handler skips its refresh in that mode. The report is built from the current rows
        /// before the base run and is cleared after it.
        /// </summary>
        public override void RunAndValidate(ref String messageID)
        {
            if (ProjectProperties.RunToCompletion)
            {
                buttonEvaluationViewEvaluateModels_Click(null, null);
                this.AddModelToListView();
            }
            Evaluation.PrepareReportFromListView(listViewEvaluationViewModelsResults);
            base.RunAndValidate(ref messageID);
            Evaluation.ClearReportList();
        }
        /// <summary>
        /// Clearing the columns makes AddModelToListView rebuild them from the engine's current
        /// header IDs.
        /// </summary>
        private void ChangeColumnHeader()
        {
            listViewEvaluationViewModelsResults.Columns.Clear();
            this.AddModelToListView();
        }
        public override void ClearStep()
        {
            base.ClearStep();
            this.ChangeColumnHeader();
        }
        /// <summary>
        /// Exact, case-sensitive match on ToString; a null list matches nothing.
        /// </summary>
        private bool IsIndexInCollection(String index, ArrayList list)
        {
            if (list != null)
                foreach (Object m in list)
                    if (m.ToString() == index)
                        return true;
            return false;
        }

        /// <summary>
        /// Outside run-to-completion mode the dictionary is prepared and the page refreshed here.
        /// Errors from EvaluateModels are swallowed, so the progress bar is stopped in either case.
        /// </summary>
        internal void buttonEvaluationViewEvaluateModels_Click(System.Object sender, System.EventArgs e)
        {
            if (!ProjectProperties.RunToCompletion)
                base.PrepareDictionary(null);
            if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
            {
                ProjectProperties.ProgressBar.StartWithCancelButton();
                ProjectProperties.ProgressBar.ShowStatus(Message.ID_Evaluation_EvaluatingModels);
            }
            try
            {
                Evaluation.EvaluateModels();
                if (!ProjectProperties.RunToCompletion)
                    UpdateTabPage(null);
            }
            catch (Exception)
            {
            }
            if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
                ProjectProperties.ProgressBar.Stop();
        }
        /// <summary>
        /// On a validated step, a change that makes the checked keys differ from the saved
        /// selection needs consent. Declining flips the box back. That flip raises ItemChecked
        /// again, and since the keys now match the saved ones, it falls through to AddRemoveModel
        /// with the restored state. Accepting clears later steps, applies the change and refreshes
        /// the page.
        /// </summary>
        private void listViewEvaluationViewModelsResults_ItemChecked(Object sender, ItemCheckedEventArgs e)
        {
            if (EvaluationModel.IsValidated)
            {
                ArrayList List = new ArrayList();
                for (int i = 0; i < listViewEvaluationViewModelsResults.CheckedIndices.Count; i++)
                    List.Add(listViewEvaluationViewModelsResults.Items[listViewEvaluationViewModelsResults.CheckedIndices[i]].SubItems[0].Text);
                if (!(CompareSelections(List, EvaluationModel.SelectedModelIDForDeployment)))
                {
                    if (!(Evaluation.DoUserWishToContinue()))
                    {
                        e.Item.Checked = !e.Item.Checked;
                        return;
                    }
                    Evaluation.ClearFutureSteps();
                    this.AddRemoveModel(e.Item.SubItems[0].Text, e.Item.Checked);
                    this.UpdateTabPage(e);
                    return;
                }
            }
            this.AddRemoveModel(e.Item.SubItems[0].Text, e.Item.Checked);
        }
        /// <summary>
        /// True when both lists hold the same IDs in any order, ignoring surrounding spaces and
        /// case; ["2","1"] and ["1 ","2"] are equal. Both lists are sorted in place, so the saved
        /// selection passed as a2 is reordered as well.
        /// </summary>
        private bool CompareSelections(ArrayList a1, ArrayList a2)
        {
            if (a1.Count == a2.Count)
            {
                a1.Sort();
                a2.Sort();
                for (int i = 0; i < a1.Count; i++)
                    if (!(a1[i].ToString().Trim().Equals(a2[i].ToString().Trim(), StringComparison.InvariantCultureIgnoreCase)))
                        return false;
                return true;
            }
            else
                return false;
        }

        private void buttonDefineCost_Click(object sender, EventArgs e)
        {
            if (!Evaluation.DefineClassificationMatrix())
                Resource.MessageBoxOK(Message.ID_STATISTICA_EvaluationView_CostMatrixDefinitionFailed, ProjectProperties);
            // Columns are rebuilt and the page refreshed whether or not defining the matrix
            // succeeded.
            this.ChangeColumnHeader();
            UpdateTabPage(null);
        }
        /// <summary>
        /// Creates the selection on the first add and never stores an ID twice; removing from a
        /// null list does nothing.
        /// </summary>
        private void AddRemoveModel(String id, Boolean bAdd)
        {
            if (bAdd)
            {
                if (EvaluationModel.SelectedModelIDForDeployment == null)
                    EvaluationModel.SelectedModelIDForDeployment = new ArrayList();
                if (!(EvaluationModel.SelectedModelIDForDeployment.Contains(id)))
                    EvaluationModel.SelectedModelIDForDeployment.Add(id);
            }
            else
                if (EvaluationModel.SelectedModelIDForDeployment != null)
                    EvaluationModel.SelectedModelIDForDeployment.Remove(id);
        }
        protected override string GetTextToolTip(Control c)
        {
            if (c == buttonEvaluationViewEvaluateModels)
                return ToolTips.Evaluation_buttonEvaluationViewEvaluateModels;
            else if (c == buttonDefineCost)
                return ToolTips.Evaluation_buttonDefineCost;
            else if (c == listViewEvaluationViewModelsResults)
                return ToolTips.Evaluation_listViewEvaluationViewModelsResults;
            else
                return base.GetTextToolTip(c);
        }

        /// <summary>
        /// Acts only on a right click, and only when rows exist. A categorical target gets four
        /// chart entries and a continuous one gets a single results entry; the menu opens at the
        /// click point.
        /// </summary>
        private void listViewEvaluationViewModelsResults_MouseDown(object sender, MouseEventArgs e)
        {
            if (listViewEvaluationViewModelsResults.Items == null || !(listViewEvaluationViewModelsResults.Items.Count > 0))
                return;
            if (e.Button != MouseButtons.Right)
                return;
            MenuItem[] menuItems = null;
            if (Evaluation.TargetVariableType == TypeOfVariable.Categorical)
                menuItems = new MenuItem[]{
                                new MenuItem(Message.ID_STATISTICA_Evaluation_Menu_Categorical_LiftChartAll,  new EventHandler(LiftChartForAllSelectedModels)),
                       new MenuItem(Message.ID_STATISTICA_Evaluation_Menu_Categorical_GainsChartAll, new EventHandler(GainsChartForAllModels)),      
                       new MenuItem(Message.ID_STATISTICA_Evaluation_Menu_Categorical_LiftChartTraingingTestingSelectedModel, new EventHandler(LiftChartForSelectedModel)), 
                       new MenuItem(Message.ID_STATISTICA_Evaluation_Menu_Categorical_GainsChartTraingingTestingSelectedModel, new EventHandler(GainsChartForSelectedModel))};
            else
                menuItems = new MenuItem[]{
                                new MenuItem(Message.ID_STATISTICA_Evaluation_Menu_Continuous_ResultsForSelectedModel,  new EventHandler(EvaluationResultsSelectedModels))};       

            if(menuItems == null)
                return;
            ContextMenu contextMenu = new ContextMenu(menuItems);
            Point point = new Point(e.X, e.Y);
            contextMenu.Show(listViewEvaluationViewModelsResults, point);				


        }
             
        /// <summary>
        /// The all-model handlers pass null as the model list. The selected-model handlers pass a
        /// one-element list with the first selected row's key, and do nothing when no row is
        /// selected.
        /// </summary>
        protected void LiftChartForAllSelectedModels(object sender, System.EventArgs e)
        {
            Evaluation.EvaluationResults(3, 1, null);
        }
        protected void GainsChartForAllModels(object sender, System.EventArgs e)
        {
            Evaluation.EvaluationResults(3, 0, null);
        }
        
        protected void LiftChartForSelectedModel(object sender, System.EventArgs e)
        {
            if (listViewEvaluationViewModelsResults.SelectedItems.Count == 0)
                return;
            ArrayList selectedmodel = new ArrayList();
            selectedmodel.Add(listViewEvaluationViewModelsResults.SelectedItems[0].SubItems[0].Text);
            Evaluation.EvaluationResults(3, 1, selectedmodel);
        }
        protected void GainsChartForSelectedModel(object sender, System.EventArgs e)
        {
            if (listViewEvaluationViewModelsResults.SelectedItems.Count == 0)
                return;
            ArrayList selectedmodel = new ArrayList();
            selectedmodel.Add(listViewEvaluationViewModelsResults.SelectedItems[0].SubItems[0].Text);
            Evaluation.EvaluationResults(3, 0, selectedmodel);
        }

        protected void EvaluationResultsSelectedModels(object sender, System.EventArgs e)
        {
            if (listViewEvaluationViewModelsResults.SelectedItems.Count == 0)
                return;
            ArrayList selectedmodel = new ArrayList();
            selectedmodel.Add(listViewEvaluationViewModelsResults.SelectedItems[0].SubItems[0].Text);
            // Passes the same arguments as GainsChartForSelectedModel.
            Evaluation.EvaluationResults(3, 0, selectedmodel);
        }

        private void listViewEvaluationViewModelsResults_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // The system draws the rows; only the headers are custom drawn, through ListViewDMR.
            e.DrawDefault = true;		
        }  
		
        private void listViewEvaluationViewModelsResults_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            listViewEvaluationViewModelsResults.ListViewDMR_DrawColumnHeader(sender, e);
        }

        #region property properties 
        /// <summary>
        /// Null when ProjectProperties is unset; EvaluationModel below has no such check.
        /// </summary>
        public EvaluationEngine Evaluation
        {
            get
            {
                if (this.ProjectProperties != null)
                {
                    return (EvaluationEngine)ProjectProperties.get_StepEngine(this.Node);
                }
                else
                    return null;
            }
        }
        public virtual Evaluation EvaluationModel
        {
            get
            {
                return (Evaluation)ProjectProperties.get_StepModel(this.Node);
            }
        }       
        internal override string HelpTextID
        {
            get { return ((AlreRen.DataMinerRecipe.View.HelpIds.ID_HelpTextID_Evaluation)); }
        }
        internal override String HelpID
        {
            get { return ((AlreRen.DataMinerRecipe.View.HelpIds.ID_HelpID_Evaluation)); }
        }
        private AlreRen.DataMinerRecipe.View.Steps StepParent
        {
            get
            {
                // An explicit cast, so a parent of another type throws InvalidCastException.
                return (Steps)Parent;
            }
        }  
        
        #endregion
    }
}
