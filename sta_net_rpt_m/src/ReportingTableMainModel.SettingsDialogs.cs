/*
 * Settings and message dialogs for the reporting-table model. Each dialog opens modally, owned by
 * the window that raised the event or by the axis node's container handle. While it is open, the
 * analysis option's AutoMinimize is switched off; afterwards it is restored and the COM option
 * object is released. Axis edits are made on a copy of the node details, which is applied only
 * when the dialog returns true.
 */
using System;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;

using AlreRen.STATISTICA.NET.Include.Support;
using System.Xml.Serialization;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model
{
    public partial class ReportingTableMainModel : ModelBase, AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.IModel
    {
        #region IModel Members

        /// <summary>
        /// Lets the user pick one of StyleNames; on OK the chosen index is turned into a format
        /// through GetLayoutFormat, and on cancel Format is left unchanged.
        /// </summary>
        void ShowConditionalFormattingCopyFromDialog(object sender, ConditionalFormattingViewModel conditionalFormatting)
        {
            AlreRen.STATISTICA.Solution.ReportingTable.View.SpreadsheetLayoutStyleSelection dlg
                = new ReportingTable.View.SpreadsheetLayoutStyleSelection(StyleNames, -1)
                {
                    WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner
                };
            IntPtr hWnd = new System.Windows.Interop.WindowInteropHelper(Funcs.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender)).Handle;
            // The interop helper exists only to set the native owner, so CenterOwner centres the
            // dialog on the window that contains sender.
            new System.Windows.Interop.WindowInteropHelper(dlg) { Owner = hWnd };

            var cfc = this.ReportingTableAnalysisContainer.ContainerAnalysis.AnalysisOption;
            bool b = cfc.AutoMinimize;
            // The previous value is kept in b and put back once the dialog closes, whatever its
            // result.
            cfc.AutoMinimize = false;
            if (dlg.ShowDialog() == true)
            {
                conditionalFormatting.Format = GetLayoutFormat(dlg.SelectedIndex);
            }
            cfc.AutoMinimize = b;
            // This releases the runtime wrapper for the option object, so cfc must not be used
            // after this line.
            System.Runtime.InteropServices.Marshal.FinalReleaseComObject(cfc);
        }

        void ShowConditionalFormattingClearStylesDialog(object sender, ConditionalFormattingViewModel conditionalFormatting)
        {
            // A null Format clears the styles; the message box then confirms it.
            conditionalFormatting.Format = null;
            MessageBox(Resource.ID_STYLESCLEARED);
        }


        void ShowVarDescritptorSettingsDialog(object sender, ReportingTableDialog reportingTableDialog)
        {

            Parameters_event_EditCorrespondingDialog(sender, reportingTableDialog);

        }

        void ShowAxisParameterSettingsDialog(object sender, ViewModelEventArgsParameters vmep)
        {
            // If no parameters come with the event, no dialog is shown.
            if (vmep.Parameters == null)
            {
                return;
            }
            var vtn = vmep.Parameters as VariableAxisTreeNode;
            System.Windows.Window dlg = null;
            // Layers, Column and Row axes get the axis settings window; any other axis type gets
            // the output settings window.
            if (vtn.AxisType == AxisTreeType.Layers || vtn.AxisType == AxisTreeType.Column || vtn.AxisType == AxisTreeType.Row)
            {
                dlg = new ReportingTable.View.AxisParametersSettings();
            }
            else
            {
                dlg = new ReportingTable.View.OutputParametersSettings();
            }
            new System.Windows.Interop.WindowInteropHelper(dlg) { Owner = vtn.ContainerHandle() };
            dlg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;

            // Working on a copy means a cancelled dialog leaves vtn.NodeDetails untouched; the
            // copy's header placement is set from the original's true placement.
            AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.INodeDetail model = vtn.NodeDetails.CreateCopy() as INodeDetail;

            if (model != null)
            {
                if (model.AxisDetails != null)
                {
                    model.AxisDetails.SerializeHeaderPlacement(vtn.NodeDetails.AxisDetails.getTrueHeaderPlacement());
                }
                model.WireCommands(vtn);
            }

            dlg.DataContext = model;

            var cfc = this.ReportingTableAnalysisContainer.ContainerAnalysis.AnalysisOption;

            bool b = cfc.AutoMinimize;
            cfc.AutoMinimize = false;
            if (dlg.ShowDialog() == true)
            {
                vtn.NodeDetails = model;
            }

            //if setting codes for variable on Columns.Rows and  SortOrderCode.Codes is set and Codes is not set, set them
            var axisParameterModel = model as AxisParametersSettings;
            var varModel = vtn.Variable as InputVariableDescriptor;
            // This check runs whatever the dialog returned. User order on a variable with no codes
            // opens the codes dialog.
            if (axisParameterModel != null && axisParameterModel.SortOrder == SortOrderCode.UserOrder && varModel != null && varModel.Codes == null)
                Parameters_event_CodesSettings(sender, varModel, this.m_vm);
            cfc.AutoMinimize = b;
            System.Runtime.InteropServices.Marshal.FinalReleaseComObject(cfc);
        }


        public void CreateCopyOfModel(ReportingTableDialog MyViewModel)
        {
            // Passes the fixed name MyModel.xml to the view model's CreateCopy.
            MyViewModel.CreateCopy("MyModel.xml");
        }


        public void MessageBox(string str)
        {
            System.Windows.MessageBox.Show(str, Resource.ID_RT_MESSAGEBOX_TITLE,
                System.Windows.MessageBoxButton.OK);
        }
        public System.Windows.MessageBoxResult MessageBoxOKCANCEL(string str)
        {
            // Unlike MessageBox, this offers Cancel and returns the button the user pressed.
            return System.Windows.MessageBox.Show(str, Resource.ID_RT_MESSAGEBOX_TITLE,
                System.Windows.MessageBoxButton.OKCancel);
        }

        #endregion
    }
}
