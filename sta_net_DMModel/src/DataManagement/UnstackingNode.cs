using Window = System.Windows.Window;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using STATISTICA;
using STATISTICADataMiner;

using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;


namespace AlreRen.DataMinerNodes.Model.DataManagement
{
    [ComVisible(true)]
    [Guid("c9e2a323-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class UnstackingNode: DataManagementModelBase, IModelUnitTesting, IDMNode, IUnstackingModel
    {
        #region Properties
        /// <summary>
        /// Parameters holds the shared _Parameters field typed as Unstacking; storing any other
        /// type makes the getter throw.
        /// </summary>
        private Unstacking Parameters 
        { 
            get { return (Unstacking)_Parameters; }
            set { _Parameters = value; }
        }

        #region Specialized ModelBase virtual methods.
        /// <inheritdoc />
        public override ViewModelMainBase NewParameters { get { return new Unstacking(); } }

        /// <summary>
        /// Click event handler for the "Variables" items, used to show the variable selection dialog.
        /// </summary>
        /// <param name="sender">the Control which raiser the event</param>
        /// <param name="e">event parameters</param>
        public void Variables(object sender, EventArgs e)
        {
            // The three variable lists in this spec are overwritten only when the dialog returns
            // true.
            UnstackingSpec origParams = (UnstackingSpec)((ViewModelEventArgs)e).Parameters;

            // We should have an input datasource, so that we can use it as filter for variable selection
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet input;

                // A structure read that fails becomes null, so the user sees one error message
                // instead of an exception.
                try	{
                    bool bIsComplete = false;
                    input = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsComplete);
                }
                catch (Exception) {	input = null; }

                // Get the window handle of the Options dialog
                if (input == null)	{
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                IntPtr HWND = new System.Windows.Interop.WindowInteropHelper(
                    FindParent<Window>((FrameworkElement)sender)).Handle;

		        // Ask the user to make a selection of the variables
                object oColVariables = null;
                // Each list is converted separately, "ALL" in any letter case becoming "*". A
                // failed conversion leaves only that list null and lets the dialog still open.
                try {
                    oColVariables = origParams.ColumnVariables as object;
                    if (origParams.ColumnVariables != null && origParams.ColumnVariables.Equals("ALL", StringComparison.OrdinalIgnoreCase)) {
                        oColVariables = "*";
                    }
                }
                catch {}

                object oValVariables = null;
                try {
                    oValVariables = origParams.ValueVariables as object;
                    if (origParams.ValueVariables != null && origParams.ValueVariables.Equals("ALL", StringComparison.OrdinalIgnoreCase)) {
                        oValVariables = "*";
                    }
                }
                catch {}

                object oRowVariables = null;
                try {
                    oRowVariables = origParams.RowVariables as object;
                    if (origParams.RowVariables != null && origParams.RowVariables.Equals("ALL", StringComparison.OrdinalIgnoreCase)) {
                        oRowVariables = "*";
                    }
                }
                catch {}


                // Column and value variables each need at least one variable, while row variables
                // may be left empty. Each list is limited to the number of variables in the input.
                if (DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)HWND,
                    FLAGFOR_VARIABLE_DIALOG,
                    false,      // bIDMustBeUnique
                    null,       // FILTER: Not used for unstacking
                    Resource.ID_VARIABLESELECTION_TITLE,
                    Resource.ID_Unstack_ColumnVariables,
                        0, 1,    // at least one variable required
                        input.NumberOfVariables,        // limit to current no of variables listing
                        ref oColVariables,               // output: col variables
                    Resource.ID_Unstack_ValueVariables,
                        0, 1,    // at least one variable required
                        input.NumberOfVariables,        // limit to current no of variables listing
                        ref oValVariables,                // output: value variables
                    Resource.ID_Unstack_RowVariables,
                        0, 0,
                        input.NumberOfVariables,        // limit to current no of variables listing
                        ref oRowVariables                 // output: row variables
                    ))
                {
                    // All three lists are replaced together. A non-string result becomes null.
                    origParams.ColumnVariables = oColVariables as string;
                    origParams.ValueVariables = oValVariables as string;
                    origParams.RowVariables = oRowVariables as string;
                }
            }
            else    { 
                // With no input data source the handler reports an error and exits without opening
                // the dialog.
                ShowErrorMessage(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS); 
                return;
            }
        }

