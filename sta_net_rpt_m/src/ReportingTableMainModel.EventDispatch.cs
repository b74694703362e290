/*
 * Routes view-model events to model handlers and implements some of those handlers itself.
 * EventHandlerCall unwraps a ViewModelEventArgs, reads the Methods value from its
 * ViewModelEventArgsParameters and passes the inner payload, cast to the type each handler
 * expects, to that handler. The axis-clearing handlers empty one axis of a ReportingTableDialog
 * after a Yes/No confirmation. The style handlers either clear one header or data format, or open
 * a modal spreadsheet layout style picker and store the chosen layout format. While the picker is
 * open, the analysis's AutoMinimize flag is turned off, and it is restored afterwards.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.Solution.ReportingTable.View;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;
using System.Xml.Serialization;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model
{
    using STATISTICA = global::STATISTICA;

    public partial class ReportingTableMainModel : ModelBase, IModel
    {

        /// <summary>
        /// Entry point for every view-model request that reaches this model. Events that are not
        /// ViewModelEventArgs, or whose Parameters is not a ViewModelEventArgsParameters, are
        /// ignored silently. The sender is forwarded unchanged, because several handlers use it to
        /// find the owning WPF window.
        /// </summary>
        public void EventHandlerCall(object sender, EventArgs e)
        {
            // The null test is redundant with the `is` test, which is already false for null, so
            // both guards simply drop the event.
            if (e != null && e is ViewModelEventArgs) 
            {

                ViewModelEventArgs args = e as ViewModelEventArgs;
                if (args.Parameters != null && args.Parameters is ViewModelEventArgsParameters) 
                {

                    // This cast cannot yield null here because the `is` check above has already
                    // passed.
                    ViewModelEventArgsParameters parameters = args.Parameters as ViewModelEventArgsParameters;

                    // Each case casts parameters.Parameters with `as` to the payload type its
                    // handler expects. If the view model sends a different type, the handler
                    // receives null instead of an exception being thrown at this point. Methods
                    // values with no case fall through to default and do nothing.
                    switch (parameters.Method)
                    {

                        case Methods.SelectVariable:
                            this.Parameters_event_SelectVariables(sender, parameters.Parameters as ReportingTableDialog);
                            break;

                        // The case selection condition is applied first and the preview is
                        // refreshed after it, so the preview reflects the new condition. Swapping
                        // the two calls would show stale data.
                        case Methods.SelectCase:
                            this.Parameters_event_CaseSelectionCondition(sender, parameters.Parameters as ReportingTableDialog);
                            this.Parameters_event_RefreshPreview(sender, parameters.Parameters as ReportingTableDialog);
                            break;

                        case Methods.Ok:
                            this.Parameters_event_OkCommand(sender, parameters.Parameters as ReportingTableDialog);
                            break;

                        case Methods.Cancel:
                            this.Parameters_event_CancelDailog(sender, parameters.Parameters as ReportingTableDialog);
                            break;

                        // As with SelectCase, the weight change is applied before the preview
                        // refresh so the refreshed preview uses the new weighting.
                        case Methods.Weight:
                            this.Parameters_event_Weight(sender, parameters.Parameters as ReportingTableDialog);
                            this.Parameters_event_RefreshPreview(sender, parameters.Parameters as ReportingTableDialog);
                            break;

                        case Methods.RefreshPreview:
                            this.Parameters_event_RefreshPreview(sender, parameters.Parameters as ReportingTableDialog);
                            break;

                        case Methods.GlobalSettings:
                            this.Parameters_event_GlobalSettings(sender, parameters.Parameters as ReportingTableDialog);
                            break;

                        case Methods.CMCreateMacro:
                            this.Parameters_event_CreateMacro(sender, parameters.Parameters as ReportingTableDialog);
                            break;

                        case Methods.CMMinimize:
                            this.Parameters_event_Minimize(sender, parameters.Parameters as ReportingTableDialog);
                            break;

                        // Closing the analysis from the context menu goes through the same handler
                        // as the dialog's Cancel button, so both paths behave identically.
                        case Methods.CMCloseAnalysis:
                            this.Parameters_event_CancelDailog(sender, parameters.Parameters as ReportingTableDialog);
                            break;
                        // The multiple-response OK handler takes a MultivalueGroup payload, not
                        // the ReportingTableDialog that the main-dialog cases use.
                        case Methods.MROk:
                            this.Parameters_event_MROk(sender, parameters.Parameters as MultivalueGroup);
                            break;
                        // MRCancel, ParametersSettingCancel and FTCancel all go to
                        // Parameters_event_Cancel, which is separate from the main dialog's
                        // Parameters_event_CancelDailog.
                        case Methods.MRCancel:
                            this.Parameters_event_Cancel(sender, parameters.Parameters as ReportingTableDialog);
                            break;
                        case Methods.MRVariableSelection:
                            this.Parameters_event_MRVariableSelection(sender, parameters.Parameters as MultivalueGroup);
                            break;
                        // ParametersSettingOk is routed to the same handler as MROk, and its
                        // payload is cast to MultivalueGroup in the same way.
                        case Methods.ParametersSettingOk:
                            this.Parameters_event_MROk(sender, parameters.Parameters as MultivalueGroup);
                            break;
                        case Methods.ParametersSettingCancel:
                            this.Parameters_event_Cancel(sender, parameters.Parameters as ReportingTableDialog);
                            break;
                        case Methods.WeightVariableSelection:
                            this.Parameters_event_WeightVariableSelection(sender, parameters.Parameters as ReportingTableDialog);
                            break;
                        case Methods.FrequencyTable:
                            this.Parameters_event_ShowFrequencyTableDialog(sender, parameters.Parameters as ReportingTableDialog);
                            break;
                        // Frequency table OK and variable selection carry a CrossTableGroup
                        // payload.
                        case Methods.FTOk:
                            this.Parameters_event_FTOk(sender, parameters.Parameters as CrossTableGroup);
                            break;
                        case Methods.FTCancel:
                            this.Parameters_event_Cancel(sender, parameters.Parameters as ReportingTableDialog);
                            break;
                        case Methods.FTVariableSelection:
                            this.Parameters_event_FrequencyTableVariableSelection(sender, parameters.Parameters as CrossTableGroup);
                            break;
                        case Methods.DeleteSeletedItem:
                            this.Parameters_event_DeleteSelectedVariable(sender, parameters.Parameters as ReportingTableDialog);
                            break;
                        case Methods.OpenCorrespondingDialog:
                            this.Parameters_event_EditCorrespondingDialog(sender, parameters.Parameters as ReportingTableDialog);
                            break;
                        // This case is routed to an intentionally empty handler, so the request is
                        // consumed without any model action.
                        case Methods.OpenAxisParameterSettingsDialog:
                            this.Parameters_event_OpenAxisParameterSettingsDialog(sender, parameters.Parameters as ReportingTableDialog);
                            break;
                        // The axis style cases cast the payload to the ViewModel
                        // AxisParametersSettings type, and the statistics style cases cast it to
                        // OutputParametersSettings.
                        case Methods.AxisVariableNameStyle:
                            this.Parameters_event_OpenAxisVariableNameHeaderStyleDialog(sender, parameters.Parameters as ViewModel.AxisParametersSettings);
                            break;
                        case Methods.LevelsStyle:
                            this.Parameters_event_OpenLevelAxisHeaderStyleDialog(sender, parameters.Parameters as ViewModel.AxisParametersSettings);
                            break;
                        case Methods.AxisTotalVariableNameStyle:
                            this.Parameters_event_OpenAxisTotalVariableStyleDialog(sender, parameters.Parameters as ViewModel.AxisParametersSettings);
                            break;
                        case Methods.StatisticsVariableNameStyle:
                            this.Parameters_event_OpenStatisticsVariableNameFormattingStyleDialog(sender, parameters.Parameters as ViewModel.OutputParametersSettings);
                            break;
                        case Methods.StatisticsBasicFormatting:
                            this.Parameters_event_OpenStatisticsBasicFormattingStyleDialog(sender, parameters.Parameters as ViewModel.OutputParametersSettings);
                            break;
                        case Methods.ConditionalFormatting:
                            this.Parameters_event_ConditionalFormattingStyleDialog(sender, parameters.Parameters as ConditionalFormattingViewModel);
                            break;

                        // Dialogs
                        #region Dialogs

                        case Methods.ShowMainDialog:
                            // Both the sender and the payload are ignored; the main dialog is
                            // shown from model state alone.
                            this.ShowDialog();
                            break;
                        
                        case Methods.AxisParameterSettings:
                            // Unlike the other cases, this one passes the whole
                            // ViewModelEventArgsParameters object instead of its inner Parameters
                            // payload.
                            this.ShowAxisParameterSettingsDialog(sender, parameters);
                            break;
                        
                        case Methods.MultiDichCodeSelection:
                            this.Parameters_event_MultiDichCodeSelection(sender, parameters.Parameters as MultivalueGroup);
                            break;
                        
                        case Methods.ShowVarDescritptorSettingsDialog:
                            this.ShowVarDescritptorSettingsDialog(sender, parameters.Parameters as ReportingTableDialog);
                            break; 

                        case Methods.StatisticsVariableNameCopyFrom:
                            this.ShowStatisticsVariableNameCopyFromDialog(sender, parameters.Parameters as ViewModel.OutputParametersSettings);
                            break;

                        case Methods.StatisticsVariableNameClearStyles:
                            this.ShowStatisticsVariableNameClearStylesDialog(sender, parameters.Parameters as ViewModel.OutputParametersSettings);
                            break;

                        case Methods.StatisticsBasicFormattingCopyFrom:
                            this.ShowStatisticsBasicFormattingCopyFromDialog(sender, parameters.Parameters as ViewModel.OutputParametersSettings);
                            break;

                        case Methods.StatisticsBasicFormattingClearStyles:
                            this.ShowStatisticsBasicFormattingClearStylesDialog(sender, parameters.Parameters as ViewModel.OutputParametersSettings);
                            break;

                        case Methods.ConditionalFormattingCopyFrom:
                            this.ShowConditionalFormattingCopyFromDialog(sender, parameters.Parameters as ConditionalFormattingViewModel);
                            break;

                        case Methods.ConditionalFormattingClearStyles:
                            this.ShowConditionalFormattingClearStylesDialog(sender, parameters.Parameters as ConditionalFormattingViewModel);
                            break;

                        // Each CopyFrom case opens the layout style picker, and each ClearStyles
                        // case resets one format to null. Which property is touched depends on the
                        // case.
                        case Methods.AxisVariableNameStyleCopyFrom:
                            this.ShowAxisVariableNameStyleCopyFromDialog(sender, parameters.Parameters as ViewModel.AxisParametersSettings);
                            break;

                        case Methods.AxisVariableNameStyleClearStyles:
                            this.ShowAxisVariableNameStyleClearStylesDialog(sender, parameters.Parameters as ViewModel.AxisParametersSettings);
                            break;

                        case Methods.LevelsStyleCopyFrom:
                            this.ShowLevelsStyleCopyFromDialog(sender, parameters.Parameters as ViewModel.AxisParametersSettings);
                            break;

                        case Methods.LevelsStyleClearStyles:
                            this.ShowLevelsStyleClearStylesDialog(sender, parameters.Parameters as ViewModel.AxisParametersSettings);
                            break;

                        case Methods.AxisTotalVariableNameStyleCopyFrom:
                            this.ShowAxisTotalVariableNameStyleCopyFromDialog(sender, parameters.Parameters as ViewModel.AxisParametersSettings);
                            break;

                        case Methods.AxisTotalVariableNameStyleClearStyles:
                            this.ShowAxisTotalVariableNameStyleClearStylesDialog(sender, parameters.Parameters as ViewModel.AxisParametersSettings);
                            break;

                        // The payload is the main ReportingTableDialog, cast the same way as the
                        // other main-dialog commands.
                        case Methods.DeployToEnterprise:
                            this.DeployToEnteroprise(sender, parameters.Parameters as ReportingTableDialog);
                            break;
                        #endregion

                        // Conditional Formats
                        #region Conditional Formats

                        case Methods.NewConditionalFormatting:
                            this.Parameters_event_NewConditionalFormatting(sender, parameters.Parameters as ViewModel.OutputParametersSettings);
                            break;
                        
                        case Methods.EditSelectedConditionFormatting:
                            this.Parameters_event_EditThisCondition(sender, parameters.Parameters as ViewModel.OutputParametersSettings);
                            break;

                        case Methods.DeleteSelectedConditionFormatting:
                            this.Parameters_event_DeleteThisCondition(sender, parameters.Parameters as ViewModel.OutputParametersSettings);
                            break;

                        // The code collection handlers all receive a CodesSettingsVM payload.
                        case Methods.AddNewCode:
                            Event_AddNewCodeToCodeCollections(sender, parameters.Parameters as CodesSettingsVM);
                            break;

                        case Methods.SelectAllCodes:
                            this.Event_SelectAllCodes(sender, parameters.Parameters as CodesSettingsVM);
                            break;

                        case Methods.ClearAllCodes:
                            this.Event_ClearAllCodes(sender, parameters.Parameters as CodesSettingsVM);
                            break;

                        case Methods.ToggleAllCodes:
                            this.Event_ToggleAllCodes(sender, parameters.Parameters as CodesSettingsVM);
                            break;

                        #endregion

                        #region Clear Axis

                        // The axis-clearing handlers are static and rely only on the dialog
                        // payload; the sender is unused.
                        case Methods.ClearLayersAxis:
                            Event_ClearLayersAxis(sender, parameters.Parameters as ReportingTableDialog);
                            break;

                        case Methods.ClearColumnLabelAxis:
                            Event_ClearColumnLabelAxis(sender, parameters.Parameters as ReportingTableDialog);
                            break;

                        case Methods.ClearRowLabelAxis:
                            Event_ClearRowLabelAxis(sender, parameters.Parameters as ReportingTableDialog);
                            break;

                        case Methods.ClearStatisticsAxis:

                            Event_ClearStatisticsAxis(sender, parameters.Parameters as ReportingTableDialog);
                            break;

                        #endregion

                        // Methods values not listed above are deliberately ignored.
                        default:
                            break;
                    }
                }
            }
        }

        #region AxisParameter Settings

        private void Parameters_event_OpenAxisParameterSettingsDialog(object sender, AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.ReportingTableDialog reportingTableDialog)
        {
            // DO NOTHING... ALREADY HANDLED IN VIEMODEL BY OPENING THE DIALOG
        }

        #endregion

        #region Clear Axis

        /// <summary>
        /// Empties the Layers axis after user confirmation. Because &amp;&amp; short-circuits, an
        /// axis with no child nodes shows no prompt and nothing is deleted. Answering No leaves the
        /// axis unchanged. The dialog argument must be non-null, because its Layers tree is
        /// dereferenced before any prompt.
        /// </summary>
        private static void Event_ClearLayersAxis(object sender, AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.ReportingTableDialog reportingTableDialog)
        {
            if (reportingTableDialog.Layers.Root.ChildNodes.Count > 0 &&
                    ModelBase.ShowErrorMessage(Resource.WARN_LAYERS_DELETEALL,
                        Resource.WARN_DELETE_CONFIRMATION,
                        MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                reportingTableDialog.Layers.DeleteAll();
        }

        /// <summary>
        /// Same rule as the Layers case, applied to the Columns axis and using the column-label
        /// warning text. A prompt appears only when the root has at least one child.
        /// </summary>
        private static void Event_ClearColumnLabelAxis(object sender, AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.ReportingTableDialog reportingTableDialog)
        {
            if (reportingTableDialog.Columns.Root.ChildNodes.Count > 0 &&
                    ModelBase.ShowErrorMessage(Resource.WARN_COLUMNLABEL_DELETEALL,
                        Resource.WARN_DELETE_CONFIRMATION,
                        MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                reportingTableDialog.Columns.DeleteAll();
        }

        /// <summary>
        /// Same rule, applied to the Rows axis and using the row-label warning text. The
        /// confirmation defaults to no deletion unless Yes is chosen.
        /// </summary>
        private static void Event_ClearRowLabelAxis(object sender, AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.ReportingTableDialog reportingTableDialog)
        {
            if (reportingTableDialog.Rows.Root.ChildNodes.Count > 0 &&
                    ModelBase.ShowErrorMessage(Resource.WARN_ROWLABEL_DELETEALL,
                        Resource.WARN_DELETE_CONFIRMATION,
                        MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                reportingTableDialog.Rows.DeleteAll();
        }

        /// <summary>
        /// Same rule, applied to the Statistics axis. The warning text used is the placement
        /// resource.
        /// </summary>
        private static void Event_ClearStatisticsAxis(object sender, AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.ReportingTableDialog reportingTableDialog)
        {
            if (reportingTableDialog.Statistics.Root.ChildNodes.Count > 0 &&
                    ModelBase.ShowErrorMessage(Resource.WARN_PLACEMENT_DELETEALL,
                        Resource.WARN_DELETE_CONFIRMATION,
                        MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                reportingTableDialog.Statistics.DeleteAll();
        }

        #endregion

        #region AxisParameterSettings Styles
        /// <summary>
        /// Lets the user pick a spreadsheet layout style and copies its format into the axis
        /// variable-name header format. The same sequence is repeated by every CopyFrom handler
        /// below: build the picker, make the sender's window its owner, disable AutoMinimize, show
        /// it modally, apply the choice only on OK, restore AutoMinimize, then release the COM
        /// options object.
        /// </summary>
        private void ShowAxisVariableNameStyleCopyFromDialog(object sender, ViewModel.AxisParametersSettings axisParametersSettings) 
        {

            // The picker is built from the model's StyleNames list. CenterOwner only has an effect
            // because an owner window is assigned two lines below.
            SpreadsheetLayoutStyleSelection layoutStyleSelectionDialog = new SpreadsheetLayoutStyleSelection(this.StyleNames, -1) {
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
            };
            // Walks up from the sender to its containing WPF Window and takes that window's native
            // handle. The sender is expected to be a FrameworkElement hosted in a Window.
            System.IntPtr hwnd = new System.Windows.Interop.WindowInteropHelper(AlreRen.STATISTICA.NET.Include.Support.Funcs.FindParent<Window>(sender as FrameworkElement)).Handle;
            // The owner is set through the native handle via WindowInteropHelper rather than
            // through the WPF Owner property. The helper variable itself is not used again;
            // creating it is enough to assign the owner.
            System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(layoutStyleSelectionDialog) { Owner = hwnd };

            // This COM options object is reached through the analysis container.
            STATISTICA.AnalysisOption analysis = this.ReportingTableAnalysisContainer.ContainerAnalysis.AnalysisOption;
            // The current setting is saved so it can be restored exactly, whether it was on or
            // off.
            bool isAutomin = analysis.AutoMinimize;
            // AutoMinimize is switched off only while the modal picker is open.
            analysis.AutoMinimize = false;
            // ShowDialog returns a nullable bool. Only true counts as acceptance; false or null
            // leaves HeaderFormat untouched.
            var result = layoutStyleSelectionDialog.ShowDialog();
            if (result.HasValue && result.Value) {
                // GetLayoutFormat turns the selected list index into the format object that is
                // stored on the axis settings.
                axisParametersSettings.HeaderFormat = this.GetLayoutFormat(layoutStyleSelectionDialog.SelectedIndex);
            }

            // The restore and the release below run only when ShowDialog and GetLayoutFormat
            // return normally, because there is no try/finally around them.
            analysis.AutoMinimize = isAutomin;
            // FinalReleaseComObject drops every reference this runtime callable wrapper holds, so
            // `analysis` must not be used after this line. Any other managed reference to the same
            // wrapper becomes unusable as well.
            Marshal.FinalReleaseComObject(analysis);

        }

        /// <summary>
        /// Resets the axis variable-name header format to null and tells the user the styles were
        /// cleared. There is no confirmation prompt and no picker, and the sender is not used.
        /// </summary>
        private void ShowAxisVariableNameStyleClearStylesDialog(object sender, ViewModel.AxisParametersSettings axisParametersSettings)
        {

            axisParametersSettings.HeaderFormat = null;
            this.MessageBox(Resource.ID_STYLESCLEARED);

        }

        /// <summary>
        /// Follows the same picker sequence as the variable-name handler above, but writes the
        /// result to LevelHeaderFormat. Cancelling or closing the picker keeps the existing level
        /// format.
        /// </summary>
        private void ShowLevelsStyleCopyFromDialog(object sender, ViewModel.AxisParametersSettings axisParametersSettings)
        {

            SpreadsheetLayoutStyleSelection layoutStyleSelectionDialog = new SpreadsheetLayoutStyleSelection(this.StyleNames, -1)
            {
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
            };
            System.IntPtr hwnd = new System.Windows.Interop.WindowInteropHelper(AlreRen.STATISTICA.NET.Include.Support.Funcs.FindParent<Window>(sender as FrameworkElement)).Handle;
            System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(layoutStyleSelectionDialog) { Owner = hwnd };

            STATISTICA.AnalysisOption analysis = this.ReportingTableAnalysisContainer.ContainerAnalysis.AnalysisOption;
            bool isAutomin = analysis.AutoMinimize;
            analysis.AutoMinimize = false;
            // As above, AutoMinimize stays off until ShowDialog returns.
            var result = layoutStyleSelectionDialog.ShowDialog();
            
            if (result.HasValue && result.Value) {
                // The selected index is converted by GetLayoutFormat before it is stored.
                axisParametersSettings.LevelHeaderFormat = this.GetLayoutFormat(layoutStyleSelectionDialog.SelectedIndex);
            }

            analysis.AutoMinimize = isAutomin;
            // Fully releases the options wrapper, as in the other CopyFrom handlers.
            Marshal.FinalReleaseComObject(analysis);
        }

        /// <summary>
        /// Sets LevelHeaderFormat to null, then shows the styles-cleared message. Nothing is asked
        /// of the user first.
        /// </summary>
        private void ShowLevelsStyleClearStylesDialog(object sender, ViewModel.AxisParametersSettings axisParametersSettings)
        {

            axisParametersSettings.LevelHeaderFormat = null;
            this.MessageBox(Resource.ID_STYLESCLEARED);

        }

        /// <summary>
        /// Follows the same picker sequence, but stores the chosen layout format in TotalFormat,
        /// the format used for the axis total variable name.
        /// </summary>
        private void ShowAxisTotalVariableNameStyleCopyFromDialog(object sender, ViewModel.AxisParametersSettings axisParametersSettings) 
        {

            SpreadsheetLayoutStyleSelection layoutStyleSelectionDialog = new SpreadsheetLayoutStyleSelection(this.StyleNames, -1)
            {
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
            };
            System.IntPtr hwnd = new System.Windows.Interop.WindowInteropHelper(AlreRen.STATISTICA.NET.Include.Support.Funcs.FindParent<Window>(sender as FrameworkElement)).Handle;
            System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(layoutStyleSelectionDialog) { Owner = hwnd };

            STATISTICA.AnalysisOption analysis = this.ReportingTableAnalysisContainer.ContainerAnalysis.AnalysisOption;
            bool isAutomin = analysis.AutoMinimize;
            analysis.AutoMinimize = false;
            var result = layoutStyleSelectionDialog.ShowDialog();
            
            if (result.HasValue && result.Value) {
                // Only an explicit OK changes TotalFormat.
                axisParametersSettings.TotalFormat = this.GetLayoutFormat(layoutStyleSelectionDialog.SelectedIndex);
            }

            analysis.AutoMinimize = isAutomin;
            // Both the restore and this release must stay after ShowDialog returns, or the picker
            // would run with the changed AutoMinimize value or against a released options object.
            Marshal.FinalReleaseComObject(analysis);

        }

        /// <summary>
        /// Sets TotalFormat to null and reports the styles as cleared, without a prompt.
        /// </summary>
        private void ShowAxisTotalVariableNameStyleClearStylesDialog(object sender, ViewModel.AxisParametersSettings axisParametersSettings)
        {

            axisParametersSettings.TotalFormat = null;
            this.MessageBox(Resource.ID_STYLESCLEARED);

        }
        
        #endregion

        #region Ouptut Parameter Settings

        /// <summary>
        /// Follows the same picker sequence for the output statistics settings, storing the chosen
        /// layout format in their HeaderFormat. This is the OutputParametersSettings HeaderFormat,
        /// not the axis one.
        /// </summary>
        private void ShowStatisticsVariableNameCopyFromDialog(object sender, ViewModel.OutputParametersSettings outputParametersSettings) 
        {

            SpreadsheetLayoutStyleSelection layoutStyleSelectionDialog = new SpreadsheetLayoutStyleSelection(this.StyleNames, -1)
            {
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
            };
            // The owner window is again found from the sender, so this handler also expects a
            // FrameworkElement sender hosted in a Window.
            System.IntPtr hwnd = new System.Windows.Interop.WindowInteropHelper(AlreRen.STATISTICA.NET.Include.Support.Funcs.FindParent<Window>(sender as FrameworkElement)).Handle;
            System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(layoutStyleSelectionDialog) { Owner = hwnd };

            STATISTICA.AnalysisOption analysis = this.ReportingTableAnalysisContainer.ContainerAnalysis.AnalysisOption;
            bool isAutomin = analysis.AutoMinimize;
            analysis.AutoMinimize = false;
            var result = layoutStyleSelectionDialog.ShowDialog();
            if (result.HasValue && result.Value) {
                // Acceptance is required; a null or false result leaves the statistics header
                // format as it was.
                outputParametersSettings.HeaderFormat = this.GetLayoutFormat(layoutStyleSelectionDialog.SelectedIndex);
            }

            analysis.AutoMinimize = isAutomin;
            // Releases the options wrapper after AutoMinimize has been restored. This order
            // matters because the wrapper cannot be used once it is released.
            Marshal.FinalReleaseComObject(analysis);

        }

        /// <summary>
        /// Sets the output HeaderFormat to null and shows the styles-cleared message, without
        /// asking first.
        /// </summary>
        private void ShowStatisticsVariableNameClearStylesDialog(object sender, ViewModel.OutputParametersSettings outputParametersSettings)
        {

            outputParametersSettings.HeaderFormat = null;
            this.MessageBox(Resource.ID_STYLESCLEARED);

        }

        /// <summary>
        /// Follows the same picker sequence, but writes the chosen layout format to DataFormat, the
        /// format applied to the statistics values themselves.
        /// </summary>
        private void ShowStatisticsBasicFormattingCopyFromDialog(object sender, ViewModel.OutputParametersSettings outputParametersSettings)
        {

            SpreadsheetLayoutStyleSelection layoutStyleSelectionDialog = new SpreadsheetLayoutStyleSelection(this.StyleNames, -1)
            {
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
            };
            System.IntPtr hwnd = new System.Windows.Interop.WindowInteropHelper(AlreRen.STATISTICA.NET.Include.Support.Funcs.FindParent<Window>(sender as FrameworkElement)).Handle;
            System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(layoutStyleSelectionDialog) { Owner = hwnd };

            STATISTICA.AnalysisOption analysis = this.ReportingTableAnalysisContainer.ContainerAnalysis.AnalysisOption;
            bool isAutomin = analysis.AutoMinimize;
            analysis.AutoMinimize = false;
            var result = layoutStyleSelectionDialog.ShowDialog();
            
            if (result.HasValue && result.Value) {
                // GetLayoutFormat maps the picker's SelectedIndex to the stored data format, but
                // only after OK.
                outputParametersSettings.DataFormat = this.GetLayoutFormat(layoutStyleSelectionDialog.SelectedIndex);
            }

            analysis.AutoMinimize = isAutomin;
            // Last step of the shared sequence: the saved AutoMinimize value is back in place,
            // then the options wrapper is released.
            Marshal.FinalReleaseComObject(analysis);

        }

        /// <summary>
        /// Sets DataFormat to null and reports the styles as cleared. As with the other ClearStyles
        /// handlers, this happens immediately and the sender is ignored.
        /// </summary>
        private void ShowStatisticsBasicFormattingClearStylesDialog(object sender, ViewModel.OutputParametersSettings outputParametersSettings)
        {

            outputParametersSettings.DataFormat = null;
            this.MessageBox(Resource.ID_STYLESCLEARED);

        }

        #endregion

    }

}
