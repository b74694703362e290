/*
 * Adds a COM-visible analysis node that runs a joining-tree (hierarchical) cluster analysis on its
 * single input dataset and passes that input through as its own output. The editing path shows the
 * parameter dialog on a copy of the parameters. Its two variable-selection handlers fill the
 * copy's variable fields from a selection dialog over the first input's variables. The copy
 * replaces the stored parameters only when the dialog is accepted. ExecuteModelBase then moves the
 * cluster analysis from its startup dialog to the specifications dialog and on to the results
 * dialog, copying each parameter onto the dialog at that stage. It adds the chosen result
 * documents to the results collection.
 */
using STATISTICA;
namespace AlreRen.DataMinerNodes.Model
{
    using System;
    using STATISTICA;
    using System.Windows;
    using STATISTICADataMiner;
    using AlreRen.DataMinerNodes.View;
    using AlreRen.DataMinerNodes.ViewModel;
    using System.Runtime.InteropServices;
    using AlreRen.DataMinerNodes.Model.Support;
    using AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA;

    /// <summary>
    /// The Guid attribute must stay equal to the string that CLSID returns, apart from the braces,
    /// so that both name the same COM class.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a4f1-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FactorialANOVA : DataMinerModelBase, IModelUnitTesting, IDMNode
    {
        #region 1. Properties

        // Off/on values of the cluster dialog's switches, as JoiningTreeClustering sets them.
        private enum Flags { VDLG_NO = 0, VDLG_YES = 1 }

        #region 1.1 Parameters
        /// <summary>
        /// Hides the base property and casts the shared _Parameters field to the node's own
        /// view-model type. A value of any other type in that field makes the getter throw
        /// InvalidCastException.
        /// </summary>
        private new AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA.FactorialANOVA Parameters
        {
            get
            {
                return (AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA.FactorialANOVA)_Parameters;
            }
            set
            {
                _Parameters = value;
            }
        }
        #endregion 1.1 Parameters
        public DMNodePlacement  Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }
        public string CLSID
        {
            get { return "{c9e2a4f1-3d45-11d4-9ff4-00c04fa0d540}"; }
        }
        #endregion 1. Properties

        #region 2. Methods

        #region 2.1 MODEL_ROUTINES

        #region 2.1.1 BASIC_ROUTINES

