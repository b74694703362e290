/*
 * Turns each variable of the project's data definition into one row of a DataTable, then can copy
 * that finished table into a new STATISTICA spreadsheet. The constructor runs the whole build.
 * Columns come from ColumnHeaders, and rows are then filled by looking up statistic column names
 * through ColumnHeaders indexed by ColumnID, so those two must stay in step. The sample given at
 * construction decides both the column set and which summary each continuous row reads.
 * CreateBasicStatisticsSpreadsheet reads only the built DataTable and turns DBNull cells into
 * missing data.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.Engine {
    /// <summary>
    /// Builds a read-only table of descriptive statistics, one row per variable, for the chosen
    /// sample. With sample None it holds only name, type and role.
    /// </summary>
    [ComVisible(false)]
    public class DataTableBasicStatistics {

        #region Constructor and Initialization Methods
        private ProjectProperties m_PP = null;
        private DataTable m_DataTable = null;
        /// <summary>
        /// The constructor always overwrites this default. The value picks both the header set in
        /// ColumnHeaders and the summary read for continuous variables.
        /// </summary>
        private Core.Enums.SampleIdentifier m_CodeForTable = Core.Enums.SampleIdentifier.All;
        public DataTableBasicStatistics(ProjectProperties pp, Core.Enums.SampleIdentifier samiden) {
            m_PP = pp;
            m_CodeForTable = samiden;
            // The table is built here, so DataTable is already filled when the constructor
            // returns. A later change to the project's variables is not reflected until a new
            // instance is created.
            Initialize();
        }


        private void Initialize() {
            // Columns must exist before rows are filled, because every cell is addressed by column
            // name.
            InitializeDataSource();
            AddRowsToTable();
        }


        private void InitializeDataSource() {
            m_DataTable = new DataTable("Basic Statistics");
            AddColumnsToDataTabe();
        }


        /// <summary>
        /// The first three headers are text columns and the rest are numbers. This relies on
        /// ColumnHeaders keeping name, type and role first.
        /// </summary>
        private void AddColumnsToDataTabe() {
            // j is a 1-based position into the headers. With nine headers, positions 1 to 3 become
            // string columns and 4 to 9 become Double. With sample None there are only three
            // headers, so every column is a string.
            int j = 1;
            foreach (string columnname in ColumnHeaders) {
                if (j <= 3)
                    m_DataTable.Columns.Add(CreateDataColumnForTable(columnname, typeof(string)));
                else
                    m_DataTable.Columns.Add(CreateDataColumnForTable(columnname, typeof(Double)));
                j++;
            }
        }


        private DataColumn CreateDataColumnForTable(string s, Type typ) {
            DataColumn columntoadd = new DataColumn();
            columntoadd.ColumnName = s;
            // Every column is read-only, so the finished table is meant for display and export,
            // not editing.
            columntoadd.ReadOnly = true;
            columntoadd.DataType = typ;
            return columntoadd;
        }


        private void AddRowsToTable() {
            string[] colIDs = ColumnHeaders;
            
            // Builds one row per entry of Variables, in the same order. Zero variables gives an
            // empty table that still has its columns.
            for (int i = 0; i < DataDefinitionModel.Variables.Count; i++) { // moving Row by Row  
                DataRow rowToAdd = m_DataTable.NewRow();
                Model.VariableData varData = VarDataAt(i);
                // Name, type and role are written for every sample, including None.
                rowToAdd[VariableNameColumn] = varData.VariableName;
                rowToAdd[Type] = varData.TypeName;
                rowToAdd[VariableRole] = varData.RoleName;
                // Statistic cells are written only when the table has statistic columns, i.e. when
                // the sample is not None.
                if (m_CodeForTable != Core.Enums.SampleIdentifier.None) {
                    // Categorical variables get DBNull for every statistic, which later becomes
                    // spreadsheet missing data.
                    if (varData.VariableType == Core.Enums.TypeOfVariable.Categorical) {
                        // A variable that is neither categorical nor continuous falls through both
                        // branches. Its statistic cells keep the column default, which is DBNull
                        // unless a default value is set.
                        rowToAdd[ColumnHeaders[(int)ColumnID.ID_BASICSTATISTICS_Mean]] = DBNull.Value;                     // mean
                        rowToAdd[ColumnHeaders[(int)ColumnID.ID_BASICSTATISTICS_StandardDeviation]] = DBNull.Value;        // StdDev
                        rowToAdd[ColumnHeaders[(int)ColumnID.ID_BASICSTATISTICS_Skewness]] = DBNull.Value;                 // Skewness
                        rowToAdd[ColumnHeaders[(int)ColumnID.ID_BASICSTATISTICS_Kurtosis]] = DBNull.Value;                 // Kurtosis
                        rowToAdd[ColumnHeaders[(int)ColumnID.ID_BASICSTATISTICS_ObservedMinimum]] = DBNull.Value;          // Observed Min
                        rowToAdd[ColumnHeaders[(int)ColumnID.ID_BASICSTATISTICS_ObservedMaximum]] = DBNull.Value;          // Observed Max
                    }
                    else if (varData.VariableType == Core.Enums.TypeOfVariable.Continuous) {
                        AlreRen.DataMinerRecipe.Model.StatisticalSummary statisticalsummary = null;
                        // Sample None cannot reach this point because of the outer check. Any
                        // sample other than All, Training or Validation leaves the summary null,
                        // which leads to the throw below.
                        if (m_CodeForTable == Core.Enums.SampleIdentifier.All)
                            statisticalsummary = varData.SummaryStatisticsAllCases;
                        else if (m_CodeForTable == Core.Enums.SampleIdentifier.Training)
                            statisticalsummary = varData.SummaryStatisticsTrainingCases;
                        else if (m_CodeForTable == Core.Enums.SampleIdentifier.Validation)
                            statisticalsummary = varData.SummaryStatisticsValidationCases;
                        // Throws when the chosen sample has no summary, for example validation
                        // statistics that were never computed. The whole table build then fails.
                        if (statisticalsummary == null) {
                            throw new Exception("Summary statistics cannot be displayed.");
                        }
                        // These values go into Double columns, so the summary properties must be
                        // convertible to Double.
                        rowToAdd[ColumnHeaders[(int)ColumnID.ID_BASICSTATISTICS_Mean]] = statisticalsummary.Mean; // Mean
                        rowToAdd[ColumnHeaders[(int)ColumnID.ID_BASICSTATISTICS_StandardDeviation]] = statisticalsummary.StdDev;           // StdDev
                        rowToAdd[ColumnHeaders[(int)ColumnID.ID_BASICSTATISTICS_Skewness]] = statisticalsummary.Skewness;                 // Skewness
                        rowToAdd[ColumnHeaders[(int)ColumnID.ID_BASICSTATISTICS_Kurtosis]] = statisticalsummary.Kurtosis;                 // Kurtosis
                        rowToAdd[ColumnHeaders[(int)ColumnID.ID_BASICSTATISTICS_ObservedMinimum]] = statisticalsummary.Minimum;           // Observed Min
                        rowToAdd[ColumnHeaders[(int)ColumnID.ID_BASICSTATISTICS_ObservedMaximum]] = statisticalsummary.Maximum;           // Observed Max
                    }
                } 
                if (rowToAdd != null)
                    m_DataTable.Rows.Add(rowToAdd);
            }
        }

        private Model.VariableData VarDataAt(int i) {
            // The cast throws InvalidCastException if an entry's Value is not a VariableData. That
            // exception aborts the row loop and the constructor.
            return ((Model.VariableData)DataDefinitionModel.Variables[i].Value);
        }
        
        /// <summary>
        /// Replaces any spreadsheet passed in with a new one sized to the table. STATISTICA indexes
        /// from 1, so j and k start at 1.
        /// </summary>
        internal void CreateBasicStatisticsSpreadsheet(ProjectProperties pp, ref object spr)
        {
            // The passed-in COM object is released before the reference is replaced. Because spr
            // is passed by ref, the caller ends up holding the new spreadsheet.
            if (spr != null)
                Core.CommonFunctions.ReleaseComObject(ref spr);
            spr = pp.Application.Spreadsheets.New("");
            // The spreadsheet is sized to exactly the table's rows and columns. Headers are stored
            // as variable names, not as a data row.
            int nrows = DataTable.Rows.Count;
            int ncols = DataTable.Columns.Count;
            ((STATISTICA.Spreadsheet)spr).SetSize(nrows, ncols);
            // Each column's .NET DataType is mapped to a spreadsheet variable type before any cell
            // is written, so values land in typed variables.
            int j = 1;
            foreach (DataColumn col in DataTable.Columns) {
                ((STATISTICA.Spreadsheet)spr).set_VariableType(j, Core.STATISTICAFunctionsAddIn.VarType(col.DataType));
                ((STATISTICA.Spreadsheet)spr)[j] = col.ColumnName;
                j++;
            }
            j = 1;
            // j is the spreadsheet case and k the spreadsheet variable, both 1-based. For example,
            // the Mean cell of the first table row (row 0, column 3) goes to case 1, variable 4.
            foreach (DataRow row in DataTable.Rows)
            {
                int k = 1;
                foreach (DataColumn col in DataTable.Columns)
                {
                    // DBNull cells get the column's missing-data code, not an empty value.
                    if (row[col.ColumnName].Equals(DBNull.Value))
                        ((STATISTICA.Spreadsheet)spr).set_Value(j, k, ((STATISTICA.Spreadsheet)spr).get_VariableMissingData(k));
                    else
                        ((STATISTICA.Spreadsheet)spr).set_Value(j, k, row[col.ColumnName]);
                    k++;
                }
                j++;
            }
            // Column widths are adjusted only after all headers and values are in place.
            Core.STATISTICAFunctionsAddIn.ResizeSpreadsheetColumns(ref spr);
        }

        
        
        #endregion

        /// <summary>
        /// The order here must match ColumnID, since rows are filled through
        /// ColumnHeaders[(int)ColumnID...].
        /// </summary>
        internal string[] ColumnHeaders {
            get {
                // A new array is built on every access, and each access reads m_CodeForTable as it
                // is at that moment.
                string[] columnheaders = null;
                // With None the array has 3 entries, so statistic indices 3 to 8 are out of range
                // and would throw. The row loop avoids this by skipping statistics for None.
                if (m_CodeForTable == Core.Enums.SampleIdentifier.None) {
                    columnheaders = new string[] { VariableNameColumn, Type, VariableRole};
                } else {
                    columnheaders = new string[] { VariableNameColumn, Type, VariableRole, MeanColumn, StdDevColumn, Skewness, Kurtosis, ObservedMinimum, ObservedMaximum };
                }
                return columnheaders;
            }
        }

        /// <summary>
        /// These values are positions in the nine-entry ColumnHeaders array. Reordering either one
        /// without the other writes statistics under the wrong headers.
        /// </summary>
        internal enum ColumnID {
            ID_BASICSTATISTICS_VariableName = 0,
            ID_BASICSTATISTICS_Type = 1,
            ID_BASICSTATISTICS_VariableRole = 2,
            ID_BASICSTATISTICS_Mean = 3,
            ID_BASICSTATISTICS_StandardDeviation = 4,
            ID_BASICSTATISTICS_Skewness = 5,
            ID_BASICSTATISTICS_Kurtosis = 6,
            ID_BASICSTATISTICS_ObservedMinimum = 7,
            ID_BASICSTATISTICS_ObservedMaximum = 8
        };

        /// <summary>
        /// The header text comes from resources: statistic names from ApplicationResource, and
        /// name, type and role from Message. Because these strings become column names, two headers
        /// with equal text would make Columns.Add throw DuplicateNameException.
        /// </summary>
        internal static string MeanColumn {
            get {
                return AlreRen.DataMinerRecipe.View.ApplicationResource.ID_BASICSTATISTICS_Mean;
            }
        }
        internal static string StdDevColumn {
            get {
                return AlreRen.DataMinerRecipe.View.ApplicationResource.ID_BASICSTATISTICS_StandardDeviation;
            }
        }
        internal static string VariableNameColumn {
            get {
                return AlreRen.DataMinerRecipe.View.Message.ID_BASICSTATISTICS_VariableName;
            }
        }
        internal static string Type {
            get {
                return AlreRen.DataMinerRecipe.View.Message.ID_BASICSTATISTICS_Type;
            }
        }
        internal static string Skewness {
            get {
                return AlreRen.DataMinerRecipe.View.ApplicationResource.ID_BASICSTATISTICS_Skewness;
            }
        }

        internal static string Kurtosis {
            get {
                return AlreRen.DataMinerRecipe.View.ApplicationResource.ID_BASICSTATISTICS_Kurtosis;
            }
        }
        internal static string ObservedMinimum {
            get {
                return AlreRen.DataMinerRecipe.View.ApplicationResource.ID_BASICSTATISTICS_ObservedMinimum;
            }
        }

        internal static string ObservedMaximum {
            get {
                return AlreRen.DataMinerRecipe.View.ApplicationResource.ID_BASICSTATISTICS_ObservedMaximum;
            }
        }

        internal static string VariableRole {
            get {
                return AlreRen.DataMinerRecipe.View.Message.ID_BASICSTATISTICS_VariableRole;
            }
        }

        /// <summary>
        /// Returns the table built in the constructor. CreateBasicStatisticsSpreadsheet reads its
        /// rows and columns from here.
        /// </summary>
        public DataTable DataTable {
            get {
                return m_DataTable;
            }
        }

        /// <summary>
        /// The property reads m_PP on every access. Variables are only read while rows are being
        /// built.
        /// </summary>
        private Model.DataDefinition DataDefinitionModel {
            get {
                return m_PP.DataDefinitionModel;
            }
        }
    }
}
