/*
 * Loads the rows of a STATISTICA spreadsheet into a database table by one of four routes:
 * SqlBulkCopy fed from the spreadsheet OLE DB provider for SQL Server, or a text export handed to
 * the external dwloader, SQL*Loader or MultiLoad tools. Each Write method reads credentials from
 * the stored connection string, stages files under unique names in the temp folder, runs the load,
 * and rethrows any failure as a COMException carrying a localized message. The finally blocks
 * delete staged files, keep any tool log when a failure was recorded, release the spreadsheet COM
 * object and force a garbage collection.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Data;
using Microsoft.Win32;
using System.Diagnostics;
using System.Threading;

namespace STATISTICA.DatabaseHelper
{
	[ComVisible(true)]
	[Guid("6BCBA74B-4031-49FA-BA67-B53E63B6F58F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("DatabaseHelper.BulkWriter")]
	public class BulkWriter : BaseWriter, IBulkWriter
	{
		/// <summary>
		/// Looks up the localized messages used in every thrown exception.
		/// </summary>
		private ResourceManager m_oResources;
		/// <summary>
		/// Ends with ';' so the label and Julian-date options can be appended directly when the
		/// spreadsheet connection is built.
		/// </summary>
		private string m_strSpreadsheetProvider = "Provider=STATISTICA.StaOLEDB;Integrated Security=SSPI;";
        private string m_strConnectionSring = "";
		/// <summary>
		/// Passed to SqlBulkCopy.BulkCopyTimeout, which counts seconds.
		/// </summary>
		private int m_iSQLServerBulkTimeout = 60;
		/// <summary>
		/// Set by Open and cleared by the ConnectionString setter; while set, the getter returns an
		/// empty string, but the Write methods still use the stored value.
		/// </summary>
		private bool m_bProtectedConnection = false;

        public BulkWriter()
        {
            m_oResources = new ResourceManager("STATISTICA.DatabaseHelper.Resources", Assembly.GetExecutingAssembly());
        }

        public string ConnectionString
		{
			get
			{
				if (m_bProtectedConnection == false)
				{
					return m_strConnectionSring;
				}
				else
				{
					return "";
				}
			}
			set
			{
				m_strConnectionSring = value;
                m_bProtectedConnection = false;
			}
		}

		public string ADONETProvider
		{
			get;
			set;
		}

        /// <summary>
        /// Reports 1 whenever a connection string is stored, whether or not Open has been called;
        /// no connection object is involved.
        /// </summary>
        public Int64 State
        {
            get
            {
                if (string.IsNullOrEmpty(m_strConnectionSring))
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
        }

        public int SQLServerBulkTimeout
		{
			get
			{
				return m_iSQLServerBulkTimeout;
			}
			set
			{
				m_iSQLServerBulkTimeout = value;
			}
		}

        /// <summary>
        /// Ignores its arguments and opens nothing; it only switches the ConnectionString getter to
        /// return an empty string.
        /// </summary>
        public void Open([Optional] object P1, [Optional] object P2, [Optional] object P3, [Optional] object P4)
        {
            m_bProtectedConnection = true;
        }

		public bool WriteSQLServer(Spreadsheet sprSource, string strTableName, bool bLabelsAsText)
		{
			string strTempFile;
			string strConnect;
			OleDbConnection objSpreadsheet = null;
			OleDbDataReader objData = null;
			strTempFile = "";
			try
			{
				if (string.IsNullOrEmpty(m_strConnectionSring))
				{
					throw new Exception(m_oResources.GetString("ID_DatabaseHelper_MissingConnectionString"));
				}
				strConnect = m_strConnectionSring;
				// SqlBulkCopy takes a SqlClient connection string, which rejects the OLE DB
				// Provider keyword, so that pair is cut out. For "Provider=SQLOLEDB;Data Source=s"
				// i is 0 and j is 17, leaving ";Data Source=s"; with no ';' after it, everything
				// from Provider= on is dropped.
				if (strConnect.Contains("Provider="))
				{
					int i = strConnect.IndexOf("Provider=");
					int j = strConnect.IndexOf(";", i + 1);
					if (j == -1)
					{
						strConnect = strConnect.Substring(0, i);
					}
					else
					{
						strConnect = strConnect.Substring(0, i) + strConnect.Substring(j, (strConnect.Length - j));
					}
				}
				try
				{
					// The OLE DB provider reads from a file path, so the spreadsheet is first
					// saved as a copy under a unique temp name.
					strTempFile = MakeTempFile("sta");
					sprSource.SaveCopyAs(strTempFile, true);
				}
				catch (Exception)
				{
					throw new Exception(m_oResources.GetString("ID_DatabaseHelper_SpreadsheetCopyFailure"));
				}
				try
				{
					bool bUseExcelJulian = sprSource.Application.Option.Spreadsheet.UseExcelJulianDate;
					// UseTextLabels=no is added only when bLabelsAsText is false; the Julian-date
					// option mirrors the application's spreadsheet setting.
					objSpreadsheet = new OleDbConnection(m_strSpreadsheetProvider + (bLabelsAsText == true ? "" : "UseTextLabels=no;") + "Excel Style Julian Dates=" + (bUseExcelJulian == true ? "TRUE" : "FALSE"));
					// The command text is just the temp file path; executing it yields a reader
					// over the copy's rows.
					OleDbCommand objCommand = new OleDbCommand(strTempFile, objSpreadsheet);
					objSpreadsheet.Open();
					objData = objCommand.ExecuteReader();
				}
				catch (Exception)
				{
					throw new Exception(m_oResources.GetString("ID_DatabaseHelper_SpreadsheetFailure"));
				}
				try
				{
					SqlBulkCopy objBulkCopy = new SqlBulkCopy(strConnect);
					objBulkCopy.DestinationTableName = strTableName;
					objBulkCopy.BulkCopyTimeout = m_iSQLServerBulkTimeout;
					// Rows are streamed from the reader and sent to the server in batches of
					// 10,000.
					objBulkCopy.BatchSize = 10000;
					objBulkCopy.WriteToServer(objData);
				}
				catch (Exception ex)
				{
					// RecordsAffected is -1 for a reader that changed no rows, so it is clamped to
					// 0 before being added to the message.
					int iRecordsAfterError = objData.RecordsAffected;
					if (iRecordsAfterError < 0)
					{
						iRecordsAfterError = 0;
					}
					throw new Exception(m_oResources.GetString("ID_DatabaseHelper_SpreadsheetDataRetrievalError") + " " + iRecordsAfterError.ToString() + ". " + ex.Message);
				}
				return true;
			}
			catch (Exception ex)
			{
				// Every failure, including those raised above with resource messages, leaves as a
				// COMException carrying only the message text.
				throw new COMException(ex.Message);
			}
			finally
			{
				if (objData != null)
				{
					objData.Close();
				}
				if (objSpreadsheet != null)
				{
					objSpreadsheet.Dispose();
				}
				if (File.Exists(strTempFile))
				{
					File.Delete(strTempFile);
				}
				if (sprSource != null)
				{
					// Releases this method's reference to the caller's spreadsheet; the collect
					// and wait that follow let remaining wrappers finalize before returning.
					Marshal.ReleaseComObject(sprSource);
					sprSource = null;
				}
				GC.Collect();
				GC.WaitForPendingFinalizers();
			}
		}

		public bool WriteSQLServerPDW(Spreadsheet sprSource, string strTableName, bool bLabelsAsText)
		{
			int iReturn = 0;
			bool bError = false;
			string strUsername;
			string strPassword;
			string strDBName;
			string strServer;
			string strDataFile = "";
			string strLogFile = "";
			try
			{
				if (string.IsNullOrEmpty(m_strConnectionSring))
				{
					throw new Exception(m_oResources.GetString("ID_DatabaseHelper_MissingConnectionString"));
				}
				strUsername = GetConnectProperty(m_strConnectionSring, "User ID");
				strPassword = GetConnectProperty(m_strConnectionSring, "Password");
				strDBName = GetConnectProperty(m_strConnectionSring, "Initial Catalog");
				strServer = GetConnectProperty(m_strConnectionSring, "Data Source");
				// Data Source may carry a port after a comma, such as "srv,1433"; only "srv" is
				// passed to -S.
				if (strServer.Contains(","))
				{
					strServer = strServer.Substring(0, strServer.IndexOf(",")).Trim();
				}
				if (string.IsNullOrEmpty(strUsername) || string.IsNullOrEmpty(strPassword) || string.IsNullOrEmpty(strDBName) || string.IsNullOrEmpty(strServer))
				{
					throw new Exception(m_oResources.GetString("ID_DatabaseHelper_MissingConnectionStringInformation"));
				}
				// Both files share one GUID-based name and differ only in extension.
				strLogFile = MakeTempFile("log");				
				strDataFile = strLogFile.Replace("log", "csv");
				// Exports every case and variable; the delimiter and line ending it writes must
				// match the -t \t and -r \r\n given to dwloader below.
				if (!sprSource.ExportTextEx(strDataFile, 1, sprSource.Cases.Count, 1, sprSource.Variables.Count, 9, bLabelsAsText, false, false, true, false, true, false))
				{
					throw new Exception(m_oResources.GetString("ID_DatabaseHelper_SpreadsheetFailure"));
				}
				// Server, user, password and target go through QuoteArgument so spaces or quotes
				// in them survive command-line parsing; the target is qualified as
				// database.dbo.table.
				string strArguments = " -i \"" + strDataFile + "\" -rt value -rv 1 -R \"" + strLogFile + "\" -E -t \\t -r \\r\\n -S " + QuoteArgument(strServer) + " -U " + QuoteArgument(strUsername) + " -P " + QuoteArgument(strPassword) + " -T " + QuoteArgument(strDBName + ".dbo." + strTableName);
				try
				{
					var pInfo = new ProcessStartInfo
					{
						CreateNoWindow = false,
						FileName = "DWLOADER.exe",
						WindowStyle = ProcessWindowStyle.Hidden,
						Arguments = strArguments
					};
					Process pExe = Process.Start(pInfo);
					// Polls every 250 ms until the loader exits, then reads its exit code; a
					// failure to start lands in the catch below.
					while (pExe.HasExited == false)
					{
						pExe.Refresh();
						Thread.Sleep(250);
					}
					iReturn = pExe.ExitCode;
					pExe.Close();
				}
				catch (Exception)
				{
					bError = true;
					throw new Exception(m_oResources.GetString("ID_DatabaseHelper_DWLOADERError"));
				}
				// Any nonzero exit code is a failure reported with the log path; bError is then
				// set, so the finally block keeps that log.
				if (iReturn != 0)
				{
					throw new Exception(m_oResources.GetString("ID_DatabaseHelper_DWLOADERFailure") + " " + iReturn.ToString() + ". " + m_oResources.GetString("ID_DatabaseHelper_LogFile") + " " + strLogFile);
				}
				return true;
			}
			catch (Exception ex)
			{
				bError = true;
				throw new COMException(ex.Message);
			}
			finally
			{
				if (File.Exists(strDataFile))
				{
					File.Delete(strDataFile);
				}
				if (bError == false && File.Exists(strLogFile))
				{
					File.Delete(strLogFile);
				}
				if (sprSource != null)
				{
					Marshal.ReleaseComObject(sprSource);
					sprSource = null;
				}
				GC.Collect();
				GC.WaitForPendingFinalizers();
			}
		}

		public bool WriteOracle(Spreadsheet sprSource, string strTableName, bool bLabelsAsText, bool bDirectMode, object strVarNames, string strDateFormat)
		{
			int iReturn = 0;
			int iIndex;
			bool bError = false;
			string strUsername;
			string strPassword;
			string strServer;
			string strControl = "";
			string strData = "";
			string strLog = "";
			try
			{
				// The names are read with GetValue(1) through GetValue(NumberOfVariables), so the
				// caller's array must accept those indexes, as must the GetVData arrays.
				Array arrVarNames = (Array)strVarNames;
				if (string.IsNullOrEmpty(m_strConnectionSring))
				{
					throw new Exception(m_oResources.GetString("ID_DatabaseHelper_MissingConnectionString"));
				}
				strUsername = GetConnectProperty(m_strConnectionSring, "User ID");
				strPassword = GetConnectProperty(m_strConnectionSring, "Password");
				strServer = GetConnectProperty(m_strConnectionSring, "Data Source");
				if (string.IsNullOrEmpty(strUsername) || string.IsNullOrEmpty(strPassword) || string.IsNullOrEmpty(strServer))
				{
					throw new Exception(m_oResources.GetString("ID_DatabaseHelper_MissingConnectionStringInformation"));
				}
				// Control, data and log files share one GUID-based name and differ only in
				// extension.
				strControl = MakeTempFile("ctl");
				strData = strControl.Replace("ctl", "csv");
				strLog = strControl.Replace("ctl", "log");
				// This one-byte separator is the field terminator the control file declares as
				// X'1F', and "|~|" is the record terminator it declares with str.
				string chrUnitStop = System.Text.Encoding.ASCII.GetString(new byte[] { 31 });
				if (!sprSource.ExportTextEnh(strData, 0, 1, sprSource.NumberOfCases, 1, sprSource.NumberOfVariables, "|~|", chrUnitStop, false, false, false, true, bLabelsAsText, false, true, true))
				{
					throw new Exception(m_oResources.GetString("ID_DatabaseHelper_SpreadsheetFailure"));
				}
				// Format strings, longest text-label lengths and variable types are fetched for
				// all variables at once and drive the field list below.
				Array arrVariableFormats = (Array)sprSource.GetVData(GetVDataType.scVDataVariableFormatString, 1, sprSource.NumberOfVariables);
				Array arrVariableWidths = (Array)sprSource.GetVData(GetVDataType.scVDataTextLabelMaxLength, 1, sprSource.NumberOfVariables);
				Array arrVariableTypes = (Array)sprSource.GetVData(GetVDataType.scVDataVariableType, 1, sprSource.NumberOfVariables);
				string strFields = "";
				for (int iCount = 1; iCount <= sprSource.NumberOfVariables; iCount++)
				{
					if (strFields != "")
					{
						strFields += ",\n";
					}
					string strVarFormat = (string)arrVariableFormats.GetValue(iCount);
					iIndex = (int)arrVariableWidths.GetValue(iCount);
					VariableType VarType = (VariableType)(int)arrVariableTypes.GetValue(iCount);
					// SQL*Loader's CHAR field defaults to 255 bytes, so only longer text gets an
					// explicit CHAR(n). A non-text variable whose format looks like a date or time
					// is read as DATE using the caller's strDateFormat mask.
					if (iIndex > 255)
					{
						strFields += (string)arrVarNames.GetValue(iCount) + " " + (VarType != VariableType.scText && IsSTADateOrTime(strVarFormat) == true ? "DATE '" + strDateFormat + "'" : "CHAR(" + iIndex.ToString() + ")");
					}
					else
					{
						strFields += (string)arrVarNames.GetValue(iCount) + " " + (VarType != VariableType.scText && IsSTADateOrTime(strVarFormat) == true ? "DATE '" + strDateFormat + "'" : "CHAR");
					}
				}
				strFields = "(" + strFields + ")";
				// The control file appends to the existing table, and TRAILING NULLCOLS loads
				// missing trailing fields as NULL.
				strFields = "load data \nINFILE '" + strData + "' " + "\"str '|~|'\"" + " \nAPPEND \ninto table " + strTableName + " \nFIELDS TERMINATED BY X'1F' OPTIONALLY ENCLOSED BY '\"' \nTRAILING NULLCOLS \n" + strFields;
				File.WriteAllText(strControl, strFields);
				// The user@server/password string is quoted as one argument; ROWS=100000 sets rows
				// per commit, or per data save in direct mode.
				string strArguments = "CONTROL='" + strControl + "' LOG='" + strLog + "' ROWS=100000 " + QuoteArgument("USERID=" + strUsername + "@" + strServer + "/" + strPassword);
				if (bDirectMode == true)
				{
					strArguments += " DIRECT=TRUE PARALLEL=TRUE";
				}
				try
				{
					var pInfo = new ProcessStartInfo
					{
						CreateNoWindow = true,
						UseShellExecute = false,
						FileName = "SQLLDR",
						WindowStyle = ProcessWindowStyle.Hidden,
						Arguments = strArguments
					};
					// Fixes '.' as the decimal point and ',' as the group separator for numbers
					// read by SQL*Loader; the variable reaches the process because UseShellExecute
					// is false.
					pInfo.EnvironmentVariables["NLS_NUMERIC_CHARACTERS"] = ".,";
					Process pExe = Process.Start(pInfo);
					// Blocks until SQL*Loader finishes, so HasExited is true afterwards.
					pExe.WaitForExit();
					if (pExe.HasExited == true)
					{
						iReturn = pExe.ExitCode;
					}
					pExe.Close();
				}
				catch (Exception)
				{
					bError = true;
					throw new Exception(m_oResources.GetString("ID_DatabaseHelper_SQLLDRError"));
				}
				// Exit code 2 is handled as a warning but still thrown with the log path; any
				// other nonzero code is a failure.
				if (iReturn == 2)
				{
					throw new Exception(m_oResources.GetString("ID_DatabaseHelper_SQLLDRWarning") + " " + m_oResources.GetString("ID_DatabaseHelper_LogFile") + " " + strLog);
				}
				else if (iReturn != 0)
				{
					throw new Exception(m_oResources.GetString("ID_DatabaseHelper_SQLLDRFailure") + " " + iReturn.ToString() + ". " + m_oResources.GetString("ID_DatabaseHelper_LogFile") + " " + strLog);
				}
				return true;
			}
			catch (Exception ex)
			{
				bError = true;
				throw new COMException(ex.Message);
			}
			finally
			{
				if (File.Exists(strControl))
				{
					File.Delete(strControl);
				}
				if (File.Exists(strData))
				{
					File.Delete(strData);
				}
				if (bError == false && File.Exists(strLog))
				{
					File.Delete(strLog);
				}
				if (sprSource != null)
				{
					Marshal.ReleaseComObject(sprSource);
					sprSource = null;
				}
				GC.Collect();
				GC.WaitForPendingFinalizers();
			}
		}

		public bool WriteTeradata(Spreadsheet sprSource, string strTableName, bool bLabelsAsText, object strVarNames)
		{
			int iReturn;
			bool bError = false;
			string strUsername = "";
			string strPassword = "";
			string strServer = "";
			string strProvider;
			string strDatabase = "";
			string strScript = "";
			string strData = "";
			string strLog = "";
			string strInsert;
			string strLayout;
			string strExecute;
			string strType;
			string strWidth;
			string strDML = "";
			try
			{
				Array arrVarNames = (Array)strVarNames;
				// Unlike the other routes, an empty connection string is not checked first; it
				// yields empty values that fail the check below. User ID and Password fall back to
				// the UID and PWD keys.
				strUsername = GetConnectProperty(m_strConnectionSring, "User ID");
				strPassword = GetConnectProperty(m_strConnectionSring, "Password");
				strProvider = GetConnectProperty(m_strConnectionSring, "Provider");
				strServer = GetConnectProperty(m_strConnectionSring, "Data Source");
                strDatabase = GetConnectProperty(m_strConnectionSring, "Initial Catalog");
                if (strUsername == "")
				{
					strUsername = GetConnectProperty(m_strConnectionSring, "UID");
				}
				if (strPassword == "")
				{
					strPassword = GetConnectProperty(m_strConnectionSring, "PWD");
				}
				// With the MSDASQL provider, Data Source is an ODBC DSN name, so the database
				// defaults to the DSN's DefaultDatabase and the server is replaced by its DBCName,
				// both read from the machine ODBC registry key.
				if (strProvider.Contains("MSDASQL") && strDatabase == "")
				{
					strDatabase = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\ODBC\\ODBC.INI\\" + strServer, "DefaultDatabase", "");
				}
				if (strProvider.Contains("MSDASQL"))
				{
					strServer = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\ODBC\\ODBC.INI\\" + strServer, "DBCName", "");
				}
				if (strUsername == "" || strPassword == "" || strDatabase == "" || strServer == "")
				{
					throw new Exception(m_oResources.GetString("ID_DatabaseHelper_MissingConnectionStringInformation"));
				}
				strScript = MakeTempFile("txt");
				strData = strScript.Replace("txt", "csv");
				strLog = strScript.Replace("txt", "log");
				if (!sprSource.ExportTextEx(strData, 1, sprSource.Cases.Count, 1, sprSource.Variables.Count, 9, bLabelsAsText, false, false, true, false, true, false))
				{
					throw new Exception(m_oResources.GetString("ID_DatabaseHelper_SpreadsheetFailure"));
				}
				strInsert = "(";
				strLayout = "(trim(:";
				// The MultiLoad script is built in parts: this header with log table, logon and
				// layout name; one .field per variable from the loop; then the DML label, insert
				// and import clauses appended after it.
				strExecute = ".logtable " + strDatabase + "." + strTableName + "_mllog; \n" + ".logon " + strServer + "/" + strUsername + "," + strPassword + "; \n\n" + "database " + strDatabase + "; \n\n" + ".begin import mload tables " + strTableName + "; \n" + ".layout " + strTableName + "_layout; \n";
				for (int i = 1; i <= sprSource.NumberOfVariables; ++i)
				{
					strType = "";
					strWidth = "";
					// When labels are exported as text and a variable has labels, its width is its
					// longest label; otherwise the width comes from the type: byte 3, integer 10,
					// double 30, any other type its declared length. Every field is read as
					// varchar.
					if (bLabelsAsText == true && (int)((Array)sprSource.GetVData(GetVDataType.scVDataNumberOfTextLabels, i, 1)).GetValue(1) > 0)
					{
						strType = "varchar";
						strWidth = ((int)((Array)sprSource.GetVData(GetVDataType.scVDataTextLabelMaxLength, i, 1)).GetValue(1)).ToString();
					}
					else
					{
						strType = "varchar";
						VariableType VarType = (VariableType)((Array)sprSource.GetVData(GetVDataType.scVDataVariableType, i, 1)).GetValue(1);
						switch (VarType)
						{
							case VariableType.scByte:
								strWidth = "3";
								break;
							case VariableType.scInteger:
								strWidth = "10";
								break;
							case VariableType.scDouble:
								strWidth = "30";
								break;
							default:
								strWidth = ((int)((Array)sprSource.GetVData(GetVDataType.scVDataVariableTypeLength, i, 1)).GetValue(1)).ToString();
								break;
						}
					}
					if (strWidth != "")
					{
						strType += "(" + strWidth + ")";
					}
					strDML += ".field V" + i.ToString() + " * " + strType + "; \n";
					strInsert += (string)arrVarNames.GetValue(i) + ",";
					// Each pass appends "V{i}),trim(:" so the values chain as trim calls.
					strLayout += "V" + i.ToString() + "),trim(:";
				}
				// Drops the trailing comma: "(a,b," becomes "(a,b)".
				strInsert = strInsert.Substring(0, strInsert.Length - 1) + ")";
				// Cutting 7 characters removes ",trim(:" and keeps the last ")": for two variables
				// "(trim(:V1),trim(:V2),trim(:" becomes "(trim(:V1),trim(:V2))".
				strLayout = strLayout.Substring(0, strLayout.Length - 7) + ")";
				// The import reads the tab-delimited export ('09'XC) with the layout and applies
				// the insert label.
				strExecute += strDML + "\n" + ".dml label " + strTableName + "_insert; \n" + "insert into " + strTableName + strInsert + "\n" + "values " + strLayout + "; \n\n" + ".import infile \"" + strData + "\"\n" + "format vartext '09'XC \n" + "layout " + strTableName + "_layout \n" + "apply " + strTableName + "_insert; \n\n" + ".end mload; \n" + ".logoff; ";
				File.WriteAllText(strScript, strExecute);
				// strInsert is reused for the cmd.exe arguments: mload reads the script from
				// standard input and its output is redirected into the log file.
				strInsert = "/c mload < \"" + strScript + "\" > \"" + strLog + "\"";
				try
				{
					var pInfo = new ProcessStartInfo
					{
						CreateNoWindow = false,
						FileName = "cmd.exe",
						WindowStyle = ProcessWindowStyle.Hidden,
						Arguments = strInsert
					};
					Process pExe = Process.Start(pInfo);
					while (pExe.HasExited == false)
					{
						pExe.Refresh();
						Thread.Sleep(250);
					}
					iReturn = pExe.ExitCode;
					pExe.Close();
				}
				catch (Exception)
				{
					bError = true;
					throw new Exception(m_oResources.GetString("ID_DatabaseHelper_MLOADError"));
				}
				// Exit code 4 is handled as a warning but still thrown with the log path; any
				// other nonzero code is a failure.
				if (iReturn == 4)
				{
					throw new Exception(m_oResources.GetString("ID_DatabaseHelper_MLOADWarning") + " " + m_oResources.GetString("ID_DatabaseHelper_LogFile") + " " + strLog);
				}
				else if (iReturn != 0)
				{
					throw new Exception(m_oResources.GetString("ID_DatabaseHelper_MLOADFailure") + " " + iReturn.ToString() + ". " + m_oResources.GetString("ID_DatabaseHelper_LogFile") + " " + strLog);
				}
				return true;
			}
			catch (Exception ex)
			{
				bError = true;
				throw new COMException(ex.Message);
			}
			finally
			{
				if (File.Exists(strScript))
				{
					File.Delete(strScript);
				}
				if (File.Exists(strData))
				{
					File.Delete(strData);
				}
				if (bError == false && File.Exists(strLog))
				{
					File.Delete(strLog);
				}
				if (sprSource != null)
				{
					Marshal.ReleaseComObject(sprSource);
					sprSource = null;
				}
				GC.Collect();
				GC.WaitForPendingFinalizers();
			}
		}

		/// <summary>
		/// Quotes one value for the Windows command-line parser: backslashes are copied unchanged
		/// unless they precede a quote or the closing quote, where they are doubled, plus one to
		/// escape an inner quote. For a\"b the result is "a\\\"b", and for C:\dir\ it is
		/// "C:\dir\\".
		/// </summary>
		private static string QuoteArgument(string strValue)
		{
			StringBuilder sbResult = new StringBuilder("\"");
			int iBackslashes = 0;
			foreach (char c in strValue)
			{
				if (c == '\\')
				{
					iBackslashes++;
					continue;
				}
				if (c == '"')
				{
					sbResult.Append('\\', iBackslashes * 2 + 1);
				}
				else
				{
					sbResult.Append('\\', iBackslashes);
				}
				sbResult.Append(c);
				iBackslashes = 0;
			}
			sbResult.Append('\\', iBackslashes * 2);
			sbResult.Append('"');
			return sbResult.ToString();
		}

		/// <summary>
		/// Only builds a unique path in the temp folder; no file is created, and callers derive
		/// sibling paths by replacing the extension text.
		/// </summary>
		private string MakeTempFile(string strExt)
		{
			string strTempDir = Path.GetTempPath();
			return strTempDir + Guid.NewGuid().ToString() + "." + strExt;
		}
	}
}
