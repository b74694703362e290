/*
 * Configures and runs a joining-tree cluster analysis as a COM-visible Data Miner node placed
 * among analyses. Edit hands a copy of the stored parameters to the JTC form and keeps that copy
 * only when the form returns true. The two variable-selection handlers read the first input's
 * dataset structure, open the variable selection dialog owned by the calling WPF window, and write
 * the chosen variables back into the parameter object they receive. SetInputFileIndex inspects the
 * last four case names to tell a matrix input from raw data. ExecuteModelBase starts the cluster
 * analysis on the incoming descriptor, copies the specifications onto the joining dialog, runs it
 * to results, then adds the requested documents to the results collection and may choose one as
 * the downstream output.
 */
using Window = System.Windows.Window;
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.JTC;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using JTCParameters = AlreRen.DataMinerNodes.ViewModel.JTC.JoiningTreeClustering;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.ViewModel;
using STACluster;
using AlreRen.DataMinerNodes.Model.Support;
using System.Windows;
using System.Windows.Interop;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// The CLSID property returns this same GUID in braces, so changing one without the other makes
    /// the COM registration and the reported identifier disagree.
    /// </summary>
    [Guid("c9e2a477-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class JoiningTreeClustering : DataMinerModelBase, IModelUnitTesting, IDMNode, IJoiningTreeClusteringModel
    {
        #region Constructor
        #endregion
        // PROPERTIES
        #region Properties

        private JTCParameters Parameters { get => (JTCParameters)_Parameters; set => _Parameters = value; }
        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAnalysis; } }
        public string CLSID { get => "{c9e2a477-3d45-11d4-9ff4-00c04fa0d540}"; }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Each read builds a fresh default parameter set, so callers never share one instance
        /// through this property.
        /// </summary>
        public override ViewModelMainBase NewParameters => new JTCParameters();

        //events
        #region events
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {

            // This handler expects the event to carry the specifications object, not the full
            // JTCParameters; any other type makes this cast throw InvalidCastException.
            JoiningTreeClusteringSpecs parameters = (JoiningTreeClusteringSpecs)e.Parameters;
            bool fromIds = false;
            // With no input data source connected, the dialog is never opened and the else branch
            // shows the structure error instead.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet sourceFileStructure;
                // Any exception while reading the first input's structure is treated the same as a
                // null structure: the error is shown and the handler returns without changing the
                // selection.
                try
                {
                    sourceFileStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out fromIds);
                }
                catch (Exception) { sourceFileStructure = null; }
                if (sourceFileStructure == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                object varIDs;
                // The current selection seeds the dialog through the ref argument, and the same
                // variable receives the user's new choice.
                varIDs = parameters.FirstVariableString;
                // The sender must be a FrameworkElement or this cast throws; the dialog is
                // parented to the native handle of the Window that FindParent returns for it.
                var window = FindParent<Window>((FrameworkElement)sender);
                var help = new WindowInteropHelper(window);
                bool isOK;
                // The dialog reopens while the user confirms without choosing anything. Cancel
                // sets isOK to false and ends the loop, leaving the stored selection untouched.
                // For example, OK with nothing selected loops once more.
                do
                {
                    isOK = DataMinerHelper.VarSelDialog1(ThisNodePtr, 1,
                        (int)help.Handle, FLAGFOR_VARIABLE_DIALOG, null,
                        Resource.ID_VARIABLESELECTION_TITLE,
                        Resource.ID_VARIABLESINGULARVAR,
                        (short)VariableSelectionTypes.Dependent,
                        2, sourceFileStructure.NumberOfVariables, ref varIDs);
                } while (isOK && varIDs == null);
                // Only a confirmed, non-null selection reaches this branch. The as-cast stores
                // null if the dialog hands back something other than a string.
                if (isOK)
                {
                    parameters.ResetDisplayOnVariableSelection();
                    parameters.FirstVariableString = varIDs as string;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }


        }
        //events
        public void _Parameters_InputsToClusterMembershipDialog(object sender, ViewModelEventArgs e)
        {
            // Unlike event_SelectVariables, this handler receives the full JTCParameters and
            // reaches the specifications and results through it.
            JTCParameters parameters = (JTCParameters)e.Parameters;
            bool fromIds = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet sourceFileStructure;
                try
                {
                    sourceFileStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out fromIds);
                }
                catch (Exception) { sourceFileStructure = null; }
                if (sourceFileStructure == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                object varIDs;
                
                // The existing inputs list seeds the dialog, which writes the new selection back
                // into varIDs.
                varIDs = parameters.Results.InputsList;
                var window = FindParent<Window>((FrameworkElement)sender);
                var help = new WindowInteropHelper(window);
                bool isOK;
                do
                {
                    // Differs from the dependent-variable dialog by passing flag 1, the FirstVar
                    // selection type and VariableSelectionLimitations.None.
                    isOK = DataMinerHelper.VarSelDialog1(ThisNodePtr, 1,
                        (int)help.Handle, 1, null,
                        Resource.ID_VARIABLESELECTION_TITLE,
                        Resource.ID_VARIABLESINGULARVAR,
                        (short)VariableSelectionTypes.FirstVar,
                        (short)VariableSelectionLimitations.None, sourceFileStructure.NumberOfVariables, ref varIDs);
                } while (isOK && varIDs == null);
                if (isOK)
                {
                    // The dialog result is converted to integer variable indexes. These are mapped
                    // to names against the same structure, so names are what InputsList stores;
                    // ExecuteModelBase turns them back into a macro string when saving inputs to
                    // cluster membership.
                    var Inputs = SupportFunctions.ConvertToArray<int>(varIDs);
                    parameters.Specifications.ResetDisplayOnVariableSelection();
                    parameters.Results.InputsList = VariableIndexesToVariableNames(Inputs, sourceFileStructure);
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }
        /// <summary>
        /// Sets tempIndex to 1 when the input ends with the four matrix marker cases and to 0
        /// otherwise. If the structure cannot be read, it shows an error and returns with tempIndex
        /// unchanged.
        /// </summary>
        public void SetInputFileIndex(ref int tempIndex)
        {
            bool fromIds = false;
            InputSpreadsheet sourceFileStructure;
            try
            {
                sourceFileStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out fromIds);
            }
            catch (Exception) { sourceFileStructure = null; }
            if (sourceFileStructure == null)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            // These stay empty when the input has fewer than four cases, so the Trim calls below
            // always get non-null strings.
            string sTest1 = "", sTest2 = "", sTest3 = "", sTest4 = "";

            // CaseName is read at NumberOfCases down to NumberOfCases - 3, only when the structure
            // holds at least four cases; fewer cases cannot be a matrix file.
            if (sourceFileStructure.NumberOfCases >= 4)
            {
                // NumberOfCases addresses the last case here. With 10 cases, names are read at 10,
                // 9, 8 and 7, and they must match the matrix, case-count, standard-deviation and
                // means resources in exactly that order.
                sTest1 = sourceFileStructure.get_CaseName(sourceFileStructure.NumberOfCases).ToString();
                sTest2 = sourceFileStructure.get_CaseName(sourceFileStructure.NumberOfCases - 1).ToString();
                sTest3 = sourceFileStructure.get_CaseName(sourceFileStructure.NumberOfCases - 2).ToString();
                sTest4 = sourceFileStructure.get_CaseName(sourceFileStructure.NumberOfCases - 3).ToString();
            }
            // Trimming lets padded case names still match the resource strings exactly.
            sTest1 = sTest1.Trim();
            sTest2 = sTest2.Trim();
            sTest3 = sTest3.Trim();
            sTest4 = sTest4.Trim();

            // All four names must match in their positions. A file with the same markers in
            // another order counts as raw input and gets 0.
            if (sTest1 == Resource.ID_MSG_MATRIX && sTest2 == Resource.ID_MSG_NOCASES && sTest3 == Resource.ID_DESIGNSIMULATION_STDDEV && sTest4 == Resource.ID_DESIGNSIMULATION_MEANS)
            {
                tempIndex = 1;
            }
            else
            {
                tempIndex = 0;
            }
        }
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Edits go to a copy, so dismissing the form leaves the node's stored Parameters
            // exactly as they were. The copy is wired to this node before the form binds to it.
            JTCParameters tmpParameters = (JTCParameters)Parameters.CreateCopy();
            tmpParameters.WireCommands(this);

            //open the form and send the parameters 
            JTC form = new JTC();
            form.DataContext = tmpParameters;
            // A null result counts as a cancel, just as false does.
            bool? dialogResult = form.ShowDialog(HWNDParent, (IModelUnitTesting)this);
            ///since we don't want our Node to be able to undo edits with Cancel, we have to explicitly use True to save the edits
            if (dialogResult.HasValue && dialogResult.Value)
            {
                // The form's DataContext is taken back as the new parameter set. Both flags become
                // true on any confirmed close, even if nothing was edited.
                Parameters = (JTCParameters)form.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
            else
            {
                bOutputDatasetChanged = false;
            }
        }
        /// <summary>
        /// Leaves ppOutputData null unless the run reaches the results dialog and
        /// OutputDocumentType names one of the three documents handled there.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {

            ppOutputData = null;

            // Anything that is not an array returns before an analysis is opened, so nothing runs
            // and no output is produced.
            if ((inputDescriptorArray == null) || (inputDescriptorArray.GetType().BaseType != typeof(System.Array)))
            {
                return;
            }

            InputDescriptor inputDescriptor = null;
            // A descriptor is taken only from a single-element array. Empty or multi-element
            // arrays leave it null, and the analysis is then opened without one. GetLowerBound is
            // used because a COM array need not start at zero.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                inputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }

            Analysis Analysis = pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.scClusterAnalysis, inputDescriptor);

            ((CluStartup)Analysis.Dialog).ClusterMethod = CluMethod.kCluJoin;
            Analysis.Run();

            // Retrieve new list of variables if specified.
            bool bUseInitial = inputDescriptor != null && Parameters.Specifications.UsePreviousVariableSelection;
            string sDependentVars = "";
            // A trailing space is appended to the variable list. Upstream continuous dependents
            // are used only when reuse is requested and a descriptor exists; otherwise the node's
            // own selection string is used.
            sDependentVars = string.Format("{0} ", bUseInitial ? inputDescriptor.ContinuousDependentVariablesString : Parameters.Specifications.FirstVariableString);

            CluJoiningSpecifications oClusterOpts = (CluJoiningSpecifications)Analysis.Dialog;

            // Weighting and selection conditions are applied before the variables are set. They
            // receive the raw reuse flag rather than bUseInitial, so they see the request even
            // when no descriptor exists.
            this.CaseWeight(Analysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            this.SelectionConditions(Analysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            // With the previous selection in use, the upstream continuous dependents count as a
            // selection; otherwise a null own string leaves the analysis unconfigured and shows an
            // error.
            if ((bUseInitial && !string.IsNullOrEmpty(inputDescriptor.ContinuousDependentVariablesString)) || (Parameters.Specifications.FirstVariableString) != null)
            {
                // Variables are set for both input types, before the branch on raw versus matrix
                // input.
                oClusterOpts.set_Variables(sDependentVars);
                // Only raw input gets the cases-or-variables choice, distance measure, power
                // parameters and missing-data handling. Matrix input sets only the file type.
                if (Parameters.Specifications.InputFileIndex == (int)JoiningTreeClusteringUIIndexes.InputFileIndices.Raw)
                {
                    oClusterOpts.InputFileType = CluInputFile.kCluRaw;

                    if (Parameters.Specifications.ClusterIndex == (int)JoiningTreeClusteringUIIndexes.ClusterIndices.Cases)
                    {
                        oClusterOpts.CasesOrVariables = CluCaseOrVariable.kCluJoinCases;
                    }
                    else
                    {
                        oClusterOpts.CasesOrVariables = CluCaseOrVariable.kCluJoinVariables;
                    }

                    // An index that matches no case leaves the distance measure at whatever the
                    // joining dialog already holds.
                    switch (Parameters.Specifications.DistanceMeasureIndex)
                    {
                        case (int)JoiningTreeClusteringUIIndexes.DistanceMeasureIndices.Euclidean:
                            oClusterOpts.DistanceMeasure = CluDistanceMeasure.kCluEuclideanDistance;
                            break;
                        case (int)JoiningTreeClusteringUIIndexes.DistanceMeasureIndices.Squared_Euclidean:
                            oClusterOpts.DistanceMeasure = CluDistanceMeasure.kCluSquaredEuclideanDist;
                            break;
                        case (int)JoiningTreeClusteringUIIndexes.DistanceMeasureIndices.City_Block_Manhattan:
                            oClusterOpts.DistanceMeasure = CluDistanceMeasure.kCluBlockManhattanMetric;
                            break;
                        case (int)JoiningTreeClusteringUIIndexes.DistanceMeasureIndices.Chebychev:
                            oClusterOpts.DistanceMeasure = CluDistanceMeasure.kCluChebychev;
                            break;
                        case (int)JoiningTreeClusteringUIIndexes.DistanceMeasureIndices.Power:
                            oClusterOpts.DistanceMeasure = CluDistanceMeasure.kCluPower;
                            break;
                        case (int)JoiningTreeClusteringUIIndexes.DistanceMeasureIndices.Percent_Disagreement:
                            oClusterOpts.DistanceMeasure = CluDistanceMeasure.kCluPercentDisagreement;
                            break;
                        case (int)JoiningTreeClusteringUIIndexes.DistanceMeasureIndices.Pearson_R:
                            oClusterOpts.DistanceMeasure = CluDistanceMeasure.kCluPearsonCorrelation;
                            break;
                    }
                    // PowerP and PowerR are sent only for the Power measure; for every other
                    // measure, the dialog keeps its current values.
                    if (Parameters.Specifications.DistanceMeasureIndex == (int)JoiningTreeClusteringUIIndexes.DistanceMeasureIndices.Power)
                    {
                        oClusterOpts.PowerP = Parameters.Specifications.pNumUpDown;
                        oClusterOpts.PowerR = Parameters.Specifications.rNumUpDown;
                    }
                    // Exactly one of the two missing-data options is set to 1; the other is not
                    // written here.
                    if (Parameters.Specifications.MDDeletionCaseWise)
                    {
                        oClusterOpts.CasewiseDeletionOfMD = 1;
                    }
                    else
                    {
                        oClusterOpts.MeanSubstitutionOfMD = 1;
                    }
                }
                else
                {
                    oClusterOpts.InputFileType = CluInputFile.kCluMatrix;
                }

                // The amalgamation rule applies to both raw and matrix input. An unmatched index
                // leaves the dialog's current rule.
                switch (Parameters.Specifications.AmalgamationRuleIndex)
                {
                    case (int)JoiningTreeClusteringUIIndexes.AmalgamationRuleIndices.Single_Linkage:
                        oClusterOpts.AmalgamationRule = CluLinkageRule.kCluSingleLinkage;
                        break;
                    case (int)JoiningTreeClusteringUIIndexes.AmalgamationRuleIndices.Complete_Linkage:
                        oClusterOpts.AmalgamationRule = CluLinkageRule.kCluCompleteLinkage;
                        break;
                    case (int)JoiningTreeClusteringUIIndexes.AmalgamationRuleIndices.Un_Weighted_Pair_Group_Method_Centroid:
                        oClusterOpts.AmalgamationRule = CluLinkageRule.kCluUnweightedLinkageCentroid;
                        break;
                    case (int)JoiningTreeClusteringUIIndexes.AmalgamationRuleIndices.Un_Weighted_Pair_Group_Method_Average:
                        oClusterOpts.AmalgamationRule = CluLinkageRule.kCluUnweightedLinkage;
                        break;
                    case (int)JoiningTreeClusteringUIIndexes.AmalgamationRuleIndices.Weighted_Pair_Group_Method_Centroid:
                        oClusterOpts.AmalgamationRule = CluLinkageRule.kCluWeightedLinkageCentroid;
                        break;
                    case (int)JoiningTreeClusteringUIIndexes.AmalgamationRuleIndices.Weighted_Pair_Group_Method_Average:
                        oClusterOpts.AmalgamationRule = CluLinkageRule.kCluWeightedLinkage;
                        break;
                    case (int)JoiningTreeClusteringUIIndexes.AmalgamationRuleIndices.Wards:
                        oClusterOpts.AmalgamationRule = CluLinkageRule.kCluWardsMethod;
                        break;
                }
                // This second Run moves from specifications to results. If the dialog is then not
                // CluJoiningResults, no documents are gathered and ppOutputData stays null.
                Analysis.Run();

                if (Analysis.Dialog is CluJoiningResults)
                {


                    CluJoiningResults oShell = (CluJoiningResults)Analysis.Dialog;



                    // The matrix is fetched if it is either shown or chosen as downstream output.
                    // For example, with OutputDocumentType set to scDistanceMatrix and the
                    // DistanceMatrix flag false, it becomes ppOutputData but is not added to the
                    // results documents.
                    if (Parameters.Results.DistanceMatrix || Parameters.OutputDocumentType == JoiningTreeClusteringOutputDocumentTypes.scDistanceMatrix)
                    {
                        object Output = oShell.DistanceMatrix;
                        if (Parameters.OutputDocumentType == JoiningTreeClusteringOutputDocumentTypes.scDistanceMatrix)
                        {
                            ppOutputData = GenerateDownstreamDoc(Output);
                        }
                        if (Parameters.Results.DistanceMatrix)
                        {
                            pResultsDocs.Add(Output);
                        }
                        Output = null;
                    }

                    // Linkage distance and the tree options are set before any plot below is
                    // requested. The distance matrix above was fetched before these settings.
                    oShell.LinkageDistance = Parameters.Results.linkageDistance;

                    if (Parameters.Results.RectangularBranches)
                    {
                        oShell.RectangularBranches = 1;
                    }
                    else
                    {
                        oShell.RectangularBranches = 0;
                    }

                    if (Parameters.Results.ScaleTree)
                    {
                        oShell.ScaleTreeToDlinkDmax100 = 1;
                    }
                    else
                    {
                        oShell.ScaleTreeToDlinkDmax100 = 0;
                    }

                    if (Parameters.Results.HorizontalHierarchialTreePlot)
                    {
                        pResultsDocs.Add(oShell.HorizontalHierarchicalTreePlot);
                    }

                    if (Parameters.Results.VerticleIciclePlot)
                    {
                        pResultsDocs.Add(oShell.VerticalIciclePlot);
                    }

                    if (Parameters.Results.AmalgamationSchedule)
                    {
                        pResultsDocs.Add(oShell.AmalgamationSchedule);
                    }

                    if (Parameters.Results.GraphAmalgamationSchedule)
                    {
                        pResultsDocs.Add(oShell.PlotOfAmalgamationSchedule);
                    }
                    if (Parameters.Results.Summary)
                    {
                        pResultsDocs.Add(oShell.HorizontalHierarchicalTreePlot);
                    }
                    // Sorting is set before ClusterMembership is fetched further down.
                    if (Parameters.Results.SortClusterMembership)
                    {
                        oShell.SortClusterMembership = true;
                    }
                    else { oShell.SortClusterMembership = false; }

                    if (Parameters.Results.InputsList != null)
                    {
                        // With reuse active, the upstream continuous dependents replace the chosen
                        // input names; either way, a trailing space is appended.
                        string sInputVars = string.Format("{0} ", (bUseInitial ? inputDescriptor.ContinuousDependentVariablesString : VariableNamesToMacroString(Parameters.Results.InputsList,DataMiner,pThisNode)));
                        oShell.SaveInputsToClusterMembership = sInputVars;
                    }

                    if (Parameters.Results.SaveClassifications)
                    {
                        pResultsDocs.Add(oShell.ClusterMembership);
                        // Linkage distance display is switched on after the membership is added
                        // and before this tree plot is requested, so this plot is fetched with the
                        // display on.
                        oShell.DisplayLinkageDistanceOnTreeGraph = true;
                        pResultsDocs.Add(oShell.HorizontalHierarchicalTreePlot);
                    }

                    // Follows the same show-or-output pattern as the distance matrix.
                    // OutputDocumentType holds a single value, so it selects the document for only
                    // one of the three output branches.
                    if (Parameters.Results.DescriptiveStatistics || Parameters.OutputDocumentType == JoiningTreeClusteringOutputDocumentTypes.scDescriptiveStatistics)
                    {
                        object Output = oShell.DescriptiveStatistics;
                        if (Parameters.OutputDocumentType == JoiningTreeClusteringOutputDocumentTypes.scDescriptiveStatistics)
                        {
                            ppOutputData = GenerateDownstreamDoc(Output);
                        }
                        if (Parameters.Results.DescriptiveStatistics) { pResultsDocs.Add(Output); }
                        Output = null;
                    }

                    if (Parameters.Results.Matrix || Parameters.OutputDocumentType == JoiningTreeClusteringOutputDocumentTypes.scMatrix)
                    {

                        // The scMatrix output uses SaveDistanceMatrix, which is a different
                        // property from the DistanceMatrix used for scDistanceMatrix.
                        object Output = oShell.SaveDistanceMatrix;
                        if (Parameters.OutputDocumentType == JoiningTreeClusteringOutputDocumentTypes.scMatrix)
                        {
                            ppOutputData = GenerateDownstreamDoc(Output);
                        }
                        if (Parameters.Results.Matrix) { pResultsDocs.Add(Output); }
                        Output = null;
                    }
                }
            }
            else
            {
                // Reached when neither the upstream dependents nor the node's own selection string
                // is available. Nothing is configured or run further, and ppOutputData stays null.
                ModelBase.ShowErrorMessage(ErrorMessages.ERROR_NODEPVAR_SELECTED);
            }

            // Keeps Analysis reachable until here. The forced collection and finalizer wait then
            // let the runtime callable wrappers of the released COM objects, including the nulled
            // Output references, be finalized before the method returns.
            GC.KeepAlive(Analysis);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        #endregion
        #endregion
    }
}
