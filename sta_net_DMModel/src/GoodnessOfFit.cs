/*
 * A Data Miner analysis node that configures and runs a STATISTICA goodness-of-fit analysis
 * comparing observed values with predictions. Edit shows a WPF dialog bound to a copy of the node
 * parameters and keeps the copy only when the dialog returns true. event_SelectVariables opens the
 * variable selection dialog on the node's first input and stores the chosen observed and predicted
 * variable lists in the specifications. ExecuteModelBase reads those stored lists and builds the
 * analysis from the input descriptor, applying case weight and selection conditions. It sets
 * statistic flags by dependent type, runs the analysis, and hands the chosen result documents to
 * the results collection and, optionally, the summary spreadsheet downstream.
 */
using Window = System.Windows.Window;
using System;
using System.Windows;
using System.Windows.Interop;

using System.Runtime.InteropServices;
using STATISTICADataMiner;
using Microsoft.Win32;

using AlreRen.STATISTICA.NET.Include;

using AlreRen.DataMinerNodes.Model;
using AlreRen.DataMinerNodes.Model.Support;

using STATISTICA;
using AnalysisID = STATISTICA.AnalysisIdentifier;

using StatAF = StatAFLib;

using AlreRen.DataMinerNodes.ViewModel;
using vm = AlreRen.DataMinerNodes.ViewModel.Nodes.GOF;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using Logger = AlreRen.STATISTICA.NET.Include.Support.SuspendLogging;

using AlreRen.DataMinerNodes.View;
using vw = AlreRen.DataMinerNodes.View;

namespace AlreRen.DataMinerNodes.Model
{
    #region Node Attribute Declaration

    // The GUID here must stay identical to the string returned by the CLSID property below, which
    // adds only the braces.
    [ComVisible(true), Guid("c9e2a470-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    /// <summary>
    /// GOF - node class definition  
    /// </summary>
    public class GoodnessOfFit : DataMinerModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode
    {
        #region Properties
        /// <summary>
        /// Hides the base Parameters with a typed view over the same _Parameters field; the cast
        /// throws if that field holds any other view-model type.
        /// </summary>
        private new vm.GoodnessOfFit Parameters
        {
            get { return (vm.GoodnessOfFit)_Parameters; }
            set { _Parameters = value; }
        }

        #endregion

        public STATISTICADataMiner.DMNodePlacement Placement { get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; } }
        public string CLSID { get { return "{c9e2a470-3d45-11d4-9ff4-00c04fa0d540}"; } }
        /// <summary>
        /// Returns a fresh default parameter object on every call.
        /// </summary>
        public override ViewModelMainBase NewParameters   {get {return new vm.GoodnessOfFit();}}

        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            vm.GoodnessOfFitSpecs Specifications = (vm.GoodnessOfFitSpecs)e.Parameters;
            bool bExecutingInStatistica = false;

            // Variable selection needs at least one input data source; with none, control falls
            // through to the error after the block.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet iSpreadSheet = null;
                // Any exception while reading the input structure is treated the same as a null
                // result.
                try
                {
                    iSpreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bExecutingInStatistica);
                }
                catch (Exception)
                {
                    iSpreadSheet = null;
                }
                if (iSpreadSheet == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // The variable count becomes the upper limit for the second, predictions list.
                int nvars = iSpreadSheet.NumberOfVariables;

                // These are passed by ref, so the dialog writes the user's choices back into them.
                object FirstVariable = Specifications.FirstVariableString;
                object SecondVariable = Specifications.SecondVariableString;

                // The handle of the WPF window containing the sender is used as the owner for the
                // native selection dialog.
                IntPtr ho_wnd = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

                // The dialog is reopened as long as it returns true with no first variable chosen.
                // It ends on cancel (false) or once a first variable exists. The minimum count for
                // each list is 1 for a categorical dependent and 2 otherwise.
                do
                {
                    if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)ho_wnd, FLAGFOR_VARIABLE_DIALOG, false, (object)null,
                                            Resource.ID_GOF_SELECTVARIABLES_TITLE,    //variable selection dialog prompt
                          Resource.ID_GOF_SELECTVARIABLESWITHOBSERVEDVALUES,          //Prompt for the first variable (as in the Statistica Node for the GOF)
                                            Specifications.CategoricalDependent ? 1 : 2,//Minimum number of variables of the first variable list to be selected
                                            1,                                          //maximum umber of variables of the first variable list to be selected
                                            1,                                          //1 to show continuous, 2- categorical, 3 -mixed      
                                            ref FirstVariable,
                          Resource.ID_GOF_SELECTVARIABLESWITHPREDICTIONS,             //Prompt for the second variable (as in the Statistica Node for the GOF)
                          Specifications.CategoricalDependent ? 1 : 2,                //Minimum number of variables of the second variable list to be selected
                                            1,
                                            nvars,                                      //Maximum number of variables that will be selected
                          ref SecondVariable))
                    {
                        if (FirstVariable != null)
                        {
                            // Display state is reset before the new selections are stored.
                            Specifications.ResetDisplayOnVariableSelection();
                            // The as casts store null if the dialog returned something other than
                            // strings.
                            Specifications.FirstVariableString = FirstVariable as string;
                            Specifications.SecondVariableString = SecondVariable as string;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                while (true);
            }
            // Reached only when the node has no input data source.
            ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            return;
        }

        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Editing a copy means a cancelled dialog leaves the stored parameters untouched.
            vm.GoodnessOfFit vmp = (vm.GoodnessOfFit)Parameters.CreateCopy();
            vmp.WireCommands(this);

