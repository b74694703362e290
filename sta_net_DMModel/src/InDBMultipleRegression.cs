/*
 * Runs a multiple regression as an in-database data miner node. Variable selection and editing
 * store the dependent and independent variable lists in the node's parameters. ExecuteModelBase
 * then validates those lists, runs correlation queries in the database, and turns the query result
 * into a correlation matrix spreadsheet. It feeds that matrix to the regression analysis in place
 * of raw cases. The chosen result documents go to the results collection, one document may be
 * passed downstream, and the regression's PMML becomes a separate node. Both the selection dialog
 * and execution cap the combined variable count at 500.
 */
using Window = System.Windows.Window;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.InDBAnalytics;
using AlreRen.DataMinerNodes.Model.Support;
using STARegression;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.View.Nodes.Modules.InDBAnalytics.MultipleRegression;


namespace AlreRen.DataMinerNodes.Model
{
    [ComVisible(true)]
    [Guid("c9e2a38e-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
    public class InDBMultipleRegression : DataMinerModelBase, IModelUnitTesting, IDMNode
    {
        /// <summary>
        /// Typed view of the shared _Parameters field: the getter casts it to this node's view
        /// model, and the setter writes it straight back, so both always refer to the same object.
        /// </summary>
        private ViewModel.InDBMultipleRegression Parameters
        {
            get { return (ViewModel.InDBMultipleRegression)_Parameters; }
            set { _Parameters = value; }
        }

        #region IDMNode Members

        public string CLSID
        {
            get { return "{c9e2a38e-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        public override ViewModelMainBase NewParameters
        {
            get { return new ViewModel.InDBMultipleRegression(); }
        }

        public override bool IsInDBNode()
        {
            return true;
        }

        public override bool HasOutputQuery
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// The node accepts only one input, which is why the code below always reads input 1.
        /// </summary>
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return 1;
        }

        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Does nothing useful unless a helper, a node and at least one input are present; in every
        /// other case, including a null input structure, it falls through to the error message at
        /// the end.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                ViewModel.InDBMultipleRegressionSpecs parameters = (ViewModel.InDBMultipleRegressionSpecs)e.Parameters;
                
                bool QuickFlag = false;
                InputSpreadsheet structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out QuickFlag);

                if (structure != null)
                {
                    int numVars = structure.NumberOfVariables;
                    object first = parameters.FirstVariableString;
                    object second = parameters.SecondVariableString;
                    // The dialog's owner handle comes from the WPF window that contains the
                    // control that raised the event, so the variable dialog opens over that
                    // window.
                    IntPtr hwndForDialog = new WindowInteropHelper(FindParent<Window>(((System.Windows.FrameworkElement)sender))).Handle;
                    bool variableSelected = false;
                    bool isValidVaribleSelection = false;

                    // The dialog reopens while the accepted selection holds more than 500
                    // variables; cancelling sets the flag to false and leaves the loop with
                    // nothing changed.
                    do
                    {
                        variableSelected = DataMinerHelper.
                                            VarSelDialog2(ThisNodePtr,
                                            1,
                                            (int)hwndForDialog,
                                            FLAGFOR_VARIABLE_DIALOG,
                                            false,
                                            null,
                                            Resource.ID_MULTIPLEREGRESSION_VARSEL_TITLE,
                                            Resource.ID_DEPENDENTVAR_TITLE,
                                            2, 1, 1,
                                            ref first,
                                            Resource.ID_INDEPENDENTVAR_TITLE,
                                            2, 1,
                                            numVars,
                                            ref second);

                        if (variableSelected)
                        {
                            // Both lists are joined with a space so the count covers dependents
                            // and independents together; for example, 1 dependent and 500
                            // independents give 501, which triggers the message and another pass.
                            int[] selectedVariables = VariablesStringToIntegerArray(first as string + " " + second);

                            isValidVaribleSelection = (selectedVariables != null && selectedVariables.Count() > 500);
                            if (isValidVaribleSelection)
                            {
                                ShowErrorMessage(Resource.INDBMULTIPLEREGRESSIONREACHEDMAXALLOWEDVARLIMITS);
                            }
                        }
                        else
                        {
                            isValidVaribleSelection = false;
                        }

                    }
                    while (isValidVaribleSelection);


                    // The parameters are updated only on an accepted selection, and the display is
                    // reset before the new strings are stored.
                    if (variableSelected)
                    {
                        parameters.ResetDisplayOnVariableSelection();
                        parameters.FirstVariableString = first as string;
                        parameters.SecondVariableString = second as string;
                    }
                    return;
                }
            }
            
            ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
            
        }

        /// <summary>
        /// Works on a copy, or on a fresh default if nothing is stored yet, so cancelling the
        /// dialog leaves Parameters untouched.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            ViewModel.InDBMultipleRegression temp = new ViewModel.InDBMultipleRegression();
            if (this.Parameters != null)
            {
                temp = (ViewModel.InDBMultipleRegression)this.Parameters.CreateCopy();
            }
            // The copy's commands are wired to this node before the dialog is shown.
            temp.WireCommands(this);
            Module module = new Module();
            module.DataContext = temp;

            // Only an explicit true result replaces Parameters with the dialog's data context and
            // reports both the settings and the output dataset as changed.
            var dialogResult = module.ShowDialog(HWNDParent, (IModelUnitTesting)this);
            if (dialogResult.HasValue && dialogResult.Value == true)
            {
                this.Parameters = (ViewModel.InDBMultipleRegression)module.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }
        
        /// <summary>
        /// Collects the indices of all selected variables and passes them, together with the input
        /// structure, to ErrorOnTextorDateTimeVariables. When the structure cannot be read, it only
        /// shows a message and returns without throwing, so the caller goes on.
        /// </summary>
        private void CheckForTextorDateTimeVariables()
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0 && Parameters != null)
            {
                bool QuickFlag = false;
                InputSpreadsheet inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out QuickFlag);
                if (inputSpreadsheet != null)
                {
                    var selVars = VariablesStringToIntegerArray(Parameters.Specifications.FirstVariableString + " " +
                                                            Parameters.Specifications.SecondVariableString);

                    InDBSupportFunctions.ErrorOnTextorDateTimeVariables(inputSpreadsheet, selVars);
                    return;
                }
            }
            ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Handles only an array holding exactly one input descriptor; a null or non-array input,
        /// or any other length, leaves ppOutputData null without an error. Validation failures, too
        /// few weighted cases and a failed analysis throw.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray,
            StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            
            // Checking the base type accepts any array type, including the arrays that arrive
            // through COM.
            if ((inputDescriptorArray == null) || (inputDescriptorArray.GetType().BaseType != typeof(Array)))
            {
                ppOutputData = null;
                return;
            }

            InputDescriptor pInputDescriptor = null;
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // The element is read at the array's lower bound rather than at 0, so arrays that
                // are not zero-based work too. Only the structure and the in-database analytics
                // info are cloned.
                pInputDescriptor = ((InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0))).Clone(System.Type.Missing, InputDescriptorCloneType.StructureAndInDBAnalyticsInfo);

                Spreadsheet correlMatrix = null;

                // Both a dependent and an independent list are required.
                if (string.IsNullOrEmpty(this.Parameters.Specifications.FirstVariableString) || string.IsNullOrEmpty(this.Parameters.Specifications.SecondVariableString))
                {
                    throw new COMException(ErrorMessages.VARIABLES_NOT_SELECTED, AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
                }
                // Uses the same 500 limit as the selection dialog, this time on the stored counts,
                // so settings that never went through the dialog are still checked.
                if ((this.Parameters.Specifications.FirstVariablesCount + this.Parameters.Specifications.SecondVariablesCount) > 500)
                {
                    throw new COMException(AlreRen.DataMinerNodes.Model.Support.Resource.INDBMULTIPLEREGRESSIONREACHEDMAXALLOWEDVARLIMITS, AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
                }
                // If either of the selected variable is text or time, we give an error. Also only one indby correlation matrix doc will be generated. 
                CheckForTextorDateTimeVariables();
                // The query object is built from the cloned descriptor and this node; it produces
                // both the weighted case check and the correlation queries.
                ICorrelationMatrixQuery query = new AlreRen.DataMinerNodes.Model.InDBAnalytics.CorrelationMatrixQuery().
                    CreateClass(pInputDescriptor, this) as ICorrelationMatrixQuery;
                Spreadsheet cases = null;
                Spreadsheet results;
                // The valid-case check runs only when a weight variable is set and weighting is
                // turned on.
                if (this.Parameters.WeightVariable != null && this.Parameters.IsWeightOn)
                {
                    cases = pInputDescriptor.get_InDBAnalyticsInfo(true).get_InDBQueryHelper(true).ExecuteQuery(query.CasewiseDeletedSumofWts(), true,
                                                             0, Resource.INDBPROGRESSBARCALCULATINGVALIDCASES) as Spreadsheet;
                    if (cases != null)
                    {
                        // Cell (1,1) of the query result holds the result of
                        // CasewiseDeletedSumofWts; a value below 3 stops the run. The spreadsheet
                        // reference is then dropped, because only the check is needed.
                        if (cases.get_Value(1, 1) < 3)
                        {
                            throw new Exception(Resource.INDBMULTIPLEREGRESSIONCASESERROR);
                        }
                        cases = null;
                    }
                }
                // All correlation queries run through the input's query helper, and their raw
                // output is returned as one spreadsheet.
                results = InDBCorrelationsSupportFuncs.ExecuteCorrelationMatrixQueries(query, pInputDescriptor.get_InDBAnalyticsInfo(true).get_InDBQueryHelper(true));

                // The correlation matrix spreadsheed has to be created before we create the regression analysis object. Otherwise the frame window that gets created 
                // "switches" the current view to itself and also switches the analysis switchboard to the stats tab. We could simply switch the tab 
                // to the InDBAnalytics tab that is created and switch it back after creating the correlation matrix spreadsheet. 
                // I created the correlationmatrix sheet first and then the regression analysis node because I didn't know about the existence of that switchboard tab.                 
                correlMatrix = InDBCorrelationsSupportFuncs.CorrelationMatrixFromSpreadsheetResults(results,
                                                            VariablesStringToArray(this.Parameters.Specifications.FirstVariableString + " " +
                                                                                   this.Parameters.Specifications.SecondVariableString));

                // The sheet name and header are set to the same resource string, which is also
                // used below as the title suffix of every result document.
                correlMatrix.Header.Value = correlMatrix.Name = Resource.ID_CORRELATIONMATRIX;
                correlMatrix.EntireRange.AutoFit();
                
                // Prepare the variable list
                string varList = "";
                // Variable 1 of the matrix, the first dependent in selection order, is the
                // dependent list, and the remaining columns are the independents. For example, 4
                // variables give "1|2-4" and 2 variables give "1|2".
                if (correlMatrix.NumberOfVariables >= 2)
                {
                    varList = "1|2" + ((correlMatrix.NumberOfVariables > 2) ? "-" + correlMatrix.NumberOfVariables.ToString() : string.Empty);
                }

                // An empty list means the matrix has fewer than 2 variables, so there is nothing
                // to regress and the run fails.
                if (varList == "")
                {
                    if (results != null) results = null;

                    if (correlMatrix != null) correlMatrix = null;

                    throw new COMException(ErrorMessages.ERROR_TTEST_VARIABLESELECTION,                                       AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
                }
                Analysis regressionAnalysis = pThisNode.Application.Analysis(AnalysisIdentifier.stCMultipleRegression, correlMatrix);
                RegStartup dMRegressionV2 = (RegStartup)regressionAnalysis.Dialog;
                
                // With the input file set to a correlation matrix, the analysis reads the matrix
                // sheet as correlations rather than as case data.
                dMRegressionV2.set_Variables(varList);
                dMRegressionV2.InputFile = RegInputFile.scRegCorrelationMatrix;
                dMRegressionV2.PerformNonDefaultStepwiseAnalysis = 0;
                dMRegressionV2.ReviewDescriptiveStatistics = 0;
                dMRegressionV2.BatchProcessingAndPrinting = 0;
                                                
                regressionAnalysis.Run();

                // A successful run leaves the results dialog in place; any other dialog type
                // counts as an analysis failure.
                if (regressionAnalysis.Dialog is RegResults)
                {
                    RegResults regResultsDialog = (RegResults)regressionAnalysis.Dialog;
                    string titleString = string.Format("({0})", Resource.ID_CORRELATIONMATRIX);
                    
                    // The summary is fetched either when it is requested as a result or when it is
                    // the downstream document type. It is added to pResultsDocs only in the first
                    // case.
                    if (this.Parameters.Specifications.SummaryRegressionResults || this.Parameters.OutputDocumentType == ViewModel.InDBMultipleRegressionOutputDocumentTypes.scSummaryRegressionResults)
                    {
                        var summaryRegressionResults = regResultsDialog.Summary;
                        InDBCorrelationsSupportFuncs.FormatTitleAndName(summaryRegressionResults, titleString);
                        // This has to be created as the downstream document only if the output is doc only.
                        if (this.Parameters.OutputDocumentType == ViewModel.InDBMultipleRegressionOutputDocumentTypes.scSummaryRegressionResults && summaryRegressionResults is StaDocuments)
                        {
                            //Dependant Variable is the second sheet, so we execute that exclusively if the document is selected.
                            StaDocuments document = summaryRegressionResults as StaDocuments;
                            // Indexing starts at 1 here, so index 2 is the second sheet, and the
                            // check keeps a shorter collection from being indexed.
                            if (document.Count >= 2)
                            {
                                ppOutputData = GenerateDownstreamDoc(document[2]);
                            }
                        }
                        if (this.Parameters.Specifications.SummaryRegressionResults)
                            pResultsDocs.Add(summaryRegressionResults);
                        summaryRegressionResults = null;
                    }
                    if (this.Parameters.Specifications.PartialCorrelations)
                    {
                        var partialCorrelations = regResultsDialog.PartialCorrelations;
                        AlreRen.DataMinerNodes.Model.InDBAnalytics.InDBCorrelationsSupportFuncs.FormatTitleAndName(partialCorrelations, titleString);
                        pResultsDocs.Add(partialCorrelations);
                        partialCorrelations = null;
                    }
                    if (this.Parameters.Specifications.ANOVAResults)
                    {
                        var anovaResults = regResultsDialog.AnalysisOfVariance;
                        AlreRen.DataMinerNodes.Model.InDBAnalytics.InDBCorrelationsSupportFuncs.FormatTitleAndName(anovaResults,titleString);
                        pResultsDocs.Add(anovaResults);
                        anovaResults = null;
                    }
                    if (this.Parameters.Specifications.Redundancy)
                    {
                        var redundancy = regResultsDialog.Redundancy;
                        AlreRen.DataMinerNodes.Model.InDBAnalytics.InDBCorrelationsSupportFuncs.FormatTitleAndName(redundancy, titleString);
                        pResultsDocs.Add(redundancy);
                        redundancy = null;
                    }
                    
                    //If InDB correlations are selected as downstream doc, pass the correlation matrix on
                    if (Parameters.OutputDocumentType == ViewModel.InDBMultipleRegressionOutputDocumentTypes.scSummaryCorrelations)
                    {
                        ppOutputData = GenerateDownstreamDoc(correlMatrix);
                    }
                    // The matrix is added to the results only on request, even if it was already
                    // passed downstream.
                    if (this.Parameters.Specifications.SummaryCorrelations)
                    {
                        pResultsDocs.Add(correlMatrix);
                    }

                    //Add PMML node here.
                    Report pmmlNode = (Report)((StaDocuments)regResultsDialog.CodeGeneratorPMML)[1];
                    pmmlNode.SelectAll();
                    object objTemp = pmmlNode.SelectionText;

                    DataMinerModelBase.CreatePMMLNode(DataMiner, pThisNode, ref objTemp,
                        null, true, null, null, null, null, null, null, null);
                    
                    // Forces a full collection and waits for finalizers, so the objects whose
                    // references were dropped above are finalized before the method returns.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                else
                {
                    throw new COMException(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ANALYSIS_ERROR,
                        AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
                }
                // Keeps the analysis reachable until this point, so the forced collection above
                // cannot finalize it while its results are still in use.
                GC.KeepAlive(regressionAnalysis);

                if (results != null) results = null;
                if (correlMatrix != null) correlMatrix = null;
                
            }
        }

        #endregion
    }
}
