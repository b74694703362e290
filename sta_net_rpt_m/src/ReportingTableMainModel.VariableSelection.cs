/*
 * Handlers behind the reporting-table dialogs, plus a helper that builds code strings for an axis
 * tree. Most handlers open a spreadsheet selection dialog through dynamic COM calls on the input
 * spreadsheet, then store the chosen variable indexes on a group object as descriptors or names.
 * The OK and Cancel handlers close the child window and call ShowDialog to bring the main dialog
 * back. Most handlers also switch the analysis option AutoMinimize around a modal step and release
 * that option COM object afterwards. EditCorrespondingDialog saves the current AutoMinimize in
 * RestoreWindowState so that the OK handlers can restore it later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using Window = System.Windows.Window;
using AlreRen.STATISTICA.NET.Include.Support;
using STATISTICA;
using AlreRen.STATISTICA.NET.Include;

using System.Runtime.InteropServices;
using Newtonsoft.Json;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;
using AlreRen.STATISTICA.Solution.ReportingTable.View;
using System.Windows.Interop;
using System.Windows.Controls;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model
{
    public partial class ReportingTableMainModel : ModelBase, IModel
    {
        /// <summary>
        /// Returns distinct code strings with one digit per variable of the axis root's BindingMap,
        /// always led by the all-zero string. Every variable in BindingMap must be a key of
        /// CatNumMap, or the lookup throws. Example: variables A (slot 0) and B (slot 1),
        /// dflt_codes [1,1], and one nesting [A,B] whose nodes aggregate {2} and {3}. This gives
        /// "21", then "03" (A now 0), then "00", then defaults "11". After "00" is removed and
        /// reinserted first, the result is "00" followed by "21", "03" and "11" in HashSet order.
        /// </summary>
        static IEnumerable<string> WildCodes(
            int[] dflt_codes,
            Dictionary<VariableDescriptor, int> CatNumMap,
            AxisTree axis
            )
        {
            // Ordering by slot index makes each string's digit positions follow the CatNumMap slot
            // order.
            List<VariableDescriptor> wivars = axis.Root.BindingMap.Select(p => p.Key).OrderBy(p => CatNumMap[p]).ToList();
            var addcodes = new HashSet<string>();
            // One builder is reused for every string; each use first resets its Length to 0.
            var sb = new StringBuilder(wivars.Count);
            foreach (
                    IList<VariableBinding> nesting in axis.Root.Nestings
                )
            {
                // Every slot starts at 7, so variables outside the current nesting keep 7 in each
                // string built for it.
                var arr = new int[dflt_codes.Length];
                for (int i = 0; i < arr.Length; i++)
                {
                    arr[i] = 7;
                }
                foreach (VariableBinding vb in nesting)
                {
                    arr[CatNumMap[vb.m_vardesc]] = dflt_codes[CatNumMap[vb.m_vardesc]];
                }
                // Each variable in turn takes each of its aggregate codes, with earlier variables
                // already zeroed. Its slot is set to 0 afterwards, so later strings see it as 0.
                foreach (VariableBinding lastVb in nesting)
                {
                    foreach (int aggr in lastVb.m_treenode.AggregateCodes)
                    {
                        arr[CatNumMap[lastVb.m_vardesc]] = aggr;
                        sb.Length = 0;
                        foreach (VariableDescriptor vardesc in wivars)
                        {
                            sb.Append(arr[CatNumMap[vardesc]].ToString());
                        }
                        addcodes.Add(sb.ToString());
                    }
                    arr[CatNumMap[lastVb.m_vardesc]] = 0;
                }
                // After the loop, every variable of the nesting is 0, so this adds the string
                // where the whole nesting is 0 and the rest stay 7.
                sb.Length = 0;
                foreach (VariableDescriptor vardesc in wivars)
                {
                    sb.Append(arr[CatNumMap[vardesc]].ToString());
                }
                addcodes.Add(sb.ToString());
            }
            sb.Length = 0;
            foreach (VariableDescriptor vardesc in wivars)
            {
                sb.Append(dflt_codes[CatNumMap[vardesc]].ToString());
            }
            // With no bound variables the builder is empty, and the empty string is not added.
            if (sb.Length > 0)
            {
                addcodes.Add(sb.ToString());
            }
            // The all-zero string is removed wherever it fell in the set and reinserted at index
            // 0. It is then always first and never repeated.
            string prohibited = new string('0', wivars.Count);
            addcodes.Remove(prohibited);
            var ret = addcodes.ToList();
            ret.Insert(0, prohibited);
            return ret;
        }
        /// <summary>
        /// Turns AutoMinimize on, then releases the option COM object fetched here.
        /// </summary>
        private void Parameters_event_MinimizeDialog(object sender, ReportingTableDialog parameters)
        {
            ReportingTableAnalysisContainer container = ReportingTableAnalysisContainer;
            AnalysisOption option = container.ContainerAnalysis.AnalysisOption;
            option.AutoMinimize = true;
            Marshal.FinalReleaseComObject(option);
        }
        private void Parameters_event_MultiDichCodeSelection(object sender, MultivalueGroup parameters)
        {//параметрами являются MultipleDichotomyCodeTextLabel и DichotomyLevel
            Funcs.FindParent<Window>(sender as FrameworkElement);
            string MultipleDichotomyCodeTextLabel = "";
            // One-element arrays carry the current choice into the COM dialog and receive the
            // user's choice back, because the arrays are passed by reference.
            int[] selectedVariablesN = new int[1];
            int[] SelectVariablesRequired = new int[1];
            int[] SelectVariablesMaximum = new int[1];
            int[] multipleDichotomyCode = new int[1];
            int[] multipleDichotomySelected = new int[1];
            SelectVariablesRequired[0] = 1;
            SelectVariablesMaximum[0] = 1;
            // First() throws InvalidOperationException when the group has no variables, so at
            // least one is required.
            selectedVariablesN[0] = parameters.GroupVariables.First().variableindex;
            // A code is preselected only when a label exists; otherwise the selected flag and code
            // stay 0.
            if (!string.IsNullOrEmpty(parameters.MultipleDichotomyCodeTextLabel))
            {
                multipleDichotomySelected[0] = 1;
                multipleDichotomyCode[0] = parameters.MultipleDichotomyCode;
            }
            dynamic ss = m_iss;
            // PushReferences and PopReferences are paired in try/finally, so PopReferences runs
            // even if the dialog call throws.
            try
            {
                PushReferences();
                // A return value of 1 means the user accepted the dialog; any other value leaves
                // the group unchanged.
                if (ss.InternalCodeSelectionDialog1(1, Resource.ID_MULTIPLEDICHOTOMYCODES, (int)CodeSelectionOptions.CodeSelectionOptions_AllCodesAllowed,
                    (int)CodeSelectionOptions.CodeSelectionOptions_OnlySingleVariableCodes, selectedVariablesN, SelectVariablesRequired, SelectVariablesMaximum,
                    int.MinValue, int.MaxValue, multipleDichotomySelected, 1, multipleDichotomyCode, MultipleDichotomyCodeTextLabel) == 1)
                {
                    // DichotomyLevel is written only when the chosen code differs from the group's
                    // current MultipleDichotomyCode.
                    if (multipleDichotomyCode[0] != parameters.MultipleDichotomyCode)
                    {
                        parameters.DichotomyLevel = multipleDichotomyCode[0];
                    }
                }
            }
            finally
            {
                ss = null;
                PopReferences();
            }
        }

        /// <summary>
        /// Commits the multiple-response window. A group with no variables only shows an error, and
        /// the window stays open.
        /// </summary>
        private void Parameters_event_MROk(object sender, MultivalueGroup parameters)
        {
            var win = Funcs.FindParent<Window>((FrameworkElement)sender);
            if (parameters.GroupVariables != null && parameters.GroupVariables.Any())
            {
                // OpenthroughView is set when EditCorrespondingDialog opened an existing entry.
                // Rows, columns, statistics and layers are then told about the renamed item and
                // the list is refreshed. A new group is passed to UpdateVariableListCollection
                // instead.
                if (parameters.OpenthroughView)
                {
                    parameters.VMobject.Rows.RecursiveNotifyNameChange(parameters.VMobject.Rows.Root.ChildNodes, parameters.VMobject.VariableItemCollections[parameters.VMobject.VariableListSelectedIndex], null);
                    parameters.VMobject.Columns.RecursiveNotifyNameChange(parameters.VMobject.Columns.Root.ChildNodes, parameters.VMobject.VariableItemCollections[parameters.VMobject.VariableListSelectedIndex], null);
                    parameters.VMobject.Statistics.RecursiveNotifyNameChange(parameters.VMobject.Statistics.Root.ChildNodes, parameters.VMobject.VariableItemCollections[parameters.VMobject.VariableListSelectedIndex], null);
                    parameters.VMobject.Layers.RecursiveNotifyNameChange(parameters.VMobject.Layers.Root.ChildNodes, parameters.VMobject.VariableItemCollections[parameters.VMobject.VariableListSelectedIndex], null);
                    parameters.VMobject.RefreshVariableItemCollection();
                }
                else
                {
                    parameters.VMobject.UpdateVariableListCollection(parameters);
                }

                // Closing with DialogResult true ends the child's modal loop. AutoMinimize then
                // gets back the value saved when the window opened, and the main dialog reopens.
                if (win != null)
                {
                    win.DialogResult = true;
                    win.Close();
                    ReportingTableAnalysisContainer container = ReportingTableAnalysisContainer;
                    AnalysisOption option = container.ContainerAnalysis.AnalysisOption;
                    option.AutoMinimize = parameters.RestoreWindowState;
                    Marshal.FinalReleaseComObject(option);
                    ShowDialog();
                }
            }
            else if (win != null)
            {
                System.Windows.MessageBox.Show(Resource.ID_ERROR_SELECT_VARIABLE);
            }
        }

        /// <summary>
        /// Commits the frequency-table window. With EnableFrequencyTable set, it creates a new pair
        /// of list entries; otherwise it edits an existing pair.
        /// </summary>
        private void Parameters_event_FTOk(object sender, CrossTableGroup parameters)
        {
            var win = Funcs.FindParent<Window>((FrameworkElement)sender);
            if (parameters.VMobject.EnableFrequencyTable)
            {
                if (parameters.FirstGroupVariables != null && parameters.FirstGroupVariables.Any())
                {
                    // A copy is made before the original is changed. The original is added with
                    // FrequencyVariableType None and the copy with Variables, so one OK adds two
                    // entries.
                    var crosstableRight = new CrossTableGroup(parameters);
                    parameters.FlagFrequencyVariableType = CrossTableGroup.FrequencyVariableType.None;
                    parameters.VMobject.UpdateVariableListCollection(parameters);
                    crosstableRight.FlagFrequencyVariableType = CrossTableGroup.FrequencyVariableType.Variables;
                    parameters.VMobject.UpdateVariableListCollection(crosstableRight);

                    if (win != null)
                    {
                        win.DialogResult = true;
                        win.Close();
                        ReportingTableAnalysisContainer container = ReportingTableAnalysisContainer;
                        AnalysisOption option = container.ContainerAnalysis.AnalysisOption;
                        option.AutoMinimize = parameters.RestoreWindowState;
                        Marshal.FinalReleaseComObject(option);
                        ShowDialog();
                    }
                }
                else if (win != null)
                {
                    System.Windows.MessageBox.Show(Resource.ID_ERROR_SELECT_VARIABLE);
                    return;
                }
            }
            else if (parameters.FirstGroupVariables != null && parameters.FirstGroupVariables.Any())
            {
                // When editing, the selected entry and its neighbour form the pair. The levels
                // entry pairs with the one after it, the variables entry with the one before.
                var RighttCrossTableGroup = parameters.VMobject.VariableItemCollections[parameters.VMobject.VariableListSelectedIndex] as CrossTableGroup;
                // If the selected entry is not a CrossTableGroup, or its neighbour is not one, the
                // handler returns without changing anything.
                var crossTableGroup = RighttCrossTableGroup == null ? null : (RighttCrossTableGroup.IsLevelsNode ? parameters.VMobject.VariableItemCollections[parameters.VMobject.VariableListSelectedIndex + 1] : parameters.VMobject.VariableItemCollections[parameters.VMobject.VariableListSelectedIndex - 1]) as CrossTableGroup;
                if (RighttCrossTableGroup == null || crossTableGroup == null)
                {
                    return;
                }
                // Only the neighbour receives the new variables and name. Both entries are then
                // passed to every axis tree so that nodes for either are renamed.
                crossTableGroup.FirstGroupVariables = parameters.FirstGroupVariables;
                crossTableGroup.CustomName = parameters.CustomName;
                parameters.VMobject.Rows.RecursiveNotifyNameChange(parameters.VMobject.Rows.Root.ChildNodes, RighttCrossTableGroup, crossTableGroup);
                parameters.VMobject.Columns.RecursiveNotifyNameChange(parameters.VMobject.Columns.Root.ChildNodes, RighttCrossTableGroup, crossTableGroup);
                parameters.VMobject.Statistics.RecursiveNotifyNameChange(parameters.VMobject.Statistics.Root.ChildNodes, RighttCrossTableGroup, crossTableGroup);
                parameters.VMobject.Layers.RecursiveNotifyNameChange(parameters.VMobject.Layers.Root.ChildNodes, RighttCrossTableGroup, crossTableGroup);
                parameters.VMobject.RefreshVariableItemCollection();

                // Unlike the creation branch, this one reopens the main dialog without touching
                // AutoMinimize.
                if (win != null)
                {
                    win.DialogResult = true;
                    win.Close();
                    ShowDialog();
                }
            }
            else if (win != null)
            {
                System.Windows.MessageBox.Show(Resource.ID_ERROR_SELECT_VARIABLE);
            }
        }

        /// <summary>
        /// Closes the child window without setting DialogResult and reopens the main dialog. If no
        /// parent window is found, nothing happens.
        /// </summary>
        private void Parameters_event_Cancel(object sender, ReportingTableDialog parameters)
        {
            var win = Funcs.FindParent<Window>((FrameworkElement)sender);
            if (win != null)
            {
                win.Close();
                ShowDialog();
            }
        }

        /// <summary>
        /// Opens the spreadsheet variable picker for a multiple-response group and replaces
        /// GroupVariables with the chosen variables. AutoMinimize is off during the picker and
        /// restored afterwards.
        /// </summary>
        private void Parameters_event_MRVariableSelection(object sender, MultivalueGroup parameters)
        {
            ReportingTableAnalysisContainer container = ReportingTableAnalysisContainer;
            AnalysisOption option = container.ContainerAnalysis.AnalysisOption;
            var backup = option.AutoMinimize;
            option.AutoMinimize = false;
            // This local hides the m_iss field used by the dichotomy-code handler; here the
            // spreadsheet comes from the container's data file.
            var m_iss = ReportingTableAnalysisContainer.ContainerAnalysis.DataFile as InputSpreadsheet;
            if (parameters != null && m_iss != null)
            {
                // Both arrays are sized to the variable count. The picker writes the chosen
                // indexes into the first and the count into the first slot of the second.
                int[] FirstarrayVariables = new int[m_iss.NumberOfVariables];
                int[] FirstnumVariables = new int[m_iss.NumberOfVariables];
                if (parameters.VMobject.VariableItemCollections != null)
                {
                    // When the view model has a list, the index array becomes 1..N, still N long.
                    FirstarrayVariables = Enumerable.Range(1, m_iss.NumberOfVariables).ToArray();
                }
                dynamic ss = m_iss;
                string[] captions = new string[] { Resource.ID_PIVOT_VARIABLESELECTION_TITLE, Resource.ID_PIVOT_VARIABLES };
                int ret = -1;
                // Existing group variables overwrite the front of the array and their count goes
                // in slot 0, so the picker opens with them selected.
                if (parameters.GroupVariables != null && parameters.GroupVariables.Any())
                {
                    int j = 0;
                    foreach (var _var in parameters.GroupVariables)
                    {
                        FirstarrayVariables[j++] = _var.variableindex;
                    }
                    FirstnumVariables[0] = j;
                }
                try
                {
                    // Arguments after the title ask for at least 1 and at most N variables. Any
                    // exception from the call is replaced by a new Exception with an empty
                    // message.
                    ret = ss.InternalSelectVariables1PROCEED(captions[0], 1, m_iss.NumberOfVariables, FirstarrayVariables, FirstnumVariables, captions[1]);
                }
                catch
                {
                    throw new Exception("");
                }
                if (ret != 0)
                { //обработка (если пользователь не нажал на кнопку отмена)
                    var items = parameters.VMobject.VariableItemCollections;
                    // Descriptors are built only when the index in the array's last slot is no
                    // greater than the number of list items.
                    if (items != null && FirstarrayVariables[FirstarrayVariables.Length - 1] <= items.Count)
                    {
                        // One descriptor is made per chosen index, with its name, type, number of
                        // codes between 1 and Codes.ID_MAXCODE, and categorical codes. Select is
                        // deferred, so these spreadsheet calls run when the sequence is
                        // enumerated, not here.
                        var tmp = Enumerable.Range(0, FirstnumVariables[0]).Select
                            (i => new InputVariableDescriptor(FirstarrayVariables[i], m_iss.GetVarNameN(FirstarrayVariables[i]))
                            {
                                VariableType = m_iss.GetVariableType(FirstarrayVariables[i]),
                                amountUniqueCodesInVariable = m_iss.GetAmountOfCodesBySingleVariable(FirstarrayVariables[i], 1, Codes.ID_MAXCODE),
                                TappropriateCategoricalCodes = UpdatingMatchTappropriateCategoricalCodes(FirstarrayVariables[i], m_iss)
                            });
                        parameters.GroupVariables = tmp;
                    }
                }
                // The restore and release happen only inside this branch, after the picker has
                // returned.
                option.AutoMinimize = backup;
                Marshal.FinalReleaseComObject(option);
            }
        }

        /// <summary>
        /// Picks exactly one weight variable. AutoMinimize is turned off and the option released
        /// before the picker opens, and it is not restored here.
        /// </summary>
        private void Parameters_event_WeightVariableSelection(object sender, ReportingTableDialog parameters)
        {
            ReportingTableAnalysisContainer container = ReportingTableAnalysisContainer;
            AnalysisOption option = container.ContainerAnalysis.AnalysisOption;
            option.AutoMinimize = false;
            Marshal.FinalReleaseComObject(option);
            var m_iss = ReportingTableAnalysisContainer.ContainerAnalysis.DataFile as InputSpreadsheet;
            if (parameters != null && m_iss != null)
            {
                int[] FirstarrayVariables = new int[m_iss.NumberOfVariables];
                int[] FirstnumVariables = new int[m_iss.NumberOfVariables];
                if (parameters.VariableItemCollections != null)
                {
                    FirstarrayVariables = Enumerable.Range(1, m_iss.NumberOfVariables).ToArray();
                }
                dynamic ss = m_iss;
                string[] captions = new string[] { Resource.ID_PIVOT_VARIABLESELECTION_TITLE, Resource.ID_PIVOT_VARIABLES };
                int ret = -1;
                try
                {
                    // Minimum and maximum are both 1. The count array is not prefilled, so no
                    // previous weight is preselected.
                    ret = ss.InternalSelectVariables1PROCEED(captions[0], 1, 1, FirstarrayVariables, FirstnumVariables, captions[1]);
                }
                catch
                {
                    throw new Exception("");
                }
                if (ret != 0)
                {
                    // After a cancel, VariableList keeps its old value.
                    parameters.Weights.VariableList = Funcs.VariableIndexesToVariableNames(FirstarrayVariables, m_iss);
                }
                // Either way, the first name of a non-empty list becomes the weights variable.
                if (parameters.Weights.VariableList != null && parameters.Weights.VariableList.Length != 0)
                {
                    parameters.Weights.WeightsVariable = parameters.Weights.VariableList[0];
                }
            }
        }

        /// <summary>
        /// Same flow as the multiple-response picker, but it fills FirstGroupVariables of a
        /// cross-table group. AutoMinimize is turned off and not restored here.
        /// </summary>
        private void Parameters_event_FrequencyTableVariableSelection(object sender, CrossTableGroup parameters)
        {
            ReportingTableAnalysisContainer container = ReportingTableAnalysisContainer;
            AnalysisOption option = container.ContainerAnalysis.AnalysisOption;
            option.AutoMinimize = false;
            Marshal.FinalReleaseComObject(option);
            var m_iss = ReportingTableAnalysisContainer.ContainerAnalysis.DataFile as InputSpreadsheet;
            if (parameters != null && m_iss != null)
            {
                int[] FirstarrayVariables = new int[m_iss.NumberOfVariables];
                int[] FirstnumVariables = new int[m_iss.NumberOfVariables];
                if (parameters.VMobject.VariableItemCollections != null)
                {
                    FirstarrayVariables = Enumerable.Range(1, m_iss.NumberOfVariables).ToArray();
                }
                dynamic ss = m_iss;
                string[] captions = new string[] { Resource.ID_PIVOT_VARIABLESELECTION_TITLE, Resource.ID_PIVOT_VARIABLES };
                int ret = -1;
                if (parameters.FirstGroupVariables != null && parameters.FirstGroupVariables.Any())
                {
                    int j = 0;
                    foreach (var _var in parameters.FirstGroupVariables)
                    {
                        FirstarrayVariables[j++] = _var.variableindex;
                    }
                    FirstnumVariables[0] = j;
                }
                try
                {
                    // The minimum here is 2, so the picker asks for at least two variables.
                    ret = ss.InternalSelectVariables1PROCEED(captions[0], 2, m_iss.NumberOfVariables, FirstarrayVariables, FirstnumVariables, captions[1]);
                }
                catch
                {
                    throw new Exception("");
                }
                if (ret != 0)
                { //обработка (если пользователь не нажал на кнопку отмена)
                    var items = parameters.VMobject.VariableItemCollections;
                    if (items != null && FirstarrayVariables[FirstarrayVariables.Length - 1] <= items.Count)
                    {
                        // The chosen indexes become descriptors as in the multiple-response
                        // picker, again as a deferred query.
                        var tmp = Enumerable.Range(0, FirstnumVariables[0]).Select
                            (i => new InputVariableDescriptor(FirstarrayVariables[i], m_iss.GetVarNameN(FirstarrayVariables[i]))
                            {
                                VariableType = m_iss.GetVariableType(FirstarrayVariables[i]),
                                amountUniqueCodesInVariable = m_iss.GetAmountOfCodesBySingleVariable(FirstarrayVariables[i], 1, Codes.ID_MAXCODE),
                                TappropriateCategoricalCodes = UpdatingMatchTappropriateCategoricalCodes(FirstarrayVariables[i], m_iss)
                            });
                        parameters.FirstGroupVariables = tmp;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the editor matching the type of the selected list entry: multiple-response groups,
        /// cross-table groups and input variables each get their own. Entries of any other type are
        /// ignored.
        /// </summary>
        public void Parameters_event_EditCorrespondingDialog(object sender, ReportingTableDialog parameters)
        {

            object elem = parameters.VariableItemCollections[parameters.VariableListSelectedIndex];
            if (elem is MultivalueGroup)
            {
                MultivalueGroup element = elem as MultivalueGroup;
                MultipleResponseTable MultiTableWindow = new MultipleResponseTable();
                // WindowInteropHelper gives the WPF window the container's native handle as owner,
                // so it can be centred on that window.
                WindowInteropHelper helper = new WindowInteropHelper(MultiTableWindow);
                helper.Owner = parameters.Containerhandle;
                MultiTableWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                // This flag makes the multiple-response OK handler rename the existing entry
                // instead of adding a new one.
                element.OpenthroughView = true;
                MultiTableWindow.DataContext = element;
                ReportingTableAnalysisContainer container = ReportingTableAnalysisContainer;
                AnalysisOption option = container.ContainerAnalysis.AnalysisOption;
                // The current AutoMinimize is saved on the group and turned off while the modal
                // window is open. The OK handler and the code after ShowDialog both restore it
                // from RestoreWindowState.
                element.RestoreWindowState = option.AutoMinimize;
                option.AutoMinimize = false;
                MultiTableWindow.ShowDialog();
                // The option is fetched again after the modal call and restored; only this second
                // reference is released.
                option = container.ContainerAnalysis.AnalysisOption;
                option.AutoMinimize = element.RestoreWindowState;
                Marshal.FinalReleaseComObject(option);
            }
            else if (elem is CrossTableGroup)
            {
                CrossTableGroup element = elem as CrossTableGroup;
                FrequencyTable FrquencyTableWindow = new FrequencyTable();
                WindowInteropHelper helper = new WindowInteropHelper(FrquencyTableWindow);
                helper.Owner = parameters.Containerhandle;
                FrquencyTableWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                // WireCommands(this) connects the group's commands to this model before the window
                // opens, so its buttons reach these handlers.
                element.WireCommands(this);
                FrquencyTableWindow.DataContext = element;
                ReportingTableAnalysisContainer container = ReportingTableAnalysisContainer;
                AnalysisOption option = container.ContainerAnalysis.AnalysisOption;
                element.RestoreWindowState = option.AutoMinimize;
                option.AutoMinimize = false;
                FrquencyTableWindow.ShowDialog();
                option = container.ContainerAnalysis.AnalysisOption;
                option.AutoMinimize = element.RestoreWindowState;
                Marshal.FinalReleaseComObject(option);
            }
            else if (elem is InputVariableDescriptor)
            {
                InputVariableDescriptor element = elem as InputVariableDescriptor;
                // An input variable has no window of its own here; it goes to the codes-settings
                // handler together with the dialog parameters.
                Parameters_event_CodesSettings(sender, element, parameters);
            }
        }
    }
}