            vw.GOF ui = new vw.GOF { DataContext = vmp };

            // ShowDialog yields a nullable bool, so only an explicit true accepts the changes.
            if (ui.ShowDialog(HWNDParent, this) == true)
            {
                // Adopts the edited copy; the output dataset is reported unchanged on both paths.
                Parameters = (vm.GoodnessOfFit)ui.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = false;
            }
            else
            {
                bOutputDatasetChanged = false;
            }
        }

        #region Node execution

        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray,
                                              StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // Input must be an array; anything else ends execution with no output and no error.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                ppOutputData = null;
                return;
            }

            InputDescriptor iRidge = null;
            // Only a single-element array supplies a descriptor; with several inputs the analysis
            // is created with a null descriptor.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // Reading at the lower bound handles arrays that do not start at index zero.
                iRidge = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }
            Analysis GOF = pThisNode.Application.Analysis(AnalysisID.GOF, iRidge);

            // Before Run, the analysis dialog is the startup dialog where variables and options
            // are set.
            STAGoodnessOfFit.GOFStartup gofs = (STAGoodnessOfFit.GOFStartup)GOF.Dialog;
            string err1 = string.Empty;
            string Vars = string.Empty;
         
            // CaseWeight
            CaseWeight(GOF, DataMiner, pThisNode, iRidge, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);

            // Selection conditions
            SelectionConditions(GOF, DataMiner, pThisNode, iRidge, Parameters.SelectionConditions,
                                Parameters.Specifications.UsePreviousVariableSelection);

            // Collect variables and variable selection


            if (Parameters.Specifications.FirstVariableString != null && Parameters.Specifications.SecondVariableString != null)
            {
                // Observed list and predictions list are joined with a bar. For example, Obs and
                // P1 P2 give "Obs | P1 P2 ", with a trailing space.
                Vars = String.Format("{0} | {1} ", Parameters.Specifications.FirstVariableString,
                        Parameters.Specifications.SecondVariableString);
                gofs.set_Variables(Vars);
            }
            // General and Distribution options
            if (!string.IsNullOrEmpty(Vars))
            {
                //Type of the first variable
                if (Parameters.Specifications.CategoricalDependent)
                {
                    // Options are COM integer flags, 1 for on and 0 for off; categorical
                    // dependents get the chi-square, G-square and percent-disagreement measures.
                    gofs.VariableTypeCategorical = 1;
                    if (Parameters.Specifications.ChiSquare)
                        gofs.ChiSquare = 1;
                    else
                        gofs.ChiSquare = 0;
                    if (Parameters.Specifications.GSquare)
                        gofs.GSquareMaximumLikelihood = 1;
                    else
                        gofs.GSquareMaximumLikelihood = 0;
                    if (Parameters.Specifications.PercentDisagreement)
                        gofs.PercentDisagreement = 1;
                    else
                        gofs.PercentDisagreement = 0;
                }
                else
                {
                    // Continuous dependents get the deviation, relative-error and correlation
                    // measures instead.
                    gofs.VariableTypeContinuous = 1;
                    if (Parameters.Specifications.LeastSquareDeviationLSD)
                        gofs.LeastSquaresDeviationLSD = 1;
                    else
                        gofs.LeastSquaresDeviationLSD = 0;
                    if (Parameters.Specifications.AverageDeviation)
                        gofs.AverageDeviation = 1;
                    else
                        gofs.AverageDeviation = 0;
                    if (Parameters.Specifications.RelativeSquaredError)
                        gofs.RelativeSquaredError = 1;
                    else
                        gofs.RelativeSquaredError = 0;
                    if (Parameters.Specifications.RelativeAbsoluteError)
                        gofs.RelativeAbsoluteError = 1;
                    else
                        gofs.RelativeAbsoluteError = 0;
                    if (Parameters.Specifications.CorrelationCoefficient)
                        gofs.CorrelationCoefficient = 1;
                    else
                        gofs.CorrelationCoefficient = 0;
                }
              

                GOF.Run();

                // After Run, the dialog becomes the result dialog; if it is not, the run counts as
                // interrupted, and the method shows an error and returns without an exception.
                if (GOF.Dialog is STAGoodnessOfFit.GOFResult)
                {
                    STAGoodnessOfFit.GOFResult gofr = (STAGoodnessOfFit.GOFResult)GOF.Dialog;

                    // This is a list of available downstream results in GOF
                    if (Parameters.Results.SummaryGoodnessOfFitMeasures || Parameters.OutputDocumentType == vm.GoodnessOfFitOutputDocumentTypes.scSummaryGoodnessOfFit)
                    {
                        // The summary spreadsheet is needed whenever it is either a requested
                        // result or the chosen downstream output.
                        object Summary = gofr.Summary;
                        Spreadsheet pout = null;

                        if (Summary is StaDocuments)
                        {
                            // The document collection is indexed from 1, so this takes its first
                            // document as a spreadsheet.
                            pout = (Summary as StaDocuments)[1] as Spreadsheet;
                            // Logging is suspended on the spreadsheet while every column, numbered
                            // 1 to NumberOfVariables, gets a five-decimal format, then resumed.
                            Logger log = new Logger(pout, "Creating result spreadsheet");
                            for (int j = 1; j <= pout.NumberOfVariables; j++)
                            {
                                pout.set_VariableFormatString(j, "0.00000");
                            }
                            log.ResumeLogging();
                        }

                        if (Parameters.OutputDocumentType == vm.GoodnessOfFitOutputDocumentTypes.scSummaryGoodnessOfFit)
                        {
                            // The formatted summary becomes the node's downstream output only when
                            // selected as the output document type.
                            ppOutputData = ModelBase.GenerateDownstreamDoc(pout);
                        }

                        if (Parameters.Results.SummaryGoodnessOfFitMeasures)
                            pResultsDocs.Add(pout);
                        // Local references to the summary are dropped before cleanup.
                        pout = null;
                        Summary = null;
                    }
                    if (Parameters.Results.HistogramObservedPredicted)
                        pResultsDocs.Add(gofr.IndividualHistograms);

                    // Which result documents exist depends on the dependent type, matching the
                    // statistics chosen before Run.
                    if (Parameters.Specifications.CategoricalDependent)
                    {
                        if (Parameters.Results.FrequencyTable)
                            pResultsDocs.Add(gofr.FrequencyTable);
                        if (Parameters.Results.DisagreementSpreadsheets)
                            pResultsDocs.Add(gofr.Disagreement);
                    }
                    else
                    {
                        if (Parameters.Results.PredictedVsObservedValues)
                            pResultsDocs.Add(gofr.ObservedVsPredicted);
                        if (Parameters.Results.ResidualsVsObservedValues)
                            pResultsDocs.Add(gofr.ObservedVsResidual);
                        if (Parameters.Results.NormalPlotsObservedPredicted)
                            pResultsDocs.Add(gofr.NormalPlot);
                        if (Parameters.Results.ScatterPlotMatrix)
                            pResultsDocs.Add(gofr.MatrixPlot);
                    }
                }
                else
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.ANALYSIS_INTERRUPTED);
                    return;
                }
            }
            else
            {
                // Without a variable selection the analysis is never run; the error is kept and
                // thrown after cleanup.
                err1 = ErrorMessages.GOF_VARIABLESELECTIONFAILED;
            }
            // A collection is forced and pending finalizers are awaited before returning or
            // throwing; KeepAlive keeps the analysis object reachable up to this point.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            System.GC.KeepAlive(GOF);
            // err1 is non-empty only when variables were missing, and it is then raised as a
            // COMException with E_FAIL.
            if (err1 != "")
            {
                throw new COMException(err1, ComExceptionCodes.E_FAIL);
            }
        }
        #endregion
    }
}
