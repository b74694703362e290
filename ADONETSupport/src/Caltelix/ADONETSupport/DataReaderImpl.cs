/*
 * Wraps an ADO.NET IDataReader behind the _DataReader interface, reading one result set at a time.
 * Open runs a command, sorts each result column into a ColumnType plus a flag, and can also build
 * schema metadata. The typed getters pass through to the underlying reader, and GetRows reads a
 * block of rows into a two-dimensional object array. _reader, _colBaseInfo and _colMetaDataArray
 * describe the current result set, and NextResult rebuilds them. Open must come before any public
 * getter, since each getter first calls CheckDataReaderNotOpened. Close releases the reader and
 * then any command this object owns.
 */
using System;
using System.Data;
using System.Data.Common;
using Statistica.ADONETSupport;
namespace Caltelix.ADONETSupport
{
    /// <summary>
    /// Created empty and made usable only by one of the internal Open overloads; the connection
    /// class hands it out as a _DataReader.
    /// </summary>
    internal sealed class DataReaderImpl : _DataReader, IDisposable
    {
	    /// <summary>
	    /// Values stored in Item2 of each _colBaseInfo entry (0 when no flag applies); both mark
	    /// columns that are reported as DT_STRING although their field type is an array.
	    /// </summary>
	    enum COL_FLAG 
		{
			STRING_IS_BYTE_ARRAY = 1,
			STRING_IS_CHAR_ARRAY = 2,
        }
        // Constructor
        public DataReaderImpl()
        {
        }
        /// <summary>
        /// Null until Open succeeds and again after Close; CheckDataReaderNotOpened tests exactly
        /// this field.
        /// </summary>
        private IDataReader _reader;
        /// <summary>
        /// Set only by the text-based Open overload, which created the command; Close disposes it
        /// after closing the reader.
        /// </summary>
        private DbCommand _owned_cmd;
        /// <summary>
        /// Starts false, becomes true once DoRead gets false from the underlying Read, and is reset
        /// by NextResult.
        /// </summary>
        private bool _eof;
        /// <summary>
        /// One entry per column of the current result set, indexed like the reader's fields: Item1
        /// is the mapped ColumnType, Item2 a COL_FLAG value or 0.
        /// </summary>
        private Tuple<ColumnType, int>[] _colBaseInfo;

	    /// <summary>
	    /// Stays null until schema metadata is built for the current result set; HasMetaData and
	    /// GetColumnMetaData test for null.
	    /// </summary>
	    ColumnMetaData[] _colMetaDataArray = null;
        //---------------------------

        public void Dispose()
        {
            // Safe to repeat, because Close nulls both fields it releases.
            Close();
        }

        public int GetColumnCount()
        {
            CheckDataReaderNotOpened();
            return _reader.FieldCount;
        }

        public string GetColumnName(int index)
        {
            CheckDataReaderNotOpened();
            return _reader.GetName(index);
        }

        public ColumnType GetColumnType(int index)
        {
            CheckDataReaderNotOpened();
            // Read from the cached classification rather than the reader, so a byte[] or char[]
            // column reports DT_STRING.
            return _colBaseInfo[index].Item1;
        }

        public String GetColumnOriginalType(int index)
        {
            CheckDataReaderNotOpened();
            // Gives the provider's CLR type name, for example "System.Byte[]" for a binary column
            // that GetColumnType reports as DT_STRING.
            return _reader.GetFieldType(index).ToString();
        }

        public bool Read()
        {
            CheckDataReaderNotOpened();
            return DoRead();
        }
        /// <summary>
        /// Shared by Read and GetRows so that _eof is kept up to date whichever of them advances
        /// the reader.
        /// </summary>
        private bool DoRead()
        {
            _eof = !_reader.Read();
            return (!_eof);
        }

        public void Close()
        {
            // The reader is closed before its command is disposed; nulling both fields makes a
            // second Close do nothing and makes later getters fail the open check.
            if (_reader != null)
            {
                _reader.Close();
                _reader = null;
            }
            if (_owned_cmd != null)
            {
                _owned_cmd.Dispose();
                _owned_cmd = null;
            }
        }

        public bool IsDBNull(int index)
        {
            CheckDataReaderNotOpened();
            return _reader.IsDBNull(index);
        }

