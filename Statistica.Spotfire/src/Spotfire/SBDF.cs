using Spotfire.Dxp.Data.Formats.Sbdf;
using System;
using System.IO;
using System.Linq;

namespace Statistica.Spotfire
{
    using SBDFValueType = global::Spotfire.Dxp.Data.Formats.Sbdf.SbdfValueType;

    public class SBDF
    {
        // Metadata keys
        private const string INFOBOXKEY = "SpreadsheetInfoBox";
        private const string HEADERKEY = "SpreadsheetHeader";
        private const string CASENAMELENGTHKEY = "CaseNameLength";

        private const double dBinaryValue = 0d;

        public static STATISTICA.Spreadsheet Import(STATISTICA._Application app, string SBDF_Path, bool UseCaseNames = true)
        {
            using (var fs = File.OpenRead(SBDF_Path))
                return Import(app, fs, UseCaseNames);
        }

        private static void ImportMetaData(SbdfTableMetadata tableMetaData, STATISTICA.Spreadsheet spr)
        {
            // Set all the metadata details back onto the spreadsheet
            if (tableMetaData.TryGetProperty(INFOBOXKEY, out string sValue))
            {
                spr.InfoBox.Value = sValue;
            }
            if (tableMetaData.TryGetProperty(HEADERKEY, out sValue))
            {
                spr.Header.Value = sValue;
            }


        }

        private static void ExportMetadata(SbdfTableMetadataBuilder tableMetadata, STATISTICA._Spreadsheet spr)
        {
            // Now write all the metadata
            string sInfoBox = spr.InfoBox.Text;
            if (!string.IsNullOrEmpty(sInfoBox))
                tableMetadata.AddProperty(INFOBOXKEY, sInfoBox);

            string sHeader = spr.Header.Text;
            if (!string.IsNullOrEmpty(sHeader))
                tableMetadata.AddProperty(HEADERKEY, sHeader);
        }

        public static STATISTICA.Spreadsheet Import(STATISTICA._Application app, Stream stream, bool UseCaseNames = true)
        {
            STATISTICA.Spreadsheet spr = null;
            using (var binaryReader = new BinaryReader(stream))
            {
                //Read the header, to make sure this is actually a SBDF file
                SbdfFileHeader.Read(binaryReader);

                //Read the metadata
                SbdfTableMetadata tableMetaData = SbdfTableMetadata.Read(binaryReader);

                spr = (STATISTICA.Spreadsheet)app.Spreadsheets.New();
                try
                {
                    // From the metadata, get all the spreadsheet level items
                    ImportMetaData(tableMetaData, spr);

                    // From the metadata, work out/initialize the spreadsheet variable details
                    InitializeImportVariables(tableMetaData, spr, ref UseCaseNames);
                }
                catch
                {
                    SafeReleaseComObject(ref spr);
                    throw;
                }

                // Start up the progress bar to make sure it's not going to take forever.
                STATISTICA.ProgressBar progressBar = app.AddProgressBar(Resource1.ImportSpotfireMessage, 1, 100, true, true);

                try
                {
                    using (var tableReader = new SbdfTableReader(binaryReader, tableMetaData))
                    {
                        // Spreadsheets whose case length is at most 1,048,576 go through the raw
                        // path, which builds one whole case as a byte buffer and writes it in a
                        // single RawData call. Larger spreadsheets are filled one cell at a time.
                        if (spr.CaseLength <= (1024 * 1024))
                        {
                            // If case length less than 1MB, then should fit nicely into memory,
                            // so we can set all the data in one go.
                            IterateDataRaw(progressBar, tableReader, spr);
                        }
                        else
                        {
                            // Otherwise, data is too big for memory, and so we need to set each value individually
                            IterateDataValueWise(progressBar, tableReader, spr);
                        }
                    } // using - tableReader

                }
                catch (System.Exception ex)
                {
                    SafeReleaseComObject(ref spr);
                    throw ex;
                }
                finally
                {
                    progressBar.Remove();
                    SafeReleaseComObject(ref progressBar);
                }
            }

            return spr;
        }

