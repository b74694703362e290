/*
 * Backs the reporting-table dialog's editing actions: deleting variables or cross-table groups
 * from the variable list, editing cell formats and value codes, and adding, editing or deleting
 * conditional-formatting rules. Most handlers receive a view-model object, open a modal window or
 * a STATISTICA format dialog, and write the result back into that same view-model. Every modal
 * window is owned by the container window, and the container analysis's AutoMinimize option is
 * turned off while it is shown and restored afterwards. COM objects obtained from the STATISTICA
 * application are released in the method that obtained them.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using AlreRen.STATISTICA.NET.Include.Support;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Windows;
using Window = System.Windows.Window;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Interop;
using MessageBox = System.Windows.MessageBox;
using UserControl = System.Windows.Controls.UserControl;
using AlreRen.STATISTICA.Solution.ReportingTable.View;
using STATISTICA;
using Environment = System.Environment;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model
{
    /// <summary>
    ///   The model for the table dialog.
    /// </summary>
    public partial class ReportingTableMainModel : ModelBase, ViewModel.IModel
    {
        #region Events

        /// <summary>
        /// Removes the variable-list entry at the selected index after confirmation, refusing a
        /// cross-table group if either of its two entries is still placed on an axis or in the
        /// statistics tree.
        /// </summary>
        public void Parameters_event_DeleteSelectedVariable(object sender,
                                                            ViewModel.ReportingTableDialog parameters)
        {
            // A negative index means nothing is selected in the list.
            if (parameters.VariableListSelectedIndex < 0)
            {
                return;
            }

            ObservableCollection<ViewModel.VariableDescriptor> allvars =
                parameters.VariableItemCollections;

            int vIndex = parameters.VariableListSelectedIndex;
           
            // The loop runs over this copy, not over allvars, so entries can be removed from
            // allvars without invalidating the enumeration.
            ArrayList arrayListV = new ArrayList();
            foreach (ViewModel.VariableDescriptor v in allvars)
                arrayListV.Add(v);

            // Only the entry at the selected index acts; a cross-table group is matched by
            // identity, a multivalue group by name, and other entry kinds are passed over.
            foreach (ViewModel.VariableDescriptor thisV in arrayListV)
            {
                //if we're deleting just a single variable, not a cross_table_group, we just need to make sure its not in the axes
                //but if we're deleting a cross table group, we need to check members of the group.
                if (thisV is ViewModel.CrossTableGroup &&
                    parameters.VariableItemCollections[vIndex] == thisV)
                {
                    //If the thing IS a cross table group, we need to get the actual variables in the group
                    ViewModel.VariableDescriptor crossVariableDescriptor = null;

                    // A cross table group takes two adjacent entries in the list. The levels entry
                    // pairs with the entry after it, the variables entry with the one before.
                    if (vIndex < arrayListV.Count - 1 && parameters.VariableItemCollections[vIndex + 1] is ViewModel.CrossTableGroup
                        && ((ViewModel.CrossTableGroup)thisV).IsLevelsNode)
                    {
                        // Example: selecting the levels entry at index 4 pairs it with the
                        // variables entry at index 5.
                        crossVariableDescriptor = arrayListV[vIndex + 1] as ViewModel.VariableDescriptor;
                        if (crossVariableDescriptor == null)
                        {
                            return;
                        }
                    }
                    else if (parameters.VariableItemCollections[vIndex - 1] is ViewModel.CrossTableGroup)
                    {
                        // Example: selecting the variables entry at index 5 pairs it with the
                        // levels entry at index 4.
                        crossVariableDescriptor = arrayListV[vIndex - 1] as ViewModel.VariableDescriptor;
                        if (crossVariableDescriptor == null)
                        {
                            return;
                        }
                    }

                    // bFound is shared by reference across every search below, and the chain stops
                    // at the first tree that reports the entry or its partner.
                    bool bFound = false;
                    if (parameters.Rows.IsVariableDescriptorExist(
                            parameters.Rows.Root.ChildNodes, thisV, ref bFound)
                        || parameters.Columns.IsVariableDescriptorExist(
                            parameters.Columns.Root.ChildNodes, thisV, ref bFound)
                        || parameters.Layers.IsVariableDescriptorExist(
                            parameters.Layers.Root.ChildNodes, thisV, ref bFound)
                        || parameters.Statistics.IsVariableDescriptorExist(
                            parameters.Statistics.Root.ChildNodes, thisV, ref bFound)
                        || parameters.Rows.IsVariableDescriptorExist(
                            parameters.Rows.Root.ChildNodes, crossVariableDescriptor, ref bFound)
                        || parameters.Columns.IsVariableDescriptorExist(
                            parameters.Columns.Root.ChildNodes, crossVariableDescriptor, ref bFound)
                        || parameters.Layers.IsVariableDescriptorExist(
                            parameters.Layers.Root.ChildNodes, crossVariableDescriptor, ref bFound)
                        || parameters.Statistics.IsVariableDescriptorExist(
                            parameters.Statistics.Root.ChildNodes, crossVariableDescriptor, ref bFound))
                    {

                        // Both entries are still referenced by an axis or the statistics tree, so
                        // nothing is removed and the user is told to take them off first.
                        System.Windows.MessageBox.Show(Resource.ID_ERROR_REMOVEFROMAXIS);
                    }
                    else
                    {
                        // Any answer other than Yes leaves the list unchanged.
                        if (System.Windows.MessageBox.Show(Resource.ID_WARNING_DELETECROSSTABLEVARS, Resource.ID_REPORTINGTABLE,
                            MessageBoxButton.YesNoCancel) != MessageBoxResult.Yes)
                        {
                            break;
                        }
                        // The partner found above is removed before the selected entry.
                        if (crossVariableDescriptor != null)
                        {
                            allvars.Remove(crossVariableDescriptor);
                        }
                        // Both halves of the group leave the list together, so no orphaned half
                        // remains.
                        allvars.Remove(thisV);

                        parameters.VariableItemCollections = allvars;

                        break;
                    }

                }
                else if (thisV is ViewModel.MultivalueGroup &&
                parameters.VariableItemCollections[parameters.VariableListSelectedIndex].name == thisV.name)
                {
                    // Unlike a cross-table group, a multivalue group still on an axis is not
                    // refused; on Yes it is cascade-deleted from every tree first.
                    if (System.Windows.MessageBox.Show(Resource.ID_WARNING_DELETE,
                                       Resource.ID_REPORTINGTABLE,
                                       MessageBoxButton.YesNoCancel) == MessageBoxResult.Yes)
                    {

                        // The four cascade deletes run before allvars.Remove, while the selected
                        // index still points at the group being deleted.
                        parameters.Rows.
                            CascadeDeleteIfNodeExist(parameters.Rows.Root.ChildNodes,
                                                                        parameters.VariableItemCollections[parameters.VariableListSelectedIndex]);
                        parameters.Columns.
                            CascadeDeleteIfNodeExist(parameters.Columns.Root.ChildNodes,
                                                                        parameters.VariableItemCollections[parameters.VariableListSelectedIndex]);
                        parameters.Statistics.
                            CascadeDeleteIfNodeExist(parameters.Statistics.Root.ChildNodes,
                                                                        parameters.VariableItemCollections[parameters.VariableListSelectedIndex]);
                        parameters.Layers.
                            CascadeDeleteIfNodeExist(parameters.Layers.Root.ChildNodes,
                                                                        parameters.VariableItemCollections[parameters.VariableListSelectedIndex]);
                        allvars.Remove(thisV);
                        break;

                    }
                }
            }
            // Writes the collection back through the property setter whether or not anything was
            // removed.
            parameters.VariableItemCollections = allvars;
        }

        #endregion

        #region Formatting

        /// <summary>
        /// Opens STATISTICA's format dialog on a new numeric format titled strTitle, seeded from
        /// the serialized format fs, and returns the dialog's format serialized again.
        /// </summary>
        private string EditFormat(string fs, string strTitle)
        {

            // A fresh Format object is made on each call, and it is released before returning.
            global::STATISTICA.Format newformat = ReportingTableAnalysisContainer.Application.Formats.NewFormat(strTitle, FormatParts.NumericFormat);

            if (fs != null)
            {
                // An existing format is restored in full from its serialized string.
                newformat.Serialize = fs;
            }
            else
            {
                //defaults that Statistics applies ... they don't really need to be set here.
                newformat.IsBlendIncluded = false;
                newformat.IsBorderIncluded = false;
                newformat.IsEffect3DIncluded = false;
                newformat.IsFontIncluded = false;
                newformat.IsHorizontalAlignmentIncluded = false;
                newformat.IsMergeCellsIncluded = false;
                newformat.IsNumberFormatIncluded = false;
                newformat.IsOrientationIncluded = false;
                newformat.IsVerticalAlignmentIncluded = false;
                newformat.IsWrapTextIncluded = false;
            }
            // Cell text is excluded in both branches, so the returned format never carries the
            // cell's text.
            newformat.IsCellTextIncluded = false;

            newformat.ShowDialog(true, false);

            // The string is read before ReleaseComObject, since the format object cannot be used
            // after release.
            string s = newformat.Serialize;
            Marshal.ReleaseComObject(newformat);
            return s;
        }

        /// <summary>
        /// Returns the serialized format of the named style at index stylenum within the
        /// spreadsheet layout named by SelectedLayout; stylenum must be a valid index into
        /// m_StyleNames.
        /// </summary>
        public string GetLayoutFormat(int stylenum)
        {
            var spreadsheetLayouts = ReportingTableAnalysisContainer.Application.SpreadsheetLayouts;
            var selectedSpreadsheet = spreadsheetLayouts[SelectedLayout];

            var formats = selectedSpreadsheet.Formats;

            // The style name is the key into the layout's format collection.
            global::STATISTICA.Format f = formats[m_StyleNames[stylenum]];

            string s = f.Serialize;
            // The four COM references are released in reverse order of acquisition, after the
            // string has been read.
            Marshal.ReleaseComObject(f);
            Marshal.ReleaseComObject(formats);
            Marshal.ReleaseComObject(selectedSpreadsheet);
            Marshal.ReleaseComObject(spreadsheetLayouts);

            return s;
        }

        #endregion

        #region Event handlers

        #region Axes

        private void Parameters_event_OpenAxisVariableNameHeaderStyleDialog(object sender,
                                                                            ViewModel.AxisParametersSettings parameters)
        {
            // Each formatting handler passes the stored format to EditFormat and replaces it with
            // the result; only the resource title shown in the dialog differs between them.
            parameters.HeaderFormat = EditFormat(parameters.HeaderFormat, Resource.ID_HEADERSTYLE);
        }

        private void Parameters_event_OpenLevelAxisHeaderStyleDialog(object sender,
                                                                     ViewModel.AxisParametersSettings parameters)
        {
            parameters.LevelHeaderFormat = EditFormat(parameters.LevelHeaderFormat, Resource.ID_LEVELSTYLE);
        }

        private void Parameters_event_OpenAxisTotalVariableStyleDialog(object sender,
                                                                       ViewModel.AxisParametersSettings parameters)
        {
            parameters.TotalFormat = EditFormat(parameters.TotalFormat, Resource.ID_TOTALSTYLE);
        }

        #endregion

        #region Statistics

        private void Parameters_event_OpenStatisticsVariableNameFormattingStyleDialog(object sender,
                                                                                      ViewModel.OutputParametersSettings parameters)
        {
            parameters.HeaderFormat = EditFormat(parameters.HeaderFormat, Resource.ID_HEADERSTYLE);
        }

        private void Parameters_event_OpenStatisticsBasicFormattingStyleDialog(object sender,
                                                                               ViewModel.OutputParametersSettings parameters)
        {
            parameters.DataFormat = EditFormat(parameters.DataFormat, Resource.ID_BASICFORMATTING);
        }

        private void Parameters_event_ConditionalFormattingStyleDialog(object sender,
                                                                       ViewModel.ConditionalFormattingViewModel parameters)
        {
            parameters.Format = EditFormat(parameters.Format, Resource.ID_CONDITIONALFORMATTING);
        }

        #endregion

        #region Codes

        /// <summary>
        /// Shows the code-settings window for one input variable and, when the user accepts,
        /// replaces the variable's code list with the edited codes and the unknown-levels flag.
        /// </summary>
        private void Parameters_event_CodesSettings(object sender,
                                                    ViewModel.InputVariableDescriptor thisVariableDescriptor,
                                                    ViewModel.ReportingTableDialog parameters)
        {
            // Records whether the variable had no code list before the window opened, so that
            // state can be restored if the user cancels.
            bool nulltest = false;

            try
            {
                // PushReferences is paired with PopReferences in the finally block, so it is
                // undone even when the window throws.
                PushReferences();

                if (thisVariableDescriptor.Codes == null)
                {
                    nulltest = true;
                }

                CodeSettings codeSettingsWindow = new CodeSettings((new
                    ViewModel.CodesSettingsVM(new
                    ViewModel.CodeList(thisVariableDescriptor.GetCodes()), (ViewModel.IModel)this)));

                // Setting the WPF window's owner to the container's native handle keeps the dialog
                // over the container and lets CenterOwner work.
                WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(codeSettingsWindow);
                helper.Owner = parameters.Containerhandle;
                codeSettingsWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                global::STATISTICA.AnalysisOption option = ReportingTableAnalysisContainer.ContainerAnalysis.AnalysisOption;
                // AutoMinimize is switched off only while the modal window is open, then reset to
                // its earlier value.
                bool prevam = option.AutoMinimize;
                option.AutoMinimize = false;
                bool? res = codeSettingsWindow.ShowDialog();
                option.AutoMinimize = prevam;
                Marshal.FinalReleaseComObject(option);

                // ShowDialog returns null or false when the window is closed without accepting,
                // and only true applies the edit.
                if (res.HasValue && res.Value)
                {
                    if (codeSettingsWindow.DataContext is ViewModel.CodesSettingsVM vm)
                    {
                        thisVariableDescriptor.Codes = new ViewModel.CodeList(vm.Codes, vm.AllowUnknownLevels);
                    }
                }
                else
                {
                    // On cancel, a variable that had no code list is set back to null, so it still
                    // has none.
                    if (nulltest)
                        thisVariableDescriptor.Codes = null;
                }
            }
            finally
            {
                PopReferences();
            }
        }

        /// <summary>
        /// Adds the numeric code and text label typed in the code-settings window as a new included
        /// code, rejecting a missing label or a code or label already in the list.
        /// </summary>
        private static void
          Event_AddNewCodeToCodeCollections(object sender,
                                            ViewModel.CodesSettingsVM codesSettingsVm)
        {
            string codeStr = codesSettingsVm.NumericCode;
            string sAddTextLabel = codesSettingsVm.TextLabel;

            if (codeStr != null)
            {
                codeStr.Trim();
            }
            try
            {
                double dAddCode = Convert.ToDouble(codeStr);
                if (string.IsNullOrEmpty(sAddTextLabel))
                {
                    System.Windows.MessageBox.Show(Resource.ERROR_NOTAVALIDTEXTLABEL,
                        Resource.ERROR_STATISTICAERROR);
                }
                else
                {
                    // Maps every existing code to true when its label or its numeric value equals
                    // the new one. Example: with 1 = "Male" present, adding 1 = "M" matches on the
                    // code and is rejected.
                    var bResultList = from Cdata in codesSettingsVm.Codes
                                      select (Cdata.TextLabel.CompareTo(sAddTextLabel) == 0) ||
                                             (Cdata.Code.CompareTo(dAddCode) == 0);

                    // Keeps only the matches, so an empty result means the new pair is unique.
                    var bResult = bResultList.Where(bFound => bFound);
                    //let's hope for no results!
                    if (bResult.Count() == 0)
                    {
                        // The label is passed as both text arguments, and both flags are set to
                        // true.
                        codesSettingsVm.Codes.Add(new ViewModel.CodesData(dAddCode,
                                       sAddTextLabel, sAddTextLabel, true, true));
                        // Clearing both input fields readies the window for the next entry.
                        codesSettingsVm.NumericCode = codesSettingsVm.TextLabel = "";
                    }
                    else
                    {
                        System.Windows.MessageBox.Show(Resource.ERROR_CODEANDORTEXTLABELALREADYEXISTS,
                                        Resource.ERROR_STATISTICAERROR);
                    }
                }
            }
            catch (FormatException)
            {
                // The message chosen depends on whether the label is also missing, so one message
                // can report both problems.
                System.Windows.MessageBox.Show((string.IsNullOrEmpty(sAddTextLabel)) ?
                                Resource.ERROR_NOTAVALIDCODEANDTEXTLABEL : Resource.ERROR_NOTAVALIDCODE,
                                Resource.ERROR_STATISTICAERROR);
            }
            catch (OverflowException)
            {
            }
        }

        /// <summary>
        /// Rebuilds the default collection view over the control's items source so it redisplays
        /// the items after their properties were changed in place.
        /// </summary>
        private void ListViewRefresh(ItemsControl myListView)
        {
            var view = (System.Windows.Data.ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(myListView.ItemsSource);
            view.Refresh();
        }

        /// <summary>
        /// Marks every non-null code as included, then refreshes the list when the sender is a
        /// ListView.
        /// </summary>
        private void Event_SelectAllCodes(object sender,
                                         ViewModel.CodesSettingsVM codesSettingsVm)
        {
            var codeCheckList = from Cdata in codesSettingsVm.Codes
                                select Cdata;
            foreach (var r in codeCheckList.Where(Cdata => Cdata != null))
            {
                r.IsInclude = true;
            }

            System.Windows.Controls.ListView myListView = sender as System.Windows.Controls.ListView;
            if (myListView != null) {
                ListViewRefresh(myListView);
            }
        }

        /// <summary>
        /// Marks every non-null code as excluded, then refreshes the list when the sender is a
        /// ListView.
        /// </summary>
        private void Event_ClearAllCodes(object sender,
                                         ViewModel.CodesSettingsVM codesSettingsVm)
        {
            var codeCheckList = from Cdata in codesSettingsVm.Codes
                                select Cdata;
            foreach (var r in codeCheckList.Where(Cdata => Cdata != null))
            {
                r.IsInclude = false;
            }
            System.Windows.Controls.ListView myListView = sender as System.Windows.Controls.ListView;
            if (myListView != null) {
                ListViewRefresh(myListView);
            }
        }

        /// <summary>
        /// Inverts the include flag of every non-null code, so running it twice restores the
        /// original selection.
        /// </summary>
        private void Event_ToggleAllCodes(object sender,
                                          ViewModel.CodesSettingsVM codesSettingsVm)
        {
            var codeCheckList = from Cdata in codesSettingsVm.Codes
                                select Cdata;
            foreach (var r in codeCheckList.Where(Cdata => Cdata != null))
            {
                r.IsInclude = !r.IsInclude;
            }
            System.Windows.Controls.ListView myListView = sender as System.Windows.Controls.ListView;
            if (myListView != null) {
                ListViewRefresh(myListView);
            }
        }

        #endregion

        #region Conditional formating

        /// <summary>
        /// Opens the conditional-formatting window for the selected statistics and, when accepted,
        /// appends a new rule built from the window's value, statistics, operator and format.
        /// </summary>
        private void Parameters_event_NewConditionalFormatting(object sender,
                                                               ViewModel.OutputParametersSettings parameters)
        {
            View.ConditionalFormattingNew conditionalFormattingNew =
                new View.ConditionalFormattingNew
                {
                    WindowStartupLocation = WindowStartupLocation.CenterOwner,
                    DataContext = new ViewModel.ConditionalFormattingViewModel(parameters, parameters.SelectedStatistics)
                };

            // The owner is the WPF window that contains the control raising the event, so the
            // sender must be a FrameworkElement inside a Window.
            IntPtr containerIntPtr = new System.Windows.Interop.WindowInteropHelper(Funcs.FindParent<Window>((FrameworkElement)sender)).Handle;
            WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(conditionalFormattingNew);
            helper.Owner = containerIntPtr;

            global::STATISTICA.AnalysisOption option = ReportingTableAnalysisContainer.ContainerAnalysis.AnalysisOption;
            bool prevam = option.AutoMinimize;
            option.AutoMinimize = false;
            bool? res = conditionalFormattingNew.ShowDialog();

            // Only an explicit true from ShowDialog adds a rule; closing the window adds nothing.
            if (res.HasValue && res.Value)
            {
                if (((FrameworkElement)conditionalFormattingNew).DataContext is ViewModel.ConditionalFormattingViewModel conditionalFormattingViewModel)
                {
                    ViewModel.ConditionalFormatting conditionalFormatting
                        = new ViewModel.ConditionalFormatting(conditionalFormattingViewModel.ConditionalValue,
                                              conditionalFormattingViewModel.SelectedStatistics,
                                              conditionalFormattingViewModel.SelectedOperator,
                                              conditionalFormattingViewModel.Format);
                    parameters.ConditionalFormattingCollection.Add(conditionalFormatting);
                }
            }
            // AutoMinimize is restored whether or not a rule was added.
            option.AutoMinimize = prevam;
            Marshal.FinalReleaseComObject(option);
        }

        /// <summary>
        /// Edits the selected condition in a conditional-formatting window and, when accepted,
        /// copies the new settings into the stored rule with the same ConditionID.
        /// </summary>
        public void Parameters_event_EditThisCondition(object sender,
                                                       ViewModel.OutputParametersSettings outputParametersSettings)
        {
            if (outputParametersSettings.SelectedCondition == null)
            {
                return;
            }

            // The window model is built from the selected condition, so the window opens showing
            // its current settings.
            View.ConditionalFormattingNew conditionalFormattingNew =
                new View.ConditionalFormattingNew
                {
                    WindowStartupLocation = WindowStartupLocation.CenterOwner,
                    DataContext = new ViewModel.ConditionalFormattingViewModel(
                        outputParametersSettings, outputParametersSettings.SelectedCondition)
                };

            IntPtr containerIntPtr = new System.Windows.Interop.WindowInteropHelper(Funcs.FindParent<Window>((FrameworkElement)sender)).Handle;
            WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(conditionalFormattingNew);
            helper.Owner = containerIntPtr;

            global::STATISTICA.AnalysisOption option = ReportingTableAnalysisContainer.ContainerAnalysis.AnalysisOption;
            bool prevam = option.AutoMinimize;
            option.AutoMinimize = false;
            bool? res = conditionalFormattingNew.ShowDialog();
            if (res.HasValue && res.Value)
            {
                if (((FrameworkElement)conditionalFormattingNew).DataContext is ViewModel.ConditionalFormattingViewModel conditionalFormattingViewModel)
                {
                    // The edited values are collected into a temporary rule and then copied in
                    // through Update, so the object already in the collection stays in place and
                    // is not swapped for a new one.
                    ViewModel.ConditionalFormatting newConditionalFormatting
                        = new ViewModel.ConditionalFormatting(conditionalFormattingViewModel.ConditionalValue,
                                              conditionalFormattingViewModel.SelectedStatistics,
                                              conditionalFormattingViewModel.SelectedOperator,
                                              conditionalFormattingViewModel.Format);

                    // Single looks the rule up by ConditionID and expects exactly one match in the
                    // collection.
                    ViewModel.ConditionalFormatting updatedCondition
                        = outputParametersSettings.ConditionalFormattingCollection.Single(v => v.ConditionID == outputParametersSettings.SelectedCondition.ConditionID);
                    if (updatedCondition != null)
                    {
                        updatedCondition.Update(newConditionalFormatting);
                    }
                }
            }
            // The selection is cleared whether the edit was accepted or cancelled.
            outputParametersSettings.SelectedCondition = null;
            option.AutoMinimize = prevam;
            Marshal.FinalReleaseComObject(option);
        }

        /// <summary>
        /// Asks for confirmation and removes the selected conditional-formatting rule on OK,
        /// clearing the selection in either case.
        /// </summary>
        private void Parameters_event_DeleteThisCondition(object sender,
                                                         ViewModel.OutputParametersSettings outputParametersSettings)
        {
            // AutoMinimize is turned off around the confirmation box as around the other modal
            // windows.
            global::STATISTICA.AnalysisOption option = ReportingTableAnalysisContainer.ContainerAnalysis.AnalysisOption;
            bool prevam = option.AutoMinimize;
            option.AutoMinimize = false;

            // Any result other than OK leaves the collection unchanged.
            if (MessageBoxOKCANCEL(Resource.ID_WARNING_DELETECONDITION) ==
                MessageBoxResult.OK)
            {
                outputParametersSettings.ConditionalFormattingCollection.
                  Remove(outputParametersSettings.SelectedCondition);
            }
            // Clearing the selection after removal leaves no reference to a rule that is no longer
            // in the collection.
            outputParametersSettings.SelectedCondition = null;
            option.AutoMinimize = prevam;
            Marshal.FinalReleaseComObject(option);
        }
        #endregion
    }
    #endregion
}
