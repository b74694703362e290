using System;
using System.Runtime.InteropServices;

namespace STATISTICA.DatabaseHelper
{
    /// <summary>
    /// Public interface for RowWriter for Write Data Sheets Activity.
    /// </summary>
    [Guid("098A0AA2-98AB-4280-859F-466B187D28E6")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRowWriter
    {
        /// <summary>
        /// The ODBC connection string
        /// </summary>
        string ConnectionString
        {
            // Getter and setter both appear in the dual interface. Keep their order as it is,
            // because reordering members shifts the COM vtable slots that existing clients call.
            get;
            set;
        }

        /// <summary>
        /// 1 State The status or progress of record processing or other multiple record saving algorithms, such as removal and appending of all data 
        /// first or exporting or batch editing existing records using an Insert or Update SQL command which may have a very long execution time.
        /// Negative values: total/mostly processing time.
        /// 0-100: percentage/progress.
        /// Err -111. IDispatch error #111, OvlError=-2147418111. There is a COM component error in general. Wrong parameters or scROW was passed. 
        /// Wrong record pointer.
        /// Err -112. IDispatch error #112, OvlError=-2147418112. RowSet is read only.
        /// Err -114. IDispatch error #114, OvlError=-2147418114. The source data sheet (rowset) does not exist.
        /// Err -115. IDispatch error #115, OvlError=-2147418115. A required field does not have a value.
        /// Err -116. IDispatch error #116, OvlError=-2147418116. New table, no rows with data found. E.g. Rows 1 and 2 are reserved for variable names 
        /// and number formats. If the rows 1 and 2 in a DataSheet doesn’t have a variable name or number format data and you select 
        /// Variable values for variable names option, then you get this error. The empty rows 1 and 2 are automatically removed 
        /// from the data sheet when not needed, for example when exporting the data sheet. Also, if you have empty rows 1 and 2 in 
        /// a data sheet, then this data sheet’s row 3 will appear as the first record in the Data Sheet editor. However, when 
        /// you store a table field, then empty rows at the top do count; row 1 will have filed 1, row 2 field 2 and row 3 field 3, 
        /// which you should consider when querying for the first record that doesn’t have an empty rows 1 and 2.
        /// Err -117. IDispatch error #117, OvlError=-2147418117. Opening the destination table failed. The server is logged out. Your assigned access 
        /// privileges may not allow the operation. The table doesn’t have a primary key column and an ODBC connection is used, which 
        /// requires a primary key column. Please create a scAutoNumber primary key column!
        /// Err -118. IDispatch error #118, OvlError=-2147418118. Write access privaleges are denied.
        /// Err -119. IDispatch error #119, OvlError=-2147418119. A destination table with records is used. Overwrite is required when the 
        /// primary key ID does not match the records ID. Overwrite destination records option"The primary key IDs (identifier column 
        /// values)don't match the records IDs. If Overwrite destination records is not checked, then the exporting of data can only 
        /// be used with tables having Primary key"scRecordID"column values set. If Overwrite destination records is checked, then 
        /// all existing records will be overwritten."Can't write records to a table with ID's not matching the records ID's, when 
        /// Overwrite existing records is disabled.
        /// Err other IDispatch exceptions #1 - #50. Database Errors
        /// </summary>
        long State
        {
            // Read-only for clients. Values 0 to 100 mean progress, and negative values carry the
            // error codes listed above. Check the sign before treating the value as a percentage.
            get;
        }

        /// <summary>
        /// Opens a ROW writer with the specified parameters.
        /// </summary>
        void Open([Optional] object P1, [Optional] object P2, [Optional] object P3, [Optional] object P4);

        /// <summary>
        /// Writes records to the database.
        /// </summary>
        /// <param name="sprSource">The spreadsheet that contains the data to be written to the database.</param>
        /// <param name="strTableName">The name of the table in the database.</param>
        /// <param name="bLabelsAsText">True if create numeric fields can be created when labels are seen as numeric, False to seen labels as Text</param>
        /// <param name="bUseSQLDATETIME2">True if the field will use SQL Server's DATETIME2 type instead of DATETIME</param>
        /// <param name="DBType">The database type enumerated value</param>
        bool Write(Spreadsheet sprSource, string strTableName, bool bLabelsAsText, bool bUseSQLDATETIME2, enDbType DBType);

        /// <summary>
        /// Overload taking a DatabaseType value instead of enDbType. COM does not support
        /// overloading by signature, so COM clients see these overloads under generated, decorated
        /// names.
        /// </summary>
        bool Write(Spreadsheet sprSource, string strTableName, bool bLabelsAsText, bool bUseSQLDATETIME2, DatabaseType DBType);

        /// <summary>
        /// Adds a strVarNames argument before the database type. It is typed as Object so COM
        /// callers can pass a VARIANT, for example a string or an array of names.
        /// </summary>
        bool Write(Spreadsheet sprSource, string strTableName, bool bLabelsAsText, bool bUseSQLDATETIME2, Object strVarNames, enDbType DBType);        
    }

}