        public bool GetBoolean(int index)
        {
            CheckDataReaderNotOpened();
            return _reader.GetBoolean(index);
        }

        public byte GetByte(int index)
        {
            CheckDataReaderNotOpened();
            return _reader.GetByte(index);
        }

        public char GetChar(int index)
        {
            CheckDataReaderNotOpened();
            return _reader.GetChar(index);
        }

        /// <summary>
        /// A byte[] column is turned into hex text: the bytes 0x1A, 0xFF become "1A-FF" from
        /// BitConverter, then "1AFF" once the dashes are removed, and finally "0x1AFF". A char[]
        /// column is not flagged here and goes straight to the reader's GetString.
        /// </summary>
        public string GetString(int index)
        {
            CheckDataReaderNotOpened();
            if (IsByteArrayColumn(index))
            {
                return "0x" + BitConverter.ToString(Util.getReaderByteDataAsString(_reader, index)).Replace("-", string.Empty);
            }
            else
            {
                return _reader.GetString(index);
            }
        }

        public Int16 GetInt16(int index)
        {
            CheckDataReaderNotOpened();
            return _reader.GetInt16(index);
        }

        public Int32 GetInt32(int index)
        {
            CheckDataReaderNotOpened();
            return _reader.GetInt32(index);
        }

        public Int64 GetInt64(int index)
        {
            CheckDataReaderNotOpened();
            return _reader.GetInt64(index);
        }

        public float GetFloat(int index)
        {
            CheckDataReaderNotOpened();
            return _reader.GetFloat(index);
        }

        public double GetDouble(int index)
        {
            CheckDataReaderNotOpened();
            return _reader.GetDouble(index);
        }

        public decimal GetDecimal(int index)
        {
            CheckDataReaderNotOpened();
            return _reader.GetDecimal(index);
        }

        public DateTime GetDateTime(int index)
        {
            CheckDataReaderNotOpened();
            return _reader.GetDateTime(index);
        }

        public string GetValueAsString(int index)
        {
            CheckDataReaderNotOpened();
            // Works for any field type, because it formats the boxed value with Convert.ToString
            // instead of using a typed getter.
            return Convert.ToString(_reader.GetValue(index));
        }

		 public bool HasMetaData { get { return (_colMetaDataArray != null); } }

		public ColumnMetaData GetColumnMetaData(int index)
        {
            CheckDataReaderNotOpened();
			// Returns null instead of failing when metadata has not been built for the current
			// result set.
			if (_colMetaDataArray == null){
				return null;
			}
			return _colMetaDataArray[index];
        }

		public void BuildColumnMetaData() 
		{
            CheckDataReaderNotOpened();
			// Builds the metadata at most once per result set; NextResult clears it, and the next
			// call rebuilds it.
			if (!HasMetaData) 
			 {
				buildColumnMetaData(_reader);
			 }
        }

        public bool NextResult()
        {
            CheckDataReaderNotOpened();
            // When there is no further result set, all cached state is left as it was.
            bool nextResultPresent = _reader.NextResult();
            if (nextResultPresent)
            {
                bool wasColumnMetaDataBuilt = _colMetaDataArray != null;

                _colMetaDataArray = null;
                _colBaseInfo = null;
                _eof = false;
                // Must run before buildColumnMetaData, which reads _colBaseInfo through
                // IsByteArrayColumn.
                this.buildColumnTypeAndFlag(_reader);
                if (wasColumnMetaDataBuilt) 
                {
                    buildColumnMetaData(_reader);
                }
            }
            return nextResultPresent;
        }


