/*
 * Writes a spreadsheet to an Avro object container file. BuildSchema describes the sheet as a
 * record with one nullable union field per variable, plus an optional leading case-name field.
 * Export parses that description into an Avro record schema, reads the sheet's values in blocks
 * and appends one record per case. Values are paired with fields purely by position, so the
 * schema's field order must match the column order of the data returned by GetData2. Format,
 * missing-data value, type code and length are attached to each field schema so an importer can
 * rebuild the variables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Avro;
using Avro.File;
using Avro.Generic;
using STATISTICA;
using Statistica.DataInterchange.Avro.SchemaBuilder;
using RecordSchema = Statistica.DataInterchange.Avro.SchemaBuilder.RecordSchema;

namespace Statistica.DataInterchange.Avro
{
    public class Exporter
    {
        public static void Export(_Spreadsheet spreadsheet, string pathName, bool bOverwrite = false, bool bIncludeCaseNames = true)
        {
            // CreateNew makes the open fail with an IOException if the file already exists, so an
            // existing file is replaced only when bOverwrite is true. The stream is disposed when
            // the export returns or throws.
            using (FileStream fileStream = File.Open(pathName, bOverwrite ? FileMode.Create : FileMode.CreateNew))
            {
                Export(spreadsheet, fileStream, bIncludeCaseNames);
            }
        }

        public static void Export(_Spreadsheet ss, Stream stream, bool bIncludeCaseNames = true)
        {
            var schemaBuilder = BuildSchema(ss, bIncludeCaseNames);

            // The builder's JSON text is parsed by the Avro library; the as-cast yields null if
            // the parse gives anything other than a record schema.
            global::Avro.RecordSchema recordSchema = global::Avro.Schema.Parse(schemaBuilder.GetSchema()) as global::Avro.RecordSchema;
            using (IFileWriter<GenericRecord> fileWriter = DataFileWriter<GenericRecord>.OpenWriter(new GenericWriter<GenericRecord>(recordSchema), stream))
            {
                // Case numbers are 1-based, and caseCount is the first case of the next block to
                // fetch.
                int caseCount = 1;
                GetDataOptions dataOptions = GetDataOptions.scMixedLabels | GetDataOptions.scMDAsEmpty | GetDataOptions.scDatesAsDates;
                // This condition must stay identical to the one in BuildSchema. When case names
                // are requested the schema gains a leading field, and the returned data needs a
                // matching leading column, or every value lands in the neighbouring field.
                if (bIncludeCaseNames && ss.CaseNameLength > 0)
                    dataOptions = dataOptions | GetDataOptions.scIncludeCaseNames;
                int spreadsheetCases = ss.NumberOfCases;
                int spreadsheetVars = ss.NumberOfVariables;
                while (caseCount <= spreadsheetCases)
                {
                    dynamic data = ss.GetData2(caseCount, 1, 1, spreadsheetVars, dataOptions);
                    // A call may return fewer cases than requested; the outer loop advances by
                    // however many came back.
                    int returnedCases = data.GetLength(0);
                    int returnedVars = data.GetLength(1);
                    // Dimension 0 of the returned array holds cases here.
                    for (int i = 0; i < returnedCases; i++)
                    {
                        GenericRecord record = new GenericRecord(recordSchema);
                        for (int j = 0; j < schemaBuilder.Fields.Count; j++)
                        {
                            FieldSchema fieldSchema = schemaBuilder.Fields[j];
                            // The returned array is 1-based, hence the +1 offsets. With case names
                            // on and three variables, field 0 reads column 1 and variable 3 reads
                            // column 4.
                            dynamic value = fieldSchema.ToAvroType(data[i + 1, j + 1]);
                            record.Add(fieldSchema.Name, value);
                        }
                        fileWriter.Append(record);
                    }
                    caseCount += returnedCases;
                }
                fileWriter.Flush();
            }
        }
        /// <summary>
        /// Text variables are never treated as labelled. Other variables count as labelled when
        /// they have at least one text label, which makes their union also accept a string.
        /// </summary>
        protected static bool VarHasLabels(_Spreadsheet ss, int nVar) 
        {
            var varType = ss.get_VariableType(nVar);
            if(varType == VariableType.scText)
            {
                return false;
            }
            return ss.get_NumberOfTextLabels(nVar) > 0;
        }
        /// <summary>
        /// Maps a non-date variable's storage type to an Avro primitive: integer and byte become
        /// int, text becomes string and double becomes double. Any other type throws.
        /// </summary>
        protected static PrimitiveTypeSchema.PrimitiveSchemaType VarTypeToSchemaType(VariableType type)
        {
            switch(type)
            {
                case VariableType.scInteger:
                case VariableType.scByte:
                    return PrimitiveTypeSchema.PrimitiveSchemaType.Int;
                case VariableType.scText:
                    return PrimitiveTypeSchema.PrimitiveSchemaType.String;
                case VariableType.scDouble:
                    return PrimitiveTypeSchema.PrimitiveSchemaType.Double;
                default:
                    throw new Exception("Invalid Statistica Variable Type");
            }
        }
        /// <summary>
        /// Builds a union per variable that always starts with null, so missing data, exported as
        /// empty, can be written. Text gives [null, string]. Other variables add string when
        /// labelled, then one value type chosen from the date and time flags: both give
        /// timestamp-millis, date alone gives date, time alone gives time-millis, and neither gives
        /// the primitive from VarTypeToSchemaType. A labelled date variable thus becomes [null,
        /// string, date].
        /// </summary>
        protected static FieldSchema GetSchemaForVar(_Spreadsheet ss, int nVar)
        {
            List<TypeSchema> types = new List<TypeSchema>();
            types.Add(new PrimitiveTypeSchema(PrimitiveTypeSchema.PrimitiveSchemaType.Null));
            VariableType colType = ss.get_VariableType(nVar);
            if (colType == VariableType.scText)
            {
                types.Add(new PrimitiveTypeSchema(PrimitiveTypeSchema.PrimitiveSchemaType.String));
            }
            else
            {
                bool isDate = ss.get_IsDate(nVar);
                bool isTime = ss.get_IsTime(nVar);
                if (VarHasLabels(ss, nVar))
                {
                    types.Add(new PrimitiveTypeSchema(PrimitiveTypeSchema.PrimitiveSchemaType.String));
                }
                
                if(isDate && isTime)
                {
                    types.Add(new LogicalTypeSchema(LogicalTypeSchema.LogicalSchemaType.TimeStampMillis));
                }
                else if(isDate)
                {
                    types.Add(new LogicalTypeSchema(LogicalTypeSchema.LogicalSchemaType.Date));
                }
                else if(isTime)
                {
                    types.Add(new LogicalTypeSchema(LogicalTypeSchema.LogicalSchemaType.TimeMillis));
                }
                else
                {
                    types.Add(new PrimitiveTypeSchema(VarTypeToSchemaType(colType)));
                }
            }
            FieldSchema fieldSchema = new FieldSchema(ss[nVar], types.ToArray());
            // Format and missing-data value are stored only for numeric variables; text fields
            // instead record their declared length.
            if (colType != VariableType.scText)
            {
                fieldSchema.Format = ss.get_VariableFormatString(nVar);
                fieldSchema.MDValue = ss.get_VariableMissingData(nVar);
            }
            //Adding variables to avro schema to interpert when importing later
            fieldSchema.VariableType = (int)colType;
            if (colType == VariableType.scText)
            {
                fieldSchema.VariableLength = ss.get_VariableTypeLength(nVar);
            }
            // The long name is stored only when present, with its formatting stripped.
            if (!string.IsNullOrEmpty(ss.get_VariableLongName(nVar)))
            {
                fieldSchema.LongName = ss.StripFormatting(ss.get_VariableLongName(nVar));
            }
            return fieldSchema;
        }
        /// <summary>
        /// Record-level name, header and info box text are stripped of formatting. Fields follow
        /// the case-name field, if there is one, in variable order 1..N, which is the order Export
        /// relies on.
        /// </summary>
        protected static RecordSchema BuildSchema(_Spreadsheet ss, bool bIncludeCaseNames = true)
        {
            RecordSchema schema = new RecordSchema();
            schema.Name = ss.StripFormatting(ss.Name);
            schema.Header = ss.StripFormatting(ss.Header.Text);
            schema.InfoBox = ss.StripFormatting(ss.InfoBox.Text);
            if (bIncludeCaseNames && ss.CaseNameLength > 0)
            {
                // Apache.Avro 1.12 takes only letters, digits and '_' in a field name. Importer finds
                // this field by its "statistica.casename" property, not by its name.
                FieldSchema casenames = new FieldSchema("Statistica_CaseName", PrimitiveTypeSchema.PrimitiveSchemaType.Null,
                       PrimitiveTypeSchema.PrimitiveSchemaType.String);
                casenames.VariableType = 1;
                casenames.VariableLength = ss.CaseNameLength;
                casenames.CaseName = true;
                schema.Fields.Add(casenames);
            }
            for (int i = 1; i <= ss.NumberOfVariables; i++)
            {
                schema.Fields.Add(GetSchemaForVar(ss, i));
            }
            return schema;
        }
    }
}