        /// <summary>
        /// Each read builds a new view model, so callers get default parameters and never a shared
        /// instance.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                return new AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA.FactorialANOVA();
            }
        }

        #endregion 2.1.1 BASIC_ROUTINES

        /// <summary>
        /// Handles the main variable pick and writes its result into the specifications passed with
        /// the event, not into the stored parameters. It does nothing except show an error when
        /// there is no input or when the first input's structure can't be read.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA.FactorialANOVASpecs eparam = (AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA.FactorialANOVASpecs)e.Parameters;
            bool bForQuickTransform = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputspreadsheet;
                try
                {
                    // Any exception while reading the first input's structure ends in the same
                    // error path as a null result.
                    inputspreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bForQuickTransform);
                }
                catch (Exception)
                {
                    inputspreadsheet = null;
                }

                if (inputspreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                int NumberofVars = (int)inputspreadsheet.NumberOfVariables;
                // The current selection seeds the dialog, so the user edits the existing choice.
                object selection = eparam.FirstVariableString;
                IntPtr windowHandle = new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                
                // The dialog opens again while it returns success with no selection; a false
                // return (such as a cancel) leaves the specifications unchanged.
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)windowHandle, FLAGFOR_VARIABLE_DIALOG, null, Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_VARIABLESINGULARVAR, 2, 2, NumberofVars, ref selection))
                        return;
                } while (selection == null);
              
                eparam.ResetDisplayOnVariableSelection();
                // Any selection that is not a string is stored as null.
                eparam.FirstVariableString = selection as string;
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }
        /// <summary>
        /// Handles the pick of variables to save with cluster membership. Edit subscribes it to the
        /// parameter copy's results. It works like event_SelectVariables, except that the dialog
        /// returns variable indexes, which are stored as names.
        /// </summary>
        protected void _Parameters_ClusterMembershipInputsSelection(Object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA.FactorialANOVA eparam = (AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA.FactorialANOVA)((ViewModelEventArgs)e).Parameters;

            bool bForQuickTransform = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputspreadsheet;
                try
                {
                    inputspreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bForQuickTransform);
                }
                catch (Exception)
                {
                    inputspreadsheet = null;
                }

                if (inputspreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                int NumberofVars = (int)inputspreadsheet.NumberOfVariables;
                object selection = eparam.Results.InputsList;
                System.IntPtr windowHandle = new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
     
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)windowHandle, (short)1,
                        null, Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_VARIABLESINGULARVAR, 0, 2, NumberofVars, ref selection))
                        return;
                } while (selection == null);

                // The indexes are turned into names against the same spreadsheet structure, so a
                // name follows its variable even if the column order changes later.
                int[] variables = SupportFunctions.ConvertToArray<int>(selection);
                eparam.Results.InputsList = VariableIndexesToVariableNames(variables, inputspreadsheet);
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }
        /// <summary>
        /// Both out flags are set on every path, and bOutputDatasetChanged is always false because
        /// this node passes its input through unchanged.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bool bForQuickTransform = false;
            InputSpreadsheet inputspreadsheet;
            try
            {
                inputspreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bForQuickTransform);
            }
            catch (Exception)
            {
                inputspreadsheet = null;
            }

            if (inputspreadsheet == null)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                bChangesMade = false;
                bOutputDatasetChanged = false;
                return;
            }

            string LastNameCases = "";
            string LastNamevariables = "";
            string LastNameStdDev = "";
            string LastNameMeanss = "";
            // Reads the names of the last four cases; with fewer than four cases they stay empty.
            // With 10 cases, cases 10, 9, 8 and 7 are compared with the matrix, no-cases,
            // standard-deviation and means markers.
            if (inputspreadsheet.NumberOfCases >= 4)
            {
                LastNameCases = inputspreadsheet.get_CaseName(inputspreadsheet.NumberOfCases);
                LastNamevariables = inputspreadsheet.get_CaseName(inputspreadsheet.NumberOfCases - 1);
                LastNameStdDev = inputspreadsheet.get_CaseName(inputspreadsheet.NumberOfCases - 2);
                LastNameMeanss = inputspreadsheet.get_CaseName(inputspreadsheet.NumberOfCases - 3);
            }

            // get_CaseName may give null, so each name becomes empty before trimming and
            // comparing.
            LastNameCases = (LastNameCases ?? "").Trim();
            LastNamevariables = (LastNamevariables ?? "").Trim();
            LastNameStdDev = (LastNameStdDev ?? "").Trim();
            LastNameMeanss = (LastNameMeanss ?? "").Trim();
            bChangesMade = false;
            bOutputDatasetChanged = false;
            // The dialog works on a copy, so a cancel leaves the stored parameters as they were.
            var ParamCopy = (AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA.FactorialANOVA)Parameters.CreateCopy();
            ParamCopy.WireCommands(this);
            // The membership-input handler is wired to the copy, so its results go into the object
            // bound to the dialog.
            ParamCopy.Results.event_ClusterMembershipInputsSelection += _Parameters_ClusterMembershipInputsSelection;

            // When all four trailing case names match, the input is treated as a matrix file and
            // the input type is preset to index 1, which the run step maps to the cluster
            // input-data-file mode.
            if (LastNameCases == Resource.ID_MSG_MATRIX && LastNamevariables == Resource.ID_MSG_NOCASES && LastNameStdDev == Resource.ID_DESIGNSIMULATION_STDDEV && LastNameMeanss == Resource.ID_DESIGNSIMULATION_MEANS)
            {
                ParamCopy.Specifications.InputFileIndex = 1;
            }
            var view = new AlreRen.DataMinerNodes.View.FactorialANOVA();
            view.DataContext = ParamCopy;
            if ((view.ShowDialog(this.HWNDParent, this) == true))
            {
                // The accepted view model replaces the stored parameters as a whole, and
                // bChangesMade tells the host to keep them.
                Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA.FactorialANOVA)view.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = false;
            }
            else
            {
                bOutputDatasetChanged = false;
                return;
            }
        }

        /// <summary>
        /// ppOutputData stays null when there is no input array or when the analysis is
        /// interrupted. In every other case it is the single input's descriptor.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // abort if there are no inputs.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
                return;

            // get the dataset into which variables will be written.
            // note: this is just like a feed-through node, thus, its output to pThisNode.set_OutputDatasetPointer() is
            // the same as its input.
            InputDescriptor descriptor = null;
            // A descriptor is taken only when exactly one input is connected; with more inputs it
            // stays null and the analysis opens without a source.
            if (((Array)inputDescriptorArray).Length == 1)
                descriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

            // create the analysis object, specify the source datasets,
            // and start the analysis
            Analysis analysis = pThisNode.Application.Analysis(AnalysisIdentifier.STA_CLU1, descriptor);
            // The startup dialog is read before the first Run, because after Run the Dialog
            // property holds the specifications dialog.
            var clu_dlg = (STACluster.CluStartup)analysis.Dialog;
            clu_dlg.ClusterMethod = STACluster.CluMethod.CLU_METHOD_JOIN;
            analysis.Run();
            // The previous node's variable string is used only when an input exists and the user
            // asked to reuse the previous selection.
            bool bForQuickTransform = descriptor != null && Parameters.Specifications.UsePreviousVariableSelection;
            string ByVariables = "";
            // Both variable strings end in a space. With the previous selection on and a dependent
            // string "A B", both ByVariables and Inputsvar become "A B ".
            ByVariables = string.Format("{0} ", bForQuickTransform ? descriptor.ContinuousDependentVariablesString : Parameters.Specifications.FirstVariableString);

            string Inputsvar = "";
            Inputsvar = string.Format("{0} ", bForQuickTransform ? descriptor.ContinuousDependentVariablesString : VariableNamesToMacroString(Parameters.Results.InputsList, DataMiner, pThisNode));
            
            // After the first Run, the specifications dialog is current, and case weight and
            // selection conditions are applied to it through the same analysis.
            var IndPropDlg = (STACluster.CluJoiningSpecifications)analysis.Dialog;
            // Set case weight
            CaseWeight(analysis, DataMiner, pThisNode, descriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            
            //Selection conditions
            SelectionConditions(analysis, DataMiner, pThisNode, descriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            // With no variable selected, and none from the previous selection, the analysis is not
            // run. An error is shown, and the input is still passed through.
            if ((bForQuickTransform && !string.IsNullOrEmpty(descriptor.ContinuousDependentVariablesString)) || Parameters.Specifications.FirstVariableString != null)
            {
                // The analysis goes ahead when the previous selection gives a non-empty string or
                // a first variable has been chosen; ByVariables holds whichever of the two was
                // picked above.
                IndPropDlg.set_Variables(ByVariables);
                // Index 0 means raw data. Only that mode sets what is clustered, the distance,
                // power parameters and missing-data handling; matrix input skips them all.
                if (Parameters.Specifications.InputFileIndex == 0)
                {
                    IndPropDlg.InputFileType = STACluster.CluInputFile.CLU_USE_RAW_FILE;
                    if (Parameters.Specifications.ClusterIndex == 0)
                    {
                        IndPropDlg.CasesOrVariables = STACluster.CluCaseOrVariable.CLU_CLUSTER_CASES;
                    }
                    else
                    {
                        IndPropDlg.CasesOrVariables = STACluster.CluCaseOrVariable.CLU_CLUSTER_VARIABLES;
                    }
                    // Indexes 0 to 6 map to the seven distance measures in list order; any other
                    // index leaves the dialog's current measure.
                    switch (Parameters.Specifications.DistanceMeasureIndex)
                    {
                        case 0:
                            IndPropDlg.DistanceMeasure = STACluster.CluDistanceMeasure.CLU_SQUARED_EUCLIDEAN;
                            break;
                        case 1:
                            IndPropDlg.DistanceMeasure = STACluster.CluDistanceMeasure.CLU_EUCLIDEAN;
                            break;
                        case 2:
                            IndPropDlg.DistanceMeasure = STACluster.CluDistanceMeasure.CLU_CITYBLOCK;
                            break;
                        case 3:
                            IndPropDlg.DistanceMeasure = STACluster.CluDistanceMeasure.CLU_CHESSBOARD;
                            break;
                        case 4:
                            IndPropDlg.DistanceMeasure = STACluster.CluDistanceMeasure.CLU_POWER;
                            break;
                        case 5:
                            IndPropDlg.DistanceMeasure = STACluster.CluDistanceMeasure.CLU_PERCENT_AGREEMENT;
                            break;
                        case 6:
                            IndPropDlg.DistanceMeasure = STACluster.CluDistanceMeasure.CLU_JACCARD;
                            break;
                    }
                    // PowerP and PowerR apply only to the power distance at index 4.
                    if (Parameters.Specifications.DistanceMeasureIndex == 4)
                    {
                        IndPropDlg.PowerP = Parameters.Specifications.pNumUpDown;
                        IndPropDlg.PowerR = Parameters.Specifications.rNumUpDown;
                    }

                    // Casewise deletion and mean substitution are alternatives; only the chosen
                    // one is switched on, and the other keeps its dialog value.
                    if (Parameters.Specifications.MDDeletionCaseWise)
                    {
                        IndPropDlg.CasewiseDeletionOfMD = (int)Flags.VDLG_YES;
                    }
                    else
                    {
                        IndPropDlg.MeanSubstitutionOfMD = (int)Flags.VDLG_YES;
                    }
                }
                else
                {
                    IndPropDlg.InputFileType = STACluster.CluInputFile.CLU_USE_INPUT_DATA_FILE;
                }
                // The amalgamation rule is set for both input types; an index outside 0 to 6
                // leaves the dialog's rule.
                switch (Parameters.Specifications.AmalgamationRuleIndex)
                {
                    case 0:
                        IndPropDlg.AmalgamationRule = STACluster.CluLinkageRule.CLU_SINGLE_LINKAGE;
                        break;
                    case 1:
                        IndPropDlg.AmalgamationRule = STACluster.CluLinkageRule.CLU_COMPLETE_LINKAGE;
                        break;
                    case 2:
                        IndPropDlg.AmalgamationRule = STACluster.CluLinkageRule.CLU_UNWEIGHTED_PAIR_GROUP_METHOD_USING_ARITHMETIC_AVERAGES;
                        break;
                    case 3:
                        IndPropDlg.AmalgamationRule = STACluster.CluLinkageRule.CLU_WEIGHTED_PAIR_GROUP_METHOD_USING_ARITHMETIC_AVERAGES;
                        break;
                    case 4:
                        IndPropDlg.AmalgamationRule = STACluster.CluLinkageRule.CLU_UNWEIGHTED_PAIR_GROUP_METHOD_USING_CENTROIDS;
                        break;
                    case 5:
                        IndPropDlg.AmalgamationRule = STACluster.CluLinkageRule.CLU_WEIGHTED_PAIR_GROUP_METHOD_USING_CENTROIDS;
                        break;
                    case 6:
                        IndPropDlg.AmalgamationRule = STACluster.CluLinkageRule.CLU_WARDS_METHOD;
                        break;
                }
                //Enable Batch Processing And Reporting and disables the display of results dialog
                if (Parameters.Specifications.BatchProcessingAndReporting)
                {
                    IndPropDlg.BatchProcessingAndPrinting = (int)Flags.VDLG_YES;
                }
                else
                {
                    IndPropDlg.BatchProcessingAndPrinting = (int)Flags.VDLG_NO;
                }
                // The second Run goes from specifications to results; result options can only be
                // set after it.
                analysis.Run();

                // Any other dialog after Run means the run didn't reach results; the method
                // returns without setting the output.
                if (analysis.Dialog is STACluster.CluJoiningResults)
                {
                    // Results is used only in the membership step, to check the dependent list.
                    AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA.FactorialANOVARes Results = Parameters.Results as AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA.FactorialANOVARes;
                    var IndPropRes = (STACluster.CluJoiningResults)analysis.Dialog;

                    //Create result views  
                    if (Parameters.Results.RectangularBranches)
                    {
                        IndPropRes.RectangularBranches = (int)Flags.VDLG_YES;
                    }
                    else
                    {
                        IndPropRes.RectangularBranches = (int)Flags.VDLG_NO;
                    }
                    if (Parameters.Results.ScaleTree)
                    {
                        IndPropRes.ScaleTreeToDlinkDmax100 = (int)Flags.VDLG_YES;
                    }
                    else
                    {
                        IndPropRes.ScaleTreeToDlinkDmax100 = (int)Flags.VDLG_NO;
                    }
                    if (Parameters.Results.HorizontalHierarchialTreePlot)
                    {
                        pResultsDocs.Add(IndPropRes.HorizontalHierarchicalTreePlot);
                    }

                    if (Parameters.Results.VerticleIciclePlot)
                    {
                        pResultsDocs.Add(IndPropRes.VerticalIciclePlot);
                    }
                    if (Parameters.Results.AmalgamationSchedule)
                    {
                        pResultsDocs.Add(IndPropRes.AmalgamationSchedule);
                    }
                    if (Parameters.Results.GraphAmalgamationSchedule)
                    {
                        pResultsDocs.Add(IndPropRes.PlotOfAmalgamationSchedule);
                    }

                    // The linkage distance is set after the plots have been taken from the dialog
                    // and before the membership spreadsheet is read.
                    IndPropRes.LinkageDistance = Parameters.Results.LinkageDistanceNumUpDown;

                    // The membership spreadsheet is produced only for ClusterIndex 1, the index
                    // that, for raw data, clusters variables.
                    if (Parameters.Specifications.ClusterIndex == 1)
                    {
                        //Set Sort clusters
                        IndPropRes.SortClusterMembership = Parameters.Results.SortClusterMembership;
                        //Add and save active inputs to cluster membership
                        if (Results.DependentSecondVariableList != null)
                        {
                            // Inputsvar is used only when the results hold a dependent list;
                            // otherwise the membership output has no added inputs.
                            IndPropRes.SaveInputsToClusterMembership = Inputsvar;
                        }
                        // The membership spreadsheet is made visible before it is added to the
                        // output documents.
                        var ResultSpread = (Spreadsheet)IndPropRes.ClusterMembership;
                        ResultSpread.Visible = true;
                        pResultsDocs.Add(ResultSpread);
                    }
                }
                else
                {
                    ShowErrorMessage(ErrorMessages.ANALYSIS_INTERRUPTED);
                    return;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.ERROR_NODEPVAR_SELECTED);
            }
            
            // keep the analysis alive until this method exits
            System.GC.KeepAlive(analysis);
            // The forced collection and wait for finalizers let the finalizers of runtime wrappers
            // that are no longer referenced, including the COM dialog wrappers used above, run
            // before the method returns.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

            // The input descriptor is returned unchanged, so nodes downstream see the same
            // dataset; this also happens when no variable was selected.
            ppOutputData = descriptor;
        }

        #endregion 2.1 MODEL_ROUTINES

        #endregion 2. Methods

    } // class
} // namespace AlreRen.DataMinerNodes.Model