        private static void IterateDataRaw(STATISTICA.ProgressBar pbar, SbdfTableReader tableReader, STATISTICA.Spreadsheet spr)
        {
            // Read thru the spotfire sbdf file and transfer the data into the spreadsheet
            // this will write the data into the spreadsheet in a RAW format, ment for large SBDF files.

            // This method works like this
            // Create an array of raw data for each variable
            //  - this is variable length for text, and fixed length according to type for other data types.
            // As each variable is read from the SBDF file, add it the the variables raw data array (subject to expanding the size of this array as needed)
            // Once all variables have been read for a case, construct the entire case from the various array elements and use RawData to insert this back into the case 
            // Continue to next case.

            byte[] bytBooleanTrue = new byte[] { (byte)1 };
            byte[] bytBooleanFalse = new byte[] { (byte)0 };
            byte[] bytBooleanInvalid = new byte[] { (byte)0 };

            bool bContinue = true;

            int iCurrentCase = 0;
            int iCaseCount = spr.NumberOfCases;


            System.Collections.Generic.IList<SbdfColumnMetadata> columns = tableReader.Columns;
            int iSBDFVariableCount = columns.Count;
            int iSPRVariableCount = spr.NumberOfVariables;



            // The Sbdf file might have a CaseName, so we need to offset the 
            bool bSkipFirstVariable = iSPRVariableCount < iSBDFVariableCount;


            SbdfValueTypeId[] arrTransferTypes = new SbdfValueTypeId[iSPRVariableCount];
            int[] arrTransferLengths = new int[iSPRVariableCount];

            // Transfer the variable Types, for speed
            // Because the SPR could have a CaseName variable, we need to be careful copying the variable types.
            for (int idxSBDF = bSkipFirstVariable ? 1 : 0, idxSpr = 0, idxSprVarLen = 1; idxSBDF < iSBDFVariableCount; idxSBDF++, idxSpr++, idxSprVarLen++)
            {
                arrTransferTypes[idxSpr] = columns[idxSBDF].DataType.TypeId;
                arrTransferLengths[idxSpr] = spr.get_VariableTypeLength(idxSprVarLen);
            }


            // Create the var array.
            byte[][] arrTransferData = new byte[iSPRVariableCount][];

            byte[] spr_case_data = null;
            byte[] row_data = null;

            // Go thru the spotfire file row by row, 
            while (bContinue)
            {
                if (pbar.Cancelled)
                    throw new System.Exception(Resource1.ImportSpotfireCancelledMessage);

                pbar.IncreaseCounter();

                // Cases are numbered from 1. Each pass of this loop starts a new case before any
                // value is read, so the pass that finds no more data still counts as one case.
                iCurrentCase += 1;
                if (iCurrentCase > iCaseCount)
                {
                    // Create some extra cases.
                    int iNewCases = iCaseCount / 5;
                    if (iNewCases < 2)
                        iNewCases = 2;

                    // The AddCases call uses iCaseCount as the position to insert after, so new
                    // cases go after the last one. The count is then reread from the sheet, not
                    // computed.
                    spr.AddCases(iCaseCount, iNewCases);

                    iCaseCount = spr.NumberOfCases;
                }

                // Iterate over variables, converting the Sbdf data into something easy to use on the SPR side.
                for (int idxSbdfVar = 0, idxTransfer = bSkipFirstVariable ? 0 : 1, // the transferdata are indexed a little differently
                         idxTemp = bSkipFirstVariable ? -1 : 0;                    // the temp data also                      
                    idxSbdfVar < iSBDFVariableCount; idxSbdfVar++, idxTransfer++, idxTemp++
                )
                {
                    object value = tableReader.ReadValue();
                    // ReadValue returning null marks the end of the table. That can only happen at
                    // the start of a row, so the partly started case is removed later by
                    // DeleteCases.
                    if (value == null)
                    {
                        // Ran out of stuff to read
                        bContinue = false;
                        break;
                    }

                    if (idxSbdfVar == 0 && bSkipFirstVariable)
                    {
                        // The first column on the SBDF is the case name.
                        spr.set_CaseName(iCurrentCase, value.ToString());
                    }
                    else
                    {
                        // This is a reference comparison with the column type's invalid-value
                        // object. A slot set to null is skipped when the row is assembled, so
                        // whatever bytes the case already held at that offset are kept.
                        if (value == columns[idxSbdfVar].DataType.InvalidValue)
                        {
                            // If it's an invalid value - work out a how to set missing data in raw data?
                            arrTransferData[idxTemp] = null;
                        }
                        else {

                            // Figure out how to transfer the value to the SPR
                            // NOTE:
                            // As best I can mark out, SBDF can use the empty("") strings as missing data
                            // so mote to watch out for those.
                            SbdfValueTypeId dataType = arrTransferTypes[idxTemp];

                            switch (dataType)
                            {
                                case SbdfValueTypeId.String:
                                    string str = value.ToString();
                                    byte[] arrBytes = System.Text.Encoding.Default.GetBytes(str);
                                    int iStrLen = arrBytes.Count();
                                    int iTypeLen = arrTransferLengths[idxTemp];
                                    if (iStrLen > iTypeLen)
                                    {
                                        // The string is too long, so we need to expand the text.
                                        int iNewLength = (iStrLen * 6) / 5; // Allow 20% extra space

                                        // When no case-name column is skipped, idxTransfer is
                                        // never 0 here, because it starts at 1 in that case.
                                        if (idxTransfer == 0)
                                        {
                                            spr.CaseNameLength = iNewLength;
                                        }
                                        else
                                        {
                                            spr.set_VariableTypeLength(idxTransfer, iNewLength);
                                        }

                                        arrTransferLengths[idxTemp] = iNewLength;

                                        // Widening a variable changes the case layout, so the
                                        // cached case template and row buffer are cleared. The
                                        // next write then fetches RawData again at the new size.
                                        row_data = null;
                                        spr_case_data = null;
                                    }

                                    arrTransferData[idxTemp] = arrBytes;
                                    break;

                                case SbdfValueTypeId.Binary:
                                    // Currently there is no way to set a Data Table with Binary data.
                                    arrTransferData[idxTemp] = bytBooleanInvalid;
                                    break;

                                case SbdfValueTypeId.Bool:
                                    // Column of booleans contains a 'true' or 'false' value.
                                    bool bool_value = (bool)value;
                                    arrTransferData[idxTemp] = bool_value ? bytBooleanTrue : bytBooleanFalse;
                                    break;

                                case SbdfValueTypeId.Date:
                                case SbdfValueTypeId.DateTime:
                                case SbdfValueTypeId.Time:
                                    {
                                        DateTime date = (DateTime)value;
                                        // Dates and times are stored as OLE Automation day
                                        // numbers, which is what the spreadsheet's date formats
                                        // read. For example, midday on 1 January 1900 is 2.5.
                                        double dValue = date.ToOADate();
                                        arrTransferData[idxTemp] = BitConverter.GetBytes(dValue);
                                    }
                                    break;

                                case SbdfValueTypeId.Decimal:
                                    {
                                        // Convert decimal to Double.
                                        double dValue = (double)(decimal)value;
                                        arrTransferData[idxTemp] = BitConverter.GetBytes(dValue);
                                    }
                                    break;

                                case SbdfValueTypeId.Double:
                                    {
                                        // Rather than try and find a type conversion, .Net will directly convert a number object
                                        // to a double if we cast it to the correct variable.
                                        double dValue = (double)value;
                                        arrTransferData[idxTemp] = BitConverter.GetBytes(dValue);
                                    }
                                    break;

                                case SbdfValueTypeId.Float:
                                    // We need to convert a Float to a Double.
                                    {
                                        double dValue = System.Convert.ToDouble(value);
                                        arrTransferData[idxTemp] = BitConverter.GetBytes(dValue);
                                    }
                                    break;

                                case SbdfValueTypeId.Int:
                                    {
                                        // The Int32 is transferred as is.
                                        int iValue = (int)value;
                                        arrTransferData[idxTemp] = BitConverter.GetBytes(iValue);
                                    }
                                    break;

                                case SbdfValueTypeId.Long:
                                    {
                                        // Convert the Int64 to a Double to be used in a Data Table.
                                        double dValue = System.Convert.ToDouble(value);
                                        arrTransferData[idxTemp] = BitConverter.GetBytes(dValue);
                                    }
                                    break;

                                case SbdfValueTypeId.TimeSpan:
                                    {
                                        // In this path, timespans are written as days, the same
                                        // as the cell-by-cell path.
                                        double dValue = ((TimeSpan)value).TotalDays;
                                        arrTransferData[idxTemp] = BitConverter.GetBytes(dValue);
                                    }
                                    break;
                            }
                        }
                    }

                } // for - variables

                // Having processed all the variables, we need to write them back into the Spreadsheet
                STATISTICA.Range mySheetCase = null;

                // GetBytes won't work on the range, because it's a COM... however we can extract the contents
                if (row_data == null)
                {
                    // First time thru, get the range and data
                    mySheetCase = spr.get_Case(iCurrentCase);
                    spr_case_data = (byte[])mySheetCase.RawData;
                    row_data = new byte[spr_case_data.Count()];
                }

                // Have to make sure to copy the correct number of bytes of one array into another.
                Buffer.BlockCopy(spr_case_data, 0, row_data, 0, spr_case_data.Count());

                int iArrRowDataOffset = 0;
                // The offsets add up the variable widths in order. This assumes the raw case is
                // the variables packed back to back, with no case-name bytes included.
                for (int i = 0; i < iSPRVariableCount; i++)
                {
                    byte[] _byte = arrTransferData[i];
                    if (_byte != null)
                        Buffer.BlockCopy(_byte, 0, row_data, iArrRowDataOffset, _byte.Count());

                    unchecked
                    {
                        iArrRowDataOffset += arrTransferLengths[i];
                    }
                }

                if (mySheetCase == null)
                    mySheetCase = spr.get_Case(iCurrentCase);
                // Casting through object turns the byte[] into the System.Array that the COM
                // property expects.
                mySheetCase.RawData = (System.Array)(object)row_data;

                SafeReleaseComObject(ref mySheetCase);

            } // While - rows

            // iCurrentCase is the empty case that found end of data. This call removes it along
            // with any spare cases that AddCases added. The condition iCurrentCase > 1 keeps at
            // least one case in the sheet.
            if (iCurrentCase <= iCaseCount && iCurrentCase > 1)
            {
                spr.DeleteCases(iCurrentCase, iCaseCount);
            }
        }

