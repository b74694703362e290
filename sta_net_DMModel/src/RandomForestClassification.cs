/*
 * Wraps a random forest classification analysis as a COM-visible Data Miner node. Edit lets the
 * user change a copy of the node's view-model parameters in a dialog and keeps the copy only when
 * the dialog returns true. ExecuteModelBase then opens the analysis on the single input descriptor
 * and runs it once to reach the specification dialog. It copies the stored specifications into
 * that dialog, runs it again to reach the results dialog, and adds each requested result document
 * to pResultsDocs. It always builds a PMML node from the PMML code generator report and can hand
 * one spreadsheet downstream through ppOutputData.
 */
using STARandomForest;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using RandomForestClassificationViewModel = AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestClassification;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// The fixed GUID, repeated with braces by CLSID, identifies this class to COM, and
    /// ClassInterfaceType.None means no automatic class interface is generated.
    /// </summary>
    [ComVisibleAttribute(true)]
    [GuidAttribute("c9e2a0db-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RandomForestClassification : DataMinerModelBase, IModelUnitTesting, IDMNode, AlreRen.DataMinerNodes.ViewModel.ITreeModel
    {
        /// <summary>
        /// Passed to Application.Analysis, cast to AnalysisIdentifier, to open the random forest
        /// analysis.
        /// </summary>
        private const int RandomForestAnalysisIdentifier = 6690;

        #region Properties

        /// <summary>
        /// Gives a typed view of the shared _Parameters field; the as cast yields null when
        /// _Parameters holds some other view-model type.
        /// </summary>
        private RandomForestClassificationViewModel Parameters
        {
            get { return _Parameters as RandomForestClassificationViewModel; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Each read builds a new, empty parameter view model, so callers never share an instance
        /// through this property.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new RandomForestClassificationViewModel() { }; }
        }

        #endregion

        #region ModelBase methods

        /// <summary>
        /// Delegates to the base helper with its last flag set to true; the companion parser below
        /// passes the same flag.
        /// </summary>
        protected override string GetMisClassificationString(object outVariableCodesArray, double[] UserSpecifiedMisclassification)
        {
            return GetMisClassificationStringBase(outVariableCodesArray, UserSpecifiedMisclassification, true);
        }

        /// <summary>
        /// Turns the stored misclassification cost string back into a cost list through the base
        /// helper, with the same true flag as the formatter above.
        /// </summary>
        protected override double[] MisclassificationCostList(object variableCodesArray, string smisclassificationcost)
        {
            return MisclassificationCostListBase(variableCodesArray, smisclassificationcost, true);
        }

        /// <summary>
        /// After the base selection logic, refreshes the count of selected predictors; it assumes
        /// the event parameters are RandomForestSpecifications.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            base.event_SelectVariables(sender, e);
            (e.Parameters as RandomForestSpecifications).UpdatePropertyTotalNumberOfPredictorsSelected();
        }

        #endregion

        #region IDMNode implementation

        public new string CLSID { get { return "{c9e2a0db-3d45-11d4-9ff4-00c04fa0d540}"; } }

        /// <summary>
        /// Both out flags stay false when the dialog is cancelled or closed, so callers can tell
        /// that nothing changed.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Clone the existing results for editing if they exist; otherwise provide a new ResultsModel object.
            RandomForestClassificationViewModel paramsCopy = new RandomForestClassificationViewModel();
            // Editing a copy means a cancelled dialog leaves the stored Parameters untouched.
            if (Parameters != null)
                paramsCopy = Parameters.CreateCopy() as RandomForestClassificationViewModel;

            // Commands are wired to this node on the copy, because the copy is the object the view
            // binds to.
            paramsCopy.WireCommands(this);

            // Create a View for these Results.
            View.RandomForestClassification win = new View.RandomForestClassification();
            win.DataContext = paramsCopy;

            // ShowDialog returns a nullable bool; only an explicit true is treated as acceptance.
            var retVal = win.ShowDialog(HWNDParent, this);
            if (retVal != null && retVal == true)
            {
                // The edited copy replaces the stored parameters, and both flags report that the
                // node and its output dataset changed.
                Parameters = win.DataContext as RandomForestClassificationViewModel;

                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// ppOutputData stays null unless the chosen output document type matches a document
        /// produced below.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, System.Object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // When analyzing multiple selected nodes, pass the message up to be handled by the base.
            //
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                // Input that is null or not an array produces no output.
                return;
            }

            // reset the input descriptor array because multiple input descriptors are not supported.
            //
            InputDescriptor inputDescriptor = null;
            // Only a single input descriptor is used; with zero or several entries inputDescriptor
            // stays null and the node returns with no output.
            if (((System.Array)inputDescriptorArray).Length == 1)
            {
                // Get the InputDescriptor from the selected node
                //
                System.Object obj = ((System.Array)inputDescriptorArray).GetValue(((System.Array)inputDescriptorArray).GetLowerBound(0));
                inputDescriptor = obj as InputDescriptor;
            }

            // Stop if there is no single input descriptor to analyze
            if (inputDescriptor == null)
                return;

            // The first Run moves past the startup dialog. Afterwards the code treats the dialog
            // as the specification page, so TreeAnalysis must be set before that Run.
            Analysis repAnalysis = pThisNode.Application.Analysis((AnalysisIdentifier)RandomForestAnalysisIdentifier, inputDescriptor);

            (repAnalysis.Dialog as RandomForestStartup).TreeAnalysis = TypeOfTreeAnalysis.ClassificationBoosting;
            repAnalysis.Run();


            // Stop if no Parameters or required Settings or Results are present
            if (Parameters == null || Parameters.Specifications == null || Parameters.Results == null)
                return;


            // Get local aliases to the settings and results
            var classBoostingSpec = Parameters.Specifications;
            // These results flags decide, step by step after the second run, which documents are
            // collected.
            var classBoostingResults = Parameters.Results;

            // Joins the four variable strings with " | ". string.Format writes a null argument as
            // empty text, so with only the first two set the result is like "1 | 2-5 |  | ".
            string varstr = string.Format("{0} | {1} | {2} | {3}", 
                Parameters.Specifications.FirstVariableString, 
                Parameters.Specifications.SecondVariableString, 
                Parameters.Specifications.ThirdVariableString, 
                Parameters.Specifications.FourthVariableString);
            // Only supported for String Controled Analysis i.e. Multiple Response is Not supported
            if ((inputDescriptor.CategoricalDependentVariablesString ?? "").Length > 0 ||
                 classBoostingSpec.FirstVariableString != null)
            {
                // Analysis is only configured when the input has a categorical dependent variable
                // string or a first variable is selected; otherwise the method falls through to
                // ThrowEFAIL at the end.
                RandomForestSpecification spec = repAnalysis.Dialog as RandomForestSpecification;

                // Case weights and selection conditions are applied to the analysis before the
                // variable list is set.
                CaseWeight(repAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, classBoostingSpec.UsePreviousVariableSelection);
                SelectionConditions(repAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, classBoostingSpec.UsePreviousVariableSelection);

                spec.set_Variables(varstr);
                // Factor and response codes are sent only when non-empty, so otherwise the dialog
                // keeps its own code defaults.
                if (classBoostingSpec.SecondVariableCode != null && classBoostingSpec.SecondVariableCode.Length > 0)
                {
                    spec.set_FactorCodes(Parameters.Specifications.SecondVariableCode);
                }

                if (classBoostingSpec.FirstVariableCode != null && classBoostingSpec.FirstVariableCode.Length > 0)
                {
                    spec.set_ResponseCodes(Parameters.Specifications.FirstVariableCode);
                }
                
                spec.NumberOfPredictorsInEachNode = classBoostingSpec.NumberOfPredictorsInEachNode;
                spec.NumberOfAdditiveTrees = classBoostingSpec.NumberOfAdditiveTrees;
                spec.SubsampleProportion = classBoostingSpec.SubsampleProportion;
                spec.AutomaticTestDataProportion = classBoostingSpec.AutomaticTestDataProportion;
                spec.MinimumChildNodeSizeToStop = classBoostingSpec.MinimumChildNodeSizeToStop;
                // MinimumNToStop is stored as a percentage of the cases. For example, 2000 cases
                // at 5 give (int)(2000*5/100.0) = 100. With 10 cases the same 5 gives 0.5, which
                // truncates to 0 and is raised to the floor of 1.
                int calVal = (int)(inputDescriptor.DataSource.NumberOfCases * classBoostingSpec.MinimumNToStop / 100.0);
                if (calVal <= 0)
                    calVal = 1;
                spec.MinimumNToStop = calVal;
                spec.MaximumNumberOfNodes = classBoostingSpec.MaximumNumberOfNodes;
                spec.MaximumNumberOfLevelsInTree = classBoostingSpec.MaximumNumberOfLevelsInTree;
                spec.SeedForRandomNumberGenerator = classBoostingSpec.Seed;
                if (classBoostingSpec.TestSample != null)
                {
                    // With StatusOn the cross-validation value is used; otherwise the displayed
                    // test sample value goes into the same CrossValidation property.
                    if (classBoostingSpec.TestSample.StatusOn) // CrossValidation
                    {
                        spec.CrossValidation = classBoostingSpec.TestSample.CrossValidationValue;
                    }
                    else // Random Sample
                    {
                        spec.CrossValidation = classBoostingSpec.TestSample.TestSampleDisplay;
                    }
                }

                // Classification Specific Settings
                if (classBoostingSpec.EqualMisclassificationCost)
                {
                    // The COM dialog takes flags as numbers, -1 for true and 0 for false, as with
                    // VARIANT_BOOL; every flag below follows this pattern.
                    spec.EqualMisclassificationCost = -1;
                }
                else
                {
                    spec.EqualMisclassificationCost = 0;
                }

                if (classBoostingSpec.UseEstimatedPriors)
                {
                    spec.UseEstimatedPriors = -1;
                }
                else
                {
                    spec.UseEstimatedPriors = 0;
                }

                if (classBoostingSpec.UseEqualPriors)
                {
                    spec.UseEqualPriors = -1;
                }
                else
                {
                    spec.UseEqualPriors = 0;
                }

                // When this is off the flag is not written, so the dialog keeps its current
                // setting.
                if (classBoostingSpec.UseUserDefinedMisclassificationCost)
                {
                    spec.UseUserDefinedMisclassificationCost = -1;
                    string string_object = Parameters.Specifications.UserDefinedMisclassificationCost;
                    // The raw cost string is normalized against the response variable and its
                    // codes before it is handed to the dialog.
                    string normalized_mis_str_val = NormalizeMisclassificationCostStr(Parameters.Specifications.FirstVariableString, Parameters.Specifications.FirstVariableCode, string_object, false);
                    spec.set_UserDefinedMisclassificationCost(normalized_mis_str_val);
                }

                // Inject the Priors Only if the Variables are Selected
                if (classBoostingSpec.IsResponseCodeSelected && classBoostingSpec.UseUserSpecifiedPriors)
                {
                    spec.UseUserSpecifiedPriors = -1;
                    // The double array is boxed element by element into an object array before it
                    // is assigned to the dialog; values of any other type are not sent.
                    if (classBoostingSpec.UserSpecifiedPriors is double[])
                    {
                        object[] vt = new object[(classBoostingSpec.UserSpecifiedPriors as double[]).Length];
                        (classBoostingSpec.UserSpecifiedPriors as double[]).CopyTo(vt, 0);
                        spec.UserSpecifiedPriors = vt;
                    }
                }

                // Inject EnableAdvanceStoppingCondition
                if (classBoostingSpec.EnableAdvanceStoppingCondition)
                {
                    // Percentage decrease and cycle count are written only when advanced stopping
                    // is on, so otherwise the dialog keeps its previous values.
                    spec.EnableAdvanceStoppingCondition = -1;
                    spec.PercentageDecrease = classBoostingSpec.PercentageDecrease;
                    spec.NumberOfCyclesForAverage = classBoostingSpec.NumberOfCyclesForAverage;
                }
                else
                {
                    spec.EnableAdvanceStoppingCondition = 0;
                }
                
                // The second Run moves to the results page; after it the dialog is read as
                // RandomForestResults.
                repAnalysis.Run();

                var Specs = repAnalysis.Dialog as RandomForestResults;

                // Tree Results
                if (classBoostingResults.Summary) pResultsDocs.Add(Specs.Summary);
                if (classBoostingResults.BargraphOfPredictorImportance) pResultsDocs.Add(Specs.GraphOfImportanceOfPredictors);
                // The importance spreadsheet is fetched when it is either displayed or chosen as
                // the downstream document, and each use is handled separately.
                if (classBoostingResults.PredictorImportance || Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictorImportance)
                {
                    var docIndex1 = Specs.SpreadsheetOfImportanceOfPredictors;
                    if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictorImportance)
                    {
                        ppOutputData = GenerateDownstreamDoc(docIndex1);
                    }
                    if (classBoostingResults.PredictorImportance)
                        pResultsDocs.Add(docIndex1);

                    docIndex1 = null;
                }
                
                if (classBoostingResults.RiskEstimate) pResultsDocs.Add(Specs.RiskEstimate);
                // The tree range is set only when start is not after end; otherwise the results
                // dialog keeps its own range.
                if (classBoostingResults.StartTree <= classBoostingResults.EndTree)
                {
                    Specs.StartTreeNumber = classBoostingResults.StartTree;
                    Specs.EndTreeNumber = classBoostingResults.EndTree;
                }
                
                if (classBoostingResults.TreeGraphs) pResultsDocs.Add(Specs.TreeGraph);
                if (classBoostingResults.TreeStructures) pResultsDocs.Add(Specs.TreeStructure);
                if (classBoostingResults.AllSamples) Specs.AllSamples = 1;
                if (classBoostingResults.AnalysisDataSet) Specs.AnalysisDataSet = 1;
                if (classBoostingResults.TestDataSet) Specs.TestDataSet = 1;
                if (classBoostingResults.PredictionDataSet)
                {
                    // There's no clean way to wait for the enabling of prediction data sets
                    // Using a try...catch instead
                    try
                    {
                        // Setting this property can throw when prediction data sets are not yet
                        // enabled. The catch shows the missing data error and sets AllSamples on
                        // the view-model results.
                        Specs.PredictionDataSet = 1;
                    }
                    catch
                    {
                        ShowErrorMessage(ErrorMessages.ERROR_RF_MissingData);
                        classBoostingResults.AllSamples = true;
                    }
                }
                
                if (classBoostingResults.PredictedValues || Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                {
                    bool bFlag = false;
                    // When extra variables are requested, they are passed as a macro string and
                    // SavePredicted is read in place of PredictedValues.
                    if(Parameters.Results.IncludeVariablesWithPredictions && Parameters.Results.ResultsVariablesList != null)
                    {
                        Specs.ResultsVariables = VariableNamesToMacroString(Parameters.Results.ResultsVariablesList, DataMiner, pThisNode);
                        bFlag = true;
                    }
                    
                    Object docIndex2 = bFlag ? Specs.SavePredicted : Specs.PredictedValues;
                    if (bFlag &&
                        docIndex2 != null &&
                        docIndex2 is StaDocuments)
                    {
                        (((docIndex2 as StaDocuments)[1]) as Spreadsheet).Name = Resource.ID_TREEMODEL_PREDICTEDVALUES_TITLE;
                    }
                    if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                    {
                        // The predicted values document becomes the node's downstream output when
                        // that output type is selected.
                        ppOutputData = GenerateDownstreamDoc(docIndex2);
                    }
                    if (classBoostingResults.PredictedValues) pResultsDocs.Add(docIndex2);
                    
                    docIndex2 = null;
                }

                // Written on every run as 1 or 0, unlike the flags above that are only set when
                // true.
                Specs.CumulativeLiftChart = classBoostingResults.CumulativeLiftChart ? 1 : 0;
                // The predicted-versus-observed document is added only when no prediction data set
                // was requested.
                if (!classBoostingResults.PredictionDataSet &&
                     classBoostingResults.PredictedVsObservedByClasses)
                {
                    pResultsDocs.Add(Specs.PredictedVsObservedByClasses);
                }
                if (classBoostingResults.Priors) pResultsDocs.Add(Specs.Priors);
                if (classBoostingResults.AdjustedPriors) pResultsDocs.Add(Specs.AdjustedPriors);
                if (classBoostingResults.MisclassificationCostMatrix) pResultsDocs.Add(Specs.MisclassificationCostMatrix);
                // The gain chart and both lift chart options each add Specs.LiftChart after
                // setting their own flag, so one document can be added more than once.
                if (classBoostingResults.GainChart)
                {
                    Specs.GainChart = 1;
                    pResultsDocs.Add(Specs.LiftChart);
                }
                if (classBoostingResults.LiftChartResponse)
                {
                    Specs.LiftChartResponse = 1;
                    pResultsDocs.Add(Specs.LiftChart);
                }
                if (classBoostingResults.LiftChartLiftValue)
                {
                    Specs.LiftChartLiftValue = 1;
                    pResultsDocs.Add(Specs.LiftChart);
                }

                // Code Generator Results
                if (classBoostingResults.PMML) pResultsDocs.Add(Specs.CodeGeneratorPMML);
                if (classBoostingResults.PMML4_2) pResultsDocs.Add(Specs.CodeGeneratorPMML4_2);
                if (classBoostingResults.CPP) pResultsDocs.Add(Specs.CodeGeneratorCLang);
                if (classBoostingResults.CSharp) pResultsDocs.Add(Specs.CodeGeneratorCSharp);
                if (classBoostingResults.Java) pResultsDocs.Add(Specs.CodeGeneratorJava);
                if (classBoostingResults.JavaMapReduce) pResultsDocs.Add(Specs.CodeGeneratorJavaMapReduce);
                if (classBoostingResults.SAS) pResultsDocs.Add(Specs.CodeGeneratorSAS);
                if (classBoostingResults.SQLCSharp) pResultsDocs.Add(Specs.CodeGeneratorSQL);
                if (classBoostingResults.SVB) pResultsDocs.Add(Specs.CodeGeneratorSVB);
                if (classBoostingResults.UDF) pResultsDocs.Add(Specs.CodeGeneratorUDF);
                if (classBoostingResults.TeraData) pResultsDocs.Add(Specs.CodeGeneratorTeradata);

                //Generate a PMML node output
                Report PMMLReport = ((StaDocuments)Specs.CodeGeneratorPMML)[1] as Report;
                PMMLReport.SelectAll();
                object PMMLText = PMMLReport.SelectionText;

                DataMinerModelBase.CreatePMMLNode(DataMiner, pThisNode, ref PMMLText, null, true, null, null, null, null, null, null, null);

                //Run a PMML4_2.1 job if applicable
                if (DataMinerModelBase.GenerateLatestPMMLOnThePMMLNode(pThisNode))
                {
                    // The PMML 4.2 documents are loaded onto the node only when the node asks for
                    // the latest PMML.
                    DataMinerModelBase.LoadPMML4_2(pThisNode, (StaDocuments)Specs.CodeGeneratorPMML4_2, null);
                }

                // Keeps repAnalysis reachable up to this point, then forces a collection and waits
                // for finalizers, so wrappers created during the run are finalized before
                // returning.
                GC.KeepAlive(repAnalysis);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return;
            }
            
            // Eject!
            ModelBase.ThrowEFAIL(ModelBase.CategoricalDependentVariableExceptionMessage(inputDescriptor));
        }

        /// <summary>
        /// Reports analysis placement through a new member that hides any inherited Placement.
        /// </summary>
        public new DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAnalysis; } }

        #endregion
    }
}
