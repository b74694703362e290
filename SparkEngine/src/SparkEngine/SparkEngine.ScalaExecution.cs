/*
 * Runs Scala code on a Spark server session for the host node and turns the reply into documents.
 * ExecuteScala gets a session from GetServerSession, sends the prepared code through
 * ExecuteStatement, and splits the reply into console text, one downstream data frame and further
 * data frames. InitializeSession runs the per-session setup code and records its generated GUID in
 * the shared dictionary. ExportDataFrame works in the other direction, rebuilding a spreadsheet as
 * a named Spark DataFrame inside the session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Statistica.Scripting;
using RestSharp;
using Newtonsoft.Json;
using YamlDotNet.RepresentationModel;

namespace SparkEngine
{
    public partial class SparkEngine : IScriptEngine, IEngineEvents
    {
        private void InitializeSession(int nSessionId)
        {
            string sessionId = Guid.NewGuid().ToString();
            // The GUID is declared as a Scala val ahead of the template so the template code can
            // refer to sessionID.
            string codePrefix = $"val sessionID = \"{sessionId}\"\n";
            string codeTemplate = LoadTemplateFile("SparkSession.scala");
            // A non-empty SparkSession.scala template file takes precedence over the built-in
            // per-session template.
            if (string.IsNullOrEmpty(codeTemplate))
            {
                codeTemplate = Properties.CodeTemplates.PerSession;
            }
            string code = codePrefix + "\n"  + InstantiateCodeTemplate(codeTemplate, null, false);
            // The GUID is stored in the dictionary only after the setup statement has been sent.
            ExecuteStatement(nSessionId, code);
            // store Session ID
            dictionary[SERVER_SESSION_GUID] = sessionId;  
        }

        public void ExecuteScala(string sCode)
        {
            using (new ExecutionContext(this, Globals["Host"] as STATISTICADataMiner.DataMinerNode, null))
            {           
                // check whether we have a server session ID (otherwise execute initialization code)
                int sessionId = GetServerSession();

                // execute the code 
                string sRawOutput = ExecuteStatement(sessionId, PrepareNodeCode(sCode));
                // An empty reply produces no console document at all.
                if (string.IsNullOrEmpty(sRawOutput))
                {
                    return;
                }

                // for now we expect 3 values separated by magic string: console, document, json
                string[] coll = sRawOutput.Split(new string[] { OUTPUT_SEPARATOR }, StringSplitOptions.None);
                // write console output
                STATISTICA.StaDocCollection caOutput = (STATISTICA.StaDocCollection)Globals["OutputContainer"];
                dynamic doc = app.Reports.New();
                doc.Name = $"Console: {thisNode.Name}";
                doc.Margins.Right = 0;
                doc.Margins.Left = 0;
                // Split always returns at least one element, so coll[0] exists even when the
                // separator is absent.
                doc.SelectionText = coll[0];      
                caOutput.Add(doc);      

                if (coll.Length < 2)
                {
                    return;
                }

                // single dataframe: as global "DownstreamDocument"
                string df_json = coll[1].Trim(new char[] { '\r', '\n', ' ' });
                // Both options fall back when missing or unparsable: GetData to false, TopRows to
                // 0.
                if (!string.IsNullOrWhiteSpace(df_json))
                {
                    // setting to switch 'Edit | Data | Get Data' in the spreadsheet
                    bool bGetData = SparkOptions.ContainsKey("Downstream:GetData") && bool.TryParse(SparkOptions["Downstream:GetData"].ToString(), out bGetData) ? bGetData : false;
                    // setting how many rows to import (if != 0, then setting also to 'Get data')
                    int nTopRows = SparkOptions.ContainsKey("Downstream:TopRows") && int.TryParse(SparkOptions["Downstream:TopRows"].ToString(), out nTopRows) ? nTopRows : 0;
                    Globals["DownstreamDocument"] = ImportDataFrame(sessionId, df_json, bGetData, nTopRows);                    
                }

                if (coll.Length < 3)
                {
                    return;
                }

                // some additional output
                string df_json_arr = coll[2].Trim(new char[] { '\r', '\n', ' ' });
                // The third part is read as lines in groups of three, each group rejoined with
                // newlines and imported as its own spreadsheet; six lines yield two spreadsheets.
                if (!string.IsNullOrWhiteSpace(df_json_arr))
                {
                    // split into triples
                    foreach (string df_json_3 in df_json_arr.Split(new char[] { '\n' }).Partition<string>(3).Select<IEnumerable<string>, string>(x => string.Join("\n", x)))
                    {
                        // These extra frames always request data, with a row limit of 0.
                        STATISTICA._Spreadsheet ss = ImportDataFrame(sessionId, df_json_3, true, 0);
                        caOutput.Add(ss);
                    }
                }
            }
        }

        private static string EscapeScalaString(string value)
        {
            // Backslashes are doubled before quotes are escaped; in the reverse order the
            // backslash added before each quote would itself be doubled. Null passes through
            // unchanged.
            return value == null ? value : value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        private void ExportDataFrame(int nSessionId, STATISTICA._Spreadsheet s, string sAsName)
        {
            int nVars = s.NumberOfVariables;
            int nCases = s.NumberOfCases;
            // Each case becomes one JSON object inside a Scala triple-quoted string, keyed by its
            // 1-based column number, so variable names only enter the code in the rename at the
            // end.
            StringBuilder sb = new StringBuilder("val rdd = sc.makeRDD(List(");
            for (int i = 1; i <= nCases; i++)
            {
                sb.Append("\"\"\"{");
                for (int j = 1; j <= nVars; j++)
                {
                    string val = s.get_Text(i, j);
                    if (s.get_MissingData(i, j))
                    {
                        // Missing cells become JSON null, which the nullable schema fields accept.
                        val = "null";
                    }
                    else if (s.get_VariableType(j) == STATISTICA.VariableType.scText || s.get_NumberOfTextLabels(j)>0)
                    {
                        // Control characters are written as JSON escape sequences; triple-quoted
                        // Scala strings leave escapes unprocessed, so Spark's JSON reader decodes
                        // them.
                        val = "\"" + EscapeScalaString(val).Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t") + "\"";
                    }
                    sb.Append("\"" + j + "\":" + val + ",");
                }
                // Drops the trailing comma; values 3.5 and "a" give """{"1":3.5,"2":"a"}""".
                sb.Length = sb.Length - 1;
                // Only the last row omits the separating comma.
                sb.Append(i < nCases ? "}\"\"\"," : "}\"\"\"");
            }
            sb.Append("))\n");
            sb.Append("import org.apache.spark.sql.types._\n");
            sb.Append("val schema = StructType(List(");        
            for (int j = 1; j <= nVars; j++)
            {
                sb.Append("StructField(\"" + j + "\",");
                // The type choice mirrors the quoting above: text or labelled variables are
                // strings, integer variables IntegerType, everything else DoubleType.
                if (s.get_VariableType(j) == STATISTICA.VariableType.scText || s.get_NumberOfTextLabels(j) > 0)
                {
                    sb.Append("String");
                }
                else if (s.get_VariableType(j) == STATISTICA.VariableType.scInteger)
                {
                    sb.Append("Integer");
                }
                else
                {
                    sb.Append("Double");
                }
                sb.Append("Type, true)");
                if (j < nVars)
                {
                    sb.Append(",");
                }
            }
            sb.Append("))\n");  
            sb.Append("val df = spark.read.schema(schema).json(rdd)\n");
            string cols = "";
        
            for (int j = 1; j <= nVars; j++)
            {
                cols += "\"" + EscapeScalaString(s[j]) + "\",";
            }
            cols = cols.TrimEnd(new char[] { ',' });
            sb.Append("val colNames = Seq(" + cols + ")\n");
            // Numeric column keys are replaced by the variable names, and the frame is aliased
            // with the spreadsheet name.
            sb.Append("val dfNamed = df.toDF(colNames: _*).as(\"" + EscapeScalaString(s.Name) + "\")\n");
            // Wrapping the code in a block keeps rdd, schema, df and the other vals local, so only
            // sAsName is bound in the session, to the block's last value dfNamed.
            string code = $"val {sAsName} = {{\n{sb.ToString()}dfNamed\n}}";
            ExecuteStatement(nSessionId, code);
        }
    }
}
