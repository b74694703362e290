/*
 * Reads an Avro object container file into a new spreadsheet. The file's writer schema is reduced
 * to a single record schema. CreateSpreadsheet makes one variable per field other than a marked
 * case-name field, typing each from stored Statistica properties or, lacking them, from the Avro
 * schema. Import then walks the records, writes each one as a case by looking up values by
 * variable name, and trims the sheet to the number of records read. Variable names must therefore
 * equal field names, because they are the lookup keys for record values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Avro;
using Avro.File;
using Avro.Generic;
using STATISTICA;
using DataObject = System.Object;

namespace Statistica.DataInterchange.Avro
{
    public class Importer
    {
        public static Spreadsheet Import(_Application app, string pathName)
        {
            using (FileStream fileStream = File.OpenRead(pathName))
            {
                return Import(app, fileStream);
            }
        }
        public static Spreadsheet Import(_Application app, Stream stream)
        {
            // The writer schema read from the file header must resolve to exactly one record.
            using (IFileReader<GenericRecord> fileReader = DataFileReader<GenericRecord>.OpenReader(stream))
            {
                RecordSchema schema = GetRecordSchema(fileReader.GetSchema());
                Spreadsheet spreadsheet = CreateSpreadsheet(app, schema);
                Field casenameField = GetCasenameField(schema);

                // The array is reused for every record; each slot is overwritten for the current
                // row before SetData is called.
                dynamic[] data = new dynamic[spreadsheet.NumberOfVariables];

                // Variable names, read back once from the sheet, serve as field names for looking
                // up each record's values in column order.
                string[] sNames = new string[spreadsheet.NumberOfVariables];
                for (int i = 0; i < sNames.Length; i++)
                {
                    sNames[i] = spreadsheet[i + 1];
                }

                int caseCount = 0;

                foreach (GenericRecord row in fileReader.NextEntries)
                {
                    // caseCount is the 1-based case being written and, after the loop, the number
                    // of records read.
                    caseCount++;
                    // The sheet starts with one case. When it runs out, AddCases gets the current
                    // case count as both arguments, so the sheet grows in steps tied to its size
                    // rather than one case per record. SetSize after the loop removes the surplus.
                    if (caseCount > spreadsheet.NumberOfCases)
                        spreadsheet.AddCases(spreadsheet.NumberOfCases, spreadsheet.NumberOfCases);
                    if (casenameField != null)
                        spreadsheet.set_CaseName(caseCount, (string)row[casenameField.Name]);
                    for (int j = 0; j < sNames.Length; j++)
                    {
                        // Values pass through AvroTypeToStatisticaType, which turns time spans and
                        // enum symbols into values written to the sheet.
                        data[j] = AvroTypeToStatisticaType(row[sNames[j]]);
                    }
                    spreadsheet.SetData(caseCount, 1, data);
                }
                // Resize spreadsheet for the proper number of cases.
                spreadsheet.SetSize(caseCount, spreadsheet.NumberOfVariables);
                //Autofit spreadsheet
                spreadsheet.EntireRange.AutoFit();
                spreadsheet.AutoFitVariables(true, true, true);


                return spreadsheet;
            }
        }

        /// <summary>
        /// A top-level record is returned as is. A union is accepted only if exactly one of its
        /// branches is a record, so zero or two record branches throw, as does any other schema
        /// type.
        /// </summary>
        private static RecordSchema GetRecordSchema(Schema schema)
        {
            if (schema is RecordSchema)
                return schema as RecordSchema;
            if(schema is UnionSchema)
            {
                int recordCount = 0;
                RecordSchema recordSchema = null;
                foreach(Schema innerSchema in (schema as UnionSchema).Schemas)
                {
                    if(innerSchema is RecordSchema)
                    {
                        recordCount++;
                        recordSchema = innerSchema as RecordSchema;
                    }
                }
                if(recordCount != 1)
                    throw new Exception("Unsupported schema type found while trying to read an avro file");
                return recordSchema;
            }
            throw new Exception("Unsupported schema type found while trying to read an avro file");
        }
        /// <summary>
        /// A TimeSpan becomes a DateTime on the fixed base day with the same hours, minutes,
        /// seconds and milliseconds. Whole days are dropped, so a span of 1 day 02:03:04.005 keeps
        /// only 02:03:04.005. An enum becomes its symbol text, and anything else passes through
        /// unchanged.
        /// </summary>
        private static DataObject AvroTypeToStatisticaType(DataObject o)
        {
            if (o is TimeSpan)
            {
                var timespan = (TimeSpan)o;
                o = new DateTime(1899, 12, 31, timespan.Hours, timespan.Minutes, timespan.Seconds, timespan.Milliseconds);
            }
            else if (o is GenericEnum)
            {
                o = (o as GenericEnum).Value;
            }
            return o;
        }
        /// <summary>
        /// Returns the first field with a non-empty statistica.casename property, or null if none
        /// has one. Import and CreateSpreadsheet both call it, so they agree on which field is left
        /// out of the variables.
        /// </summary>
        private static Field GetCasenameField(RecordSchema schema)
        {
            foreach (var field in schema.Fields)
            {
                if (!string.IsNullOrEmpty(GetProperty(field, "statistica.casename")))
                    return field;
            }
            return null;
        }
        /// <summary>
        /// Property values can come back with surrounding quotes. When a value starts and ends with
        /// a quote, every leading and trailing quote is removed, then each two-character \n
        /// sequence becomes a newline, so a quoted Line1\nLine2 becomes two lines. Null or empty
        /// values are returned unchanged.
        /// </summary>
        private static string GetProperty(Schema schema, string propName)
        {
            string value = schema.GetProperty(propName);
            if (!string.IsNullOrEmpty(value))
            {
                if (value.First() == '"' && value.Last() == '"')
                    value = value.Trim(new char[] { '"' });
                value = value.Replace("\\n", "\n");
            }
            return value;
        }
        /// <summary>
        /// Applies the same quote stripping as the schema overload but not the \n replacement, so
        /// field properties keep such sequences literally.
        /// </summary>
        private static string GetProperty(Field field, string propName)
        {
            string value = field.GetProperty(propName);
            if (!string.IsNullOrEmpty(value))
            {
                if (value.First() == '"' && value.Last() == '"')
                    value = value.Trim(new char[] { '"' });
            }
            return value;
        }
        /// <summary>
        /// Creates a spreadsheet named after the record and copies header and info box text when
        /// present. It then sizes the sheet to one case and one variable per field, minus the
        /// case-name field.
        /// </summary>
        private static Spreadsheet CreateSpreadsheet(_Application app, RecordSchema schema)
        {
            Spreadsheet ss = (Spreadsheet)app.Spreadsheets.New(schema.Name);
            string infobox = GetProperty(schema, "statistica.infobox");
            if (!string.IsNullOrEmpty(infobox))
                ss.InfoBox.Value = infobox;
            string header = GetProperty(schema, "statistica.header");
            if (!string.IsNullOrEmpty(header))
                ss.Header.Value = header;
            List<Field> fields = schema.Fields;
            int columns = fields.Count;
            Field casenameField = GetCasenameField(schema);
            if (casenameField != null)
            {
                --columns;
                // A case-name field needs a numeric statistica.varlen property; Int32.Parse throws
                // if it is missing or not a number.
                ss.CaseNameLength = Int32.Parse(GetProperty(casenameField, "statistica.varlen"));
            }
            ss.SetSize(1, columns);
            int counter = 0; // separate counter allows us to skip fields we ignore
            foreach (Field field in fields)
            {
                // The case-name field is skipped, so after it the variable counter trails the
                // field position by one.
                if (!field.Equals(casenameField))
                {
                    counter++;
                    // The variable name is set to the field name, which Import later uses to fetch
                    // each record's value.
                    ss[counter] = field.Name;
                    VariableType? varType = null;
                    int length = -1;
                    string format = null;
                    // A stored statistica.vartype code takes priority over anything inferred from
                    // the Avro type.
                    if(!string.IsNullOrEmpty(GetProperty(field, "statistica.vartype")))
                    {
                        varType = (VariableType)Int32.Parse(GetProperty(field, "statistica.vartype"));
                    }
                    if(!string.IsNullOrEmpty(GetProperty(field, "statistica.varlen")))
                    {
                        length = Int32.Parse(GetProperty(field, "statistica.varlen"));
                    }
                    if(!string.IsNullOrEmpty(GetProperty(field, "statistica.format")))
                    {
                        format =  GetProperty(field, "statistica.format");
                    }
                    if(!string.IsNullOrEmpty(GetProperty(field, "statistica.longname")))
                    {
                        ss.set_VariableLongName(counter, GetProperty(field, "statistica.longname"));
                    }
                    // Without a stored type, the type is inferred from the field schema. An
                    // inferred date or time format is used only when no explicit format was
                    // stored, and inferred text gets a default length.
                    if(!varType.HasValue)
                    {
                        varType = VarTypeFromSchema(field.Schema, out string vartypeFormat);
                        if (!varType.HasValue)
                            throw new Exception(String.Format("Unsupported field type for field {0}; Schema: {1}", field.Name, field.Schema.ToString()));
                        if (String.IsNullOrEmpty(format) && !String.IsNullOrEmpty(vartypeFormat))
                        {
                            format = vartypeFormat;
                        }
                        if (varType == VariableType.scText)
                            length = 32; // default
                    }
                    // Text variables take their length here and skip the missing-data value and
                    // format, which are applied only to numeric variables.
                    if (varType == VariableType.scText)
                    {
                        ss.VariableSetTextType(counter, length);
                        continue;
                    }
                    ss.set_VariableType(counter, varType.Value);
                    if (!string.IsNullOrEmpty(GetProperty(field, "statistica.mdvalue")))
                        ss.set_VariableMissingData(counter, double.Parse(GetProperty(field, "statistica.mdvalue")));
                    if (!String.IsNullOrEmpty(format))
                        ss.set_VariableFormatString(counter, format);
                }
            }
            return ss;
        }

        /// <summary>
        /// Primitive mapping: boolean gives byte, int gives integer, long, float and double give
        /// double, and enum and string give text. Null, bytes and any other tag give null, meaning
        /// no variable type.
        /// </summary>
        private static VariableType? VarTypeFromSchemaType(Schema.Type schemaType)
        {
            switch(schemaType)
            {
                case Schema.Type.Boolean:
                    return VariableType.scByte;
                case Schema.Type.Int:
                    return VariableType.scInteger;
                case Schema.Type.Long:
                case Schema.Type.Float:
                case Schema.Type.Double:
                    return VariableType.scDouble;
                case Schema.Type.Enumeration:
                case Schema.Type.String:
                    return VariableType.scText;
                default:
                    return null;
            }
        }
        /// <summary>
        /// Dates and millisecond or microsecond timestamps become double variables with the window
        /// date format. Millisecond or microsecond times become double with the window time format.
        /// Any other logical type gives null with no format.
        /// </summary>
        private static VariableType? VarTypeFromLogicalSchema(LogicalSchema schema, out string format)
        {
            VariableType? retVal = null;
            format = null;
            string type = schema.LogicalTypeName;
            if (schema.LogicalTypeName == "date" || schema.LogicalTypeName == "timestamp-millis"
                || schema.LogicalTypeName == "timestamp-micros")
            {
                retVal = VariableType.scDouble;
                format = "[WINDOW DATE FORMAT]";
            }
            else if(schema.LogicalTypeName == "time-millis" || schema.LogicalTypeName == "time-micros")
            {
                retVal = VariableType.scDouble;
                format = "[WINDOW TIME FORMAT]";
            }
            return retVal;
        }
        /// <summary>
        /// Resolves a field schema recursively. A null result means no usable type was found, and
        /// CreateSpreadsheet then throws.
        /// </summary>
        private static VariableType? VarTypeFromSchema(Schema schema, out string format)
        {
            format = null;
            if (schema is PrimitiveSchema)
            {
                return VarTypeFromSchemaType(schema.Tag);
            }
            if (schema is LogicalSchema)
            {
                return VarTypeFromLogicalSchema((schema as LogicalSchema), out format);
            }
            // Enum fields map to text, matching the symbol text that imported enum values become.
            // This pairing only applies when no "statistica.vartype" overrides it.
            if (schema is EnumSchema)
            {
                return VariableType.scText;
            }
            if(schema is UnionSchema)
            {
                // The largest type takes precendence, so double wins over string
                var unionSchema = schema as UnionSchema;
                // Each branch is resolved recursively, and branches that resolve to null, such as
                // the null branch, are skipped. The format comes from the last branch that
                // supplied one.
                HashSet<VariableType> types = new HashSet<VariableType>();
                foreach(var item in unionSchema.Schemas)
                {
                    string itemFormat = null;
                    var varType = VarTypeFromSchema(item, out itemFormat);
                    if(varType != null)
                    {
                        types.Add(varType.Value);
                        if (!String.IsNullOrEmpty(itemFormat))
                            format = itemFormat;
                    }
                }
                if (types.Count == 0)
                    return null;
                // Ranks run from text, the lowest, to double, the highest, and the highest-ranked
                // type collected wins. For [null, int, string] the candidates are integer (3) and
                // text (1), so the field becomes integer. For [null, string, date] it becomes
                // double with the date format.
                Dictionary<VariableType, int> pairs = new Dictionary<VariableType, int>() { { VariableType.scText, 1 },
                    {VariableType.scByte, 2
                    }, { VariableType.scInteger, 3 }, { VariableType.scDouble, 4 } };
                VariableType resultType = types.First();
                foreach (VariableType item in types)
                {
                    if (pairs[item] > pairs[resultType])
                        resultType = item;
                }
                return resultType;
            }
            return null;
        }
    }
}
