/*
 * Drives one step of a step tree. Each engine is bound to a NodeTag and reads its model from
 * ProjectProperties.Project.Steps, keyed by that node, and node colors Red, Yellow and Green track
 * run state. RunAndValidate runs the model and, on success, PrepareReport writes a summary
 * spreadsheet into the result workbook. ClearStep and ClearFutureSteps recurse through the first
 * child and next sibling engines to reset later steps, while SetImageIndex and SetIndex spread
 * color changes and collect the touched nodes in a list. Jobs can also be sent to a WebSTATISTICA
 * client, and returned workbooks are copied into the node's result folder.
 */
using System;
using STATISTICA;
using System.Collections;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.View;
using Spread = STATISTICA.Spreadsheet;
namespace AlreRen.DataMinerRecipe.Engine
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class StepBase : DataMinerBase
    {
        /// <summary>
        /// When no project is loading, this creates the node's result folder, builds the model from
        /// Node.ModelClassType with its parameterless constructor, and registers node and model
        /// under parentnode. While a project is loading, none of this happens.
        /// </summary>
        public StepBase(ref ProjectProperties projprop, ref NodeTag node, ref object parentnode)
            : base(ref projprop, ref node)
        {
            if (!ProjectProperties.IsProjectLoading)
            {
                projprop.Project.ResultWorkbook.AddFolder(ref node);
                object obj = Activator.CreateInstance(Node.ModelClassType);
                projprop.Project.AddNode(ref node, ref obj, ref parentnode);
            }
        }
        public virtual void ClearStep()
        {
            // A red node returns at once. This also ends the recursion from ClearFutureSteps
            // wherever it reaches a red first child or next sibling.
            if (Node.Color == NodeColor.Red) { return; }
            // ClearFutureSteps must run before RemoveAtKey, because it writes
            // ModelStep.IsValidated, and ModelStep looks up this node's entry in Steps.
            ClearFutureSteps();
            ProjectProperties.Project.Steps.RemoveAtKey(Node);
            Node.Color = NodeColor.Yellow;

            // Target and TargetVariable nodes keep their workbook items. Any other step loses its
            // folder contents and its report spreadsheet in the summary results folder, which is
            // found by ReportItemString.
            if (Node.ID != StepID.Target && Node.ID != StepID.TargetVariable)
            {
                ProjectProperties.Project.ResultWorkbook.DeleteFolderContents(Node);
                ProjectProperties.Project.ResultWorkbook.DeleteItem(ProjectProperties.SummaryResultsFolderNode, WorkbookItemType.wiSpreadsheet, ReportItemString);
            }

            // A new model of the node's model class replaces the removed one. It is hooked for
            // editing events, stored under the same node and marked new.
            object data = Activator.CreateInstance(Node.ModelClassType);
            ProjectProperties.Project.AddEditingEvent(ref  data);
            ProjectProperties.Project.Steps.Add(Node, data);
            ((StepModelBase)data).MarkNew();
        }
        /// <summary>
        /// Does the same workbook cleanup as ClearStep but leaves the model and the node colors
        /// alone.
        /// </summary>
        internal virtual void ClearWorkBookResults()
        {
            if (Node.ID != StepID.Target && Node.ID != StepID.TargetVariable)
            {
                ProjectProperties.Project.ResultWorkbook.DeleteFolderContents(Node);
                ProjectProperties.Project.ResultWorkbook.DeleteItem(ProjectProperties.SummaryResultsFolderNode, WorkbookItemType.wiSpreadsheet, ReportItemString);
            }
        }
        public virtual void RemoveStep()
        {
        }
        public virtual void ClearStepWithTabs()
        {
        }
        /// <summary>
        /// Saves ClearingStep, marks the project new and sets ClearingStep true while it clears the
        /// first child and next sibling engines, each of which recurses through its own ClearStep.
        /// The saved value is restored at the end, so a nested call leaves the outer caller's
        /// setting in place.
        /// </summary>
        internal virtual void ClearFutureSteps()
        {
            if (Node == null) { return; }

            bool clearingstep = ProjectProperties.ClearingStep;
            ProjectProperties.Project.MarkNew();
            ProjectProperties.ClearingStep = true;

            StepBase sb = null;
            if (Node.FirstChild != null)
            {
                sb = (StepBase)ProjectProperties.get_StepEngine(Node.FirstChild);
                sb.ClearStep();
            }
            if (Node.NextSibling != null)
            {
                sb = (StepBase)ProjectProperties.get_StepEngine(Node.NextSibling);
                sb.ClearStep();
            }
            // Once the subtree is cleared, this node's model is unvalidated and the node is
            // yellow, while the nodes after it become red.
            ModelStep.IsValidated = false;
            Node.Color = NodeColor.Yellow;
            if (Node.NextSibling != null) Node.NextSibling.Color = NodeColor.Red;
            ProjectProperties.ClearingStep = true;
            // The first element of the tab page array stored for this node is taken as the step's
            // tab. Its tree image index is set from the node's color value.
            StepTabBase stb = (StepTabBase)(((Array)ProjectProperties.TabPagesDefined.GetAtKey(Node)).GetValue(0));
            if (stb != null && stb.StepsView != null) stb.StepsView.StepsTree.SelectedStepImageIndex = Node.Color;
            // The next sibling and the first child are set red again after the tab update, so they
            // end red regardless of what the update did.
            if (Node.NextSibling != null) Node.NextSibling.Color = NodeColor.Red;
            if (Node.FirstChild != null) Node.FirstChild.Color = NodeColor.Red;
            ProjectProperties.ClearingStep = clearingstep;
        }
        /// <summary>
        /// A saved project with pending changes has its model marked new before the run. The model
        /// then fills messageID. Only a non-null message together with an unvalidated model stops
        /// the progress bar and shows the message. If messageID is null, the report is prepared
        /// even when the model is unvalidated.
        /// </summary>
        public virtual void RunAndValidate(ref string messageID)
        {
            if (!ProjectProperties.Project.IsNew && ProjectProperties.Project.IsChanged)
                ModelStep.MarkNew();

            ModelStep.RunAndValidate(ref messageID);
            if (messageID != null && ModelStep.IsValidated == false)
            {
                if (this.ProjectProperties != null && this.ProjectProperties.ProgressBar != null) this.ProjectProperties.ProgressBar.Stop();
                // args[0] is messageID, which is non-null in this branch, so the message box shows
                // the model's message and OkID1 stays unused.
                string OkID1 = AlreRen.DataMinerRecipe.View.Message.ID_STATISTICA_ErrorMessage;
                string[] args = { messageID, OkID1 };
                if (args == null || args[0] == null) { args = new string[] { messageID, args == null || args[1] == null ? OkID1 : args[1] }; }
                AlreRen.DataMinerRecipe.Core.Resource.MessageBoxOK(args[0], ProjectProperties);
            }
            else
            {
                PrepareReport();
            }
        }
        public virtual void RunAndValidateAdvance(ref string messageID, Type advanceTabType)
        {
        }
        /// <summary>
        /// Sets this node's color and spreads it. When the node turns green, its next sibling turns
        /// yellow. With no next sibling, a Target parent turns green, and a TargetVariable parent
        /// turns green only once every one of its children is green.
        /// </summary>
        public virtual void SetImageIndex(NodeColor nodecolor, ref ArrayList nt)
        {

            Node.Color = nodecolor;
            if (Node.Color == NodeColor.Green)
            {
                if (Node.NextSibling != null)
                    SetIndex(NodeColor.Yellow, ref nt, Node.NextSibling);
                else
                {
                    if (Node.Parent != null && Node.Parent.ID == StepID.Target)
                        SetIndex(NodeColor.Green, ref nt, Node.Parent);
                    else if (Node.Parent != null && Node.Parent.ID == StepID.TargetVariable)
                    {
                        NodeTag n = Node.Parent.FirstChild;
                        bool ExecutionOk = true;

                        for (; n != null && ExecutionOk; n = n.NextSibling)
                        {
                            if (n.Color != NodeColor.Green)
                            {
                                ExecutionOk = false;
                            }
                        }
                        if (ExecutionOk) SetIndex(NodeColor.Green, ref nt, Node.Parent);
                    }
                }
            }
            else if (Node.Color == NodeColor.Yellow && ((Node.PreviousSibling != null) || (Node.PreviousSibling == null && Node.ID == StepID.Target)) && (Node.ID == StepID.TargetVariable || Node.ID == StepID.Target))
            {
                if (Node.FirstChild != null && Node.FirstChild.Color == NodeColor.Red)
                    SetIndex(NodeColor.Yellow, ref nt, Node.FirstChild);
                if (Node.NextSibling != null && Node.NextSibling.Color == NodeColor.Red)
                    SetIndex(NodeColor.Yellow, ref nt, Node.NextSibling);
            }
            else
            {
                // Every other case, whether red or yellow on an ordinary step, sends red to the
                // first child and next sibling. SetIndex recurses through their engines, so every
                // node reachable from them also goes red.
                if (Node.FirstChild != null)
                    SetIndex(NodeColor.Red, ref nt, Node.FirstChild);
                if (Node.NextSibling != null)
                    SetIndex(NodeColor.Red, ref nt, Node.NextSibling);
                else
                {
                    // When the last sibling under a green Target changes this way, the Target
                    // drops to yellow. If that Target's own parent is a green TargetVariable, it
                    // drops to yellow too. Both are set directly, without their engines.
                    if (Node.Parent != null && Node.Parent.Color == NodeColor.Green && Node.Parent.ID == StepID.Target)
                    {
                        // nt may arrive null and is created on first use. Removing a node before
                        // adding it keeps each node once, at the position of its latest change.
                        if (nt == null) { nt = new ArrayList(); }
                        Node.Parent.Color = NodeColor.Yellow;
                        if (nt.Contains(Node.Parent)) nt.Remove(Node.Parent);
                        nt.Add(Node.Parent);
                        if (Node.Parent.Parent != null && Node.Parent.Parent.Color == NodeColor.Green && Node.Parent.Parent.ID == StepID.TargetVariable)
                        {
                            Node.Parent.Parent.Color = NodeColor.Yellow;
                            if (nt.Contains(Node.Parent.Parent)) nt.Remove(Node.Parent.Parent);
                            nt.Add(Node.Parent.Parent);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Colors the node, lets that node's engine spread the change, and then appends the node
        /// after the nodes its spread touched. Example: a green step A with ordinary sibling B
        /// calls SetIndex(Yellow, B). B's engine reddens B's child and sibling, which are appended
        /// first, and B is appended last.
        /// </summary>
        protected virtual void SetIndex(NodeColor nodecolor, ref ArrayList nt, NodeTag node)
        {
            node.Color = nodecolor;
            ((StepBase)ProjectProperties.get_StepEngine(node)).SetImageIndex(nodecolor, ref nt);
            if (nt == null) { nt = new ArrayList(); }
            if (nt.Contains(node)) nt.Remove(node);
            nt.Add(node);
        }
        /// <summary>
        /// PrepareDMWorkSpace builds a file for job.Key, and a null file throws before anything is
        /// sent. On success, the job id is stored in job, and job is appended to the model's
        /// WebSTATISTICAJobs list, which is created on first use. Any exception during submission
        /// leaves the result false. The file is deleted afterwards in either case.
        /// </summary>
        public virtual bool SubmitJob(WebSTATISTICAJobDescription job)
        {
            bool retval = false;
            string file = PrepareDMWorkSpace(job.Key);
            if (file == null) throw new Exception();
            try
            {
                string jobid = ProjectProperties.WebSTATISTICAClientObject.SubmitJob(file, "DMR-Robin-Delet It");
                job.ID = jobid;
                if (ModelStep.WebSTATISTICAJobs == null) ModelStep.WebSTATISTICAJobs = new ArrayList();
                ModelStep.WebSTATISTICAJobs.Add(job);
                retval = true;
            }
            catch { }
            System.IO.File.Delete(file);
            return retval;
        }
        /// <summary>
        /// Shows the job status dialog for the model's jobs and, after OK, passes the downloaded
        /// outputs to PrepareResults. Each index in listOfFailedOutputs selects a job id in
        /// JobIDApplied; that job is deleted from the server and removed from the model, and the
        /// result becomes true. With no failed outputs, an error on the form shows the download
        /// failed message. The form is disposed on every path.
        /// </summary>
        public virtual bool WebSTATISTICAResults()
        {
            bool flag = false;
            JobStatus jobstatusform = new JobStatus(ProjectProperties, ModelStep.WebSTATISTICAJobs);

            if (jobstatusform.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ArrayList listOfFailedOutputs = null;
                if (PrepareResults(jobstatusform.Output, jobstatusform.JobIDApplied, ref listOfFailedOutputs))
                {
                    if (listOfFailedOutputs != null && listOfFailedOutputs.Count > 0)
                    {
                        foreach (int f in listOfFailedOutputs)
                        {
                            jobstatusform.DeleteJobFromServer((string)jobstatusform.JobIDApplied[f]);
                            ModelStep.RemoveJobFromList((string)jobstatusform.JobIDApplied[f]);
                            flag = true;
                        }

                    }
                    else
                    {
                        if (jobstatusform.ErrorMessage != null)
                            AlreRen.DataMinerRecipe.Core.Resource.MessageBoxOK(Message.ID_STATISTICA_StepBase_WebSTATISTICADownloadFailed, ProjectProperties);
                    }
                }
            }
            jobstatusform.Dispose();
            return flag;
        }
        /// <summary>
        /// The base version returns true and leaves listOfFailedOutputs untouched, so
        /// WebSTATISTICAResults finds no failures.
        /// </summary>
        public virtual bool PrepareResults(ArrayList outputwkbfilename, ArrayList jobApplied, ref ArrayList listOfFailedOutputs)
        {
            return true;
        }
        /// <summary>
        /// Adds a child folder named workbookname under this node and copies every item of doc into
        /// it, with appendName. A null doc returns early, and a folder that could not be created
        /// skips the copy. The folder's COM reference is released after the copy attempt.
        /// </summary>
        protected virtual void PrepareResults(string workbookname, ref Workbook doc, string appendName)
        {
            if (doc == null) return;
            WorkbookItem workbookitem = null;
            ProjectProperties.Project.ResultWorkbook.AddChildFolderTo(ref workbookitem, Node, workbookname);
            if (workbookitem != null)
                ProjectProperties.Project.ResultWorkbook.AddAllWorkBookItems(ref doc, Message.ID_STATISTICA, ref workbookitem, STATISTICA.WorkbookExtractOptions.woAllOptions, false, false, appendName);
            CommonFunctions.ReleaseComObject(ref workbookitem);
        }
        protected override KeyValueCustomCollection Dictionary(object key)
        {
            return ModelStep.Dictionary(key);
        }
        /// <summary>
        /// Asks with the delete subsequent steps message. An answer of No returns false, and any
        /// other answer returns true.
        /// </summary>
        internal bool DoUserWishToContinue()
        {
            return DoUserWishToContinue(ApplicationResource.ID_STATISTICA_STAApplication_Message_DoYouWishToDeleteSubsequentSteps);
        }
        internal bool DoUserWishToContinue(string messid)
        {
            string OkID1 = ApplicationResource.ID_STATISTICA;
            string[] Okbuttoncaption = { messid, OkID1 };
            if (AlreRen.DataMinerRecipe.Core.Resource.MessageBoxOK(Okbuttoncaption[0], System.Windows.Forms.MessageBoxButtons.YesNo, ProjectProperties) == System.Windows.Forms.DialogResult.No)
                return false;
            return true;
        }
        /// <summary>
        /// Writes the step's report rows into a new spreadsheet filed under the summary results
        /// folder. The text label limit is raised to 65536 while the sheet is built. The previous
        /// limit is restored in finally, including when ReportKeyValueCollection is null and the
        /// method returns early.
        /// </summary>
        internal virtual void PrepareReport()
        {
            int maxtext = ProjectProperties.Application.Option.Spreadsheet.MaxNumberOfTextLabels;
            try
            {
                ProjectProperties.Application.Option.Spreadsheet.MaxNumberOfTextLabels = 65536;
                if (ReportKeyValueCollection == null) return;

                ArrayList Rows = ReportKeyValueCollection;
                // The model's report options get the row list by ref before sizing. The sheet gets
                // Rows.Count cases and NumberofColumnsForReport variables, and indexer entries 1
                // through that count are set to empty strings.
                ModelStep.Option.ReportColumns(ref Rows);
                Spread spr = (Spread)ProjectProperties.Application.Spreadsheets.New("");
                spr.SetSize(Rows.Count, NumberofColumnsForReport);
                for (int i = 1; i <= NumberofColumnsForReport; i++)
                    spr[i] = "";
                // j is the 1-based case number. A SpreadsheetRow without a Format becomes a plain
                // row. With a Format, the key goes in column 1 and the values start at column 2,
                // and the cells from column 1 to the last column written get the format. Header
                // rows take HeaderTitle as the case name, and other formatted rows take a single
                // space.
                int j = 1;
                foreach (object o in Rows)
                {
                    if (o.GetType() == typeof(SpreadsheetRow))
                    {
                        SpreadsheetRow t = (SpreadsheetRow)o;
                        if (t.Format == null)
                            NormalRow(ref spr, j, t.Key, t.Values);
                        else
                        {
                            spr.set_Value(j, 1, t.Key);
                            int s = PutValues(ref spr, ref t.Values, j, 2);
                            if (t.Format != null && s > 0)
                            {
                                Range ran = spr.get_CellsRange(j, 1, j, s);
                                Format(ref ran, t.Format);
                            }
                            if (typeof(HeaderRow).Equals(t.Format))
                                spr.set_CaseName(j, t.HeaderTitle);
                            else
                                spr.set_CaseName(j, " ");
                        }
                    }
                    else if (o.GetType() == typeof(BlankRow))
                    {
                        // Cancels the j++ below, so a blank row uses no case: rows A, Blank, B
                        // land in cases 1 and 2.
                        j--;
                    }
                    else if (o.GetType() == typeof(ObjectWithKey))
                    {
                        NormalRow(ref spr, j, ((ObjectWithKey)o).key, ((ObjectWithKey)o).Value);
                    }
                    j++;
                }
                // After the column widths are fitted, the sheet is locked and added with
                // ReportItemString as its item name and a title of ReportItemString, a dash and
                // the current time. The COM references are then released, and the row collection
                // is cleared.
                STATISTICAFunctionsAddIn.ResizeSpreadsheetColumns(ref spr);
                spr.Lock(ApplicationResource.ID_STATISTICA_DMR_LockPassword, SpreadsheetLockType.slDataCasesWithLongNames);
                object wds = spr;
                NodeTag parent = ProjectProperties.SummaryResultsFolderNode;
                ProjectProperties.Project.ResultWorkbook.AddItemToWorkBook(ref wds,
                    WorkbookItemType.wiSpreadsheet, (string)ReportItemString, ref parent, ReportItemString + "-" + DateTime.Now.ToString(), true);
                CommonFunctions.ReleaseComObject(ref spr);
                CommonFunctions.ReleaseComObject(ref wds);
                ReportKeyValueCollection.Clear();
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                ProjectProperties.Application.Option.Spreadsheet.MaxNumberOfTextLabels = maxtext;
            }
        }
        /// <summary>
        /// The case name comes from key.ToString(), and the values start at column 1.
        /// </summary>
        private void NormalRow(ref Spread spr, int i, object key, object val)
        {
            spr.set_CaseName(i, key.ToString());
            PutValues(ref spr, ref val, i, 1);
        }
        private void Format(ref Range range, object p)
        {
            if (p != null)
            {
                CellFormat format = (CellFormat)Activator.CreateInstance((Type)p);
                format.ApplyFormat(range);
            }
        }
        /// <summary>
        /// Writes val into case caseno starting at column j. It returns the last column written, or
        /// -1 when val is null or of another type. An object[] of 3 items at j=2 fills columns 2 to
        /// 4; the loop ends with Ubound at 5, so it returns 4. An empty object[] returns j-1, and a
        /// string returns j. Typed arrays such as int[] and boxed numbers are not written.
        /// </summary>
        private int PutValues(ref Spread spr, ref object val, int caseno, int j)
        {
            if (val != null)
            {
                if (val.GetType() == typeof(Array) || val.GetType() == typeof(object[]))
                {
                    int Ubound=0;
                    for (Ubound = j; Ubound < j + ((Array)val).Length; Ubound++)
                        spr.set_Value(caseno, Ubound, ((Array)val).GetValue(Ubound - j));
                    return Ubound-1;
                }
                if (val.GetType() == typeof(object) || val.GetType() == typeof(string))
                {
                   spr.set_Value(caseno, j, val);
                   return j;
                }
            }
            return -1;
        }
        /// <summary>
        /// Only the getter is overridden, and it reads the identifier from the step's model.
        /// </summary>
        protected override object AnalysisID
        {
            get
            {
                return ModelStep.AnalysisIdentifier;
            }
        }
        /// <summary>
        /// Looks up Node's entry in Steps on every access. It cannot be used while ClearStep has
        /// the entry removed, between RemoveAtKey and Add.
        /// </summary>
        protected StepModelBase ModelStep
        {
            get
            {
                return (StepModelBase)ProjectProperties.Project.Steps.GetAtKey(Node).Value;
            }
        }
        /// <summary>
        /// Walks backwards to the nearest earlier model whose SelectedPredictors is set, returning
        /// null when the walk runs out. It moves to previous siblings, and from a first sibling up
        /// to the parent. For a first sibling, the walk starts at the grandparent's previous
        /// sibling, so Node.Parent.Parent must exist.
        /// </summary>
        internal virtual StepModelBase ModelNodeForPreviousNodesForSelectedPredictors
        {
            get
            {
                StepModelBase smb = null;
                NodeTag ni;
                if (Node.PreviousSibling == null) ni=Node.Parent.Parent.PreviousSibling; 
                else ni = Node.PreviousSibling;
                while (ni != null)
                {
                    smb = (StepModelBase)ProjectProperties.get_StepModel(ni);
                    if (smb.SelectedPredictors != null) return smb;
                    if (ni.PreviousSibling == null) ni = ni.Parent;
                    else ni = ni.PreviousSibling;
                }
                return null;

            }
        }
        /// <summary>
        /// Looks up the node's variable at key index 0 in dd. A continuous variable goes to
        /// condepvar as a one-item array, any other type goes to catdepvar, and the other argument
        /// is left as passed.
        /// </summary>
        internal virtual void DependentVariable(ref string[] condepvar, ref string[] catdepvar, ref Model.DataDefinition dd)
        {
            string[] depvar = { Node.VariableName };
            if (((VariableData)dd.Variables.GetAtKeyCheckAllItems(
                new VariableDataKey(Node.VariableName, 0))).VariableType ==
                     Core.Enums.TypeOfVariable.Continuous)
                condepvar = depvar;
            else
                catdepvar = depvar;
        }

        public virtual Core.Enums.TypeOfVariable TargetVariableType
        {
            get
            {
                return ((VariableData)ProjectProperties.DataDefinitionModel.Variables.GetAtKeyCheckAllItems(
                    new VariableDataKey(Node.VariableName, 0))).VariableType;
            }
        }
        /// <summary>
        /// Defaults to true. Only a variable that is found and typed Categorical gives false, so a
        /// missing variable counts as continuous.
        /// </summary>
        internal bool IsTargetVariableContinuous
        {
            get
            {
                bool IsTargetContinuous = true;
                VariableData varData = null;
                ProjectProperties.DataDefinitionModel.VariableDataFor(Node.VariableName, ref varData);
                if (varData != null && varData.VariableType == Core.Enums.TypeOfVariable.Categorical)
                    IsTargetContinuous = false;
                return IsTargetContinuous;
            }
        }
        /// <summary>
        /// The base step has no report rows, so PrepareReport returns right away unless an override
        /// supplies a list.
        /// </summary>
        internal virtual ArrayList ReportKeyValueCollection
        {
            get
            {
                return null;
            }
        }
        internal virtual int NumberofColumnsForReport
        {
            get
            {
                return 2;
            }
        }
        internal virtual string ReportItemID
        {
            get
            {
                return AlreRen.DataMinerRecipe.View.Message.ID_STATISTICA;
            }
        }
        /// <summary>
        /// Appends a dash and the parent's variable name when the parent is a Target or
        /// TargetVariable. This gives reports under different target variables different item
        /// names.
        /// </summary>
        internal virtual string ReportItemString
        {
            get
            {
                string retval = ReportItemID;
                if (Node.Parent != null && (
                    Node.Parent.ID == StepID.Target ||
                    Node.Parent.ID == StepID.TargetVariable))
                    retval = retval + "-" + Node.Parent.VariableName;
                return retval;
            }
        }
        /// <summary>
        /// True only when the properties, the progress bar wrapper and the inner bar all exist and
        /// the inner bar reports that it was cancelled.
        /// </summary>
        protected bool IsProgressBarCanceled
        {
            get
            {
                if (this.ProjectProperties != null && this.ProjectProperties.ProgressBar != null &&
                    this.ProjectProperties.ProgressBar.ProgresBar != null && this.ProjectProperties.ProgressBar.ProgresBar.IsCancelled())
                { return true; }
                return false;
            }

        }
    }


    [System.Runtime.InteropServices.ComVisible(false)]
    public class StepTree
    {
        public StepTree() { }
    }
}