        private static void IterateDataValueWise(STATISTICA.ProgressBar pbar, SbdfTableReader tableReader, STATISTICA.Spreadsheet spr)
        {
            // Read thru the spotfire sbdf file and transfer the data into the spreadsheet
            // this will transfer the data value by value into the spreadsheet.

            // Read thru the spotfire file, one cell at a time this allows processing of Spotfire files with large records
            // because we are doing things cell by cell, and not reading everthign into a massive array.

            bool bContinue = true;

            int iCurrentCase = 0;
            int iCaseCount = spr.NumberOfCases;
            int iVariableCount = spr.NumberOfVariables;

            System.Collections.Generic.IList<SbdfColumnMetadata> columns = tableReader.Columns;
            int iColumnCount = columns.Count;

            // The same case-name detection as in the raw path. When column 0 holds case names,
            // varIndex starts at 0, and 0 means the case name.
            bool bSkipFirstVariable = iColumnCount > iVariableCount;

            while (bContinue)
            {
                if (pbar.Cancelled)
                    throw new System.Exception(Resource1.ImportSpotfireCancelledMessage);

                pbar.IncreaseCounter();

                iCurrentCase += 1;
                if (iCurrentCase > iCaseCount)
                {
                    // Create some extra cases.
                    int iNewCases = iCaseCount / 5;
                    if (iNewCases < 2)
                        iNewCases = 2;

                    spr.AddCases(iCaseCount, iNewCases);

                    iCaseCount = spr.NumberOfCases;
                }

                // Iterate over variables, converting the Sbdf data into something easy to use on the SPR side.
                for (int idxSBDFVar = 0, varIndex = bSkipFirstVariable ? 0 : 1; idxSBDFVar < iColumnCount; idxSBDFVar++, varIndex++)
                {
                    object value = tableReader.ReadValue();
                    if (value == null)
                    {
                        // Ran out of stuff to read
                        bContinue = false;
                        break;
                    }

                    if (varIndex == 0)
                    {
                        // The first column is the case name
                        spr.set_CaseName(iCurrentCase, value.ToString());
                    }
                    else
                    {
                        if (value == columns[idxSBDFVar].DataType.InvalidValue)
                        {
                            // Skip the value... - should be empty then?
                            continue;
                        }

                        try
                        {
                            var sbdfType = columns[idxSBDFVar].DataType.TypeId;
                            if (sbdfType == SbdfValueTypeId.TimeSpan)
                            {
                                // Here timespans become a number of days, so 36 hours are written
                                // as 1.5.
                                value = ((TimeSpan)value).TotalDays;
                            }
                            else if (sbdfType == SbdfValueTypeId.Binary)
                            {
                                value = dBinaryValue;
                            }

                            spr.set_Value(iCurrentCase, varIndex, value);
                        }
                        catch
                        {
                        }
                    }

                } // for - variables

            } // While - rows

            if (iCurrentCase <= iCaseCount && iCurrentCase > 1)
            {
                spr.DeleteCases(iCurrentCase, iCaseCount);
            }
        }