        /// <summary>
        /// Fills the node's icon information.
        /// </summary>
        /// <param name="pType">A returned value for the type ocicon to use.</param>
        /// <param name="pvIcon">Depending on the value then pvIcon is the CLSID of a
        /// user defined STATISTICA component (module), the text BMP Base64 encoded, an
        /// icon identifier in the repository if datamining nodes (ICOBMP.M.C package) or
        /// the empty string to the value DMCONSTS.NODE_ICON_TYPE_NATIVE to specify
        /// no icon.</param>
        public override void GetIcon(out DMIconType pType, out object pvIcon)
        {
            pType = DMIconType.scDMIconTypeResource;                     
            pvIcon = 8198;
        }

        /// <summary>
        /// Gets the placement of the node (Null, Input, Model, Validation)
        /// </summary>
        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementTransform; } }

        /// <summary>
        /// Gets the registration class identifier of the node (CLSID)
        /// </summary>
        public string CLSID { get { return "{c9e2a323-3d45-11d4-9ff4-00c04fa0d540}"; } }
        #endregion Specialized ModelBase virtual methods.
        #endregion Properties

        #region Private Methods
        /// <summary>
        /// Shows the dialog to collect options for an Unstacking node.
        /// </summary>
        /// <param name="bChangesMade">output flag returning whether anything changed</param>
        /// <param name="bOutputDatasetChanged">output flag returning whether the output dataset changed</param>
        protected override void Edit(out bool bChangesMade,
                                     out bool bOutputDatasetChanged)
        {
            AlreRen.DataMinerNodes.View.Unstacking window = null;

            bChangesMade = false;
            bOutputDatasetChanged = false;

            try {
                bChangesMade = false;
                bOutputDatasetChanged = false;

                // The dialog edits a copy, so cancelling leaves the stored parameters untouched.
                Unstacking myParams = (Unstacking)Parameters.CreateCopy();
                myParams.WireCommands(this);
                // Each of the three saved lists is checked against input 1 on its own, and only
                // the failing list's display is marked invalid.
                if (!myParams.ModelInterface.ValidateVariableList(1, myParams.Specifications.RowVariables)) {
                    myParams.Specifications.RowVariableDisplay.Valid = false;
                }
                if (!myParams.ModelInterface.ValidateVariableList(1, myParams.Specifications.ColumnVariables)) {
                    myParams.Specifications.ColumnVariableDisplay.Valid = false;
                }
                if (!myParams.ModelInterface.ValidateVariableList(1, myParams.Specifications.ValueVariables)) {
                    myParams.Specifications.ValueVariableDisplay.Valid = false;
                }

                window = new AlreRen.DataMinerNodes.View.Unstacking();
                window.DataContext = myParams;

                // Start the edit
                bool? bResult = window.ShowDialog(HWNDParent, this);
                // Only an explicit true from ShowDialog stores the edited parameters and sets both
                // change flags.
                if (bResult.HasValue && bResult.Value == true)   {
                    Parameters = (Unstacking)window.DataContext;
                    bChangesMade = true;
                    bOutputDatasetChanged = true;
                }

                // Clearing the reference after a normal return means the finally block closes the
                // window only when an exception was thrown.
                window = null;
            } 
            catch (Exception e1)    {
                System.Windows.MessageBox.Show(AlreRen.DataMinerNodes.Model.Support.Resource.AN_ERROR_OCCURED + e1.Message);
            }
            finally {
                if (window != null) { window.Close(); }
            }
        }
        #endregion Private Methods

        #region Execute methods
        /// <summary>
        /// Runs the node on its single input: the unstacked data (see HelpExecute) becomes the
        /// node's output dataset.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // A null or non-array input produces no output and no error.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array)) {
                return;
            }
            if (((Array)inputDescriptorArray).Length != 1) {
                throw new COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS, ComExceptionCodes.E_FAIL);
            }
            InputDescriptor source = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            HelpExecute(source, out ppOutputData);
        }

        /// <summary>
        /// The reverse of stacking: each distinct value (or combination of values) of the column
        /// variables becomes a new variable, which takes the values of the value variables. A row
        /// of the output stands for one combination of the row variables' values; without row
        /// variables the n-th value of each new variable goes to row n. Several value variables
        /// give a new variable each per code, named "value variable, separator, code", unless they
        /// are aggregated into one. Several values for one row and new variable are reduced as the
        /// multiple ID type says. With unselected variables included, the other input variables
        /// are taken from the first case of each row.
        /// </summary>
        private void HelpExecute(InputDescriptor inputData, out InputDescriptor outputData)
        {
            UnstackingSpec specs = Parameters.Specifications;
            InputSpreadsheet source = inputData.DataSource;
            int[] rowVars = string.IsNullOrEmpty(specs.RowVariables) ? new int[0] : VariablesStringToIntegerArray(specs.RowVariables);
            int[] colVars = VariablesStringToIntegerArray(specs.ColumnVariables);
            int[] valueVars = VariablesStringToIntegerArray(specs.ValueVariables);
            string separator = specs.VariableNameSeparator ?? "_";
            bool aggregated = specs.AggregateType != AggregateType.scXTabAggSeparateVariables;
            if (specs.AggregateType == AggregateType.scXTabAggFormula) {
                throw new COMException(ErrorMessages.ERROR_UNSTACKING_FORMULA, ComExceptionCodes.E_FAIL);
            }
            List<int> kept = new List<int>();
            if (specs.IncludeUnselectedVariables) {
                for (int v = 1; v <= source.NumberOfVariables; v++) {
                    if (Array.IndexOf(rowVars, v) < 0 && Array.IndexOf(colVars, v) < 0 && Array.IndexOf(valueVars, v) < 0)
                        kept.Add(v);
                }
            }

            // The cases of each row and each new variable's code, in the order they come.
            List<string> rowKeys = new List<string>();
            Dictionary<string, int> firstCase = new Dictionary<string, int>();
            List<string> codes = new List<string>();
            Dictionary<string, int> occurrences = new Dictionary<string, int>();
            Dictionary<string, List<object>> cells = new Dictionary<string, List<object>>();
            bool[] textValues = valueVars.Select(v => source.get_VariableType(v) == global::STATISTICA.VariableType.scText).ToArray();
            for (int c = 1; c <= source.NumberOfCases; c++) {
                if (!specs.MDAsValidValue && rowVars.Concat(colVars).Any(v => source.get_MissingData(c, v)))
                    continue;
                string code = string.Join(separator, colVars.Select(v => source.get_Text(c, v)));
                if (!occurrences.ContainsKey(code)) {
                    occurrences[code] = 0;
                    codes.Add(code);
                }
                string rowKey = rowVars.Length > 0 ? string.Join("\t", rowVars.Select(v => source.get_Text(c, v))) : (++occurrences[code]).ToString();
                if (!firstCase.ContainsKey(rowKey)) {
                    firstCase[rowKey] = c;
                    rowKeys.Add(rowKey);
                }
                for (int i = 0; i < valueVars.Length; i++) {
                    if (source.get_MissingData(c, valueVars[i]))
                        continue;
                    string cell = rowKey + "\n" + code + "\n" + (aggregated ? 0 : i);
                    if (!cells.ContainsKey(cell))
                        cells[cell] = new List<object>();
                    cells[cell].Add(textValues[i] ? (object)source.get_Text(c, valueVars[i]) : source.get_Value(c, valueVars[i]));
                }
            }
            if (specs.SortOutputVariables) {
                double a, b;
                codes.Sort((x, y) => double.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out a) && double.TryParse(y, NumberStyles.Float, CultureInfo.InvariantCulture, out b) ? a.CompareTo(b) : string.CompareOrdinal(x, y));
            }

            // The new variables: per value variable, then per code (or per code, then per value
            // variable, when the relative order of the value variables is not preserved).
            List<Tuple<string, int, string>> newVars = new List<Tuple<string, int, string>>();
            int series = aggregated ? 1 : valueVars.Length;
            for (int outer = 0; outer < (specs.PreserveVariableOrder ? series : codes.Count); outer++) {
                for (int inner = 0; inner < (specs.PreserveVariableOrder ? codes.Count : series); inner++) {
                    int i = specs.PreserveVariableOrder ? outer : inner;
                    string code = codes[specs.PreserveVariableOrder ? inner : outer];
                    newVars.Add(Tuple.Create(code, i, series > 1 ? source[valueVars[i]] + separator + code : code));
                }
            }
            if (newVars.Count > specs.MaxNbOutputVariables) {
                throw new COMException(ErrorMessages.ERROR_UNSTACKING_MAXVARIABLES, ComExceptionCodes.E_FAIL);
            }

            List<int> copied = rowVars.Concat(kept).ToList();
            Spreadsheet output = new Spreadsheet();
            output.SetSize(rowKeys.Count, copied.Count + newVars.Count);
            CopyVariables(source, copied, output);
            for (int n = 0; n < newVars.Count; n++) {
                output[copied.Count + n + 1] = newVars[n].Item3;
                if (!aggregated && textValues[newVars[n].Item2])
                    output.set_VariableType(copied.Count + n + 1, global::STATISTICA.VariableType.scText);
            }
            for (int r = 0; r < rowKeys.Count; r++) {
                int caseNo = firstCase[rowKeys[r]];
                CopyCase(source, caseNo, copied, output, r + 1);
                for (int n = 0; n < newVars.Count; n++) {
                    List<object> values;
                    if (cells.TryGetValue(rowKeys[r] + "\n" + newVars[n].Item1 + "\n" + newVars[n].Item2, out values))
                        output.set_Value(r + 1, copied.Count + n + 1, Reduce(values, specs.AggregateType, specs.MultipleIDType));
                }
            }
            outputData = inputData.Clone(output, InputDescriptorCloneType.NEW_SPREADSHEET);
        }

        /// <summary>
        /// The one value of a new variable in one row. The values of aggregated value variables
        /// reduce by the aggregate; several values of one value variable, by the multiple ID type
        /// (scXTabMIDError refuses them). Text values keep the first value, or the last.
        /// </summary>
        private static object Reduce(List<object> values, AggregateType aggregate, MultipleIDType multipleID)
        {
            MultipleIDType statistic = multipleID;
            switch (aggregate) {
                case AggregateType.scXTabAggSeparateVariables:
                    if (values.Count == 1)
                        return values[0];
                    if (multipleID == MultipleIDType.scXTabMIDError)
                        throw new COMException(ErrorMessages.ERROR_UNSTACKING_MULTIPLEIDS, ComExceptionCodes.E_FAIL);
                    break;
                case AggregateType.scXTabAggMin: statistic = MultipleIDType.scXTabMIDMin; break;
                case AggregateType.scXTabAggMax: statistic = MultipleIDType.scXTabMIDMax; break;
                case AggregateType.scXTabAggMedian: statistic = MultipleIDType.scXTabMIDMedian; break;
                case AggregateType.scXTabAggValidN: statistic = MultipleIDType.scXTabMIDValidN; break;
                case AggregateType.scXTabAggSum: statistic = MultipleIDType.scXTabMIDSum; break;
                case AggregateType.scXTabAggStdDev: statistic = MultipleIDType.scXTabMIDStdDev; break;
                case AggregateType.scXTabAggVariance: statistic = MultipleIDType.scXTabMIDVariance; break;
                default: statistic = MultipleIDType.scXTabMIDMean; break;
            }
            if (statistic == MultipleIDType.scXTabMIDLast)
                return values[values.Count - 1];
            if (statistic == MultipleIDType.scXTabMIDFirst || values.Any(v => v is string))
                return values[0];
            List<double> x = values.Cast<double>().OrderBy(v => v).ToList();
            double mean = x.Average();
            double variance = x.Count > 1 ? x.Sum(v => (v - mean) * (v - mean)) / (x.Count - 1) : 0;
            switch (statistic) {
                case MultipleIDType.scXTabMIDMin: return x[0];
                case MultipleIDType.scXTabMIDMax: return x[x.Count - 1];
                case MultipleIDType.scXTabMIDMedian: return (x[(x.Count - 1) / 2] + x[x.Count / 2]) / 2;
                case MultipleIDType.scXTabMIDValidN: return (double)x.Count;
                case MultipleIDType.scXTabMIDSum: return x.Sum();
                case MultipleIDType.scXTabMIDStdDev: return Math.Sqrt(variance);
                case MultipleIDType.scXTabMIDVariance: return variance;
                default: return mean;
            }
        }
        #endregion Execute methods
    } // end of class
} // end of namespace
