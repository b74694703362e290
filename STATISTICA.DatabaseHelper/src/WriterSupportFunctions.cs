/*
 * Reads per-variable metadata from a spreadsheet and turns it into SQL text for one database kind:
 * delimited, de-duplicated column names and CREATE TABLE statements. The constructor stores the
 * database kind, whose setter chooses the identifier delimiters, and snapshots the spreadsheet
 * into a SpreadsheetInformation. Every builder reads those delimiters and that snapshot.
 * GetUniqueVarNames rewrites the snapshot's names in place, and BuildCreateTableString calls it
 * each time it runs. RowWriter reads the same snapshot to size parameters and to spot missing
 * values and dates.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace STATISTICA.DatabaseHelper
{
    internal class WriterSupportFunctions
    {
        private enDbType m_DBType = enDbType.scDBTypeUnknown;
        /// <summary>
        /// Left and right identifier delimiters; they stay null for PostgreSQL, DB2, SAP HANA and
        /// any kind the DBType setter does not list.
        /// </summary>
        private string m_LDelimiter;
        private string m_RDelimiter;
        private SpreadsheetInformation m_spInfo = null;
        private bool m_bLabelsAsText;
        private bool m_bUseDATETIME2;
        /// <summary>
        /// Minimum string length for text-label columns in VarTypeToDBType.
        /// </summary>
        private int m_iDefaultTextLabelFieldSize = 50;

        public WriterSupportFunctions(
            enDbType DatabaseType,
            Spreadsheet Source,
            bool bLabelsAsText,
            bool bUseDATETIME2)
        {
            DBType = DatabaseType;
            m_spInfo = new SpreadsheetInformation(Source, bLabelsAsText);
            m_bLabelsAsText = bLabelsAsText;
            m_bUseDATETIME2 = bUseDATETIME2;
        }

        public SpreadsheetInformation SpreadsheetInfo
        {
            get
            {
                return m_spInfo;
            }
        }

        /// <summary>
        /// The setter is the only place delimiters are chosen, so the constructor sets the kind
        /// before any name is formatted.
        /// </summary>
        private enDbType DBType
        {
            get
            {
                return m_DBType;
            }
            set
            {
                m_DBType = value;
                switch (value)
                {
                    case enDbType.scSQLServer:
                    case enDbType.scSQLServerPDW:
                        m_LDelimiter = "[";
                        m_RDelimiter = "]";
                        break;
                    case enDbType.scAccess:
                        m_LDelimiter = "[";
                        m_RDelimiter = "]";
                        break;
                    case enDbType.scOracle:
                        m_LDelimiter = "\"";
                        m_RDelimiter = "\"";
                        break;
                    case enDbType.scTeradata:
                        m_LDelimiter = "\"";
                        m_RDelimiter = "\"";
                        break;
                    case enDbType.scMySQL:
                    case enDbType.scHive:
                        m_LDelimiter = "`";
                        m_RDelimiter = "`";
                        break;
                    // These kinds leave both delimiters null, so their identifiers are written
                    // without quoting.
                    case enDbType.scPostgreSQL:
                    case enDbType.scDB2:
                    case enDbType.scSAPHANA:
                        break;
                }
            }
        }

        #region Public CreateTableStatement Related Methods
        public string DelimitIdentifiers(string s)
        {
            // Identifiers are written with [ ] and converted only when the target uses different
            // delimiters. When the delimiters are null, the brackets are removed.
            if ((m_LDelimiter != "[") && (m_RDelimiter != "]"))
                s = s.Replace("[", m_LDelimiter).Replace("]", m_RDelimiter);
            return s;
        }

        /// <summary>
        /// Builds CREATE TABLE text from the formatted names and the types chosen by
        /// VarTypeToDBType. Example for SQL Server with TempTable, table T, a double A and a text B
        /// of length 10: CREATE TABLE [#T] ([A] FLOAT,[B] NVARCHAR (10));
        /// </summary>
        public string BuildCreateTableString(string TableName, bool TempTable)
        {
            StringBuilder sbCreateTable = new StringBuilder();
            string[] uniqueVarNames = GetUniqueVarNames(true);

            if (TempTable)
            {
                // Only SQL Server kinds mark a temporary table by its name; MySQL and Teradata
                // mark it in the CREATE keyword instead.
                switch (m_DBType)
                {
                    case enDbType.scSQLServer:
                    case enDbType.scSQLServerPDW:
                        // SQL Server temporary tables need a hash-mark in front
                        if (TableName.Substring(0, 1) != "#")
                        {
                            TableName = "#" + TableName;
                        }
                        break;
                }
            }

            sbCreateTable.Append(CreateTableCommand(TempTable) + " " + m_LDelimiter + TableName + m_RDelimiter + " (");

            for (int i = 0; i < uniqueVarNames.Length; i++)
            {
                sbCreateTable.Append(uniqueVarNames[i] + VarTypeToDBType(i) + ",");
            }
            // Drops the comma after the last column.
            sbCreateTable.Length = sbCreateTable.Length - 1;
            sbCreateTable.Append(")");
            // Only SQL Server, not PDW, gets a terminating semicolon.
            if (DBType == enDbType.scSQLServer)
            {
                sbCreateTable.Append(";");
            }

            return sbCreateTable.ToString();
        }

        #endregion

        #region Public Variable Related Methods
        /// <summary>
        /// Rewrites the cached names in place, so calling it twice applies formatting twice.
        /// Duplicates are compared case-insensitively, and later copies get 2, 3, and so on, for
        /// example A, a, A become A, a2, A3. Suffixes go before the closing delimiter, if there is one.
        /// </summary>
        public string[] GetUniqueVarNames(bool bEnsureUniqueNames)
        {
            int iSuffix;
            for (int i = 0; i < m_spInfo.strVarNames.Length; i++)
            {
                // Formatting happens before the duplicate check, so names that differ only in
                // replaced characters collide: a-b and a_b both become a_b, and the second gets a
                // suffix.
                m_spInfo.strVarNames[i] = FormatVarName(m_spInfo.strVarNames[i]);
            }

            if (bEnsureUniqueNames)
            {
                iSuffix = 2;
                for (int i = 0; i < m_spInfo.strVarNames.Length; i++)
                {
                    for (int j = i + 1; j < m_spInfo.strVarNames.Length; j++)
                    {
                        if (m_spInfo.strVarNames[i].ToUpper() == m_spInfo.strVarNames[j].ToUpper())
                        {
                            // The insert position steps back over the right delimiter's length, 0
                            // when null, so [A] becomes [A2] and an unquoted A becomes A2.
                            m_spInfo.strVarNames[j] = m_spInfo.strVarNames[j].Insert(m_spInfo.strVarNames[j].Length - (m_RDelimiter ?? "").Length, iSuffix.ToString());
                            iSuffix += 1;
                        }
                    }
                    // Numbering restarts at 2 for each name i.
                    iSuffix = 2;
                }
            }
            return m_spInfo.strVarNames;
        }


        /// <summary>
        /// Trims the name, replaces every character other than an ASCII letter, digit or space with
        /// an underscore, then wraps it in the target's delimiters: Sales-2 becomes [Sales_2] for
        /// SQL Server, "Sales_2" for Oracle, and Sales_2 where the delimiters are null.
        /// </summary>
        private string FormatVarName(string strVarName)
        {
            Regex r = new Regex("[^a-zA-Z0-9 ]");
            strVarName = r.Replace(strVarName.Trim(), "_");
            return string.Format(DelimitIdentifiers("[{0}]"), strVarName);
        }

        #endregion

        #region CreateTableStatement Related Helper Methods
        /// <summary>
        /// Teradata tables are always MULTISET. With TempTable, MySQL adds TEMPORARY and Teradata
        /// adds VOLATILE, while other kinds keep a plain CREATE TABLE.
        /// </summary>
        private string CreateTableCommand(bool TempTable)
        {
            string sCreateTableStatement = "CREATE TABLE";
            if (m_DBType == enDbType.scTeradata)
            {
                sCreateTableStatement = "CREATE MULTISET TABLE"; // Included by default in Teradata
            }

            if (TempTable)
            {
                switch (m_DBType)
                {
                    case enDbType.scMySQL:
                        sCreateTableStatement = "CREATE TEMPORARY TABLE";
                        break;
                    case enDbType.scTeradata:
                        sCreateTableStatement = "CREATE MULTISET VOLATILE TABLE";
                        break;
                }
            }

            return sCreateTableStatement;
        }

        /// <summary>
        /// Returns the column type with a leading space, ready to follow the name. Text-label
        /// columns get a string type at least m_iDefaultTextLabelFieldSize long: a longest label of
        /// 12 gives 50, and one of 80 gives 80.
        /// </summary>
        private string VarTypeToDBType(int VarNumber)
        {
            string sTypeString = "DOUBLE";

            if (m_bLabelsAsText && m_spInfo.iTextLabelCounts[VarNumber] > 0)
            {
                int iFieldSize = (m_iDefaultTextLabelFieldSize > m_spInfo.iTextLabelLengths[VarNumber])
                                 ? m_iDefaultTextLabelFieldSize
                                 : m_spInfo.iTextLabelLengths[VarNumber];
                sTypeString = StringDataType(iFieldSize);
            }
            else
            {
                switch (m_spInfo.varTypes[VarNumber])
                {
                    case VariableType.scByte:
                        sTypeString = " INTEGER";
                        break;
                    case VariableType.scInteger:
                        sTypeString = " INTEGER";
                        break;
                    case VariableType.scDouble:
                        if (BaseWriter.IsSTADate(m_spInfo.strVarFormats[VarNumber]))
                        {
                            // we care about the type of data being sent; note
                            // that strings are NOT sent as doubles when this is true,
                            // this is handled at the Write code in RowWriter.cs
                            // Also note that since this is the write speadsheet, if the time format is STA time, its a date time...
                            sTypeString = DateDataType();
                        }
                        else
                        {
                            // just a normal double...
                            sTypeString = DoubleDataType();
                        }
                        break;
                    case VariableType.scText:
                        // set the length according to the maximum string
                        // size of the spreadsheet
                        sTypeString = StringDataType(m_spInfo.iVarTypeLengths[VarNumber]);
                        break;
                }
            }

            return sTypeString;
        }

        /// <summary>
        /// The default NVARCHAR (n) covers MySQL, PostgreSQL, DB2 and SAP HANA. Access gets MEMO
        /// above 256 and CHAR otherwise, with no length. SQL Server kinds switch to NVARCHAR (MAX)
        /// above 4000, so 5000 gives MAX while 4000 keeps NVARCHAR (4000).
        /// </summary>
        private string StringDataType(int iLength)
        {
            string s = " NVARCHAR (" + iLength.ToString() + ")";

            switch (m_DBType)
            {
                case enDbType.scAccess:
                    if (iLength > 256)
                    {
                        s = " MEMO";
                    }
                    else
                    {
                        s = " CHAR";  // Access supports Unicode for CHAR and MEMO data types
                    }
                    break;
                case enDbType.scSQLServer:
                    if (iLength > 4000)
                    {
                        // treat it as MAX
                        s = " NVARCHAR (MAX)";
                    }
                    break;
                case enDbType.scSQLServerPDW:
                    if (iLength > 4000)
                    {
                        // treat it as MAX
                        s = " NVARCHAR (MAX)";
                    }
                    break;
                case enDbType.scTeradata:
                    s = " VARCHAR (" + iLength.ToString() + ") CHARACTER SET UNICODE";
                    break;
                case enDbType.scOracle:
                    s = " NVARCHAR2 (" + iLength.ToString() + ")";
                    break;
                case enDbType.scHive:
                    s = " VARCHAR (" + iLength.ToString() + ")";
                    break;
            }

            return s;
        }

        /// <summary>
        /// DATETIME unless a case below overrides it; DATETIME2 is used only for SQL Server kinds,
        /// and only when it was requested at construction.
        /// </summary>
        private string DateDataType()
        {
            string s = " DATETIME";
            switch (m_DBType)
            {
                case enDbType.scSQLServer:
                    if (m_bUseDATETIME2)
                    {
                        s = " DATETIME2";
                    }
                    break;
                case enDbType.scSQLServerPDW:
                    if (m_bUseDATETIME2)
                    {
                        s = " DATETIME2";
                    }
                    break;
                case enDbType.scTeradata:
                    s = " TIMESTAMP";  // Synonym for TIMESTAMP(0) [0..6 = seconds precision]
                    break;
                case enDbType.scOracle:
                    s = " DATE";  // Oracle DATE includes minute and second info unlike other DBMS
                    break;
                case enDbType.scHive:
                    s = " TIMESTAMP";  // Hive date format
                    break;
            }

            return s;
        }

        /// <summary>
        /// FLOAT for every kind except MySQL and Hive, which get DOUBLE.
        /// </summary>
        private string DoubleDataType()
        {
            string s = " FLOAT";
            switch (m_DBType)
            {
                case enDbType.scMySQL:
                case enDbType.scHive:
                    s = " DOUBLE";
                    break;
            }

            return s;
        }
        #endregion

        #region SpreadsheetInformation Gathering SubClass
        /// <summary>
        /// Snapshot of a spreadsheet's variables taken at construction. The arrays are 0-based and
        /// parallel: index k describes the k-th variable of the range read.
        /// </summary>
        public class SpreadsheetInformation
        {
            /// <summary>
            /// Totals for the whole spreadsheet, even when a narrower variable range is passed to
            /// the constructor.
            /// </summary>
            public int iVarCount;
            public int iCaseCount;
            public string[] strVarNames;
            public VariableType[] varTypes;
            public int[] iVarTypeLengths;
            public string[] strVarFormats;
            public int[] iTextLabelCounts;
            public int[] iTextLabelLengths;
            /// <summary>
            /// Missing-data code per variable; RowWriter sends a cell as NULL when its value equals
            /// this code.
            /// </summary>
            public double[] dMissingDataValues;
            /// <summary>
            /// A variable is never marked both date and text; when labels are used as text, the
            /// text mark takes precedence.
            /// </summary>
            public bool[] bDateColumns;
            public bool[] bTextColumns;

            public SpreadsheetInformation(Spreadsheet Source, bool bLabelsAsText)
            {
                // Reads every variable, from 1 through NumberOfVariables.
                GetSpreadsheetInformation(Source, 1, Source.NumberOfVariables, bLabelsAsText);
            }

            public SpreadsheetInformation(Spreadsheet Source, int iStartVar, int iEndVar, bool bLabelsAsText)
            {
                GetSpreadsheetInformation(Source, iStartVar, iEndVar, bLabelsAsText);
            }

            private void GetSpreadsheetInformation(Spreadsheet spSource, int iStartVar, int iEndVar, bool bLabelsAsText)
            {
                iCaseCount = spSource.NumberOfCases;
                iVarCount = spSource.NumberOfVariables;
                Array tempArray;

                // Each GetVData call takes a start variable and a count. The returned array may
                // not start at index 0, so it is copied from its lower bound into a 0-based array.
                tempArray = (Array)spSource.GetVData(GetVDataType.scVDataVariableName, iStartVar, iEndVar - iStartVar + 1);
                strVarNames = new string[tempArray.GetLength(0)];
                Array.Copy(tempArray,
                           tempArray.GetLowerBound(0),
                           strVarNames,
                           0,
                           tempArray.GetLength(0));

                tempArray = (Array)spSource.GetVData(GetVDataType.scVDataVariableTypeLength, iStartVar, iEndVar - iStartVar + 1);
                iVarTypeLengths = new int[tempArray.GetLength(0)];
                Array.Copy(tempArray,
                           tempArray.GetLowerBound(0),
                           iVarTypeLengths,
                           0,
                           tempArray.GetLength(0));

                tempArray = (Array)spSource.GetVData(GetVDataType.scVDataVariableFormatString, iStartVar, iEndVar - iStartVar + 1);
                strVarFormats = new string[tempArray.GetLength(0)];
                Array.Copy(tempArray,
                           tempArray.GetLowerBound(0),
                           strVarFormats,
                           0,
                           tempArray.GetLength(0));

                tempArray = (Array)spSource.GetVData(GetVDataType.scVDataNumberOfTextLabels, iStartVar, iEndVar - iStartVar + 1);
                iTextLabelCounts = new int[tempArray.GetLength(0)];
                Array.Copy(tempArray,
                           tempArray.GetLowerBound(0),
                           iTextLabelCounts,
                           0,
                           tempArray.GetLength(0));

                tempArray = (Array)spSource.GetVData(GetVDataType.scVDataTextLabelMaxLength, iStartVar, iEndVar - iStartVar + 1);
                iTextLabelLengths = new int[tempArray.GetLength(0)];
                Array.Copy(tempArray,
                           tempArray.GetLowerBound(0),
                           iTextLabelLengths,
                           0,
                           tempArray.GetLength(0));

                tempArray = (Array)spSource.GetVData(GetVDataType.scVDataVariableMissingData, iStartVar, iEndVar - iStartVar + 1);
                dMissingDataValues = new double[tempArray.GetLength(0)];
                Array.Copy(tempArray,
                           tempArray.GetLowerBound(0),
                           dMissingDataValues,
                           0,
                           tempArray.GetLength(0));

                tempArray = (Array)spSource.GetVData(GetVDataType.scVDataVariableType, iStartVar, iEndVar - iStartVar + 1);
                varTypes = new VariableType[tempArray.GetLength(0)];
                // Reads indices 1 through Length, so this relies on the returned array starting at
                // index 1.
                for (int i = 1; i <= tempArray.Length; i++)
                {
                    varTypes[i - 1] = (VariableType)tempArray.GetValue(i);
                }

                // we want the indices to be zero-based.
                bDateColumns = new bool[iEndVar - iStartVar + 1];
                bTextColumns = new bool[iEndVar - iStartVar + 1];

                // figure out if we got a date column.
                for (int i = 0; i < iEndVar - iStartVar + 1; i++)
                {
                    // With labels as text, any variable that has labels is a text column whatever
                    // its storage type, and is never a date column.
                    if (bLabelsAsText && (iTextLabelCounts[i] > 0))
                    {
                        bTextColumns[i] = true;
                    }
                    else
                    {
                        switch (varTypes[i])
                        {
                            case VariableType.scDouble:
                                // figure out if we got a date / time
                                if (BaseWriter.IsSTADateOrTime(strVarFormats[i]))
                                {
                                    bDateColumns[i] = true;
                                }
                                break;
                            case VariableType.scText:
                                bTextColumns[i] = true;
                                break;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