        internal static void SafeReleaseComObject<T>(ref T obj)
        {
            // ReleaseComObject throws for objects that are not COM objects, so only those are
            // released. After this call the caller's reference is set to null, so releasing twice
            // does nothing.
            if (obj != null)
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(obj))
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = default(T);
            }
        }

        private static void InitializeImportVariables(SbdfTableMetadata tableMetaData, STATISTICA.Spreadsheet spr, ref bool UseCaseNames)
        {
            var columns = tableMetaData.Columns;
            // UseCaseNames is passed by reference, and after this method it holds whether column 0
            // was actually taken as case names. Callers rely on the column count, not on this
            // value.
            if (UseCaseNames)
            {
                // If the first variable is a text variable, and it has the CaseNameLength header
                // then use it as the case name, otherwise it'll remain as variable 1.

                UseCaseNames = false;

                // At least one data column must remain after the case-name column, so a file with
                // a single column is always imported as a variable.
                if (columns.Count > 1)
                {
                    var firstBlock = columns[0];

                    if (firstBlock.DataType == SbdfValueType.String)
                    {
                        int iCaseNameLength = 0;

                        // Only files that carry a positive CaseNameLength on their first string
                        // column are treated as case names. Export writes that property.
                        if (firstBlock.TryGetProperty(CASENAMELENGTHKEY, out iCaseNameLength))
                        {
                            if (iCaseNameLength > 0)
                            {
                                spr.CaseNameLength = iCaseNameLength;
                                UseCaseNames = true;
                            }
                        }
                    }
                }
            }
            // end case Name handling


            // Work out variable count, and set it
            int iColumnCount = columns.Count;
            int iVariableCount = UseCaseNames ? iColumnCount - 1 : iColumnCount;
            // The sheet starts with one case. The read loops add cases as data arrives.
            spr.SetSize(1, iVariableCount);

            // Now handle the variables
            int iLength = columns.Count;
            int idxCol = UseCaseNames ? 1 : 0; // Variable #1 actually has index 0, (or 1, if CaseName is used)
            for (int idxSpr = 1; idxCol < iLength; idxCol++, idxSpr++)
            {
                var data = columns[idxCol];

                // Set the name
                spr[idxSpr] = data.Name;

                switch (data.DataType.TypeId)
                {
                    case SbdfValueTypeId.String:
                        // Text variable
                        spr.set_VariableType(idxSpr, STATISTICA.VariableType.scText);
                        break;

                    case SbdfValueTypeId.Binary:
                        // Unsupported binary variable
                        spr.set_VariableType(idxSpr, STATISTICA.VariableType.scByte);
                        // 0 is the value the import writes for binary cells, so every such cell
                        // shows the unsupported label.
                        spr.SetTextLabel(idxSpr, 0d, Resource1.Unsupported, "");
                        spr.set_VariableExcluded(idxSpr, true);
                        break;

                    case SbdfValueTypeId.Bool:
                        // Boolean variable
                        spr.set_VariableType(idxSpr, STATISTICA.VariableType.scByte);
                        // Booleans are stored as the bytes 0 and 1. These labels show them as
                        // False and True.
                        spr.SetTextLabel(idxSpr, 0d, bool.FalseString, "");
                        spr.SetTextLabel(idxSpr, 1d, bool.TrueString, "");
                        break;

                    case SbdfValueTypeId.Int:
                        // Integer
                        spr.set_VariableType(idxSpr, STATISTICA.VariableType.scInteger);
                        break;

                    case SbdfValueTypeId.DateTime:
                    case SbdfValueTypeId.Date:
                        // Date
                        spr.set_VariableFormatString(idxSpr, "[WINDOW DATE FORMAT]");
                        break;

                    case SbdfValueTypeId.Time:
                        // Time
                        spr.set_VariableFormatString(idxSpr, "[WINDOW TIME FORMAT]");
                        break;

                } // Switch - Variable Types

            } // Variable Loop
        }

        /// <summary>
        /// Exports the given spreadsheet to the given file as an .sbdf file
        /// </summary>
        /// <param name="spreadsheet">The source spreadsheet, to be exported to loaded up Spotfire in .SBDF format</param>
        /// <param name="sSBDFpath">The Path to the file where the .SBDF file should be created.</param>
        /// <param name="bIncludeCaseNames">Should Case Names from the Spreadsheet be exported to the SBDF.</param>
        /// <param name="bUseTextLabels">Should Text Labels from the Spreadsheet be exported to the SBDF.</param>
        /// <exception cref="System.Exception">If there is a problem, or the user chooses to cancel the export</exception>
        public static void Export(STATISTICA._Spreadsheet spreadsheet, string sSBDFpath, bool bOverwrite = false, bool bIncludeCaseNames = true, bool bUseTextLabels = true)
        {
            // With bOverwrite false, FileMode.CreateNew throws if the file already exists.
            using (FileStream fs = File.Open(sSBDFpath, (bOverwrite) ? FileMode.Create : FileMode.CreateNew))
                Export(spreadsheet, fs, bIncludeCaseNames, bUseTextLabels);
        }

        /// <summary>
        /// Exports the given spreadsheet to the provided Stream as an .sbdf file
        /// </summary>
        /// <param name="spreadsheet">The source spreadsheet, to be exported to loaded up Spotfire in .SBDF format</param>
        /// <param name="stream">The Stream where the .SBDF file should be sent.</param>
        /// <param name="bIncludeCaseNames">Should Case Names from the Spreadsheet be exported to the SBDF.</param>
        /// <param name="bUseTextLabels">Should Text Labels from the Spreadsheet be exported to the SBDF.</param>
        /// <exception cref="System.Exception">If there is a problem, or the user chooses to cancel the export</exception>
        public static void Export(STATISTICA._Spreadsheet spreadsheet, Stream stream, bool bIncludeCaseNames = true, bool bUseTextLabels = true)
        {
            SbdfValueType[] arrBlockTypes = null;

            using (var binaryWriter = new BinaryWriter(stream))
            {
                // Write the header
                SbdfFileHeader.WriteCurrentVersion(binaryWriter);

                // Double check the case size, if there are some how no case names... yet CaseNames are requested,
                // just change it to false. Possibly this could be a debug warning?
                if (bIncludeCaseNames && spreadsheet.CaseNameLength == 0)
                    bIncludeCaseNames = false;

                // Write metadata
                var metadataBuilder = new SbdfTableMetadataBuilder();
                metadataBuilder.AddProperty("GeneratedBy", "Statistica");

                ExportMetadata(metadataBuilder, spreadsheet);

                //  Generate columns' metadata
                int iCaseNameVar = bIncludeCaseNames ? 1 : 0;
                arrBlockTypes = new SbdfValueType[spreadsheet.NumberOfVariables + iCaseNameVar];

                if (bIncludeCaseNames)
                {
                    // We include case names as a Text/String column   
                    SbdfValueType type = SbdfValueType.String;
                    SbdfColumnMetadata columnMetadata = new SbdfColumnMetadata(Resource1.CaseNameLabel, type);
                    // The length is stored so that import can recognise this column and restore
                    // CaseNameLength.
                    columnMetadata.AddProperty(CASENAMELENGTHKEY, spreadsheet.CaseNameLength);

                    metadataBuilder.AddColumn(columnMetadata);
                    // arrBlockTypes follows the SBDF column order, so when case names are
                    // included, variable n is at slot n.
                    arrBlockTypes[0] = type;
                }

                // Variables
                for (int idxVar = 1; idxVar <= spreadsheet.NumberOfVariables; idxVar++)
                {
                    // Default to Double, unless the variable has text labels, and we want to use
                    // the text label types.
                    SbdfValueType type = SbdfValueType.Double;
                    // Text variables, and variables with text labels when labels are requested,
                    // are written as strings using their displayed text.
                    if (spreadsheet.get_VariableType(idxVar) == STATISTICA.VariableType.scText
                        || (bUseTextLabels && spreadsheet.get_NumberOfTextLabels(idxVar) > 0))
                    {
                        type = SbdfValueType.String;
                    }
                    else
                    {
                        switch (spreadsheet.get_VariableType(idxVar))
                        {
                            case STATISTICA.VariableType.scDouble:
                                type = GetDoubleVariableType(spreadsheet, idxVar);
                                break;

                            case STATISTICA.VariableType.scInteger:
                            case STATISTICA.VariableType.scByte:
                                // The Int block later casts the value to int, which drops any
                                // fraction.
                                type = SbdfValueType.Int;
                                break;
                        }
                    }

                    // Work out the name
                    string sName = spreadsheet.StripFormatting(spreadsheet[idxVar]);
                    sName = sName.Trim();
                    // Empty names get a generated name made from the variable number.
                    if (string.IsNullOrEmpty(sName))
                    {
                        sName = string.Format(Resource1.VarName, idxVar);
                    }

                    SbdfColumnMetadata resultColumn = new SbdfColumnMetadata(sName, type);

                    metadataBuilder.AddColumn(resultColumn);
                    int block_index = (idxVar - 1) + iCaseNameVar;
                    arrBlockTypes[block_index] = type;
                }

                // Build the Sbdf table metadata.
                SbdfTableMetadata tableMetaData = metadataBuilder.Build();

                //  Write columns' metadata
                tableMetaData.Write(binaryWriter);

                STATISTICA._Application app = null;
                STATISTICA.ProgressBar pbar = null;

                try
                {
                    app = spreadsheet.Application;
                    pbar = app.AddProgressBar(Resource1.ExportSpotfireMessage, 0, spreadsheet.NumberOfCases, false, false);


                    using (var tableWriter = new SbdfTableWriter(binaryWriter, tableMetaData))
                    {
                        // For each case
                        for (int idxCase = 1; idxCase <= spreadsheet.NumberOfCases; idxCase++)
                        {
                            pbar.IncreaseCounter();

                            // The counter is advanced before the cancel check, unlike the import
                            // loops.
                            if (pbar.Cancelled)
                                throw new System.Exception(Resource1.ExportSpotfireCancelledMessage);

                            if (bIncludeCaseNames)
                            {
                                tableWriter.AddValue(spreadsheet.StripFormatting(spreadsheet.get_CaseName(idxCase)));
                            }

                            for (int idxVar = 1; idxVar <= spreadsheet.NumberOfVariables; idxVar++)
                            {
                                int block_index = (idxVar - 1) + iCaseNameVar;
                                if (arrBlockTypes[block_index] == SbdfValueType.String)
                                {
                                    // We could determine the text label if we want to here?
                                    if (spreadsheet.get_MissingData(idxCase, idxVar))
                                        tableWriter.AddValue(SbdfValueType.String.InvalidValue);
                                    else
                                        tableWriter.AddValue(spreadsheet.StripFormatting(spreadsheet.get_Text(idxCase, idxVar)));
                                }
                                else if (arrBlockTypes[block_index] == SbdfValueType.Int)
                                {
                                    if (spreadsheet.get_MissingData(idxCase, idxVar))
                                        tableWriter.AddValue(SbdfValueType.Int.InvalidValue);
                                    else
                                        tableWriter.AddValue((int)spreadsheet.get_Value(idxCase, idxVar));
                                }
                                // Handle Date & Time and TimeSpan types
                                else if (arrBlockTypes[block_index] == SbdfValueType.Date
                                        || arrBlockTypes[block_index] == SbdfValueType.DateTime
                                        || arrBlockTypes[block_index] == SbdfValueType.Time
                                        || arrBlockTypes[block_index] == SbdfValueType.TimeSpan)
                                {
                                    if (spreadsheet.get_MissingData(idxCase, idxVar))
                                    {
                                        if (arrBlockTypes[block_index] == SbdfValueType.Date)
                                            tableWriter.AddValue(SbdfValueType.Date.InvalidValue);
                                        else if (arrBlockTypes[block_index] == SbdfValueType.DateTime)
                                            tableWriter.AddValue(SbdfValueType.DateTime.InvalidValue);
                                        else if (arrBlockTypes[block_index] == SbdfValueType.Time)
                                            tableWriter.AddValue(SbdfValueType.Time.InvalidValue);
                                        else
                                            tableWriter.AddValue(SbdfValueType.TimeSpan.InvalidValue);
                                    }
                                    else
                                        tableWriter.AddValue(DateTime.FromOADate(spreadsheet.get_Value(idxCase, idxVar)));
                                }
                                else
                                {
                                    if (spreadsheet.get_MissingData(idxCase, idxVar))
                                        tableWriter.AddValue(SbdfValueType.Double.InvalidValue);
                                    else
                                        tableWriter.AddValue(spreadsheet.get_Value(idxCase, idxVar));
                                }
                            }
                        } // For - each case

                    } // using - tableWriter
                }
                finally
                {
                    // Ensure that the Progress Bar is closed and released, EvenIF there is an error/exception/etc.
                    if (pbar != null)
                        pbar.Remove();
                    SafeReleaseComObject(ref pbar);
                    SafeReleaseComObject(ref app);
                }
            }
        }

        public static SBDFValueType GetDoubleVariableType(STATISTICA._Spreadsheet spr, int iv)
        {
            bool bIsDate = spr.get_IsDate(iv);
            bool bIsTime = spr.get_IsTime(iv);

            // A variable marked as both date and time becomes DateTime. If it is marked as
            // neither, it stays Double.
            if (bIsDate && bIsTime)
                return SBDFValueType.DateTime;

            if (bIsDate)
                return SBDFValueType.Date;

            if (bIsTime)
                return SBDFValueType.Time;

            return SBDFValueType.Double;
        }

        #region COMPARE_METHODS

        internal static STATISTICA._Spreadsheet SpyFirstVariable(STATISTICA._Application app, string SBDF_Path)
        {
            using (var fs = File.OpenRead(SBDF_Path))
                return SpyFirstVariable(app, fs);
        }

        /// <summary>
        /// The sheet is sized for every column, but the loop breaks after the first one, so only
        /// variable 1 gets a name and a type.
        /// </summary>
        internal static STATISTICA._Spreadsheet SpyFirstVariable(STATISTICA._Application app, Stream stream)
        {
            STATISTICA.Spreadsheet spr = (STATISTICA.Spreadsheet)app.Spreadsheets.New();
            try
            {
                using (var binaryReader = new BinaryReader(stream))
                {
                    //Read the header, to make sure this is actually a SBDF file
                    SbdfFileHeader.Read(binaryReader);

                    //Read the metadata
                    SbdfTableMetadata tableMetaData = SbdfTableMetadata.Read(binaryReader);

                    var columns = tableMetaData.Columns;

                    spr.SetSize(1, tableMetaData.Columns.Count);

                    int idxVar = 1;
                    foreach (var c in columns)
                    {
                        spr[idxVar] = c.Name;

                        if (c.DataType == SbdfValueType.String || c.DataType == SbdfValueType.Binary)
                        {
                            spr.set_VariableType(idxVar, STATISTICA.VariableType.scText);
                        }
                        else if (c.DataType == SbdfValueType.Bool)
                        {
                            spr.set_VariableType(idxVar, STATISTICA.VariableType.scByte);
                        }
                        else if (c.DataType == SbdfValueType.Int || c.DataType == SbdfValueType.Long)
                        {
                            spr.set_VariableType(idxVar, STATISTICA.VariableType.scInteger);
                        }
                        else
                        {
                            spr.set_VariableType(idxVar, STATISTICA.VariableType.scDouble);

                            if (c.DataType == SbdfValueType.Date || c.DataType == SbdfValueType.DateTime)
                            {
                                spr.set_VariableFormatString(idxVar, "[WINDOW DATE FORMAT]");
                            }
                            if (c.DataType == SbdfValueType.Time || c.DataType == SbdfValueType.TimeSpan)
                            {
                                spr.set_VariableFormatString(idxVar, "[WINDOW TIME FORMAT]");
                            }
                        }

                        idxVar += 1;
                        break;
                    }


                } // using binaryReader

            }
            catch
            {
                SafeReleaseComObject(ref spr);
                throw;
            }

            return spr;
        }

        public static STATISTICA._Spreadsheet CompareSBDF(string sName1, string sName2)
        {
            using (var fs1 = File.OpenRead(sName1))
            {
                using (var fs2 = File.OpenRead(sName2))
                    return CompareSBDF(fs1, fs2);
            }
        }

        public static STATISTICA._Spreadsheet CompareSBDF(Stream stream1, Stream stream2)
        {
            STATISTICA._Spreadsheet spr = null;
            bool bSignificantDifferences = false;

            using (var binaryReader1 = new BinaryReader(stream1))
            {
                using (var binaryReader2 = new BinaryReader(stream2))
                {
                    // The spreadsheet is created straight from its COM class ID, without an
                    // application object. This differs from Import, which creates it through
                    // app.Spreadsheets.New().
                    spr = (STATISTICA.Spreadsheet)System.Activator.CreateInstance(
                        System.Type.GetTypeFromCLSID(new System.Guid("C9E28001-3D45-11D4-9FF4-00C04FA0D540"))
                    );

                    //Read the headers, to make sure these is actually a SBDF file
                    SbdfFileHeader.Read(binaryReader1);
                    SbdfTableMetadata tableMetaData1 = SbdfTableMetadata.Read(binaryReader1);

                    SbdfFileHeader.Read(binaryReader2);
                    SbdfTableMetadata tableMetaData2 = SbdfTableMetadata.Read(binaryReader2);

                    var columns1 = tableMetaData1.Columns;
                    var columns2 = tableMetaData2.Columns;

                    // If the variable count is not the same, exit.

                    if (columns1.Count == columns2.Count)
                    {

                        spr.SetSize(1, columns1.Count);

                        // display long variables names
                        spr.set_DisplayAttribute(STATISTICA.SpreadsheetDisplayType.scDisplayVariableLongNames, true);

                        for (int i = 0; i < columns1.Count; i++)
                        {
                            var c1 = columns1[i];
                            var c2 = columns2[i];

                            string Type = string.Empty;
                            string sName = string.Empty;

                            if (c1.DataType != c2.DataType || c1.Name != c2.Name)
                            {
                                Type += string.Format("Different{0}\n", i + 1);
                                spr.get_VariableHeaderCell(i + 1).Font.Color = 128;
                                spr[i + 1] = "Differnent" + (i + 1) + "\n" + c1.Name + "--" + c2.Name;
                                spr.set_VariableLongName(i + 1, c1.DataType.ToString() + "--" + c2.DataType.ToString());

                                bSignificantDifferences = true;
                            }


                            if (c1.Name == c2.Name)
                            {
                                Type += c1.Name;
                            }
                            else
                            {
                                Type += c1.Name + " - " + c2.Name;
                            }

                            if (c1.DataType == c2.DataType)
                            {
                                sName = c1.DataType.ToString();
                            }
                            else
                            {
                                sName = c1.DataType.ToString() + " - " + c2.DataType.ToString();
                            }

                            // This call replaces the name set for a differing column just above.
                            // The red header colour and the flag remain.
                            spr[i + 1] = (Type);
                            spr.set_VariableLongName(i + 1, sName);
                        }

                        int iCurrentCase = 0;
                        int iCurrentVar = 0;

                        STATISTICA._Application app = null;
                        STATISTICA.ProgressBar pbar = null;
                        try
                        {
                            app = spr.Application;
                            pbar = app.AddProgressBar(Resource1.ImportSpotfireMessage, 1, 100, true, true);

                            using (var tableReader1 = new SbdfTableReader(binaryReader1, tableMetaData1))
                            {
                                using (var tableReader2 = new SbdfTableReader(binaryReader2, tableMetaData2))
                                {
                                    while (true)
                                    {
                                        if (pbar.Cancelled)
                                            throw new System.Exception(Resource1.ImportSpotfireCancelledMessage);

                                        pbar.IncreaseCounter();

                                        object sbdfValue1 = tableReader1.ReadValue();
                                        object sbdfValue2 = tableReader2.ReadValue();

                                        // If one file ends first, the current cell is marked and
                                        // the loop stops. The sheet therefore shows only where the
                                        // length mismatch starts.
                                        if (sbdfValue1 == null || sbdfValue2 == null)
                                        {
                                            if (sbdfValue1 == null && sbdfValue2 == null)
                                            {
                                                break;
                                            }
                                            else {
                                                bSignificantDifferences = true;

                                                if (iCurrentCase + 1 > spr.NumberOfCases)
                                                {
                                                    int iNewCases = spr.NumberOfCases / 5;
                                                    if (iNewCases == 0)
                                                        iNewCases = 1;
                                                    spr.AddCases(spr.NumberOfCases, iNewCases);
                                                }

                                                spr.set_Value(iCurrentCase + 1, iCurrentVar + 1, "Difference");

                                                iCurrentVar += 1;
                                                break;
                                            }
                                        }

                                        if (iCurrentCase + 1 > spr.NumberOfCases)
                                        {
                                            int iNewCases = spr.NumberOfCases / 5;
                                            if (iNewCases == 0)
                                                iNewCases = 1;
                                            spr.AddCases(spr.NumberOfCases, iNewCases);
                                        }

                                        // Values are compared by their string form, so values of
                                        // different types that print the same are treated as
                                        // equal.
                                        string sVal1 = sbdfValue1.ToString();
                                        string sVal2 = sbdfValue2.ToString();
                                        if (sVal1 != sVal2)
                                        {
                                            spr.set_Value(iCurrentCase + 1, iCurrentVar + 1, "xxxxxx");
                                            bSignificantDifferences = true;
                                        }

                                        iCurrentVar += 1;
                                        if (iCurrentVar == columns1.Count)
                                        {
                                            iCurrentVar = 0;
                                            iCurrentCase += 1;
                                        }
                                    }

                                    // If the scan stops partway through a case, that case is kept
                                    // and only the spare cases after it are deleted.
                                    if (iCurrentVar == 0)
                                    {
                                        if (iCurrentCase < spr.NumberOfCases)
                                        {
                                            spr.DeleteCases(iCurrentCase + 1, spr.NumberOfCases);
                                        }
                                    }
                                    else if (iCurrentCase + 2 <= spr.NumberOfCases)
                                    {
                                        spr.DeleteCases(iCurrentCase + 2, spr.NumberOfCases);
                                    }
                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            SafeReleaseComObject(ref spr);
                            throw ex;
                        }
                        finally
                        {
                            // Ensure that the Progress Bar is closed and released, EvenIF there is an error/exception/etc.
                            if (pbar != null)
                                pbar.Remove();
                            SafeReleaseComObject(ref pbar);
                            SafeReleaseComObject(ref app);
                        }

                    }
                    else {
                        spr.set_Value(1, 1, "Number of columns is different");
                        bSignificantDifferences = true;
                    }

                } // using - binaryReader2

            } // using - binaryReader1


            // Source Files seem to be different
            if (bSignificantDifferences)
            {
                spr.Header.Value = "There are differences";
            }
            else {
                spr.Header.Value = "Compares the same";
                // When nothing differs, only the first case is kept.
                spr.DeleteCases(2, spr.NumberOfCases);
            }

            spr.AutoFitCase();
            spr.AutoFitVariables(true, true, true);

            return spr;
        }


        #endregion // COMPARE_METHODS


    } // Spotfire

}
