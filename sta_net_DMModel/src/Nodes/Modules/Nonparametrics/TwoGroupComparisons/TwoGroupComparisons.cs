/*
 * Runs a nonparametric two-group comparison as a data-mining node and lets the user set it up
 * through dialogs. Edit works on a copy of the node's parameters and hooks the copy's button
 * events to the handlers here. It shows the main dialog and keeps the copy only when the dialog
 * returns true. Each handler reads the structure of input 1, opens a native variable or code
 * selection dialog, and writes the choice back into the specifications. ExecuteModelBase starts
 * the nonparametrics analysis and switches it to two-group statistics. It then applies the stored
 * variables, codes and options, and adds the requested tests and plots to the results.
 */
using Window = System.Windows.Window;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

using STATISTICA;
using STANonparametrics;
using STATISTICADataMiner;
using AlreRen.STATISTICA.NET.Include.Support;

using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons;

namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.Nonparametrics.TwoGroupComparisons
{
    /// <summary>
    /// The Guid attribute holds the same value as the string returned by CLSID, so a change to one
    /// must be made to the other.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true), Guid("c9e2a28b-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class TwoGroupComparisons : DataMinerModelBase, IModelUnitTesting, IDMNode
    {
        #region Local Instance

        /// <summary>
        /// Typed view of the base _Parameters; the getter cast throws if _Parameters holds any
        /// other type, and the setter stores whatever it is given, which is how Edit adopts the
        /// edited copy.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons.TwoGroupComparisons Parameters
        {
            get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons.TwoGroupComparisons)_Parameters; }
            set { _Parameters = value; } // assignments are allowed
        }

        #endregion
        #region Support Methods
        #endregion
        #region IDMNode Implémentéinterface members

        /// <summary>
        /// This is the UUID that uniquely identifies this (concrete) node.
        /// </summary>
        public string CLSID { get { return "{c9e2a28b-3d45-11d4-9ff4-00c04fa0d540}"; } }

        #endregion Implémentéinterface members
        #region IModelUnitTesting members

        /// <summary>
        /// Returns a new default parameter object on every call, never a shared instance.
        /// </summary>
        public override ViewModelMainBase NewParameters => new ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons.TwoGroupComparisons();

        /// <summary>
        /// Validates the two plot variable lists against input 1. With bDeleteSpecsBasedOnData
        /// false, the first invalid list makes the method return false. With it true, invalid lists
        /// are set to null and the method returns true. Either way it returns false when there is
        /// no input source.
        /// </summary>
        public override bool CheckAndDeleteNodeSpecifications(ViewModelMainBase parameter, bool bDeleteSpecsBasedOnData)
        {
            // The base check runs first, but its result is ignored; only the checks below decide
            // the return value.
            base.CheckAndDeleteNodeSpecifications(parameter, bDeleteSpecsBasedOnData);
            bool bUsingMemFilter = false;
            InputSpreadsheet pSpr = null;

            // With no connected input there is no data to check against, so the method fails
            // whatever the mode.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // Index 1 selects the first input; bUsingMemFilter is filled by the call and not
                // used afterwards.
                pSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bUsingMemFilter);
            }
            else
            {
                return false;
            }

            // Assumes parameter is a DataMiningViewModelMainBase whose QuickSpecifications is this
            // node's specifications type; any other type throws on the cast.
            AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons.TwoGroupComparisonsSpecifications Specifications = (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons.TwoGroupComparisonsSpecifications)((DataMiningViewModelMainBase)parameter).QuickSpecifications;
            bool bOnPropertyEvents = true;
            // Property-change events are switched off only in delete mode, so clearing lists
            // raises no notifications; the previous state is kept to restore it below.
            if (bDeleteSpecsBasedOnData)
                bOnPropertyEvents = Specifications.EnableOnProperyChangeEvents(false);
            // A failing box-whisker list is cleared in delete mode; otherwise the method returns
            // before touching events, which were never switched off in that mode.
            if( !CheckVariables( ref pSpr, Specifications.BoxWhiskerPlotVariableList, !bDeleteSpecsBasedOnData ) )
            {
                if (bDeleteSpecsBasedOnData)
                    Specifications.BoxWhiskerPlotVariableList = null;
                else
                    return false;
            }
            // Same rule as above for the categorized-histogram list.
            if (!CheckVariables(ref pSpr, Specifications.CategorizedHistogramVariableList, !bDeleteSpecsBasedOnData))
            {
                if (bDeleteSpecsBasedOnData)
                    Specifications.CategorizedHistogramVariableList = null;
                else
                    return false;
            }

            // Restores the event state saved earlier instead of forcing it on, so a caller that
            // had events off keeps them off.
            if (bDeleteSpecsBasedOnData)
                Specifications.EnableOnProperyChangeEvents(bOnPropertyEvents);

            return true;
        }

        #endregion IModelUnitTesting members
        #region Local Event Support

        #region *******************************      Event Handlers      *******************************
        /// <summary>
        /// This is called to select the box and whisker plot variables.
        /// </summary>
        /// <param name="sender"> Sender <c>object</c></param>
        /// <param name="e"> Event arguments. <c>EventArgs</c></param>
        private void _Parameters__SelectBoxVariable(object sender, EventArgs e)
        {
            // Handles the box-whisker variable button; e must be a ViewModelEventArgs carrying the
            // specifications, or the cast throws.
            var parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons.TwoGroupComparisonsSpecifications)((ViewModelEventArgs)e).Parameters;
            bool bUsingMemFilter = false;
            // The structure is read again on each click, so the dialog lists the variables of the
            // input as it is now.
            InputSpreadsheet pSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bUsingMemFilter);

            // Without a structure there is nothing to list, so the user gets an error and the
            // selection stays as it was.
            if (pSpr == null)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            int variableCount = pSpr.NumberOfVariables;
            // The current list is passed in as the dialog's starting selection and replaced
            // through the ref argument.
            object vars = parameters.BoxWhiskerPlotVariableList;
            // Native handle of the WPF window that holds the button, used as owner of the native
            // selection dialog.
            IntPtr handle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

            // The stored list changes only when this call returns true; otherwise vars is ignored
            // and the previous list stays.
            if (DataMinerHelper.VarSelDialog1(
                ThisNodePtr,
                1,
                (int)handle,
                1,
                null,
                Resource.ID_COMPAREMULTIPLEINDEPENDENT_BOXWHISKERPLOT,
                Resource.ID_SELECTEDPLOTVARIABLES,
                0,
                1,
                variableCount,
                ref vars))
            {
                // A null conversion result leaves the list unchanged.
                int[] selectedVars = SupportFunctions.ConvertToArray<int>(vars);
                if (selectedVars != null)
                {
                    // Selected column numbers are stored as variable names, not numbers, which is
                    // the form CheckVariables later checks against the input.
                    parameters.BoxWhiskerPlotVariableList = VariableIndexesToVariableNames(selectedVars, pSpr, 0);
                }
            }
        }

        /// <summary>
        /// Histogram counterpart of the box-whisker handler: same steps, differing only in the
        /// dialog title resource and the list it writes.
        /// </summary>
        private void _Parameters__SelectHistogramvariable(object sender, EventArgs e)
        {
            var parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons.TwoGroupComparisonsSpecifications)((ViewModelEventArgs)e).Parameters;
            bool bUsingMemFilter = false;
            InputSpreadsheet pSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bUsingMemFilter);

            if (pSpr == null)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            int variableCount = pSpr.NumberOfVariables;
            object vars = parameters.CategorizedHistogramVariableList;
            IntPtr handle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

            if (DataMinerHelper.VarSelDialog1(
                ThisNodePtr,
                1,
                (int)handle,
                1,
                null,
                Resource.ID_COMPAREMULTIPLEINDEPENDENT_CATEGORIZEDHISTOGRAMPLOT,
                Resource.ID_SELECTEDPLOTVARIABLES,
                0,
                1,
                variableCount,
                ref vars))
            {
                int[] selectedVars = SupportFunctions.ConvertToArray<int>(vars);
                if (selectedVars != null)
                {
                    parameters.CategorizedHistogramVariableList = VariableIndexesToVariableNames(selectedVars, pSpr, 0);
                }
            }
        }

        /// <summary>
        /// This event is raised when the user hits the Variable Selection button
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e"></param>
        private void Parameters_event_SelectVariables(object sender, EventArgs e)
        {
            // Opens a two-list dialog for dependent variables and a single grouping variable. On
            // accept it stores both variable strings and fills Group1 and Group2 with the first
            // two grouping codes, in the order they first appear in the data.
            bool bUsingMemFilter = false;
            InputSpreadsheet pSpr;
            AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons.TwoGroupComparisonsSpecifications parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons.TwoGroupComparisonsSpecifications)((ViewModelEventArgs)e).Parameters;
            // With no input source the click does nothing and shows no message.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // A failure while reading the structure is treated the same as a null structure.
                try
                {
                    pSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bUsingMemFilter);
                }
                catch (Exception)
                {
                    pSpr = null;
                }

                if (pSpr == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                int variableCount = pSpr.NumberOfVariables;
                object oFirstVariables = parameters.FirstVariableString;
                object oSecondVariable = parameters.SecondVariableString;

                IntPtr wHandle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                // Both current strings are passed in as starting selections; the grouping list
                // takes exactly one variable.
                if (DataMinerHelper.VarSelDialog2(
                    ThisNodePtr
                   , 1
                   , (int)wHandle
                   , FLAGFOR_VARIABLE_DIALOG
                   , true
                    , null
                   , Resource.ID_COMPARETWOINDEPENDENT_VARIABLESELECTION_TITLE
                   , Resource.ID_COMPARETWOINDEPENDENT_DEPENDENTVARIABLES
                   , 2
                   , 1
                   , variableCount
                   , ref oFirstVariables
                   , Resource.ID_COMPARETWOINDEPENDENT_GROUPINGVARIABLE
                   , 1
                   , 1
                   , 1
                   , ref oSecondVariable
                   )
                 )
                {
                    // The display is reset before the new strings are assigned, so it is rebuilt
                    // from the new selection.
                    parameters.ResetDisplayOnVariableSelection();
                    parameters.FirstVariableString = oFirstVariables as string;
                    parameters.SecondVariableString = oSecondVariable as string;

                    // Group codes are derived only when a grouping variable was chosen; otherwise
                    // Group1 and Group2 keep their old values.
                    if (parameters.SecondVariablesCount > 0)
                    {
                        Array itemValues;
                        object itemNames;
                        //code added for codes selection
                        int[] nSel = VariablesStringToIntegerArray(oSecondVariable as string);
                        ((Spreadsheet)pSpr).GetUniqueValues(nSel[0], true,
                                             out itemValues,
                                             out itemNames);

                        //code written to get selected code value, i.e. code data, 
                        // Weight ID, and passed to C++ part from C# part.



                        long n = ((Spreadsheet)pSpr).NumberOfCases;
                        // Both this column and itemValues are read as 1-based arrays, which is why
                        // each index below is shifted by one.
                        Array nData = ((Spreadsheet)pSpr).get_VData(nSel[0]);
                        long i, iIndex;
                        // Maps the first case row where each unique value occurs to that value's
                        // 1-based position; keys are rows, so Values comes out in order of first
                        // appearance. Example: unique values 3,5,7 and a column 5,3,5,7 give {1:2,
                        // 2:1, 4:3}, so Values is 2,1,3.
                        SortedDictionary<long, long> occuranceIndex = new SortedDictionary<long, long>();
                        for (i = 0; i < itemValues.Length; i++)
                        {
                            for (iIndex = 0; iIndex < n; iIndex++)
                            {
                                // Exact double equality; a unique value that no case matches adds
                                // no entry.
                                if ((double)nData.GetValue(iIndex + 1) == (double)itemValues.GetValue(i + 1))
                                {
                                    // Only the first matching row matters, so the scan for this
                                    // value stops here.
                                    occuranceIndex.Add(iIndex + 1, i + 1);
                                    break;
                                }
                            }
                        }

                        // itemNamesArray is 0-based while itemValues is 1-based, hence firstIndex
                        // - 1 for names and firstIndex for values.
                        string[] itemNamesArray = Funcs.ConvertToArray<string>(itemNames);
                        if (itemNamesArray != null && itemValues != null)
                        {
                            // At least two coded names are needed to fill both groups; otherwise
                            // both groups are cleared below.
                            if (itemNamesArray.Length >= 2)
                            {

                                // Continuing the example, firstIndex is 2 (value 5) and
                                // secondIndex is 1 (value 3), so Group1 is 5's label and Group2 is
                                // 3's.
                                long firstIndex = occuranceIndex.Values.ElementAt(0);
                                long secondIndex = occuranceIndex.Values.ElementAt(1);

                                // A text label is used with its formatting stripped; an empty
                                // label falls back to the numeric value as text.
                                if (itemNamesArray[firstIndex - 1].Length > 0)
                                    parameters.Group1 = pSpr.StripFormatting(itemNamesArray[firstIndex - 1]);
                                else
                                    parameters.Group1 = Convert.ToString(itemValues.GetValue(firstIndex));

                                if (itemNamesArray[secondIndex - 1].Length > 0)
                                    parameters.Group2 = pSpr.StripFormatting(itemNamesArray[secondIndex - 1]);
                                else
                                    parameters.Group2 = Convert.ToString(itemValues.GetValue(secondIndex));
                            }
                            else
                            {
                                // With fewer than two codes, both groups are emptied so no codes
                                // from an earlier grouping variable remain.
                                parameters.Group1 = "";
                                parameters.Group2 = "";
                            }
                        }
                    }
                }
                else
                {
                    // A cancelled dialog leaves every specification unchanged.
                    return;
                }
            }
        }

        /// <summary>
        /// This is called to select the grouping variable.
        /// </summary>
        /// <param name="sender">Button Clicked</param>
        /// <param name="e"></param>
        private void Parameters_event_Selectgroupingvariable(object sender, EventArgs e)
        {
            // Picks variables through a single-list dialog and stores them twice, as a table
            // display and as a list of variable names.
            var parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons.TwoGroupComparisonsSpecifications)((ViewModelEventArgs)e).Parameters;
            bool bUsingMemFilter = false;
            InputSpreadsheet pSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bUsingMemFilter);

            if (pSpr == null)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            int variableCount = pSpr.NumberOfVariables;
            object vars = parameters.Groupingvariable;
            IntPtr handle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

            if (DataMinerHelper.VarSelDialog1(
                ThisNodePtr,
                1,
                (int)handle,
                1,
                null,
                Resource.ID_VARIABLESELECTION_TITLE,
                Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT,
                2,
                1,
                variableCount,
                ref vars))
            {
                int[] selectedVars = SupportFunctions.ConvertToArray<int>(vars);
                if (selectedVars != null)
                {
                    parameters.GroupingvariableDisplay.DisplayShortText = false;
                    // The display is rebuilt from the selected column numbers, while
                    // Groupingvariable keeps the names.
                    parameters.GroupingvariableDisplay = VariableListToTableDisplay(selectedVars, pSpr);
                    parameters.Groupingvariable = VariableIndexesToVariableNames(selectedVars, pSpr, 0);
                }
            }
        }

        /// <summary>
        /// This method handles the ByGroupDialogCall event.
        /// </summary>
        /// <param name="sender">Sender: Var Select Button</param>
        /// <param name="e">EventArgs</param>
        private void Parameters_event_BygroupDialogCall(object sender, EventArgs e)
        {
            // The by-group dialog is shown modally, owned by the window that holds the button.
            Window parentWindow = FindParent<Window>((FrameworkElement)sender);
            // The by-group dialog binds to the parameters being edited in the owning window.
            ByGroupDailog _byGroup = new ByGroupDailog()
            {
                DataContext = parentWindow.DataContext,
                Owner = parentWindow
            };
            _byGroup.ShowDialog(HWNDParent, this);

        }

        /// <summary>
        /// This method will call the cmdSelectCodes Dialog on the first group code.
        /// </summary>
        /// <param name="sender">push button</param>
        /// <param name="e">EventArgs</param>
        private void _Parameters__SelectGroup1Code(object sender, EventArgs e)
        {
            // Lets the user pick the code for group 1 from the codes of the grouping variable
            // stored in SecondVariableString.
            bool bUsingMemFilter = false;
            InputSpreadsheet pSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bUsingMemFilter);

            if (pSpr == null)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            Window parent = FindParent<Window>((FrameworkElement)sender);

            AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons.TwoGroupComparisonsSpecifications parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons.TwoGroupComparisonsSpecifications)((ViewModelEventArgs)e).Parameters;

            // There seems to be a bug in the DM dialog method that does not update the values once it starts.
            // Hence we have to obtain the variables and start selecting them; probably easier as a list.
            string[] selVars = VariablesStringToArray(parameters.SecondVariableString);
            string code = parameters.Group1;
            // The current Group1 value is passed as the starting code; null back means the dialog
            // was cancelled or the variable was not found, and Group1 is kept.
            string c = Selectcode(selVars[0], code, pSpr, parent);
            if (c != null)
                parameters.Group1 = c;

        }

        /// <summary>
        /// This method will call the cmdSelectCodes Dialog on the second group code.
        /// </summary>
        /// <param name="sender">push button</param>
        /// <param name="e">EventArgs</param>
        private void _Parameters__SelectGroup2Code(object sender, EventArgs e)
        {
            bool bUsingMemFilter = false;
            InputSpreadsheet pSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bUsingMemFilter);

            if (pSpr == null)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            Window parent = FindParent<Window>((FrameworkElement)sender);
            AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons.TwoGroupComparisonsSpecifications parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons.TwoGroupComparisonsSpecifications)((ViewModelEventArgs)e).Parameters;
            // There seems to be a bug in the DM dialog method that does not update the values once it starts.
            // Hence we have to obtain the variables and start selecting them; probably easier as a list.
            string[] selVars = VariablesStringToArray(parameters.SecondVariableString);
            // Same flow as group 1, but reading and writing Group2.
            string code = parameters.Group2;
            string c = Selectcode(selVars[0], code, pSpr, parent);
            if (c != null)
                parameters.Group2 = c;
        }

        /// <summary>
        /// Finds the 1-based column whose name, with formatting stripped, equals var. It opens the
        /// codes dialog on that column with code as the starting value. It returns the chosen code
        /// on accept, and null when the variable is missing or the dialog is cancelled.
        /// </summary>
        private string Selectcode(string var, string code, InputSpreadsheet pSpr, System.Windows.Window parent)
        {
            int[] index = new int[1];

            for (int j = 1; j <= pSpr.NumberOfVariables; j++)
            {
                // string.Compare is case-sensitive here, so a name that differs only in case is
                // not found.
                if (string.Compare(pSpr.StripFormatting(pSpr[j]), var) == 0)
                {
                    index[0] = j;
                    break;
                }
            }

            // Column numbers start at 1, so an index still 0 means no column matched.
            if (index[0] == 0)
            {
                string message = String.Format("{0}\nVariable {1} not found", (Resource.INVALID_VARIABLE_SELECTION_FOR_CODES), var);
                ModelBase.ShowErrorMessage(parent, message);
                return null;
            }

            int i;
            // One entry per variable in index, each set to 1 by the loop below.
            int[] nOut = new int[index.Length];
            int[] nIn = new int[index.Length];

            for (i = 0; i < index.Length; i++)
            {
                nOut[i] = 1;
                nIn[i] = 1;
            }

            string title = Resource.ID_SELECTCODETITLE;
            string outCode = null;
            IntPtr handle = new WindowInteropHelper(parent).Handle;
            // The full int range is passed as the code limits, and code carries the starting
            // selection in and the result out.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr,
                1,
                (int)handle,
                title,
                0,
                (object)index,
                (object)nOut,
                (object)nIn,
                int.MinValue,
                int.MaxValue,
                ref code))
            {
                outCode = code;
            }
            return outCode;
        }
        #endregion
        /// <summary>
        /// Setting DialogResult to true is what Edit checks before adopting the edited copy; when
        /// no parent window is found, nothing happens.
        /// </summary>
        private void Parameters_event_DialogClose(object sender, EventArgs e)
        {
            Window parent = FindParent<Window>((FrameworkElement)sender);
            if (parent != null)
            {
                parent.DialogResult = true;
                parent.Close();
            }
        }

        #region BoxWhiskerPlotCommand

        /// <summary>
        /// Opens the box-whisker type dialog bound to the same specifications object as the main
        /// dialog, owned by the main dialog's window.
        /// </summary>
        private void BoxWhiskerPlotCommandMethod(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons.TwoGroupComparisonsSpecifications p = (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons.TwoGroupComparisonsSpecifications)((ViewModelEventArgs)e).Parameters;
            Window parentWindow = FindParent<Window>((System.Windows.FrameworkElement)sender);
            BoxWhiskerType _Dlg = new BoxWhiskerType()
            {
                DataContext = p,
                Owner = parentWindow
            };
            _Dlg.ShowDialog(HWNDParent, this);
        }

        /// <summary>
        /// Closes only the box-whisker type dialog with a true result; the main dialog stays open.
        /// </summary>
        private void BoxWhiskerPlotDialogOKCommandMethod(object sender, EventArgs e)
        {
            Window parent = FindParent<Window>((FrameworkElement)sender);
            if (parent != null)
            {
                parent.DialogResult = true;
                parent.Close();
            }
        }
        #endregion BoxWhiskerPlotCommand
        #endregion
        /// <summary>
        /// Edits a copy so that cancelling leaves the node's parameters untouched. The handlers are
        /// attached to the copy only. On accept, both change flags are set to true, whether or not
        /// anything was actually changed.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons.TwoGroupComparisons p = (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons.TwoGroupComparisons)this.Parameters.CreateCopy();
            // Commands are wired before the events are attached and before the form binds to the
            // copy, so every button is connected once the dialog opens.
            p.WireCommands(this);
            p.Specifications.event_PredictorCodesGroup1Selection += _Parameters__SelectGroup1Code;
            p.Specifications.event_PredictorCodesGroup2Selection += _Parameters__SelectGroup2Code;
            p.Specifications.event_Boxvariable += _Parameters__SelectBoxVariable;
            p.Specifications.event_histogramvariable += _Parameters__SelectHistogramvariable;
            p.Specifications.event_GroupVariableSelection += Parameters_event_Selectgroupingvariable;
            p.Specifications.event_OpenByGroupDialog += Parameters_event_BygroupDialogCall;
            p.Specifications.event_OkButton += Parameters_event_DialogClose;
            p.Specifications.event_SelectVariables += Parameters_event_SelectVariables;
            p.Specifications.event_BoxWhiskerPlotClicked += BoxWhiskerPlotCommandMethod;
            p.Specifications.event_BoxWhiskerPlotDialogOKClicked += BoxWhiskerPlotDialogOKCommandMethod;
            AlreRen.DataMinerNodes.View.TwoGroupComparisons bForm = new AlreRen.DataMinerNodes.View.TwoGroupComparisons();
            bForm.DataContext = p;
            // Only an explicit true counts as accept; false and null both mean cancel.
            bool? bDialogResult = bForm.ShowDialog(HWNDParent, this);
            if (bDialogResult.HasValue && bDialogResult.Value)
            {
                // Takes the object back from the form's DataContext, which is the copy p unless a
                // dialog replaced it.
                this.Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons.TwoGroupComparisons)bForm.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
            else
                bOutputDatasetChanged = false;
        }

        /// <summary>
        /// Runs the two-group analysis and adds results to pResultsDocs. ppOutputData stays null
        /// unless the chosen output document type matches a test that runs.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // Any array type has Array as its base type, so this rejects everything but an array;
            // anything else leaves no output.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                return;
            }
            InputDescriptor InputDescriptor = null;
            // A descriptor is taken only when there is exactly one input; otherwise the analysis
            // is started with a null descriptor.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // The lower bound is read instead of assuming 0, since arrays passed in this way
                // may not start at 0.
                InputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }

            // The order matters: choose two-group statistics on the startup dialog, then Run,
            // after which the analysis dialog is the two-group dialog that is cast below.
            Analysis pBasAnalysis = (Analysis)pThisNode.Application.Analysis(AnalysisIdentifier.scNonparametrics, InputDescriptor);
            NonStartup dlg = (NonStartup)pBasAnalysis.Dialog;
            dlg.NonparametricStatistics = NonStatistics.STANonTwoGroups;
            pBasAnalysis.Run();
            NonTwoGroups pNonTwoGroups = ((NonTwoGroups)pBasAnalysis.Dialog);
            string lVars = null;
            // Builds the variable spec as "dependents | grouping"; for example "3-5" and "7" give
            // "3-5 | 7".
            lVars = String.Format("{0} | {1}", Parameters.Specifications.FirstVariableString, Parameters.Specifications.SecondVariableString);
            // Case weights and selection conditions are applied to the analysis before any
            // variables or tests are set.
            CaseWeight(pBasAnalysis, DataMiner, pThisNode, InputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(pBasAnalysis, DataMiner, pThisNode, InputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);
            if (lVars != null)
            {
                // Variables and codes are set only when a grouping source exists, either
                // categorical predictors on the input or a stored grouping variable string.
                if ((InputDescriptor != null && InputDescriptor.CategoricalPredictorsString.Length > 0) || Parameters.Specifications.SecondVariableString != null)
                {
                    pNonTwoGroups.set_Variables(lVars);
                    pNonTwoGroups.set_CodeForGroup1(Parameters.Specifications.Group1);
                    pNonTwoGroups.set_CodeForGroup2(Parameters.Specifications.Group2);
                    pNonTwoGroups.PLevelForHighlighting = Parameters.Specifications.Pvalue;
                    // The boolean option is passed as 1 or 0.
                    pNonTwoGroups.MannWhitneyUContinuityCorrection = Parameters.Specifications.ContinuityCorrection ? 1 : 0;

                    // A test is computed when it is either asked for as a result or chosen as the
                    // output type. It feeds the output only when it is the output type, and goes
                    // to the results only when it is ticked.
                    if (Parameters.Specifications.WaldWolfowitz || Parameters.OutputDocumentType == TwoGroupComparisonsOutputDocumentTypes.scWaldWolfowitz)
                    {
                        object waldWolfowitzRunsTest = pNonTwoGroups.WaldWolfowitzRunsTest;
                        if (Parameters.OutputDocumentType == TwoGroupComparisonsOutputDocumentTypes.scWaldWolfowitz)
                            ppOutputData = GenerateDownstreamDoc(waldWolfowitzRunsTest);
                        if (Parameters.Specifications.WaldWolfowitz)
                            pResultsDocs.Add(waldWolfowitzRunsTest);
                        waldWolfowitzRunsTest = null;
                    }
                    if (Parameters.Specifications.KolmogorovSmirnov || Parameters.OutputDocumentType == TwoGroupComparisonsOutputDocumentTypes.scKolmogorovSmirnov)
                    {
                        object kolmogorovSmirNovTest = pNonTwoGroups.KolmogorovSmirnovTwoSampleTest;
                        if (Parameters.OutputDocumentType == TwoGroupComparisonsOutputDocumentTypes.scKolmogorovSmirnov)
                            ppOutputData = GenerateDownstreamDoc(kolmogorovSmirNovTest);
                        if (Parameters.Specifications.KolmogorovSmirnov)
                            pResultsDocs.Add(kolmogorovSmirNovTest);
                        kolmogorovSmirNovTest = null;
                    }
                    if (Parameters.Specifications.MannWhitney || Parameters.OutputDocumentType == TwoGroupComparisonsOutputDocumentTypes.scMannWhitney)
                    {
                        object mannWhitneyUTest = pNonTwoGroups.MannWhitneyUTest;
                        if (Parameters.OutputDocumentType == TwoGroupComparisonsOutputDocumentTypes.scMannWhitney)
                        {
                            ppOutputData = GenerateDownstreamDoc(mannWhitneyUTest);
                        }
                        if (Parameters.Specifications.MannWhitney)
                        {
                            pResultsDocs.Add(mannWhitneyUTest);
                        }
                        mannWhitneyUTest = null;
                    }
                    // ResultsVariables is set only when the plot has its own list. If the
                    // histogram list is empty, it keeps the box-whisker list set above, or its
                    // earlier value.
                    if (Parameters.Specifications.BoxWhisker)
                    {
                        if (Parameters.Specifications.BoxWhiskerPlotVariableList != null && Parameters.Specifications.BoxWhiskerPlotVariableList.Length != 0)
                        {
                            pNonTwoGroups.ResultsVariables = Parameters.Specifications.BoxWhiskerPlotVariableDisplay.DisplayText;
                        }
                        pResultsDocs.Add(pNonTwoGroups.BoxWhiskerPlot);
                    }
                    if (Parameters.Specifications.CategorizedHistogram)
                    {
                        if (Parameters.Specifications.CategorizedHistogramVariableList != null && Parameters.Specifications.CategorizedHistogramVariableList.Length != 0)
                        {
                            pNonTwoGroups.ResultsVariables = Parameters.Specifications.CategorizedHistogramVariableDisplay.DisplayText;
                        }
                        pResultsDocs.Add(pNonTwoGroups.CategorizedHistogram);
                    }
                }
            }
            // Keeps the analysis object alive until the end, so the objects taken from it are not
            // released while still in use.
            GC.KeepAlive(pBasAnalysis);
        }
        #region IDMNode Members

        /// <summary>
        /// Places this node among the analysis nodes.
        /// </summary>
        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementAnalysis;
            }
        }

        #endregion
    }
}
