/*
 * Builds a spreadsheet from a Spark DataFrame description, optionally filled with its rows, and
 * reads template text files. ImportDataFrame splits the metadata into a reference, a name and a
 * JSON schema, and makes one column per schema field with a type chosen from that field. When data
 * is requested, it runs a statement through ExecuteStatement that prints the rows as a JSON array,
 * then writes them cell by cell. LoadTemplateFile looks next to the assembly, then in the current
 * directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Runtime.InteropServices;
using RestSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Statistica.Scripting;
using STATISTICA;
using YamlDotNet.RepresentationModel;

namespace SparkEngine
{
    public partial class SparkEngine : IScriptEngine, IEngineEvents
    {
        /// <summary>
        /// Imports Spark DataFrame as a spreadsheet
        /// </summary>
        /// <param name="nSessionId">Spark session id</param>
        /// <param name="sMeta">Spark DataFrame meta data</param>
        /// <param name="bGetData">Imports data in addition to schema when true</param>
        /// <param name="nTopRows">Max number of rows to import</param>
        /// <returns>Spreadsheet</returns>
        private _Spreadsheet ImportDataFrame(int nSessionId, string sMeta, bool bGetData = false, int nTopRows = 0)
        {
            // The limit of 3 splits only at the first two newlines, so the schema JSON may itself
            // contain newlines; for example "df1\nsales\n{...}" gives "df1", "sales" and "{...}".
            var aParts = sMeta.Split(new[] { '\n' }, 3);
            if (aParts.Length != 3)
                throw new Exception(Properties.Resources.INVALID_DATAFRAME_FORMAT);

            var sRid = aParts[0];
            var sName = aParts[1];
            var sSchema = aParts[2];
            // The anonymous template means only "type" and "fields" are read, and each field comes
            // back as a JObject.
            var oMeta = JsonConvert.DeserializeAnonymousType(
                sSchema,
                new
                {
                    type = "",
                    fields = new object[] { }
                });

            if (oMeta == null || oMeta.fields == null || oMeta.fields.Length == 0)
                throw new Exception(Properties.Resources.INVALID_DATAFRAME_FORMAT);

            var nColumns = oMeta.fields.Length;
            _Spreadsheet oSpreadsheet = new Spreadsheet();

            if (!String.IsNullOrEmpty(sName))
            {
                oSpreadsheet.Name = sName;
                oSpreadsheet.Header.Value = sName;
            }
            // The sheet starts with one case; a data import adds the remaining cases later.
            oSpreadsheet.SetSize(1, nColumns);

            for (var i = 0; i < oMeta.fields.Length; i++)
            {
                dynamic oField = oMeta.fields[i] as JObject;

                // Spreadsheet variables are 1-based, so schema field i goes to variable i + 1.
                oSpreadsheet[i + 1] = oField["name"];

                // A plain type name maps "string" to text and "integer" to integer; anything else,
                // such as "long" or "boolean", becomes double.
                if (oField["type"].GetType() == typeof(JValue))
                {
                    oSpreadsheet.set_VariableType(i + 1,
                        oField["type"].ToString() == "string" ? VariableType.scText :
                        oField["type"].ToString() == "integer" ? VariableType.scInteger :
                        VariableType.scDouble);

                }
                else
                {
                    // A nested type arrives as an object; its "class" value, or failing that its
                    // "type" value, is kept as the variable's long name.
                    if (oField["type"].GetType() == typeof(JObject))
                    {
                        JObject oType = oField["type"] as JObject;
                        JToken oTypeName;

                        if (oType.TryGetValue("class", out oTypeName) || oType.TryGetValue("type", out oTypeName))
                            oSpreadsheet.set_VariableLongName(i + 1, oTypeName.ToString());
                    }

                    // A column of this kind gets the "[OBJECT]" marker in its cells rather than
                    // numbers.
                    oSpreadsheet.set_VariableType(i + 1, VariableType.scDouble);
                    oSpreadsheet.set_VariableMeasurementType(i + 1, false, MeasurementType.scMeasureTypeUnspecified);
                }
            }

            if (!bGetData)
            {
                oSpreadsheet.InfoBox.Font.Bold = true;
                oSpreadsheet.InfoBox.Value = Properties.Resources.NOTE_SCHEMA_ONLY;
            }
            else
            {
                // Renames the columns to "1".."n", so each JSON key is also the 1-based variable
                // index that int.Parse reads below.
                var sExtractExprRaw = $"toDF((1 to {sRid}.columns.length).toList.map(_.toString) : _*)";
                // A zero or negative nTopRows fetches every row.
                var sTopRows = nTopRows > 0 ? $"take({nTopRows})" : "collect()";

                // With sRid "df1" and nTopRows 5, this prints df1.toDF(...).toJSON.take(5) joined
                // as "[...]", a single JSON array.
                var sStmt = $"print({sRid}.{sExtractExprRaw}.toJSON.{sTopRows}.mkString(\"[\", \",\", \"]\"))";
                var oData = JsonConvert.DeserializeAnonymousType(ExecuteStatement(nSessionId, sStmt), new object[] { });
                var nRows = oData.Length;

                // Case 1 already exists, so 5 rows add 4 cases after it.
                if (nRows > 1)
                {
                    oSpreadsheet.AddCases(1, nRows - 1);
                }

                for (var nItem = 0; nItem < nRows; nItem++)
                {
                    var oRow = oData[nItem] as JObject;

                    // An empty row object leaves its case blank; a key absent from a row likewise
                    // leaves that cell unset.
                    if (oRow.Count == 0) continue;

                    var sHtmlValueEx = "!~\\FT1,,,\\e,\\f1\\j255,\\k65535," + "[OBJECT]";

                    foreach (KeyValuePair<string, JToken> kvp in oRow)
                    {
                        // Nested objects and arrays cannot be stored as cell values, so they are
                        // written as a formatted "[OBJECT]" marker instead. A plain value goes as its own
                        // value, not as the JValue that holds it.
                        oSpreadsheet.SetData(nItem + 1, int.Parse(kvp.Key),
                            kvp.Value.Type == JTokenType.Object || kvp.Value.Type == JTokenType.Array ? sHtmlValueEx : ((JValue)kvp.Value).Value);
                    }
                }
            }

            // Set column widths based on content
            oSpreadsheet.Header.AutoFit();
            oSpreadsheet.AutoFitVariables(true, true, false);
            oSpreadsheet.AutoFitCase();
            oSpreadsheet.EntireRange.AutoFit();

            return oSpreadsheet;
        }

        /// <summary>
        /// Loads template from file based on module assembly directory
        /// </summary>
        /// <param name="sFileName">File name without path</param>
        /// <returns>Template content</returns>
        internal string LoadTemplateFile(string sFileName)
        {
            // Resolves the name against the directory of the running assembly, not the process's
            // current directory.
            string sFullFileName = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), sFileName);

            // Fall back to current directory when doesn't exist
            if (!File.Exists(sFullFileName))
                if (File.Exists(sFileName))
                    sFullFileName = sFileName;
                else
                    return String.Empty;

            // A read failure also yields an empty string, so callers cannot tell it apart from a
            // missing or empty file.
            try
            {
                using (var oReader = new StreamReader(sFullFileName))
                    return oReader.ReadToEnd();
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }
    }
}
