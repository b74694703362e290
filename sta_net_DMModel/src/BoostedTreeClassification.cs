/*
 * Configures and runs a boosted-tree classification analysis in the STATISTICA host for a Data
 * Miner node, and turns the chosen results into documents. Edit shows a WPF dialog bound to a copy
 * of the parameters and adopts the copy only when the user confirms. ExecuteModelBase takes the
 * single input descriptor and starts the boosted-trees module in classification mode. It builds
 * the variable list either from the input's stored selections or from the node's own
 * specifications, copies every specification onto the analysis dialog and runs it. It then adds
 * the requested result documents to pResultsDocs, may pass one spreadsheet downstream, and on
 * every successful run creates a PMML node from the model. CheckVars separately tests the four
 * stored variable strings against the input's structure.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;

using STABTrees;
using STATISTICA;
using STATISTICADataMiner;

using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.BoostedTree;

using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// The GUID here and the string returned by CLSID name the same class; the attribute uses upper
    /// case and CLSID returns lower case in braces, so a change to one must be made to the other.
    /// </summary>
    [Guid("C9E2A0DA-3D45-11D4-9FF4-00C04FA0D540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class BoostedTreeClassification : DataMinerModelBase, IModelUnitTesting, IDMNode, ITreeModel
    {
        #region ViewModel Parameters
        /// <summary>
        /// Hides the base member with the boosted-tree view-model type by casting the shared
        /// _Parameters field; if that field holds any other type, the getter throws
        /// InvalidCastException. Every read in this class goes through this cast.
        /// </summary>
        new private AlreRen.DataMinerNodes.ViewModel.Nodes.BoostedTree.BoostedTreeClassification Parameters
        {
            get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.BoostedTree.BoostedTreeClassification)_Parameters; }
            set { _Parameters = value; }
        } 
        #endregion

        #region Class constant: CLSID
        /// <summary>
        /// Same value as the Guid attribute on the class, in registry form with braces.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a0da-3d45-11d4-9ff4-00c04fa0d540}"; }
        }
        #endregion

        #region New parameters
        /// <summary>
        /// Returns a new default view-model on every read, so callers never share one instance.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                return new AlreRen.DataMinerNodes.ViewModel.Nodes.BoostedTree.BoostedTreeClassification();
            }
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// Returns true when Parameters is null, because then there is nothing to check. Otherwise
        /// it maps each of the four stored variable strings to indexes in the input structure and
        /// returns false as soon as one mapping throws. A missing structure throws instead of
        /// returning false.
        /// </summary>
        private Boolean CheckVars()
        {
            bool bPassed = true;
            if (Parameters != null)
            {
                BoostedTreeClassificationSpecifications Specifications = (BoostedTreeClassificationSpecifications)Parameters.Specifications;

                // Check whether the variables specified in the analysis 
                // match the variables originally selected in the design spreadsheet.
                bool bIsPredicted;
                InputSpreadsheet DocStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsPredicted);
                if (DocStructure == null)
                {
                    throw new System.Runtime.InteropServices.COMException(ErrorMessages.UnableToGetSpreadsheetStructure,
                        ComExceptionCodes.E_FAIL);
                }

                // The first mapping that fails jumps to the catch, so the later strings are not
                // tried; the exception itself is dropped and only the false result survives.
                try
                {
                    // Sanity check variables.
                    VariableNamesToVariableIndexes(VariablesStringToArray(Specifications.FirstVariableString), DocStructure, false);
                    VariableNamesToVariableIndexes(VariablesStringToArray(Specifications.SecondVariableString), DocStructure, false);
                    VariableNamesToVariableIndexes(VariablesStringToArray(Specifications.ThirdVariableString), DocStructure, false);
                    VariableNamesToVariableIndexes(VariablesStringToArray(Specifications.FourthVariableString), DocStructure, false);
                }
                catch
                {
                    bPassed = false;
                }
            }

            return bPassed;
        }

        /// <summary>
        /// Delegates to the shared base formatter, passing true as its last argument.
        /// </summary>
        protected override string GetMisClassificationString(Object outVariableCodesArray, double[] UserSpecifiedMisclassification)
        {
            return GetMisClassificationStringBase(outVariableCodesArray, UserSpecifiedMisclassification, true);
        }
        #endregion

        #region Dialog-handling methods
        /// <summary>
        /// Works on a copy so that Cancel leaves Parameters exactly as it was. On OK, both flags
        /// become true even if nothing in the dialog was changed.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Make a copy of current parameter. We will create a new parameter if user clicks OK.
            AlreRen.DataMinerNodes.ViewModel.Nodes.BoostedTree.BoostedTreeClassification ParametersCopy =
                (AlreRen.DataMinerNodes.ViewModel.Nodes.BoostedTree.BoostedTreeClassification)Parameters.CreateCopy();
            // Commands must be wired to this node before the dialog binds to the copy.
            ParametersCopy.WireCommands(this);

            AlreRen.DataMinerNodes.View.BoostedTreeClassification BTCDialog =
                new AlreRen.DataMinerNodes.View.BoostedTreeClassification();

            BTCDialog.DataContext = ParametersCopy;

            // A null result is treated the same as false, i.e. as Cancel.
            Boolean? result = BTCDialog.ShowDialog(HWNDParent, this);     // UT changes

            if (result.HasValue && result.Value)
            {
                // Takes the dialog's DataContext, which was set to the copy above, as the node's
                // new parameters.
                Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.BoostedTree.BoostedTreeClassification)BTCDialog.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
            else
            {
                bOutputDatasetChanged = false;
            }
        }
        #endregion

        #region IDMNode implementation

        #region Computation
        /// <summary>
        /// The component execution
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner,
            DataMinerNode pThisNode,
            Object inputDescriptorArray,
            StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // Assigned first so that every early return leaves the out value null.
            ppOutputData = null;

            // Verify the input
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                // Null or non-array input ends the run quietly with no output and no error.
                ppOutputData = null;
                return;
            }

            // Assign the input
            InputDescriptor inputDescriptor = null;
            // Only an array of exactly one element is accepted; zero or several elements leave
            // inputDescriptor null and end in the COMException below. GetLowerBound is used
            // because a COM array need not start at index 0.
            if ((inputDescriptorArray as Array).Length == 1)
            {
                inputDescriptor = (InputDescriptor)(inputDescriptorArray as Array).GetValue((inputDescriptorArray as Array).GetLowerBound(0));
            }
            if (inputDescriptor == null)
            {
                throw new System.Runtime.InteropServices.COMException(ErrorMessages.UnableToGetSpreadsheetStructure,
                    ComExceptionCodes.E_FAIL);
            }

            // Create the analysis object in Statistica mode. Do not show any message to the user.
            global::STATISTICA.Analysis anal = (global::STATISTICA.Analysis)pThisNode.Application.Analysis(AnalysisIdentifier.AnalysisIdBTreesModule, inputDescriptor);
            ((BTreesStartup)anal.Dialog).TreeAnalysis = TypeOfTreeAnalysis.Classification;
            // After this first Run, anal.Dialog is read below as the BTreesSpecification dialog.
            anal.Run();

            // Create the variable lists
            string defaultVars = null;
            // When true, the dependent, predictor and counts lists come from the input descriptor;
            // when false, they come from the node's four stored variable strings.
            bool useExistingVarList = Parameters.Specifications.UsePreviousVariableSelection;
            // inputDescriptor is known to be non-null here, because a missing input has already
            // failed above.
            if (inputDescriptor.CategoricalDependentVariablesString != null && inputDescriptor.CategoricalDependentVariablesString.Length > 0)
            {
                // Builds "dependent | categorical predictors | continuous predictors | counts".
                // The counts slot takes the input's counts variable only when it is nonzero and
                // existing lists are used; for example, a counts variable of 5 gives "... | 5",
                // while 0 falls back to FourthVariableString.
                defaultVars = string.Format("{0} | {1} | {2} | {3}",
                    useExistingVarList ?
                    inputDescriptor.CategoricalDependentVariablesString : Parameters.Specifications.FirstVariableString,
                    useExistingVarList ?
                    inputDescriptor.CategoricalPredictorsString : Parameters.Specifications.SecondVariableString,
                    useExistingVarList ?
                    inputDescriptor.ContinuousPredictorsString : Parameters.Specifications.ThirdVariableString,
                    useExistingVarList && inputDescriptor.get_CountsVariable() != 0 ?
                    inputDescriptor.get_CountsVariable().ToString(CultureInfo.InvariantCulture) : Parameters.Specifications.FourthVariableString
                );
            }
            else
            {
                // continuous DVs exist, assign DVs into continuous_dependent
                defaultVars = string.Format("{0} | {1} | {2} | {3}",
                    useExistingVarList ?
                    inputDescriptor.ContinuousDependentVariablesString : Parameters.Specifications.FirstVariableString,
                    useExistingVarList ?
                    inputDescriptor.CategoricalPredictorsString : Parameters.Specifications.SecondVariableString,
                    useExistingVarList ?
                    inputDescriptor.ContinuousPredictorsString : Parameters.Specifications.ThirdVariableString,
                    useExistingVarList && inputDescriptor.get_CountsVariable() != 0 ?
                    inputDescriptor.get_CountsVariable().ToString(CultureInfo.InvariantCulture) : Parameters.Specifications.FourthVariableString
                );
            }

            // The run continues if the input has categorical dependents or the node stores a first
            // variable string; otherwise it fails with a message built from the input.
            // Continuous-only input therefore passes whenever FirstVariableString is non-null.
            if ((inputDescriptor.CategoricalDependentVariablesString != null && inputDescriptor.CategoricalDependentVariablesString.Length > 0) || Parameters.Specifications.FirstVariableString != null)
            {
                BTreesSpecification BoostedTCSpecification = (BTreesSpecification)anal.Dialog;

                // Case weights and selection conditions are applied to the analysis before the
                // variable list is set.
                this.CaseWeight(anal, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
                this.SelectionConditions(anal, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

                BoostedTCSpecification.set_Variables(defaultVars);
                // Factor and response codes are sent only when non-empty, so an empty code string
                // leaves the module's own codes in place.
                if (Parameters.Specifications.SecondVariableCode != null && Parameters.Specifications.SecondVariableCode.Length > 0)
                {
                    BoostedTCSpecification.set_FactorCodes(Parameters.Specifications.SecondVariableCode);
                }
                if (Parameters.Specifications.FirstVariableCode != null && Parameters.Specifications.FirstVariableCode.Length > 0)
                {
                    BoostedTCSpecification.set_ResponseCodes(Parameters.Specifications.FirstVariableCode);
                }
                BoostedTCSpecification.LearningRate = Parameters.Specifications.LearningRate;
                BoostedTCSpecification.NumberOfAdditiveTrees = Parameters.Specifications.NumberofAdditiveTerms;
                BoostedTCSpecification.SubsampleProportion = Parameters.Specifications.SubsampleProportion;
                BoostedTCSpecification.AutomaticTestDataProportion = Parameters.Specifications.AutomaticTestDataProportion;
                BoostedTCSpecification.MinimumChildNodeSizeToStop = Parameters.Specifications.MinimumChildNodeSizeToStop;

                // Recalculate percentage to absoluteNtoStop
                int N = (int)(inputDescriptor.DataSource.NumberOfCases * Parameters.Specifications.MinimumNToStop / 100.0 );
                // MinimumNToStop is stored as a percentage of cases and converted to a count, with
                // the int cast truncating. For example, 1000 cases at 5% gives 50, while 150 cases
                // at 0.5% gives 0.75, which truncates to 0 and is raised to the floor of 1.
                if (N <= 0)
                    N = 1;

                BoostedTCSpecification.MinimumNToStop = N;

                BoostedTCSpecification.MaximumNumberOfNodes = Parameters.Specifications.MaximumNumberOfNodes;
                BoostedTCSpecification.MaximumNumberOfLevelsInTree = Parameters.Specifications.MaximumNumberOfLevelsInTree;
                BoostedTCSpecification.SeedForRandomNumberGenerator = Parameters.Specifications.Seed;

                // Both choices write to the same CrossValidation property: StatusOn selects
                // CrossValidationValue, otherwise TestSampleDisplay is sent. With no TestSample
                // object, the property is left untouched.
                if (Parameters.Specifications.TestSample != null)
                {
                    //Need to differentiate between Cross Validation and Test Sample when passing the parameter
                    if (Parameters.Specifications.TestSample.StatusOn)
                    {
                        BoostedTCSpecification.CrossValidation = Parameters.Specifications.TestSample.CrossValidationValue;
                    }
                    else
                    {
                        BoostedTCSpecification.CrossValidation = Parameters.Specifications.TestSample.TestSampleDisplay;
                    }
                }

                // The module takes these switches as integers, so each boolean is sent as 1 or 0.
                if (Parameters.Specifications.EqualMisclassificationCost)
                {
                    BoostedTCSpecification.EqualMisclassificationCost = 1;
                }
                else
                {
                    BoostedTCSpecification.EqualMisclassificationCost = 0;
                }
                if (Parameters.Specifications.UseEstimatedPriors)
                {
                    BoostedTCSpecification.UseEstimatedPriors = 1;
                }
                else
                {
                    BoostedTCSpecification.UseEstimatedPriors = 0;
                }
                if (Parameters.Specifications.UseEqualPriors)
                {
                    BoostedTCSpecification.UseEqualPriors = 1;
                }
                else
                {
                    BoostedTCSpecification.UseEqualPriors = 0;
                }
                // The cost string is first normalized against the first variable and its codes.
                // Any failure in normalizing or setting it is replaced by one generic boosted-tree
                // error, so the original exception's message is lost.
                if (Parameters.Specifications.UseUserDefinedMisclassificationCost)
                {
                    BoostedTCSpecification.UseUserDefinedMisclassificationCost = 1;
                    // read and set user-specified misclassification
                    try
                    {
                        string misclassificationCost = Parameters.Specifications.UserDefinedMisclassificationCost;
                        string normalizedMisclassificationCost = NormalizeMisclassificationCostStr(Parameters.Specifications.FirstVariableString, Parameters.Specifications.FirstVariableCode, misclassificationCost, true);
                        BoostedTCSpecification.set_UserDefinedMisclassificationCost(normalizedMisclassificationCost);
                    }
                    catch
                    {
                        throw new Exception(ErrorMessages.ERR_BOOSTEDTREE_USERSPECIFIEDMISCLASSIFICATIONCOST);
                    }
                }
                if (Parameters.Specifications.UseUserSpecifiedPriors)
                {
                    BoostedTCSpecification.UseUserSpecifiedPriors = 1;
                    // The priors are sent only when the option is on and a priors array exists;
                    // each double is boxed into the object array.
                    if (Parameters.Specifications.UserSpecifiedPriors != null)
                    {
                        //BTreesAnalysisDialog.UserSpecifiedPriors seems to have a bug when passing double[]
                        //need to pass object[]
                        Object[] oPriors = new object[(Parameters.Specifications.UserSpecifiedPriors as double[]).Length];
                        (Parameters.Specifications.UserSpecifiedPriors as double[]).CopyTo(oPriors, 0);
                        BoostedTCSpecification.UserSpecifiedPriors = oPriors;
                    } 
                }


                // Run the analysis.
                anal.Run();

                // The second Run should leave a results dialog. Any other dialog type is reported
                // as an interrupted analysis.
                if (anal.Dialog is BTreesResults)
                {
                    BTreesResults result = (BTreesResults)anal.Dialog;
                    if (Parameters.Results.Summary)
                    {
                        pResultsDocs.Add(result.Summary);
                    }
                    if (Parameters.Results.BargraphOfPredictorImportance)
                    {
                        pResultsDocs.Add(result.GraphOfImportanceOfPredictors);
                    }
                    //OutputDocumentType == Results should produce unformatted output
                    //For UT, it forces the creation of the predictor importance spreadsheet
                    if (Parameters.Results.PredictorImportance || Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictorImportance)
                    {
                        // The importance spreadsheet is read once and reused, both for the
                        // downstream document and for the results list.
                        Object spreadsheetImportancePredictor = result.SpreadsheetOfImportanceOfPredictors;
                        if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictorImportance)
                        {
                            // This assignment and the one for predicted values test
                            // OutputDocumentType against different values, so at most one of them
                            // sets ppOutputData.
                            ppOutputData = ModelBase.GenerateDownstreamDoc(spreadsheetImportancePredictor);
                        }

                        if (Parameters.Results.PredictorImportance)
                        {
                            pResultsDocs.Add(spreadsheetImportancePredictor);
                        }

                        spreadsheetImportancePredictor = null;
                    }

                    if (Parameters.Results.RiskEstimate)
                    {
                        pResultsDocs.Add(result.RiskEstimate);
                    }
                    // The tree range is applied only when start is not after end, and it must be
                    // set before TreeGraph and TreeStructure are read below.
                    if (Parameters.Results.StartTree <= Parameters.Results.EndTree)
                    {
                        result.StartTreeNumber = Parameters.Results.StartTree;
                        result.EndTreeNumber = Parameters.Results.EndTree;
                    }
                    if (Parameters.Results.TreeGraphs)
                    {
                        pResultsDocs.Add(result.TreeGraph);
                    }
                    if (Parameters.Results.TreeStructures)
                    {
                        pResultsDocs.Add(result.TreeStructure);
                    }
                    // These sample switches are set before the predicted-values spreadsheet is
                    // read, so they shape its contents.
                    if (Parameters.Results.AllSamples)
                    {
                        result.AllSamples = 1;
                    }
                    if (Parameters.Results.AnalysisDataSet)
                    {
                        result.AnalysisDataSet = 1;
                    }
                    if (Parameters.Results.TestDataSet)
                    {
                        result.TestDataSet = 1;
                    }
                    if (Parameters.Results.PredictionDataSet)
                    {
                        result.PredictionDataSet = 1;
                    }

                    //OutputDocumentType == Spreadsheet should produce unformatted output
                    //For UT, it forces the creation of the predicted values spreadsheet
                    if (Parameters.Results.PredictedValues || Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                    {
                        bool bIncludeVariablesWithPredictions = false; 

                        // Extra variables are attached only when the option is on and a list
                        // exists; this choice decides between SavePredicted and PredictedValues.
                        if (Parameters.Results.IncludeVariablesWithPredictions && Parameters.Results.ResultsVariablesList != null)
                        {
                            result.ResultsVariables = VariableNamesToMacroString(Parameters.Results.ResultsVariablesList, DataMiner, pThisNode);
                            bIncludeVariablesWithPredictions = true;
                        }

                        object spreadsheetPredictedValue = (bIncludeVariablesWithPredictions == true) ? result.SavePredicted : result.PredictedValues;
                        // Renames the first spreadsheet of the returned collection (index 1) when
                        // the SavePredicted path produced a StaDocuments.
                        if (bIncludeVariablesWithPredictions && spreadsheetPredictedValue != null && spreadsheetPredictedValue is StaDocuments)
                        {
                            (((spreadsheetPredictedValue as StaDocuments)[1]) as Spreadsheet).Name = Resource.ID_TREEMODEL_PREDICTEDVALUES_TITLE;
                        }

                        if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                        {
                            ppOutputData = ModelBase.GenerateDownstreamDoc(spreadsheetPredictedValue);
                        }

                        if (Parameters.Results.PredictedValues)
                        {
                            pResultsDocs.Add(spreadsheetPredictedValue);
                        }

                        spreadsheetPredictedValue = null;
                    }
                    // Written on every run, so an unchecked option turns the cumulative lift chart
                    // off explicitly.
                    result.CumulativeLiftChart = Parameters.Results.CumulativeLiftChart ? 1 : 0;
                    // The predicted-versus-observed-by-class output is skipped whenever the
                    // prediction data set is selected.
                    if (!Parameters.Results.PredictionDataSet && Parameters.Results.PredictedVsObservedByClasses)
                    {
                        pResultsDocs.Add(result.PredictedVsObservedByClasses);
                    }
                    if (Parameters.Results.Priors)
                    {
                        pResultsDocs.Add(result.Priors);
                    }
                    if (Parameters.Results.AdjustedPriors)
                    {
                        pResultsDocs.Add(result.AdjustedPriors);
                    }
                    if (Parameters.Results.MisclassificationCostMatrix)
                    {
                        pResultsDocs.Add(result.MisclassificationCostMatrix);
                    }
                    // Each lift option sets its own switch and then reads LiftChart. With several
                    // options on, LiftChart is read and added once per option, and each read
                    // follows one more switch being set.
                    if (Parameters.Results.GainChart)
                    {
                        result.GainChart = 1;
                        pResultsDocs.Add(result.LiftChart);
                    }
                    if (Parameters.Results.LiftChartResponse)
                    {
                        result.LiftChartResponse = 1;
                        pResultsDocs.Add(result.LiftChart);
                    }
                    if (Parameters.Results.LiftChartLiftValue)
                    {
                        result.LiftChartLiftValue = 1;
                        pResultsDocs.Add(result.LiftChart);
                    }
                    if (Parameters.Results.PMML)
                    {
                        pResultsDocs.Add(result.CodeGeneratorPMML);
                    }
                    if (Parameters.Results.PMML4_2)
                    {
                        pResultsDocs.Add(result.CodeGeneratorPMML4_2);
                    }
                    if (Parameters.Results.CPP)
                    {
                        pResultsDocs.Add(result.CodeGeneratorCLang);
                    }
                    if (Parameters.Results.CSharp)
                    {
                        pResultsDocs.Add(result.CodeGeneratorCSharp);
                    }
                    if (Parameters.Results.Java)
                    {
                        pResultsDocs.Add(result.CodeGeneratorJava);
                    }
                    if (Parameters.Results.JavaMapReduce)
                    {
                        pResultsDocs.Add(result.CodeGeneratorJavaMapReduce);
                    }
                    if (Parameters.Results.SAS)
                    {
                        pResultsDocs.Add(result.CodeGeneratorSAS);
                    }
                    if (Parameters.Results.SQLCSharp)
                    {
                        pResultsDocs.Add(result.CodeGeneratorSQL);
                    }
                    if (Parameters.Results.SVB)
                    {
                        pResultsDocs.Add(result.CodeGeneratorSVB);
                    }
                    if (Parameters.Results.UDF)
                    {
                        pResultsDocs.Add(result.CodeGeneratorUDF);
                    }
                    if (Parameters.Results.TeraData)
                    {
                        pResultsDocs.Add(result.CodeGeneratorTeradata);
                    }

                    // Runs whether or not PMML output was requested: the whole text of the first
                    // report in the PMML output is selected and passed by reference to create the
                    // PMML node.
                    Report pmmlReport = (Report)((StaDocuments)result.CodeGeneratorPMML)[1];
                    pmmlReport.SelectAll();
                    object pmmlString = pmmlReport.SelectionText;
                    DataMinerModelBase.CreatePMMLNode(DataMiner, pThisNode, ref pmmlString, null);

                    // The PMML 4.2 document is loaded onto the node only when the helper reports
                    // that the latest PMML is to be generated.
                    if (DataMinerModelBase.GenerateLatestPMMLOnThePMMLNode(pThisNode))
                    {
                        DataMinerModelBase.LoadPMML4_2(pThisNode, (StaDocuments)result.CodeGeneratorPMML4_2, null);
                    }

                    #region Smart Garbage Collection
                    // Forces a full collection and waits for finalizers once all result documents
                    // have been gathered.
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers(); 
                    #endregion
                }
                else
                {
                    // Raised when the second Run did not leave a results dialog.
                    ModelBase.ThrowEFAIL(ErrorMessages.ANALYSIS_INTERRUPTED);
                }

                // Keeps anal reachable until this point, so the forced collection above cannot
                // finalize the analysis object while its results are still in use.
                GC.KeepAlive(anal); //"un-leak"
            }
            else
            {
                // Reached when the input has no categorical dependents and no first variable
                // string is stored.
                ModelBase.ThrowEFAIL(ModelBase.CategoricalDependentVariableExceptionMessage(inputDescriptor));
            }
        }

        #endregion

        #region Placement
        /// <summary>
        /// A fixed value that places the node in the analysis group.
        /// </summary>
        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementAnalysis;
            }
        }

        #endregion  
        #endregion
    }
}