        internal void Open(DbCommand cmd, bool schemaOnly)
        {
            IDataReader reader = null;
            try
            {
                // With SchemaOnly the command returns column information and no rows, so metadata
                // is built right away in that mode.
                reader = 	schemaOnly ? 
                            cmd.ExecuteReader(CommandBehavior.SchemaOnly) :
                            cmd.ExecuteReader();
                // Classification comes before metadata, because buildColumnMetaData depends on
                // _colBaseInfo.
                this.buildColumnTypeAndFlag(reader);
                if (schemaOnly) {
                    buildColumnMetaData(reader);
                }
                _reader = reader;
                reader = null;     // forget about reader, will now get closed when DataReaderImpl.Close gets called
            }
            finally
            {
                // The reader is still held here only if classifying its columns threw before it
                // was handed to _reader.
                if (reader != null)
                {
                    reader.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds a command from the given text; a negative timeout keeps the provider's default.
        /// The command is disposed here on failure, or kept for Close on success. It runs in the
        /// given transaction, if any.
        /// </summary>
        internal void Open(string provider, System.Data.Common.DbConnection cnt, DbTransaction trans, string cmdText, bool cmdTextIsStoredProcedure, int timeOut, bool schemaOnly, ParameterList paramList)
        {
            DbCommand cmd = cnt.CreateCommand();
            cmd.Transaction = trans;
            cmd.CommandText = cmdText;
            if (timeOut >= 0)
            {
                cmd.CommandTimeout = timeOut; 
            }
            if (cmdTextIsStoredProcedure)
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
            }

            // A null list leaves the command without parameters.
            if (paramList != null)
            {
                Util.addParamToCommand(provider, cmd, paramList);
            }
            try
            {
                this.Open(cmd, schemaOnly);
                // Ownership moves to this object: nulling the local keeps the finally block from
                // disposing a command that the open reader still uses.
                _owned_cmd = cmd;
                cmd = null;
            }
            finally
            {
                if (cmd != null)
                {
                    cmd.Dispose();
                }
            }
        }

		/// <summary>
		/// Stays false right after Open, even for an empty result set, until a read attempt finds
		/// no row.
		/// </summary>
		public bool IsEOF
		{
			get	{	return _eof;	}
		}

        /// <summary>
        /// Returns at most nbRows rows as object[rows, columns], advancing the reader. SQL NULL
        /// becomes null, and every other value is boxed according to its cached ColumnType. For
        /// example, nbRows 100 with 30 rows left gives a 30 x colCount array with IsEOF true.
        /// nbRows 0 gives an empty array and reads nothing; a negative nbRows fails when the array
        /// is allocated.
        /// </summary>
        public object GetRows(int nbRows)
        {
            CheckDataReaderNotOpened();

            int colCount = _reader.FieldCount;

            object[,] dataReadSoFar;

            dataReadSoFar = new object[nbRows, colCount];

            int i = 0;
            // The count is tested before DoRead, so once the block is full no further row is
            // consumed; that row is left for the next call.
            while (i < nbRows && this.DoRead())
            {
                for (int j = 0; j < colCount; j++)
                {
                    if (_reader.IsDBNull(j))
                    {
                        dataReadSoFar[i, j] = null;
                    }
                    else
                    {
                        switch (_colBaseInfo[j].Item1)
                        {
                            case ColumnType.DT_BOOLEAN:
                                dataReadSoFar[i, j] = _reader.GetBoolean(j);
                                break;
                            case ColumnType.DT_BYTE:
                                dataReadSoFar[i, j] = _reader.GetByte(j);
                                break;
                            case ColumnType.DT_CHAR:
                                dataReadSoFar[i, j] = _reader.GetChar(j);
                                break;
                            case ColumnType.DT_DATETIME:
                                dataReadSoFar[i, j] = _reader.GetDateTime(j);
                                break;
                            case ColumnType.DT_DECIMAL:
                                dataReadSoFar[i, j] = _reader.GetDecimal(j);
                                break;
                            case ColumnType.DT_DOUBLE:
                                dataReadSoFar[i, j] = _reader.GetDouble(j);
                                break;
                            case ColumnType.DT_FLOAT:
                                dataReadSoFar[i, j] = _reader.GetFloat(j);
                                break;
                            case ColumnType.DT_INT16:
                                dataReadSoFar[i, j] = _reader.GetInt16(j);
                                break;
                            case ColumnType.DT_INT32:
                                dataReadSoFar[i, j] = _reader.GetInt32(j);
                                break;
                            case ColumnType.DT_INT64:
                                dataReadSoFar[i, j] = _reader.GetInt64(j);
                                break;
                            case ColumnType.DT_OTHER:
                                // DT_OTHER values, such as a Guid, are returned as their string
                                // form.
                                dataReadSoFar[i, j] = Convert.ToString(_reader.GetValue(j));
                                break;
                            case ColumnType.DT_STRING:
                                // Goes through GetString so that byte[] columns come out as "0x"
                                // hex text.
                                dataReadSoFar[i, j] = this.GetString(j);
                                break;
                            //Should never get here
                            default:
                                throw new System.Runtime.InteropServices.COMException("Unexpected type in DataReader.GetRows");
                        }
                    }
                }
                i = i + 1;
            }
            // A short final block is copied into an array sized to the rows actually read, so
            // callers can use the array's first dimension as the row count.
            if (i != nbRows)
            {
                nbRows = i;
                object[,] tmp = new object[nbRows, colCount];
                for (i = 0; i < nbRows; i++)
                {
                    for (int j = 0; j < colCount; j++)
                    {
                        tmp[i, j] = dataReadSoFar[i, j];
                    }
                }
                dataReadSoFar = tmp;
            }
            return dataReadSoFar;
        }

        /// <summary>
        /// Signed and unsigned integers of one width share a ColumnType, and Byte and SByte both
        /// map to DT_BYTE. byte[] and char[] become DT_STRING with a flag, and any type not listed
        /// (or null) becomes DT_OTHER.
        /// </summary>
        private static Tuple<ColumnType, int> buildColumnTypeAndFlag(Type t)
        {
            ColumnType type = ColumnType.DT_OTHER;
            int flag = 0;
            if (t == typeof(Byte) || t == typeof(SByte))
            {
                type = ColumnType.DT_BYTE;
            }
            else if (t == typeof(Char))
            {
                type = ColumnType.DT_CHAR;
            }
            else if (t == typeof(String))
            {
                type = ColumnType.DT_STRING;
            }
            else if (t == typeof(Byte[]))
            {
                flag = (int)COL_FLAG.STRING_IS_BYTE_ARRAY;
                type = ColumnType.DT_STRING;
            }
            else if (t == typeof(Char[]))
            {
                flag = (int)COL_FLAG.STRING_IS_CHAR_ARRAY;
                type = ColumnType.DT_STRING;
            }
            else if (t == typeof(Int16) || t == typeof(UInt16))
            {
                type = ColumnType.DT_INT16;
            }
            else if (t == typeof(Int32) || t == typeof(UInt32))
            {
                type = ColumnType.DT_INT32;
            }
            else if (t == typeof(Int64) || t == typeof(UInt64))
            {
                type = ColumnType.DT_INT64;
            }
            else if (t == typeof(Double))
            {
                type = ColumnType.DT_DOUBLE;
            }
            else if (t == typeof(Single))
            {
                type = ColumnType.DT_FLOAT;
            }
            else if (t == typeof(Decimal))
            {
                type = ColumnType.DT_DECIMAL;
            }
            else if (t == typeof(DateTime))
            {
                type = ColumnType.DT_DATETIME;
            }
            else if (t == typeof(Boolean))
            {
                type = ColumnType.DT_BOOLEAN;
            }
            else
            {
                type = ColumnType.DT_OTHER;
            }
            return new Tuple<ColumnType, int>(type, flag);
        }

        private void buildColumnTypeAndFlag(IDataReader reader)
        {
            int colCount = reader.FieldCount;
            // Replaces the whole array, so after NextResult a result set with a different column
            // count is indexed correctly; zero fields give an empty array.
            _colBaseInfo = new Tuple<ColumnType,int>[colCount];
            for (int col = 0; col < colCount; col++)
            {
                _colBaseInfo[col] = buildColumnTypeAndFlag(reader.GetFieldType(col));
            }
        }

        /// <summary>
        /// Reads the provider's schema table, which has one row per result column, and copies the
        /// recognised schema fields of each row into a ColumnMetaDataImpl. Numeric fields use
        /// TryParse, so an empty or DBNull cell leaves the property at its default. Any exception
        /// is caught and written to the console, in which case _colMetaDataArray is not assigned.
        /// </summary>
        private void buildColumnMetaData(IDataReader reader)
        {
            try
            {

                //Create column meta data object array
                ColumnMetaData[] colMetaDataArray = new ColumnMetaData[reader.FieldCount];
                using (DataTable tbl = reader.GetSchemaTable())
                {
                    // Assumes the schema rows come in column order, so the nth row fills slot n
                    // and lines up with _colBaseInfo for the byte-array check.
                    int indexCounter = 0;        // to fill up the array by itself
                    foreach (DataRow row in tbl.Rows)
                    {
                        ColumnMetaDataImpl aCol = new ColumnMetaDataImpl();
                        int tmpInt = 0;
                        foreach (DataColumn col in tbl.Columns)
                        {
                            if (col.ColumnName.Equals(SchemaTableColumn.ColumnName))
                            {
                                aCol.ColumnName = row[col].ToString();
                            }
                            else if (col.ColumnName.Equals(SchemaTableColumn.ColumnOrdinal))
                            {
                                if (Int32.TryParse(row[col].ToString(), out tmpInt))
                                {
                                    aCol.ColumnOrdinal = tmpInt;
                                }
                            }
                            else if (col.ColumnName.Equals(SchemaTableColumn.ColumnSize))
                            {
                                if (Int32.TryParse(row[col].ToString(), out tmpInt))
                                {
                                    aCol.ColumnSize = tmpInt;
                                }
                            }
                            else if (col.ColumnName.Equals(SchemaTableColumn.NumericPrecision))
                            {
                                if (Int32.TryParse(row[col].ToString(), out tmpInt))
                                {
                                    aCol.NumericPrecision = tmpInt;
                                }
                            }
                            else if (col.ColumnName.Equals(SchemaTableColumn.NumericScale))
                            {
                                if (Int32.TryParse(row[col].ToString(), out tmpInt))
                                {
                                    aCol.NumericScale = tmpInt;
                                }
                            }
                            else if (col.ColumnName.Equals(SchemaTableOptionalColumn.BaseServerName))
                            {
                                aCol.BaseServerName = row[col].ToString();
                            }
                            else if (col.ColumnName.Equals(SchemaTableOptionalColumn.BaseCatalogName))
                            {
                                aCol.BaseCatalogName = row[col].ToString();
                            }
                            else if (col.ColumnName.Equals(SchemaTableColumn.BaseSchemaName))
                            {
                                aCol.BaseSchemaName = row[col].ToString();
                            }
                            else if (col.ColumnName.Equals(SchemaTableColumn.BaseTableName))
                            {
                                aCol.BaseTableName = row[col].ToString();
                            }
                            else if (col.ColumnName.Equals(SchemaTableColumn.BaseColumnName))
                            {
                                aCol.BaseColumnName = row[col].ToString();
                            }
                            else if (col.ColumnName.Equals(SchemaTableColumn.DataType))
                            {
                                aCol.DataType = row[col].ToString();
                            }
                            else if (col.ColumnName.Equals("DataTypeName"))
                            {
                                aCol.DataTypeName = row[col].ToString();
                            }
                            else if (col.ColumnName.Equals(SchemaTableOptionalColumn.ProviderSpecificDataType))
                            {
                                aCol.ProviderSpecificDataType = row[col].ToString();
                            }
                            else if (col.ColumnName.Equals(SchemaTableColumn.ProviderType))
                            {
                                if (Int32.TryParse(row[col].ToString(), out tmpInt))
                                {
                                    aCol.ProviderType = tmpInt;
                                }
                            }
                        }
                        // Column size is restated in characters of the hex string that GetString
                        // returns. For example, a size of 16 bytes becomes 16 * 2 + 2 = 34, for
                        // two digits per byte plus "0x". A size of 0 is left unchanged.
                        if (IsByteArrayColumn(indexCounter))
                        {
                            if (aCol.ColumnSize != 0)
                            {
                                aCol.ColumnSize *= 2;    // binary
                                aCol.ColumnSize += 2;    // include 0x prefix.
                            }
                        }
                        colMetaDataArray[indexCounter++] = aCol;
                    }
                }

                _colMetaDataArray = colMetaDataArray;
            }
            catch (Exception e)
            {
                Console.WriteLine("Cannot build column meta data {0}", e.Message);
            }
        }

        private void CheckDataReaderNotOpened()
        {
            if (_reader == null)
            {
                Util.ThrowDataReaderNotOpened();
            }
        }

        private bool IsByteArrayColumn(int index)
        {
            // Strict equality, so char[] columns and columns without a flag both give false.
            return _colBaseInfo[index].Item2 == (int)COL_FLAG.STRING_IS_BYTE_ARRAY;
        }
    }
}
