/*
 * COM-visible half of VariableFormatNode. It holds the parameter accessors and the two command
 * handlers the settings dialog invokes. ClearAll empties the spec map after a Yes/No prompt.
 * EditVariableSpecs takes the input's structure, applies the current specs through HelpExecute in
 * UI mode, and records the variable settings before opening the native variable-spec editor. If
 * the editor reports changes, it stores only the variables whose settings differ between the two
 * snapshots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;


namespace AlreRen.DataMinerNodes.Model.DataManagement
{
	[System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("c9e2a3c5-3d45-11d4-9ff4-00c04fa0d540"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class VariableFormatNode : DataManagementModelBase, IVariableFormatModel
    {
        private AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.VariableFormatNode MyParameters
        {
            get { return _Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.VariableFormatNode; }
            set { _Parameters = value; }
        }

        public override ViewModelMainBase NewParameters
        {
            get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.VariableFormatNode(); }
        }

        public void ClearAll(object sender, EventArgs e)
        {
            // The handler expects ViewModelEventArgs whose Parameters is the VariableFormatSpec
            // being edited.
            VariableFormatSpec spec = (e as AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs).Parameters as VariableFormatSpec;

            if (System.Windows.MessageBox.Show(Resource.ClearSpecs1, Resource.ClearSpecs2, System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
            {
                spec.SpecsMap.Clear();
            }
        }

        public void EditVariableSpecs(object sender, EventArgs e)
        {
            // Does nothing when the node has no connected input.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                global::STATISTICA.InputDescriptor inData = null;
                bool bSpreadsheetHasBeenEdited = false;
                try
                {
                    inData = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bSpreadsheetHasBeenEdited);//Get the structure of the input dataset only (no variable data).
                }
                catch (Exception)
                {
                    // A failure while getting the structure is treated the same as a null result:
                    // an error message is shown and nothing else happens.
                    inData = null;
                }

                if (inData == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                VariableFormatSpec specs = (e as AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs).Parameters as VariableFormatSpec;

                // The owner handle is that of the WPF window containing the sender, so the sender
                // must be a FrameworkElement inside a Window.
                IntPtr intPTR = new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                global::STATISTICA._Spreadsheet ssStructure = DataMinerHelper.CopySpreadsheetStructure("*", inData.DataSource);
                inData.DataSource = (global::STATISTICA.InputSpreadsheet)ssStructure;
                // This snapshot is taken before HelpExecute applies the stored specs; it is the
                // baseline for the diff after the editor closes.
                var columnSpecsBeforeDialog = GetVariableSpecs(ssStructure);
                global::STATISTICA.InputDescriptor outData;

                HelpExecute(ThisNodePtr, inData, specs, true, out outData);

                var ss = (global::STATISTICA._Spreadsheet)outData.DataSource;

                // If the user declines to drop specs for missing variables, the editor is not
                // opened.
                if (!CheckSpecsInvalid(ss, inData, MyParameters.Specifications.SpecsMap))
                {
                    return;
                }

                bool bLongVariableCountsChanged;
            
                DataMinerHelper.EditVarSpecs(ThisNodePtr, (int)intPTR, 4, ss, out bLongVariableCountsChanged);
                // Specs are rewritten only when the editor reports a change; otherwise the stored
                // specs stay as they were.
                if (bLongVariableCountsChanged)
                {
                    var columnSpecsAfter = GetVariableSpecs(ss);
                    try
                    {
                        specs.Specs = GetChangedVarSpecs(columnSpecsBeforeDialog, columnSpecsAfter).ToArray();
                    }
                    catch (ArgumentException ae)
                    {
                        // An ArgumentException that carries a parameter name is reported as a
                        // duplicate-variable message; one without a name is rethrown.
                        if (ae.ParamName != null && ae.ParamName.Length > 0)
                        {
                            MessageBox.Show(string.Format(Resource.DUPLICATE_VARIABLE, ae.ParamName));
                        }
                        else
                        {
                            throw ae;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pairs the two snapshots by index, so both arrays must have the same variables in the
        /// same order. For example, with three variables where only the second was renamed, the
        /// result holds one entry.
        /// </summary>
        private List<VariableSpecs> GetChangedVarSpecs(VariableSpecs[] specsBefore, VariableSpecs[] specsAfter)
        {
            var list = new List<VariableSpecs>();
            for (int i = 0; i < specsBefore.Length; i++)
            {
                var previousSpecs = specsBefore[i];
                var currentSpecs = specsAfter[i];
                if (currentSpecs.Diff(previousSpecs))
                {
                    list.Add(currentSpecs);
                }
            }
            return list;
        }

        /// <summary>
        /// Reads every variable's settings into VariableSpecs, with InputName and Name both set to
        /// the current name. Label is true only for the spreadsheet's label variable.
        /// </summary>
        private VariableSpecs[] GetVariableSpecs(global::STATISTICA._Spreadsheet ss)
        {
            int labelVar = ss.LabelVariable;
            var specs = new VariableSpecs[ss.NumberOfVariables];
            for (int i = 0; i < specs.Length; i++)
            {
                specs[i] = new VariableSpecs();
                specs[i].InputName = specs[i].Name = ss[i + 1];
                specs[i].LongName = ss.get_VariableLongName(i + 1);

                specs[i].Type = (VariableType)ss.get_VariableType(i + 1);
                specs[i].Length = ss.get_VariableTypeLength(i + 1);
                specs[i].MeasurementType = (MeasureType)ss.get_VariableMeasurementType(i + 1, false);
                specs[i].Format = ss.get_VariableFormatString(i + 1);
                specs[i].MissingDataCode = ss.get_VariableMissingData(i + 1);
                specs[i].Excluded = ss.get_VariableExcluded(i + 1);
                specs[i].Label = (labelVar == i + 1);
                object optimalWidth;
                if ((ss.get_VariableProperties(i + 1) as global::STATISTICA.INamedProperties).Lookup("_OptimalTextWidth", out optimalWidth))
                {
                    // Restores Length 0 for variables carrying the "_OptimalTextWidth" marker that
                    // HelpExecute writes in UI mode.
                    if (optimalWidth is string && ((string)optimalWidth).CompareTo("True") == 0)
                    {
                        specs[i].Length = 0;
                    }
                }
            }
            return specs;

        }

    }
}
