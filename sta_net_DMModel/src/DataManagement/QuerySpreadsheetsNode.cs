/*
 * Runs a user-defined query over a Data Miner node's input spreadsheets, both when the query is
 * edited interactively and when the node executes. Every path goes through PrepareDataSources,
 * which saves unsaved inputs into a fresh temp folder. The hosting application's query engine is
 * then given either that folder or an array of file paths, and CleanupDataSources deletes the temp
 * files in a finally block. Edit works on a copy of the parameters and replaces Parameters only
 * when the dialog is accepted. GetOutputDatasetStructure returns the node's own descriptor when it
 * has data; otherwise it runs the query once on structure copies and caches the result in
 * m_cachedOutputDatasetStructure.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows;
using DMIconType = STATISTICADataMiner.DMIconType;
using DMNodePlacement = STATISTICADataMiner.DMNodePlacement;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.QuerySpreadsheet;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.View;
using System.Windows.Interop;

namespace AlreRen.DataMinerNodes.Model.DataManagement
{
    [ComVisible(true),
     Guid("c9e2a328-3d45-11d4-9ff4-00c04fa0d540"),
     ClassInterface(ClassInterfaceType.None)]
    public class QuerySpreadsheetsNode : DataManagementModelBase, IModelUnitTesting, IDMNode, IQuerySpreadsheetModel
    {
        /// <summary>
        /// Typed view of the base _Parameters field; the getter throws InvalidCastException if some
        /// other parameter type was stored there.
        /// </summary>
        private ViewModel.Nodes.DataManagement.QuerySpreadsheets Parameters
        {
            get
            {
                return (ViewModel.Nodes.DataManagement.QuerySpreadsheets)_Parameters;
            }
            set
            {
                _Parameters = value;
            }
        }

        /// <summary>
        /// Each read builds a new default parameter object rather than returning the current one.
        /// </summary>
        public override ViewModel.ViewModelMainBase NewParameters
        {
            get
            {
                return new ViewModel.Nodes.DataManagement.QuerySpreadsheets();
            }
        }

        /// <summary>
        /// Builds a unique folder name under the temp path from a new GUID on each call; the folder
        /// itself is created later by PrepareDataSources.
        /// </summary>
        protected string GetDataSourcePath()
        {
            return System.IO.Path.GetTempPath() + "StatisticaQuery-"
                + System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Returns how many inputs were written into qPath, and fills pathNames with one file path
        /// per input, in input order. Callers compare the count with pathNames.Length: if every
        /// input was saved, the engine gets the folder; otherwise it gets the path array.
        /// </summary>
        protected int PrepareDataSources(string qPath, InputDescriptor[] inputs, out string[] pathNames)
        {
            var numberOfStatisticaForSave = 0;

            // inputs with the same names are ambiguity
            // fo example with the same input spreadsheet node instance C.NewNode#1 and C.NewNode#2
            var sDsNames = new List<String>(from x in inputs
                                            select (((_InputDescriptor)x).DataSource.Name.EndsWith(".sta", StringComparison.CurrentCultureIgnoreCase)
                                            ? ((_InputDescriptor)x).DataSource.Name.ToUpper()
                                            : (((_InputDescriptor)x).DataSource.Name + ".STA").ToUpper()));
            // The duplicate check runs before the folder is created or pathNames is assigned, so a
            // failure here leaves the caller's pathNames null.
            if (sDsNames.Distinct().Count() < sDsNames.Count())
            {
                throw new Exception(ErrorMessages.ERROR_QUERYSPREADSHEET_MULTIPLEINPUTSWITHSAMENAME);
            }
            System.IO.Directory.CreateDirectory(qPath);
            pathNames = new string[inputs.Length];

            for (int i = 0; i < inputs.Length; i++)
            {
                InputDescriptor d = inputs[i];
                Spreadsheet sp = d.DataSource as Spreadsheet;
                // it is neccessery to call InputDescriptorClass for rest Spreadsheet object, for example InputSpreadsheet
                if (sp == null)
                {
                    // The clone is only taken when the data source is not already a Spreadsheet;
                    // the cast on the following line relies on the clone exposing one.
                    d = inputs[i].Clone(Type.Missing, InputDescriptorCloneType.kCloneTypeInput);
                }
                sp = d.DataSource as Spreadsheet;
                // A spreadsheet with no path or with unsaved changes is written to the temp
                // folder; for example, an input named "Data" is saved as qPath\Data.sta.
                if ((sp.Path.Length == 0) || !sp.Saved)
                {
                    IPersistFile ip = d.DataSource as IPersistFile;
                    var pathName = qPath + "\\" + d.DataSource.Name;
                    if (!pathName.EndsWith(".sta", StringComparison.CurrentCultureIgnoreCase))
                    {
                        pathName += ".sta";
                    }
                    // Passing false to IPersistFile.Save writes a copy without making it the
                    // document's current file.
                    ip.Save(pathName, false);

                    pathNames[i] = pathName;
                    numberOfStatisticaForSave += 1;
                }
                else
                {
                    // An already saved spreadsheet is read in place, so its path lies outside the
                    // temp folder and cleanup leaves it alone.
                    pathNames[i] = sp.FullName;
                }
            }

            return numberOfStatisticaForSave;
        }

        /// <summary>
        /// Deletes only paths that contain the temp folder string, then removes the folder
        /// recursively. Every exception is swallowed, so a cleanup failure never replaces the query
        /// result or an exception already in flight. A null pathNames is tolerated because
        /// PrepareDataSources may throw before assigning it.
        /// </summary>
        protected void CleanupDataSources(string sTempFolder, string[] pathNames)
        {
            try
            {
                if (pathNames != null)
                {
                    for (int i = 0; i < pathNames.Length; i++)
                    {
                        // if STA is temporary file it contains the directory path
                        if (pathNames[i].Length > 0 && (pathNames[i].IndexOf(sTempFolder) >= 0) && (File.Exists(pathNames[i])))
                        {
                            File.Delete(pathNames[i]);
                        }
                    }
                }
                if (Directory.Exists(sTempFolder))
                {
                    Directory.Delete(sTempFolder, true);
                }
            }
            catch
            {
                // ignore 
            }
        }


        /// <summary>
        /// Opens the query editor, parented to the window that hosts the sender, on sampled copies
        /// of the inputs. When the editor reports acceptance, the edited query and layout are
        /// written back into the specification carried by the event arguments.
        /// </summary>
        private void EditQuery(object sender, EventArgs e, bool useActiveQueryBuilder)
        {
            var qss = ((AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.QuerySpreadsheetsSpec)((ViewModelEventArgs)e).Parameters);
            var wnd = new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender));
            IntPtr handle = (wnd as System.Windows.Interop.WindowInteropHelper).Handle;

            string[] pathNames = null;
            string sTempFolder = GetDataSourcePath();
            try
            {
                int inputCount = DataMinerHelper.GetInputDataSourceCount(ThisNodePtr);
                InputDescriptor[] inputs = new InputDescriptor[inputCount];


                for (int i = 1; i <= inputCount; i++)
                {
                    bool bIsComplete;

                    inputs[i - 1] = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, i, out bIsComplete);
                    int MaxNumberOfRecords = 1000;
                    // Complete inputs and those with more than 1000 cases are replaced by copies
                    // capped at 1000 records, so the editor works on a bounded sample; for
                    // example, 50,000 cases become 1000.
                    if (bIsComplete || inputs[i - 1].DataSource.NumberOfCases > MaxNumberOfRecords)
                        inputs[i - 1].DataSource = DataMinerHelper.CopySpreadsheetStructure2("*", MaxNumberOfRecords, inputs[i - 1].DataSource) as InputSpreadsheet;
                }

                // If all three inputs were saved into the temp folder, the count equals the array
                // length and the folder is passed; if one was already on disk, the three paths are
                // passed instead.
                object input = (PrepareDataSources(sTempFolder, inputs, out pathNames) != pathNames.Length ? (object)pathNames : (object)sTempFolder);

                string query;
                string layoutData;

                if ((ThisNodePtr.Application as _IQuerySpreadsheet).Edit(input, qss.Query, qss.LayoutData, useActiveQueryBuilder, (int)handle, out query, out layoutData))
                {
                    qss.Query = query;
                    qss.LayoutData = layoutData;
                }
            }
            finally
            {
                CleanupDataSources(sTempFolder, pathNames);
            }
        }

        /// <summary>
        /// Opens the query editor with useActiveQueryBuilder set to false.
        /// </summary>
        public void StatisticaQuery(object sender, EventArgs e)
        {
            EditQuery(sender, e, false);
        }

        /// <summary>
        /// Same as StatisticaQuery except that useActiveQueryBuilder is true.
        /// </summary>
        public void AdvancedQueryBuilder(object sender, EventArgs e)
        {
            EditQuery(sender, e, true);
        }

        #region STATISTICADataMiner.IDMNode

        /// <summary>
        /// Any number of inputs may be connected.
        /// </summary>
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return Int32.MaxValue;
        }

        public override void GetIcon(out DMIconType pType, out object pvIcon)
        {
            pType = DMIconType.scDMIconTypeResource;
            pvIcon = 8501;
        }

        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAcquisition; } }
        /// <summary>
        /// This string matches the Guid attribute on the class.
        /// </summary>
        public String CLSID { get { return "{c9e2a328-3d45-11d4-9ff4-00c04fa0d540}"; } }


        #endregion

        #region Methods
        /// <summary>
        /// Process edit request.
        /// </summary>
        /// <param name="bChangesMade">(Out) Whether the edit produced changes to the configuration.</param>
        /// <param name="bOutputDatasetChanged">(Out) Whether the edit produced changes to the output dataset.</param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // The dialog edits a copy, so cancelling or failing leaves Parameters unchanged.
            AlreRen.DataMinerNodes.View.QuerySpreadsheets dlgController = null;

            bChangesMade = false;
            bOutputDatasetChanged = false;

            try
            {
                bChangesMade = false;
                bOutputDatasetChanged = false;

                var parameters = (ViewModel.Nodes.DataManagement.QuerySpreadsheets)Parameters.CreateCopy();
                parameters.WireCommands(this);

                dlgController = new AlreRen.DataMinerNodes.View.QuerySpreadsheets();
                dlgController.DataContext = parameters;

                if (dlgController.ShowDialog(HWNDParent, this) == true)
                {
                    // On acceptance, the dialog's DataContext becomes the node's parameters, and
                    // both the configuration and the output are reported as changed.
                    Parameters = (ViewModel.Nodes.DataManagement.QuerySpreadsheets)dlgController.DataContext;
                    bChangesMade = true;
                    bOutputDatasetChanged = true;
                }

                // Clearing the reference on the normal path keeps the finally block from closing
                // the dialog again; after an exception the dialog is still closed there.
                dlgController = null;
            }
            catch (Exception e)
            {
                // Errors are shown to the user rather than rethrown, so both out flags remain
                // false.
                MessageBox.Show(Model.Support.Resource.AN_ERROR_OCCURED + e.Message);
            }
            finally
            {
                if (dlgController != null)
                    dlgController.Close(); // Rather than call Dispose, let's just guarantee the dialog is closed.
            }
        }

        public override void Execute(IDMNodeHelper DataMiner, DataMinerNode thisNode, Object inputDescriptorArray, StaDocCollection reportDocs,
                                     out InputDescriptor outputData)
        {
            outputData = null;

            // A null argument or one that is not an array produces no output and no error.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                return;
            }

            int countDS = ((Array)inputDescriptorArray).Length;

            if (countDS == 0) throw new COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_EMPTY, ComExceptionCodes.E_FAIL);

            InputDescriptor[] inputDescriptors = new InputDescriptor[countDS];

            // Indexing from the lower bound handles COM arrays that do not start at zero; with a
            // lower bound of 1 and three elements, indexes 1 to 3 are read.
            for (int i = 0; i < countDS; i++)
                inputDescriptors[i] = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0) + i);

            outputData = HelpExecute(DataMiner, thisNode, inputDescriptors);
        }

        public override InputDescriptor GetOutputDatasetStructure(IDMNodeHelper dataMiner, DataMinerNode thisNode, out bool pbIsComplete)
        {
            try
            {
                pbIsComplete = false;

                // Examine what we can
                _InputDescriptor input = thisNode.InputDescriptor;
                // When the node already holds an executed result, that result is returned as
                // complete and the cached structure is dropped so it cannot go stale.
                if (input != null && input.DataSource != null)
                {
                    // You don't have to do this, but if you do, behave and be consistent!
                    m_cachedOutputDatasetStructure = null;
                    pbIsComplete = true;
                    return (InputDescriptor)input;
                }
                else
                {
                    if (m_cachedOutputDatasetStructure == null)
                    { // We only need to compute this once. Really.
                        int countDS = DataMinerHelper.GetInputDataSourceCount(ThisNodePtr);
                        InputDescriptor[] inputDescriptors = new InputDescriptor[countDS];

                        for (int i = 0; i < countDS; i++)
                        {
                            bool isCompleteDDS;

                            inputDescriptors[i] = dataMiner.GetInputDatasetStructure(thisNode, i + 1, out isCompleteDDS);
                            // Inputs that are complete or have more than one case are replaced by
                            // structure-only copies, so the query runs on column layouts rather
                            // than full data.
                            if (isCompleteDDS || inputDescriptors[i].DataSource.NumberOfCases > 1)
                                inputDescriptors[i].DataSource = (InputSpreadsheet)dataMiner.CopySpreadsheetStructure("*", inputDescriptors[i].DataSource);
                        }
                        m_cachedOutputDatasetStructure = HelpExecute(dataMiner, thisNode, inputDescriptors);
                    }
                    if (m_cachedOutputDatasetStructure != null)
                    {
                        return m_cachedOutputDatasetStructure;
                    }
                }
            }
            catch { }
            // Reached on any exception or a null result, and tells Data Miner the node must be
            // executed before its output structure is known.
            throw new COMException(null, ComExceptionCodes.E_DM_MUST_EXECUTE);
        }

        /// <summary>
        /// Runs the stored query through the application's engine. Temp files are removed before
        /// the result is wrapped, and a result that is not a spreadsheet leaves the returned
        /// descriptor's DataSource null.
        /// </summary>
        protected InputDescriptor HelpExecute(IDMNodeHelper DataMiner, DataMinerNode thisNode, InputDescriptor[] inputs)
        {
            var parameters = Parameters.Specifications;
            string[] pathNames = null;
            var sTempFolder = GetDataSourcePath();
            _Spreadsheet resultSp = null;

            try
            {
                object input = (PrepareDataSources(sTempFolder, inputs, out pathNames) != pathNames.Length ? (object)pathNames : (object)sTempFolder);

                resultSp = (thisNode.Application as _IQuerySpreadsheet).Execute(input, parameters.Query) as _Spreadsheet;
            }
            finally
            {
                CleanupDataSources(sTempFolder, pathNames);
            }
            var ret = new InputDescriptorClass();
            ret.DataSource = (InputSpreadsheet)resultSp;
            return ret;
        }
        #endregion
    }
}
