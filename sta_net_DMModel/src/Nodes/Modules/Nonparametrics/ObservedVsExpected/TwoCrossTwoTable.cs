/*
 * Defines a COM-visible data-miner node that runs the nonparametric observed-versus-expected
 * analysis on one input dataset. Editing works on a copy of the parameter object. The copy's
 * specification events are routed to handlers here, which open the variable and by-group dialogs
 * or close the window. The copy replaces the stored parameters only when the dialog returns true.
 * At run time ExecuteModelBase opens a nonparametrics analysis on the single input descriptor and
 * applies case weights and selection conditions. It passes the two variable lists joined by " | "
 * and sends the summary to the results collection, the downstream output, or both.
 */
using Window = System.Windows.Window;
using System;

using System.Windows;
using System.Windows.Interop;

using System.Runtime.InteropServices;

using STATISTICA;
using STATISTICADataMiner;
using STANonparametrics;

using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.ObservedVsExpected;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;

using ObservedVsExpectedParameters = AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.ObservedVsExpected.ObservedVsExpected;

namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.Nonparametrics.ObservedVsExpected
{
    /// <summary>
    /// The Guid attribute and CLSID both read Guid_ID, so the registered class id and the braced
    /// string reported by CLSID always match.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid(Guid_ID)]
    public class TwoCrossTwoTable : DataMinerModelBase, IModelUnitTesting, IDMNode
    {
        const string Guid_ID = "c9e2a285-3d45-11d4-9ff4-00c04fa0d540";

        /// <summary>
        /// Hides the base Parameters with a typed view over _Parameters. The getter yields null
        /// when the stored object is of another type, and the setter stores any value without
        /// checking it.
        /// </summary>
        new ObservedVsExpectedParameters Parameters
        {
            get { return _Parameters as ObservedVsExpectedParameters; }
            set { _Parameters = value; }
        }

        public string CLSID { get { return "{" + Guid_ID + "}"; } }

        /// <summary>
        /// Each read returns a new default parameter object, not the stored one.
        /// </summary>
        public override ViewModelMainBase NewParameters { get { return new ObservedVsExpectedParameters(); } }
        /// <summary>
        /// Needs a helper, a node pointer and at least one input data source. If any is missing, or
        /// the spreadsheet structure comes back null, control falls through to the structure error
        /// at the end.
        /// </summary>
        override public void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                ObservedVsExpectedSpecifications _Specs = e.Parameters as ObservedVsExpectedSpecifications;

                bool Connectionfailed = false;
                InputSpreadsheet spreadSheetInputStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out Connectionfailed);

                if (spreadSheetInputStructure != null)
                {
                    int numOfVariables = spreadSheetInputStructure.NumberOfVariables;

                    object obj_var1 = _Specs.FirstVariableString;
                    object obj_var2 = _Specs.SecondVariableString;

                    // The sender must be a FrameworkElement or this cast throws. Its nearest
                    // Window ancestor supplies the owner handle for the native dialog.
                    IntPtr windowParentPointer = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

                    // The dialog reopens after each rejected choice. The loop ends either when the
                    // user cancels, which leaves both strings in the specs unchanged, or after a
                    // valid pair is stored.
                    while (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, windowParentPointer.ToInt32(), 
                        FLAGFOR_VARIABLE_DIALOG, true, null, Resource.ID_OBSERVEDVSPREDICTEDTITLE, 
                        Resource.ID_OBSERFREQ, 2, 1, 1, ref obj_var1, 
                        Resource.ID_EXPECTEDFREQ, 2, 1, 1, ref obj_var2))
                    {
                        // A choice with an empty observed or expected list is rejected. Any other
                        // combination is stored as typed.
                        if (NumberOfVariablesSpecifiedBy(obj_var1) < 1 || NumberOfVariablesSpecifiedBy(obj_var2) < 1)
                        {
                            ShowErrorMessage(ErrorMessages.CORR_SELECT_ATLEAST_TWO_VARS);
                        }
                        else
                        {
                            _Specs.FirstVariableString = obj_var1 as string;
                            _Specs.SecondVariableString = obj_var2 as string;
                            break;
                        }
                    }
                    
                    // Returning here means the closing error message appears only when the
                    // structure could not be read.
                    return;
                }
            }
            ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Lets the user pick grouping variables from input port 1. If the dialog is cancelled or
        /// its result does not convert to an index array, the specs stay untouched.
        /// </summary>
        void Parameters_event_Selectgroupingvariable(object sender, EventArgs e)
        {
            var _specs = ((ViewModelEventArgs)e).Parameters as ObservedVsExpectedSpecifications;

            bool bConnectionfailed = false;
            InputSpreadsheet spreadSheetInputStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, (int)InputPorts.InputPort1, out bConnectionfailed);
            if (spreadSheetInputStructure == null)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            int numOfVariables = spreadSheetInputStructure.NumberOfVariables;

            object objGroupingvariable = _specs.Groupingvariable;

            IntPtr windowParentPointer = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
            if (DataMinerHelper.VarSelDialog1(ThisNodePtr, (int)InputPorts.InputPort1, windowParentPointer.ToInt32(), (short)SELECTION_MODES.FLAG_MULTIPLE,
                null, Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 2, 1, numOfVariables, ref objGroupingvariable))
            {
                
                int[] indexes = SupportFunctions.ConvertToArray<int>(objGroupingvariable);

                if(indexes!=null)
                {
                    _specs.GroupingvariableDisplay.DisplayShortText = false;
                    // The display table and the stored names are both built from the same index
                    // array, so they stay in step.
                    _specs.GroupingvariableDisplay = VariableListToTableDisplay(indexes, spreadSheetInputStructure);
                    _specs.Groupingvariable = VariableIndexesToVariableNames(indexes, spreadSheetInputStructure, 0);
                }
            }
        }
        void Parameters_event_BygroupDialogCall(object sender, EventArgs e)
        {
            // ownerWindow is null when the sender is not a FrameworkElement or has no Window
            // ancestor. In that case the by-group dialog binds to the stored Parameters.
            Window ownerWindow = FindParent<Window>(sender as FrameworkElement);

            ByGroupDailog ByGroupWindow = new ByGroupDailog()
            {
                DataContext = ownerWindow != null ? ownerWindow.DataContext : Parameters,
                Owner = ownerWindow
            };
            ByGroupWindow.ShowDialog(HWNDParent, this);
        }

        void Parameters_event_DialogClose(object sender, EventArgs e)
        {
            // Setting DialogResult to true before closing makes ShowDialog in Edit report
            // acceptance, so the edited copy is kept.
            Window _window = FindParent<Window>(sender as FrameworkElement);
            if (_window != null)
            {
                _window.DialogResult = true;
                _window.Close();
            }
        }
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Because the view edits a copy, cancelling discards every change. The handlers below
            // are attached to the copy only.
            var copy = Parameters.CreateCopy() as ObservedVsExpectedParameters;
            copy.WireCommands(this);
            copy.Specifications.event_GroupVariableSelection += new EventHandler(Parameters_event_Selectgroupingvariable);
            copy.Specifications.event_OpenByGroupDialog += Parameters_event_BygroupDialogCall;
            copy.Specifications.event_OkButton += Parameters_event_DialogClose;

            AlreRen.DataMinerNodes.View.ObservedVsExpected View = new AlreRen.DataMinerNodes.View.ObservedVsExpected();
            View.DataContext = copy;

            // Both flags become true only on acceptance. On cancel they stay false.
            if (View.ShowDialog(HWNDParent, this) == true)
            {
                Parameters = View.DataContext as ObservedVsExpectedParameters;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
            else
                bOutputDatasetChanged = false;
        }

        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, 
            StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // Any input that is not an array ends the run with ppOutputData left null.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType!=typeof(System.Array))
            {
                return;
            }
            InputDescriptor _Stainputdescriptor = null;
            Array arr = (Array)inputDescriptorArray;

            // The array must hold exactly one element. With zero or several elements the
            // descriptor stays null and the method returns without output.
            if (arr.Length == 1)
                _Stainputdescriptor = arr.GetValue(arr.GetLowerBound(0)) as InputDescriptor;
            if (_Stainputdescriptor == null)
                return;

            // The startup dialog is switched to observed-versus-expected. Run then advances the
            // analysis, so the dialog cast below is the observed-versus-expected one.
            Analysis _Analysis = pThisNode.Application.Analysis(AnalysisIdentifier.Nonparametrics, _Stainputdescriptor);
            (_Analysis.Dialog as NonStartup).NonparametricStatistics=NonStatistics.nonObservedVsExpected;
            

            _Analysis.Run();
            

            var obsVsExpectedObject = (NonObservedVsExpected)_Analysis.Dialog;

            string inputVars = null;

            // Case weights and selection conditions are applied to the analysis already opened.
            // Each call also receives the UsePreviousVariableSelection flag.
            CaseWeight(_Analysis, DataMiner, pThisNode, 
                _Stainputdescriptor, Parameters.WeightVariable, 
                Parameters.Specifications.UsePreviousVariableSelection);

            SelectionConditions(_Analysis, DataMiner, pThisNode, 
                _Stainputdescriptor, Parameters.SelectionConditions, 
                Parameters.Specifications.UsePreviousVariableSelection);

            // The variable string is built only when the descriptor lists continuous dependent
            // variables or FirstVariablesCount is positive. For example, "A" and "B" give "A | B".
            // With both lists null the result is " | ", which has length 3 and is rejected by the
            // next check.
            if ((_Stainputdescriptor.ContinuousDependentVariablesString != null && _Stainputdescriptor.ContinuousDependentVariablesString.Length > 0) || Parameters.Specifications.FirstVariablesCount > 0)
            {
                inputVars = string.Format("{0} | {1}", Parameters.Specifications.FirstVariableString, Parameters.Specifications.SecondVariableString);
            }
            if (inputVars != null && inputVars.Length > 3)
            {
                obsVsExpectedObject.set_Variables(inputVars);

                // The summary is fetched if either the Summary flag or the scSummary output type
                // asks for it. The output type sends it downstream and the flag adds it to the
                // results, and both can apply at once.
                if (Parameters.Specifications.Summary || Parameters.OutputDocumentType == ObservedVsExpectedOutputDocumentTypes.scSummary)
                {
                    var outAnalysisSummary = obsVsExpectedObject.Summary;

                    if (Parameters.OutputDocumentType == ObservedVsExpectedOutputDocumentTypes.scSummary)
                    {
                        ppOutputData = GenerateDownstreamDoc(outAnalysisSummary);
                    }
                    if (Parameters.Specifications.Summary)
                        pResultsDocs.Add(outAnalysisSummary);

                    outAnalysisSummary = null;
                }
            }

            // Keeps the analysis object reachable until this point, so it is not collected while
            // its dialog and summary are still in use.
            GC.KeepAlive(_Analysis);
        }
        /// <summary>
        /// Always places the node in the analysis group.
        /// </summary>
        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAnalysis; } }
    }
}
