/*
 * Imports one worksheet of an Excel workbook as a data source node that takes no inputs.
 * SelectXLSFile reads the sheet list and the ranges of every sheet into a copy of the parameters
 * and selects the first sheet. SelectXLSFileSheets then imports a preview of at most about 100
 * rows to read variable names and decide which columns are text. It keeps the arguments of its
 * last import in the m_ fields so that it skips a repeat import unless something changed or
 * m_bGetSheets is set. Edit shows the dialog on a clone of the parameters and keeps the clone only
 * on OK. Execute validates the parameters, may refresh the preview, builds the list of text
 * columns, imports the sheet and renames its variables from the stored names.
 * GetOutputDatasetStructure imports only two rows to describe the output when the node has no
 * input descriptor.
 */
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using STATISTICA;
using VariableType = STATISTICA.VariableType;
using STATISTICADataMiner;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace AlreRen.DataMinerNodes.Model.DataManagement
{
    /// <summary>
    /// The Guid repeats the string returned by CLSID, so change both together to keep them equal.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a2ca-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ImportXLS : DataManagementModelBase, IModelUnitTesting, IDMNode, ViewModel.Nodes.DataManagement.IXLSExportCommmands
    {
        /// <summary>
        /// These fields hold the arguments of the last preview import made by SelectXLSFileSheets.
        /// A new import runs only when one of them differs from the current request. The worksheet
        /// index is stored 1-based. The end row holds the begin row, plus one when names come from
        /// the first row, and not the real end row.
        /// </summary>
        private String m_sImportXLSPathName = "";
        private int m_iImportXLSWorksheetsIndex = 0;
        private bool m_bImportXLSCaseNameFromFirstColumn = false;
        private bool m_bImportXLSVariableNameFromFirstRow = false;
        private int m_iImportXLSBegRow = 0;
        private int m_iImportXLSEndRow = 0;
        private int m_iImportXLSBegCol = 0;
        private int m_iImportXLSEndCol = 0;

        /// <summary>
        /// The parameters
        /// </summary>
        private new ViewModel.Nodes.DataManagement.ImportXLS Parameters
        {
            get
            {
                // Casts the base parameter object to this node's parameter type; a different
                // stored type makes the cast throw InvalidCastException.
                return (ViewModel.Nodes.DataManagement.ImportXLS)base._Parameters;
            }

            set
            {
                base._Parameters = value;
            }
        }

        /// <summary>
        /// Set up a new set of parameters
        /// </summary>
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters { get { return new ViewModel.Nodes.DataManagement.ImportXLS(); } }

        /// <summary>
        /// This procedure will gather the indices of all the textual variables to be imported during the xls import.  The 
        /// text length will be one variable by default.
        /// </summary>
        /// <param name="arrTextVars"></param>
        /// <param name="arrTextLength"></param>
        protected void BuildTextVarList(ref int[] arrTextVars, ref int[] arrTextLength)
        {
            // Builds two parallel arrays: the column numbers of the text variables and a length of
            // 1 for each. When no variable is flagged as text, both ref arrays are left as they
            // came in, which is null for both callers.
            int j = 0;
            BindingList<int> bl_TextVariables = new BindingList<int>();
            BindingList<int> bl_TextLengths = new BindingList<int>();
            // ImportXLSWorksheetVarIsText is indexed by the same j, so it must be at least as long
            // as the name list.
            int i = Parameters.Specifications.ImportXLSWorksheetVarName.Count();
            for (j = 0; j < i; j++)
            {
                if (Parameters.Specifications.ImportXLSWorksheetVarIsText[j])
                {
                    // The column number is the begin column's number plus the variable's position.
                    // When the first column holds case names, the data start one column later. For
                    // example, with begin column number b and text variables at positions 0 and 2,
                    // this gives b and b+2, or b+1 and b+3 with case names.
                    int k = Parameters.A1ToVar(Parameters.Specifications.ImportXLSBegCol) + j;
                    if (Parameters.Specifications.ImportXLSCaseNameFromFirstColumn)
                        ++k;
                    bl_TextVariables.Add(k);
                    bl_TextLengths.Add(1);
                }
            }
            i = bl_TextVariables.Count();
            if (i > 0)
            {
                // With case names, slot 0 is kept for the case-name column, so in the example
                // above the result is [b, b+1, b+3]. That column is added only when at least one
                // other variable is text. Without case names, the value written to slot 0 is
                // overwritten by the copy that starts at index 0.
                int iStart = 0;
                if (Parameters.Specifications.ImportXLSCaseNameFromFirstColumn)
                {
                    ++i;
                    iStart = 1;
                }
                arrTextVars = new int[i];
                arrTextLength = new int[i];
                arrTextVars[0] = Parameters.A1ToVar(Parameters.Specifications.ImportXLSBegCol);
                arrTextLength[0] = 1;
                bl_TextVariables.CopyTo(arrTextVars, iStart);
                bl_TextLengths.CopyTo(arrTextLength, iStart);
            }
        }

        /// <summary>
        /// Display a GUI to select an XLS file.
        /// </summary>
        /// <param name="sender">the invoker</param>
        /// <param name="parms">the parameters copy</param>
        protected void SelectXLSFile(object sender, object parms)
        {
            // Returns without showing anything when the node or its application is not available.
            if (this.ThisNodePtr == null) return;
            _Application appl = this.ThisNodePtr.Application;
            if (appl == null) return;
            ViewModel.Nodes.DataManagement.ImportXLS p_Parameters = (ViewModel.Nodes.DataManagement.ImportXLS)parms;

            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Excel Files (*.XLS;*.XLSX;*.XLSB;*.XLSM)|*.XLS;*.XLSX;*.XLSB;*.XLSM";
            openFileDialog.RestoreDirectory = true;
            // Opens the dialog in the folder of the file chosen before, with that file's name
            // filled in.
            String tFileName = p_Parameters.Specifications.ImportXLSPathName;
            if (!String.IsNullOrEmpty(tFileName))
            {
                String tPath = System.IO.Path.GetDirectoryName(tFileName);
                openFileDialog.InitialDirectory = tPath;
                openFileDialog.FileName = p_Parameters.Specifications.ImportXLSFileName;
            }

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string FileName = openFileDialog.FileName;
                // Names of four characters or fewer are rejected first so that the Substring below
                // stays in range.
                if (FileName.Length <= 4)
                {
                    System.Windows.MessageBox.Show(ErrorMessages.ERROR_NOTEXCELFILE);
                    return;
                }
                // Compares the last four characters in upper case. ".xls" matches with its dot,
                // and the three four-letter extensions match without one, so "book.xlsx" passes
                // through "XLSX".
                String tAppendText = FileName.Substring(FileName.Length - 4, 4);
                tAppendText = tAppendText.ToUpper();
                if (tAppendText != ".XLS" && tAppendText != "XLSX" && tAppendText != "XLSB" && tAppendText != "XLSM")
                {
                    System.Windows.MessageBox.Show(ErrorMessages.ERROR_NOTEXCELFILE);
                    return;
                }

                _Spreadsheet s;
                // The returned spreadsheet holds one case per worksheet. Column 1 holds the sheet
                // name, and the numeric columns 2 to 9 are read below as column and row bounds.
                s = appl.ImportXLSSheetNames(FileName);
                int tcases;
                tcases = s.NumberOfCases;
                String[] tWorksheets = new String[tcases];
                String[] tBegCols = new String[tcases];
                String[] tEndCols = new String[tcases];
                int[] tBegRows = new int[tcases];
                int[] tEndRows = new int[tcases];

                // Marks that no sheet is selected while the arrays are rebuilt, because
                // SelectXLSFileSheets returns at once on -1.
                p_Parameters.Specifications.ImportXLSWorksheetsIndex = -1;
                int tvar;
                // Cases are 1-based in the spreadsheet and 0-based in the arrays, hence i - 1.
                for (int i = 1; i <= tcases; i++)
                {
                    // First derives bounds from columns 2 to 5: the end column is one less and
                    // both rows are one more. For example, 0 and 9 in columns 3 and 5 give rows 1
                    // and 9.
                    String tText = s.get_Text(i, 1);
                    tWorksheets[i - 1] = tText;
                    tvar = (int)s.get_Value(i, 2);
                    int tEndVar = (int)s.get_Value(i, 4);
                    --tEndVar;
                    String tA1 = Parameters.VarToA1(tvar);
                    String tA2 = Parameters.VarToA1(tEndVar);
                    int tBegRow = (int)s.get_Value(i, 3);
                    int tEndRow = (int)s.get_Value(i, 5);
                    --tEndRow;
                    tBegCols[i - 1] = tA1;
                    tEndCols[i - 1] = tA2;
                    tBegRows[i - 1] = tBegRow + 1;
                    tEndRows[i - 1] = tEndRow + 1;

                    // The bounds from columns 6 to 9 replace the four values set just above. Only
                    // the column values are shifted down by one before VarToA1, and the rows are
                    // stored unchanged.
                    tvar = (int)s.get_Value(i, 6) - 1;
                    tEndVar = (int)s.get_Value(i, 8) - 1;
                    tBegRow = (int)s.get_Value(i, 7);
                    tEndRow = (int)s.get_Value(i, 9);
                    tBegCols[i - 1] = Parameters.VarToA1(tvar);
                    tEndCols[i - 1] = Parameters.VarToA1(tEndVar);
                    tBegRows[i - 1] = tBegRow;
                    tEndRows[i - 1] = tEndRow;
                }
                // The file name is the text after the last backslash, or the whole path if it has
                // none.
                String[] tPathName = FileName.Split('\\');
                p_Parameters.Specifications.ImportXLSPathName = FileName;
                p_Parameters.Specifications.ImportXLSFileName = tPathName[tPathName.GetUpperBound(0)];
                p_Parameters.Specifications.ImportXLSWorksheets = tWorksheets;
                p_Parameters.Specifications.ImportXLSWorksheetsBegCol = tBegCols;
                p_Parameters.Specifications.ImportXLSWorksheetsEndCol = tEndCols;
                p_Parameters.Specifications.ImportXLSWorksheetsBegRow = tBegRows;
                p_Parameters.Specifications.ImportXLSWorksheetsEndRow = tEndRows;
                // Selects the first sheet and copies its bounds into the editable range fields,
                // with the rows turned into strings. If the workbook reports no sheets, these
                // arrays are empty and reading [0] throws. m_bGetSheets makes the next preview
                // reimport even when the cached arguments match. The index is set last, after the
                // ranges are in place.
                int tIndex = 0;
                p_Parameters.Specifications.ImportXLSBegCol = p_Parameters.Specifications.ImportXLSWorksheetsBegCol[tIndex];
                p_Parameters.Specifications.ImportXLSEndCol = p_Parameters.Specifications.ImportXLSWorksheetsEndCol[tIndex];
                p_Parameters.Specifications.ImportXLSBegRow = p_Parameters.Specifications.ImportXLSWorksheetsBegRow[tIndex].ToString();
                p_Parameters.Specifications.ImportXLSEndRow = p_Parameters.Specifications.ImportXLSWorksheetsEndRow[tIndex].ToString();
                p_Parameters.Specifications.m_bGetSheets = true;
                p_Parameters.Specifications.ImportXLSWorksheetsIndex = tIndex;
            }
        }

        /// <summary>
        /// Imports a preview of the selected sheet and refreshes the variable names and text flags
        /// in parms. The application comes from the node or, failing that, from sender, which lets
        /// Execute pass pThisNode.Application. It returns without changes when there is no
        /// application, no sheet is selected or validation fails.
        /// </summary>
        protected void SelectXLSFileSheets(object sender, object parms)
        {
            _Application appl = null;
            if (this.ThisNodePtr != null && ThisNodePtr.Application != null)
            {
                appl = ThisNodePtr.Application;
            }
            if (appl == null)
            {
                appl = sender as _Application;
            }
            if (appl == null) return;

            ViewModel.Nodes.DataManagement.ImportXLS p_parameters = (ViewModel.Nodes.DataManagement.ImportXLS)parms;
            if (p_parameters.Specifications.ImportXLSWorksheetsIndex == -1)
                return;

            try
            {
                // Invalid parameters only stop the preview; no error is shown from here.
                p_parameters.Validate();
            }
            catch (ViewModel.ValidateOnOKException)
            {
                return;
            }

            String sPathName = p_parameters.Specifications.ImportXLSPathName;
            // The application takes a 1-based worksheet index, and the stored index is 0-based.
            int ImportXLSWorksheetsIndex = p_parameters.Specifications.ImportXLSWorksheetsIndex + 1;
            bool bImportXLSCaseNameFromFirstColumn = p_parameters.Specifications.ImportXLSCaseNameFromFirstColumn;
            bool bImportXLSVariableNameFromFirstRow = p_parameters.Specifications.ImportXLSVariableNameFromFirstRow;
            int iImportXLSBegRow = -1;
            int iImportXLSEndRow = -1;
            int iImportXLSRowCount = -1;
            int iImportXLSBegCol = -1;
            int iImportXLSEndCol = -1;

            // An empty field leaves the value at -1. With ImportXLSCalculateRange, the stored
            // bounds of the sheet replace the typed ones. Convert.ToInt32 throws FormatException
            // on text that is not numeric.
            if (p_parameters.Specifications.ImportXLSBegRow.Length > 0)
            {
                iImportXLSBegRow = Convert.ToInt32(p_parameters.Specifications.ImportXLSBegRow);
                if (p_parameters.Specifications.ImportXLSCalculateRange)
                {
                    iImportXLSBegRow = p_parameters.Specifications.ImportXLSWorksheetsBegRow[p_parameters.Specifications.ImportXLSWorksheetsIndex];
                }
            }
            if (p_parameters.Specifications.ImportXLSEndRow.Length > 0)
            {
                // The row count is the end row minus one, used further down as an offset from the
                // begin row.
                iImportXLSRowCount = Convert.ToInt32(p_parameters.Specifications.ImportXLSEndRow) - 1;
                if (p_parameters.Specifications.ImportXLSCalculateRange)
                {
                    iImportXLSRowCount = p_parameters.Specifications.ImportXLSWorksheetsEndRow[p_parameters.Specifications.ImportXLSWorksheetsIndex] - 1;
                }
            }
            // The row of variable names uses up one row of the range.
            if (bImportXLSVariableNameFromFirstRow)
                iImportXLSRowCount--;
            if (iImportXLSRowCount > 100)
                iImportXLSRowCount = 100;	// only display the first 100 rows for speed purposes
            // The end row sent to the import is the begin row, plus one for a names row, plus the
            // capped count. For example, begin 1, end 500 with names gives a count of 498, capped
            // to 100, and an end row of 2, so rows 1 to 102 are requested. Begin 1, end 10 without
            // names gives rows 1 to 10.
            iImportXLSEndRow = iImportXLSBegRow;
            if (bImportXLSVariableNameFromFirstRow)
                iImportXLSEndRow++;
            // Columns given in A1 letters are turned into numbers with A1ToVar; an empty field
            // stays -1.
            if (p_parameters.Specifications.ImportXLSBegCol.Length > 0)
            {
                iImportXLSBegCol = p_parameters.A1ToVar(p_parameters.Specifications.ImportXLSBegCol);
                if (p_parameters.Specifications.ImportXLSCalculateRange)
                {
                    iImportXLSBegCol = p_parameters.A1ToVar(p_parameters.Specifications.ImportXLSWorksheetsBegCol[p_parameters.Specifications.ImportXLSWorksheetsIndex]);
                }
            }
            if (p_parameters.Specifications.ImportXLSEndCol.Length > 0)
            {
                iImportXLSEndCol = p_parameters.A1ToVar(p_parameters.Specifications.ImportXLSEndCol);
                if (p_parameters.Specifications.ImportXLSCalculateRange)
                {
                    iImportXLSEndCol = p_parameters.A1ToVar(p_parameters.Specifications.ImportXLSWorksheetsEndCol[p_parameters.Specifications.ImportXLSWorksheetsIndex]);
                }
            }
            // The row count is not part of the cache, so a change to the end row alone reuses the
            // previous result unless m_bGetSheets is set.
            if (sPathName != m_sImportXLSPathName
                || ImportXLSWorksheetsIndex != m_iImportXLSWorksheetsIndex
                || bImportXLSCaseNameFromFirstColumn != m_bImportXLSCaseNameFromFirstColumn
                || bImportXLSVariableNameFromFirstRow != m_bImportXLSVariableNameFromFirstRow
                || iImportXLSBegRow != m_iImportXLSBegRow
                || iImportXLSEndRow != m_iImportXLSEndRow
                || iImportXLSBegCol != m_iImportXLSBegCol
                || iImportXLSEndCol != m_iImportXLSEndCol
                || p_parameters.Specifications.m_bGetSheets)
            {
                // Clears the flag before importing, so it is reset even when the import throws.
                p_parameters.Specifications.m_bGetSheets = false;
                _Spreadsheet ss = appl.ImportXLSAsSpreadsheet(
                    sPathName,
                    ImportXLSWorksheetsIndex,
                    bImportXLSCaseNameFromFirstColumn,
                    bImportXLSVariableNameFromFirstRow,
                    false,
                    iImportXLSBegRow,
                    iImportXLSEndRow + iImportXLSRowCount,
                    iImportXLSBegCol,
                    iImportXLSEndCol);
                // Remembers this request so that an identical call later skips the import.
                m_sImportXLSPathName = sPathName;
                m_iImportXLSWorksheetsIndex = ImportXLSWorksheetsIndex;
                m_bImportXLSCaseNameFromFirstColumn = bImportXLSCaseNameFromFirstColumn;
                m_bImportXLSVariableNameFromFirstRow = bImportXLSVariableNameFromFirstRow;
                m_iImportXLSBegRow = iImportXLSBegRow;
                m_iImportXLSEndRow = iImportXLSEndRow;
                m_iImportXLSBegCol = iImportXLSBegCol;
                m_iImportXLSEndCol = iImportXLSEndCol;

                int Vars = ss.NumberOfVariables;
                int Cases = ss.NumberOfCases;

                BindingList<String> cShortVarNames = new BindingList<String>();
                bool[] bIsText = new bool[Vars];

                ViewModel.Nodes.DataManagement.ImportXLSSpecifications xls =
                    p_parameters.Specifications;

                BindingList<String> tImportXLSWorksheetVarName = xls.ImportXLSWorksheetVarName;
                // Spreadsheet variables are numbered from 1, and the name and flag lists from 0.
                for (int j = 1; j <= Vars; j++)
                {
                    String cShort = ss[j];
                    bool sameNames = false;
                    // When the name at this position is the same as before, the text flag already
                    // stored is kept, so earlier settings survive a refresh. Otherwise the flag is
                    // worked out anew.
                    if (xls.ImportXLSWorksheetVarName.Count() > j - 1)
                    {
                        sameNames = tImportXLSWorksheetVarName[j - 1] == cShort;
                    }
                    bool type = false;
                    if (sameNames)
                    {
                        type = xls.ImportXLSWorksheetVarIsText[j - 1];
                    }
                    else
                    {
                        // see if the inferred variable type is text, then initialze the bool accordingly
                        if (ss.get_VariableType(j) == VariableType.vtTEXT)
                        {
                            type = true;
                        }
                        else
                        {
                            // check the column to see if they are all text - if so, then make the column text
                            int cntT = 0;
                            // Counts cases from the top while each value has a text label or is
                            // missing, and stops at the first plain value. The column is text only
                            // if every case was counted, so a sheet with zero cases marks every
                            // column as text.
                            for (int k = 1; k <= ss.NumberOfCases; k++)
                            {
                                if (ss.get_TextLabel(j, ss.get_Value(k, j)).Length > 0)
                                    cntT++;
                                else if (ss.get_MissingData(k, j))
                                    cntT++;
                                else break;
                            }
                            if (cntT == ss.NumberOfCases)
                                type = true;
                        }
                    }
                    bIsText[j - 1] = type;
                    cShortVarNames.Add(cShort);
                }
                // Replaces both lists, so variables that no longer exist drop out, and moves the
                // name selection back to the first entry.
                p_parameters.Specifications.ImportXLSWorksheetVarName = cShortVarNames;
                p_parameters.Specifications.ImportXLSWorksheetVarIsText = bIsText;
                p_parameters.Specifications.ImportXLSVarNameIndex = 0;
            }
        }
        public override void GetIcon(out DMIconType pType, out object pvIcon)
        {
            // The icon is taken from a resource by its numeric identifier.
            pType = DMIconType.scDMIconTypeResource;
            pvIcon = 5171;
        }

        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAcquisition; }
        }

        public string CLSID
        {
            get { return "{c9e2a2ca-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Edits a copy so that a cancelled dialog leaves Parameters unchanged. WireCommands
        /// connects the browse and sheet commands of the dialog to this node. On OK the edited copy
        /// replaces Parameters, and both the parameters and the output dataset are reported as
        /// changed.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            ViewModel.Nodes.DataManagement.ImportXLS parmsClone = (ViewModel.Nodes.DataManagement.ImportXLS)Parameters.CreateCopy();
            parmsClone.WireCommands(this);

            // some nodes will have specialized commands, specific to that node.
            AlreRen.DataMinerNodes.View.ImportXLS view = new AlreRen.DataMinerNodes.View.ImportXLS();
            view.DataContext = parmsClone;
            bool? result = view.ShowDialog(this.HWNDParent, this);
            if (result == true)
            {
                ViewModel.Nodes.DataManagement.ImportXLS newParms = (ViewModel.Nodes.DataManagement.ImportXLS)view.DataContext;
                Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.ImportXLS)view.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Browse for the file
        /// </summary>
        /// <param name="sender">the invoker</param>
        /// <param name="parms">the parameters copy</param>
        public void ExecuteFileBrowse(object sender, object parms)
        {
            this.SelectXLSFile(sender, parms);
        }

        /// <summary>
        /// Browse for Excel file sheets and other parameters
        /// </summary>
        /// <param name="sender">the invoker</param>
        /// <param name="parms">the parameters copy</param>
        public void ExecuteFileSheets(object sender, object parms)
        {
            SelectXLSFileSheets(sender, parms);
        }

        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            // The node reads its data from the file, so it accepts no connected inputs.
            return 0;   // None, as far as STATISTICA is concerned.
        }

        /// <summary>
        /// Imports the whole selected range and returns a descriptor of it. The input array must be
        /// present and must be an array or a descriptor, yet the node must have no connected data
        /// sources. Validation errors and interop import errors are turned into COMException with
        /// E_FAIL.
        /// </summary>
        public new void Execute(IDMNodeHelper DataMiner,
           DataMinerNode pThisNode,
            object inputDescriptorArray,
            StaDocCollection pResultsDocs,
            out InputDescriptor ppOutputData)
        {
            InputDescriptor inDescriptor;

            inDescriptor = new InputDescriptorClass();
            if (inputDescriptorArray == null ||
                (inputDescriptorArray.GetType().BaseType != typeof(Array) &&
                !(inputDescriptorArray is InputDescriptor)))
            {
                throw new COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_EMPTY,
                    ComExceptionCodes.E_FAIL);
            }

            int nInputs = DataMiner.GetInputDataSourceCount(pThisNode);
            if (nInputs != 0)
            {
                throw new COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_NOINPUTS,
                    ComExceptionCodes.E_FAIL);
            }

            try
            {
                Parameters.Validate();
            }
            catch (ViewModel.ValidateOnOKException ex)
            {
                throw new COMException(ex.Message, ComExceptionCodes.E_FAIL);
            }

            // With ImportXLSCalculateRange, forces a fresh preview so that names and text flags
            // match the sheet before the text list is built from them.
            if (Parameters.Specifications.ImportXLSCalculateRange)
            {
                Parameters.Specifications.m_bGetSheets = true;
                SelectXLSFileSheets(pThisNode.Application, Parameters);
            }

            int[] textVariables = null;
            int[] textLength = null;
            BuildTextVarList(ref textVariables, ref textLength);

            _Spreadsheet virtualSpreadSheet;
            // import it as a spreadsheet
            try
            {
                // With ImportXLSCalculateRange, the bounds 1, -1, 1, -1 are passed in place of the
                // stored range. Otherwise the typed rows and columns are passed, with the columns
                // turned into numbers by A1ToVar.
                if (Parameters.Specifications.ImportXLSCalculateRange)
                {
                    virtualSpreadSheet = (_Spreadsheet)pThisNode.Application.ImportXLSAsSpreadsheetEx(
                        Parameters.Specifications.ImportXLSPathName,
                        Parameters.Specifications.ImportXLSWorksheetsIndex + 1,
                        textVariables,
                        textLength,
                        Parameters.Specifications.ImportXLSCaseNameFromFirstColumn,
                        Parameters.Specifications.ImportXLSVariableNameFromFirstRow,
                        false,
                        Parameters.Specifications.ImportXLSDontCreateTextLabels ? ImportRecodeType.irtCasesAsVariables : ImportRecodeType.irtNone,
                        1,
                        -1,
                        1,
                        -1
                    );
                }
                else
                {
                    virtualSpreadSheet = (_Spreadsheet)pThisNode.Application.ImportXLSAsSpreadsheetEx(
                        Parameters.Specifications.ImportXLSPathName,
                        Parameters.Specifications.ImportXLSWorksheetsIndex + 1,
                        textVariables,
                        textLength,
                        Parameters.Specifications.ImportXLSCaseNameFromFirstColumn,
                        Parameters.Specifications.ImportXLSVariableNameFromFirstRow,
                        false,
                        Parameters.Specifications.ImportXLSDontCreateTextLabels ? ImportRecodeType.irtCasesAsVariables : ImportRecodeType.irtNone,
                        Convert.ToInt32(Parameters.Specifications.ImportXLSBegRow),
                        Convert.ToInt32(Parameters.Specifications.ImportXLSEndRow),
                        Parameters.A1ToVar(Parameters.Specifications.ImportXLSBegCol),
                        Parameters.A1ToVar(Parameters.Specifications.ImportXLSEndCol)
                    );
                }
            }
            catch (Exception ex)
            {
                // A COMException whose Source contains ".interop" is replaced by a general import
                // error message. Any other exception is rethrown unchanged with throw, which keeps
                // its stack trace.
                if (ex is COMException && !String.IsNullOrEmpty(ex.Source) && ex.Source.ToLower().Contains(".interop"))
                {
                    throw new COMException(ErrorMessages.ERROR_ERRORIMPORTINGXLS,
                            ComExceptionCodes.E_FAIL);
                }
                else
                    throw;
            }

            // Build a virtual descriptor that describes the dataset created above
            nInputs = Parameters.Specifications.ImportXLSWorksheetVarName.Count();
            // nInputs now holds the number of stored variable names. Variables 1 to n are renamed
            // in order, so the output uses the names shown in the dialog.
            for (int i = 0; i < nInputs; i++)
            {
                String sVarName = Parameters.Specifications.ImportXLSWorksheetVarName[i];
                virtualSpreadSheet[i + 1] = sVarName;
            }
            // Wraps the whole imported spreadsheet in a new descriptor and returns it as the
            // node's output.
            ppOutputData = inDescriptor.Clone(virtualSpreadSheet, InputDescriptorCloneType.idcEntireDataset);
        }

        /// <summary>
        /// Describes the node's output without a full import. When the node has no descriptor or
        /// data source, a small import is built and pbIsComplete is false. Otherwise the existing
        /// descriptor is returned and marked complete.
        /// </summary>
        public InputDescriptor GetOutputDatasetStructure(
            IDMNodeHelper DataMiner,
            DataMinerNode pThisNode,
            out bool pbIsComplete)
        {
            /* If no input, create a "virtual" dataset from the previously-imported xls sheet, and return a descriptor
             * to it.
             */
            if (pThisNode.InputDescriptor == null || pThisNode.InputDescriptor.DataSource == null)
            {
                pbIsComplete = false;

                // The import requests only the begin row and the row after it, which is enough to
                // fix the variables and their types. ImportXLSCalculateRange is not checked here,
                // so the typed range is always used.
                int[] textVariables = null;
                int[] textLength = null;
                BuildTextVarList(ref textVariables, ref textLength);

                // import it as a spreadsheet (only import the first row to save time)
                _Spreadsheet virtualSpreadSheet = (_Spreadsheet)pThisNode.Application.ImportXLSAsSpreadsheetEx(
                    Parameters.Specifications.ImportXLSPathName,
                    Parameters.Specifications.ImportXLSWorksheetsIndex + 1,
                    textVariables,
                    textLength,
                    Parameters.Specifications.ImportXLSCaseNameFromFirstColumn,
                    Parameters.Specifications.ImportXLSVariableNameFromFirstRow,
                    false,
                    Parameters.Specifications.ImportXLSDontCreateTextLabels ? ImportRecodeType.irtCasesAsVariables : ImportRecodeType.irtNone,
                    Convert.ToInt32(Parameters.Specifications.ImportXLSBegRow),
                    Convert.ToInt32(Parameters.Specifications.ImportXLSBegRow) + 1,
                    Parameters.A1ToVar(Parameters.Specifications.ImportXLSBegCol),
                    Parameters.A1ToVar(Parameters.Specifications.ImportXLSEndCol)
                );

                // Build a virtual descriptor that describes the dataset created above
                int nInputs = Parameters.Specifications.ImportXLSWorksheetVarName.Count();
                // Applies the stored names in the same way as Execute does, so the structure shown
                // matches the later output.
                for (int i = 0; i < nInputs; i++)
                {
                    String sVarName = Parameters.Specifications.ImportXLSWorksheetVarName[i];
                    virtualSpreadSheet[i + 1] = sVarName;
                }

                InputDescriptor inDescriptor;
                inDescriptor = new InputDescriptorClass();
                return inDescriptor.Clone(virtualSpreadSheet, InputDescriptorCloneType.idcEntireDataset);


            }
            // An existing descriptor with a data source is treated as complete and returned
            // unchanged.
            pbIsComplete = true;
            return pThisNode.InputDescriptor;
        }
    }
}
