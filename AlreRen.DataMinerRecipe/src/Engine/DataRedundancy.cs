/*
 * Finds pairs of continuous predictors whose correlation meets a threshold and lets the user, or
 * an automatic pass, mark some of them as deleted for a data-redundancy step. ApplyDataReduction
 * opens the project's data file, builds and runs a data-miner workspace over the continuous
 * variables, and passes the first spreadsheet of the result to CallVariableDeletiondialog.
 * CallVariableDeletiondialog collects the qualifying pairs into a DataTable and shows them in a
 * dialog. VariableListToBeMarkedAsDeleted reduces the choices into the step's
 * ListOfDeletedPredictors. SelectedPredictorList then rebuilds the selected predictors from that
 * list, and RunAndValidate and ReportKeyValueCollection read the stored result.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using AlreRenCore = AlreRen.DataMinerRecipe.Core;
using AlreRenModel = AlreRen.DataMinerRecipe.Model;

namespace AlreRen.DataMinerRecipe.Engine {
    [ComVisible(false)]
    public class DataRedundancy : StepBase {


        /// <summary>
        /// Passes all three references unchanged to StepBase; this class adds no fields of its own
        /// and reaches its model only through the Step property.
        /// </summary>
        public DataRedundancy(ref ProjectProperties projprop, ref AlreRenModel.NodeTag node, ref Object parentnodetag)
            : base(ref projprop, ref node, ref parentnodetag) {
        }

        public override void ClearStep() {
            base.ClearStep();
        }


        /// <summary>
        /// Fills the selected predictors if none are stored yet, records a message ID when that
        /// still yields nothing, and then defers to the base validation with that ID.
        /// </summary>
        public override void RunAndValidate(ref string messageID) {
            // A fresh ArrayList is assigned first because SelectedPredictorList clears and fills
            // whatever list it finds on the step.
            if (!(this.Step.SelectedPredictors != null && this.Step.SelectedPredictors.Count > 0)) {
                this.Step.SelectedPredictors = new ArrayList();
                SelectedPredictorList();
            }
            // If the list is still empty, the message ID is set before the base call, which
            // receives it by reference. This happens, for example, when every continuous variable
            // was deleted and there are no categorical ones.
            if (this.Step.SelectedPredictors == null || !(this.Step.SelectedPredictors.Count > 0))
                messageID = View.Message.ID_DataRedundancy_NoPredictorsSelectedAfterDataRedundancy;
            base.RunAndValidate(ref messageID);
        }
        /// <summary>
        /// Maps the step's stored analysis identifier to a data-miner file name: Pearson
        /// correlations and the nonparametric variant each have their own file, and any other value
        /// gives null.
        /// </summary>
        internal override string DataMinerFilePath(STATISTICA.AnalysisIdentifier id) {
            string dataminerFileName = null;
            if ((STATISTICA.AnalysisIdentifier?)this.Step.AnalysisIdentifier == STATISTICA.AnalysisIdentifier.Correlations)
                dataminerFileName = AlreRenCore.ConstantResource.ID_STATISTICA_DataMinerFile_DataRedundancy_CorrelationMAtrix;
            else if ((STATISTICA.AnalysisIdentifier?)this.Step.AnalysisIdentifier == STATISTICA.AnalysisIdentifier.NonParametricCorrelationsC)
                dataminerFileName = AlreRenCore.ConstantResource.ID_STATISTICA_DataMinerFile_DataRedundancy_NonparametricCorrelationMAtrix;
            else dataminerFileName = null;
            // A file name is turned into a full path only when one was chosen; with application
            // path P, directory name D and file F the result is P\D\F.
            if (dataminerFileName != null)
                dataminerFileName = 
                    this.ProjectProperties.Application.Path + "\\" 
                    + AlreRen.DataMinerRecipe.View.ApplicationResource.ID_STATISTICA_DataMiner_DirectoryName + "\\"
                    + dataminerFileName;
            return dataminerFileName;
        }
        /// <summary>
        /// Runs the redundancy analysis on the project's data, lets the deletion dialog record
        /// deleted predictors, and adds the analysis output to the project's result workbook.
        /// </summary>
        public void ApplyDataReduction(Boolean bDeleteRedundantVariablesAutomatically) {
            // Returns silently when the project has no existing data file, before anything is
            // opened.
            if (this.ProjectProperties.DataFileNameIfExist() == null) return;
            object s = this.Application.Spreadsheets.Open(this.ProjectProperties.DataFileName, false);
            AlreRenModel.DataDefinition datadef = this.ProjectProperties.DataDefinitionModel;
            // A null or empty list of continuous variables stops the analysis with a message,
            // since only continuous predictors enter the workspace.
            if (datadef.ContinuousVariablesName == null || datadef.ContinuousVariablesName.Length == 0) {
                AlreRenCore.Resource.MessageBoxOK(View.Message.ID_STATISTICA_DataRedundancy_NoContinuousPredictorSelected, this.ProjectProperties);
            } else {
                if (this.ProjectProperties != null && this.ProjectProperties.ProgressBar != null) {
                    this.ProjectProperties.ProgressBar.Visible = true;
                }
                // Categorical predictors and end-user IDs are passed as null, so the workspace is
                // built from the continuous variables alone.
                string[] idforendusers = null, listofpredictors_categorical = null;
                string wrkspc = DefineDataMinerWorkspace(ref s,
                    "Hello",
                    listofpredictors_categorical,
                    idforendusers,
                    datadef.ContinuousVariablesName,
                    null,
                    false,
                    ModelStep.AnalysisIdentifier,
                    EmbedSpreadsheetInDataMinerWorkspace);
                // The opened data spreadsheet is released once the workspace has been defined;
                // only the returned workspace string is used after this.
                AlreRenCore.CommonFunctions.ReleaseComObject(ref s);
                if (wrkspc != null) {
                    STATISTICA.Workbook w = null;
                    STATISTICA.Spreadsheet stgsheet = null;
                    try {
                        // Runs the workspace into workbook w, then takes its first spreadsheet,
                        // whose cell at case r and variable c is read below as the coefficient
                        // between variables r and c.
                        ExecuteDataminerWorkspace(wrkspc, ref w, true);
                        AlreRenCore.STASTISTICAWorkbookFunctions.ExtractFirstSpreadsheeet(ref w, ref stgsheet, STATISTICA.WorkbookExtractOptions.HasNonBreakingError);
                        CallVariableDeletiondialog(ref stgsheet, bDeleteRedundantVariablesAutomatically);
                        // With a validation sample the label is the training-sample text in
                        // parentheses; without one it ends up null.
                        string samplelabel = "(" + (this.ProjectProperties.IsValidationSampleExists ? View.ApplicationResource.ID_STATISTICA_TrainingSample : "") + ")";
                        if (!this.ProjectProperties.IsValidationSampleExists) samplelabel = null;
                        this.ProjectProperties.Project.ResultWorkbook.AddAllWorkbookItems(
                            ref w,
                            View.Message.ID_STATISTICA,
                            Node,
                            STATISTICA.WorkbookExtractOptions.AllReportItems,
                            false,
                            false,
                            samplelabel);
                    } catch (Exception ex) {
                        // A failure while running or reporting is shown in a message box rather
                        // than propagated; the finally block still releases both COM objects and
                        // hides the progress bar.
                        AlreRenCore.Resource.MessageBoxOK(ex.Message, this.ProjectProperties);
                    } finally {
                        if (stgsheet != null) AlreRenCore.CommonFunctions.ReleaseComObject(ref stgsheet);
                        AlreRenCore.CommonFunctions.ReleaseComObject(ref w);
                        if (this.ProjectProperties != null && this.ProjectProperties.ProgressBar != null) {
                            this.ProjectProperties.ProgressBar.Visible = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Turns the coefficient spreadsheet into a table of variable pairs at or above the
        /// highlighting level. It shows the table for choices, or skips the dialog in automatic
        /// mode, and returns false only when the dialog is cancelled or the spreadsheet is too
        /// wide.
        /// </summary>
        private Boolean CallVariableDeletiondialog(ref STATISTICA.Spreadsheet spr, Boolean bDeleteRedundantVariablesAutomatically) {
            //create a new table: DataRedunancyVariableDeletiontable
            DataView dS = new DataView();
            // The table has five columns: the two variable names and the coefficient are
            // read-only, the fourth holds the editable deletion choice, and a unique integer id
            // numbers the rows.
            DataTable table = new DataTable("DataRedundancyVariableDeletionTable");
            dS.Table = table;

            DataColumn column;
            DataRow row;
            string[] ColumnNames = { View.Message.ID_STATISTICA_DataReduction_DeleteVariableDialog_Column1_FirstVariableName,
                                     View.Message.ID_STATISTICA_DataReduction_DeleteVariableDialog_Column2_SecondVariableName,
                                     View.Message.ID_STATISTICA_DataReduction_DeleteVariableDialog_Column3_Correlation,
                                     View.Message.ID_STATISTICA_DataReduction_DeleteVariableDialog_Column4_DeleteVariable,
                                     "id" };
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = ColumnNames[0];
            column.ReadOnly = true;
            column.Unique = false;
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = ColumnNames[1];
            column.ReadOnly = true;
            column.Unique = false;
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = ColumnNames[2];
            column.ReadOnly = true;
            column.Unique = false;
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = ColumnNames[3];
            column.ReadOnly = false;
            column.Unique = false;
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = ColumnNames[4];
            column.ReadOnly = true;
            column.Unique = true;
            table.Columns.Add(column);





            //iterate through spr and add only those at or above the highlighting level
            //so Add the names and the corr coeff 
            if (spr.NumberOfVariables >= 16777216) {
                // Returns before any pair is read when the variable count reaches this limit.
                return false;
            }
            STATISTICA.Range rng = null;
            int countid = 0;
            // Only the upper triangle is walked, with c running from r to the variable count and
            // the diagonal skipped. Each pair is therefore seen once; for three variables the
            // pairs are (1,2), (1,3) and (2,3).
            for (int r = 1; r <= spr.NumberOfCases; r++) { //for each row in spreadsheet do 
                rng = spr.get_Case(r);
                for (int c = r; c <= spr.NumberOfVariables; c++) {
                    if (r != c) {
                        // The threshold is read from the step dictionary and parsed on every
                        // comparison, and the absolute value is compared. With a threshold of 0.9,
                        // a coefficient of -0.95 qualifies and 0.85 does not.
                        if (Math.Abs((double)rng.get_CellValue(1, c)) >= Double.Parse(Step.Dictionary(null).GetValueAtKey("PLevelForHighlighting").ToString())) {
                                                   
                            row = table.NewRow();
                            row[ColumnNames[0]] = spr.StripFormatting(spr[r]);
                            row[ColumnNames[1]] = spr.StripFormatting(spr[c]);
                            // The coefficient is left unset when the cell is flagged as missing,
                            // so the pair still appears with an empty correlation.
                            if (!spr.get_MissingData(r, c)) row[ColumnNames[2]] = (double)rng.get_CellValue(1, c);
                            // The choice column starts as the first variable's name, so a pair
                            // left unchanged marks that variable for deletion.
                            row[ColumnNames[3]] = spr.StripFormatting(spr[r]);
                            // Ids start at 0 and rise by one per added row, which keeps the unique
                            // constraint satisfied.
                            row[ColumnNames[4]] = countid++;
                            table.Rows.Add(row);
                     
                        }
                    }
                }
                // Each case range is released before the next row is fetched, so only one range
                // object is held at a time.
                AlreRenCore.CommonFunctions.ReleaseComObject(ref rng);
            }
            // The spreadsheet passed in by reference is released here. The forced collection and
            // wait for finalizers let released COM wrappers be cleaned up before the dialog opens.
            AlreRenCore.CommonFunctions.ReleaseComObject(ref spr);
            GC.Collect();
            GC.WaitForPendingFinalizers();

            if (this.ProjectProperties != null && this.ProjectProperties.ProgressBar != null) {
                this.ProjectProperties.ProgressBar.Visible = false;
            }

            Boolean bDeletedVariables = true;
            if (table.Rows.Count > 0) {

                Boolean bProgressWasVisible = false;

                if (this.ProjectProperties.ProgressBar != null && this.ProjectProperties.ProgressBar.Visible) {
                    this.ProjectProperties.ProgressBar.Visible = false;
                    bProgressWasVisible = true;
                }

                AlreRen.DataMinerRecipe.View.DataRedundancyVariableDeletion dlg = new AlreRen.DataMinerRecipe.View.DataRedundancyVariableDeletion(this.ProjectProperties, ref dS);
                // In automatic mode the short-circuit skips ShowDialog, and the dialog's dataSet
                // is read without the user seeing it.
                if (bDeleteRedundantVariablesAutomatically || dlg.ShowDialog() == DialogResult.OK) {
                    dS = dlg.dataSet;
                    ArrayList AL = Step.ListOfDeletedPredictors;
                    if (AL == null) {
                        Step.ListOfDeletedPredictors = new ArrayList();
                        AL = Step.ListOfDeletedPredictors;
                    }
                    // The stored list is cleared before refilling, so each accepted run replaces
                    // the earlier deletions rather than adding to them.
                    AL.Clear();
                    VariableListToBeMarkedAsDeleted(ref dS, ref AL);
                    bDeletedVariables = true;
                } else {
                    // A cancelled dialog leaves ListOfDeletedPredictors as it was and reports
                    // false.
                    bDeletedVariables = false;
                }
                dlg.Dispose();
                if (this.ProjectProperties.ProgressBar != null & bProgressWasVisible) this.ProjectProperties.ProgressBar.Visible = true;
            } else {
                // When no pair reaches the threshold, the user is told only in interactive mode,
                // and the method still returns true.
                if (!bDeleteRedundantVariablesAutomatically)
                    AlreRenCore.Resource.MessageBoxOK(View.ApplicationResource.ID_STATISTICA_DataReduction_NoRedundancy, this.ProjectProperties);
            }
            return bDeletedVariables;
        }


        /// <summary>
        /// Collects the names chosen for deletion from the dialog table into VariableList, sorted
        /// and without repeats, and always returns true.
        /// </summary>
        private Boolean VariableListToBeMarkedAsDeleted(ref DataView dS, ref ArrayList VariableList) {
            DataTable table = dS.Table;
            DataRow row;
            string[] StringAssosicatedWithChoices = {
                    AlreRen.DataMinerRecipe.View.Message.ID_STATISTICA_DataReduction_DeleteVariableDialog_None,
                    AlreRen.DataMinerRecipe.View.Message.ID_STATISTICA_DataReduction_DeleteVariableDialog_Both };
            ArrayList dupll = new ArrayList();
            for (int r = 0; r < table.Rows.Count; r++) {
                row = table.Rows[r];
                string varname = (string)row[3];
                // The "both" choice contributes both names of the pair, "none" contributes
                // nothing, and any other value is taken as a variable name itself.
                if (varname == StringAssosicatedWithChoices[1])   //both
                {
                    dupll.Add((string)row[0]);
                    dupll.Add((string)row[1]);
                } else if (varname != StringAssosicatedWithChoices[0])  //not None
                {
                    dupll.Add(varname);
                }
            }
            // Sorting brings equal names together, so comparing with the previous name removes
            // duplicates. For example, choices A, both(A,B) and none give A, A, B, which is added
            // as A and B.
            dupll.Sort();
            string previousname = null;
            foreach (string name in dupll) {
                if (name != previousname) {
                    VariableList.Add(name);
                    previousname = name;
                }
            }
            return true;
        }



        /// <summary>
        /// Rebuilds the step's selected predictors in place: continuous variables not found in the
        /// deleted list, followed by every categorical variable.
        /// </summary>
        protected virtual void SelectedPredictorList() {
            AlreRenModel.DataDefinition datadefmodel = this.ProjectProperties.DataDefinitionModel;
            ArrayList selected = this.Step.SelectedPredictors;
            selected.Clear();
            ArrayList deleted = Step.ListOfDeletedPredictors;

            foreach (String var in datadefmodel.ContinuousVariablesName) {
                // With no deleted list at all, every continuous variable is selected.
                if (deleted == null || !(deleted.Contains(var)))
                    selected.Add(var);
            }

            // Categorical variables are never checked against the deleted list, because only
            // continuous ones enter the redundancy analysis.
            String[] cat = datadefmodel.CategoricalVariablesName;
            if (cat != null) {
                foreach (String var in cat)
                    selected.Add(var);
            }
        }

        /// <summary>
        /// Casts the base ModelStep to the data-redundancy model on every access; all step settings
        /// and result lists in this class are read through it.
        /// </summary>
        private AlreRenModel.DataRedundancy Step {
            get {
                return (AlreRenModel.DataRedundancy)ModelStep;
            }
        }

        /// <summary>
        /// Builds the report rows for this step: the method, the criterion value, and the selected
        /// and deleted predictor lists.
        /// </summary>
        internal override System.Collections.ArrayList ReportKeyValueCollection {
            get {
                System.Collections.ArrayList AL = new System.Collections.ArrayList();
                // Row captions come from the resources of the View.DataRedundancy form, so the
                // report uses the same texts as its controls.
                System.ComponentModel.ComponentResourceManager resources = new
                    System.ComponentModel.ComponentResourceManager(typeof(View.DataRedundancy));
                // With no analysis chosen, the report holds only the method row, set to the "none"
                // option, and the remaining rows are skipped.
                if (Step.AnalysisIdentifier == null)
                    AL.Add(new AlreRenCore.ObjectWithKey(
                        resources.GetObject("groupBoxMethod.Text").ToString(),
                        resources.GetObject("radioButtonNone.Text").ToString()));
                else {
                    if ((STATISTICA.AnalysisIdentifier?)Step.AnalysisIdentifier == STATISTICA.AnalysisIdentifier.Correlations)
                        AL.Add(new AlreRenCore.ObjectWithKey(
                            resources.GetObject("groupBoxMethod.Text").ToString(),
                            resources.GetObject("radioButtonCorrelationCoefficient.Text").ToString()));
                    else if ((STATISTICA.AnalysisIdentifier?)Step.AnalysisIdentifier == STATISTICA.AnalysisIdentifier.NonParametricCorrelationsC)
                        AL.Add(new AlreRenCore.ObjectWithKey(
                            resources.GetObject("groupBoxMethod.Text").ToString(),
                            resources.GetObject("radioButtonSpearmanRankCorrelation.Text").ToString()));

                    // The criterion row is added only when a criterion value is stored.
                    if (Step.CriterionValue != null) {
                        AL.Add(new AlreRenCore.ObjectWithKey(resources.GetObject("labelCriterionValue.Text").ToString(),
                            Step.CriterionValue.ToString()));
                    }

                    // When predictors are selected, a count row comes first, then a header row,
                    // then one row per name in list order.
                    if (Step.SelectedPredictors != null && Step.SelectedPredictors.Count > 0) {
                        AL.Add(new AlreRenModel.SpreadsheetRow(
                            View.Message.ID_DataRedundancy_NumberOfPredictorsSelected,
                            Step.SelectedPredictors.Count.ToString()));

                        AL.Add(new AlreRenModel.SpreadsheetRow(
                        View.Message.ID_DataReduction_ListOfSelectedVariables, " ", typeof(AlreRenModel.HeaderRow)));
                        foreach (object obj in Step.SelectedPredictors) {
                            AL.Add(new AlreRenModel.SpreadsheetRow(
                            " ", obj.ToString()));
                        }

                    }

                    // Deleted predictors get their own header and one row per name, and only when
                    // the list is non-empty.
                    if (Step.ListOfDeletedPredictors != null && Step.ListOfDeletedPredictors.Count > 0) {
                        AL.Add(new AlreRenModel.SpreadsheetRow(
                            View.Message.ID_DataReduction_ListOfDeletedVariables, " ", typeof(AlreRenModel.HeaderRow)));
                        foreach (object obj in Step.ListOfDeletedPredictors) {
                            AL.Add(new AlreRenModel.SpreadsheetRow(
                                 " ", obj.ToString()));
                        }
                    }
                }
                return AL;
            }
        }

        /// <summary>
        /// Returns a fixed message ID that identifies this step's report item.
        /// </summary>
        internal override string ReportItemID {
            get {
                return AlreRen.DataMinerRecipe.View.Message.ID_DataReduction_ReportID;
            }
        }
    }
}
