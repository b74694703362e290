/*
 * Implements a data-acquisition node with no inputs whose output is either an enterprise data
 * configuration or a stored binary spreadsheet, both identified by one path in its parameters.
 * Edit changes a copy of the parameters in a WPF dialog and, on acceptance, writes the path into
 * the node's parameter dictionary under a key chosen by object type. Execute produces the real
 * spreadsheet, querying again when none is held on the node or when requery-on-run is set. Before
 * execution, GetOutputDatasetStructure answers with a one-row sheet built from column definitions,
 * cached in m_cachedOutputDatasetStructure until Execute clears it. GenerateCode emits C# carrying
 * the connection string and SQL.
 */
using Window = System.Windows.Window;
using System;
using System.Windows;
using System.Windows.Interop;
using STATISTICADataMiner;
using SWLMonitorService;
using TalreRix;
using SPCLib;
using STATISTICA;
using VariableType = STATISTICA.VariableType;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;
using AlreRen.DataMinerNodes.View;
using DICTIONARYLib;			// necessary as we have localized Dictionary class
using EnterpriseDataConfiguration = AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.EnterpriseDataConfiguration;

namespace AlreRen.DataMinerNodes.Model.DataManagement
{
	[ComVisible(true)]
	[Guid("C9E2A32D-3D45-11d4-9FF4-00C04FA0D540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class EnterpriseDataConfigurationNode : DataManagementModelBase, IModelUnitTesting, IDMNode, IEnterpriseDataConfigurationModel
	{
		#region IWorkspaceNodeModel

		/// <summary>
		/// Typed view of the base _Parameters; the getter yields null when the stored object is not
		/// an EnterpriseDataConfiguration, and every member that reaches through Specifications
		/// would then throw.
		/// </summary>
		EnterpriseDataConfiguration Parameters
		{
			get { return _Parameters as EnterpriseDataConfiguration; }
			set { _Parameters = value; }
		}

		public override ViewModelMainBase NewParameters => new EnterpriseDataConfiguration();

		/// <summary>
		/// Select command handler, wired into the dialog copy by WireCommands in Edit. The current
		/// path is passed in by ref, and it is written back only when the chooser returns true, so
		/// cancelling leaves the path unchanged.
		/// </summary>
		public void SelectObject(object sender, EventArgs e)
		{
			EnterpriseDataConfigurationSpec parms = (EnterpriseDataConfigurationSpec) ((ViewModelEventArgs) e).Parameters;

			// The chooser needs a native owner handle, so the WPF window that contains the sender
			// is looked up and its handle is taken.
			IntPtr parentHwnd = new WindowInteropHelper(FindParent<Window>((FrameworkElement) sender)).Handle;
			string path = parms.DataConfigurationPath;
			if (DataMinerHelper.SelectEnterpriseObject(ThisNodePtr, (int) parentHwnd, Support.ErrorMessages.Select_Data_Config_Or_Spreadsheet, 0x82, 0x50000000, "sta", ref path))
			{
				parms.DataConfigurationPath = path;
			}
		}

		#endregion

		#region IDMNode

		/////////////////////////////////////////////////
		public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
		{
			// Zero inputs: the node is a pure data source that takes no upstream dataset.
			return 0;
		}

		public override void GetIcon(out DMIconType pType, out object pvIcon)
		{
			pType = DMIconType.scDMIconTypeResource;
			// The icon is returned as a resource identifier boxed as Int32, to match
			// scDMIconTypeResource, rather than as an image object.
			pvIcon = (Int32) 5034;
		}

		public DMNodePlacement Placement => DMNodePlacement.scDMPlacementAcquisition;
		/// <summary>
		/// Must equal the Guid attribute on the class, because both identify the same COM class.
		/// </summary>
		public string CLSID => "{C9E2A32D-3D45-11d4-9FF4-00C04FA0D540}";

		// override Edit() to use Window instead of Form
		protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
		{
			EnterpriseDataConfiguration editParm;
			WindowBaseForNode edit = null;
			Dictionary parms;

			bChangesMade = false;
			bOutputDatasetChanged = false;
			try
			{
				bChangesMade = false;
				bOutputDatasetChanged = false;

				// The dialog works on a copy, so a cancelled or failed edit leaves Parameters
				// untouched; only an accepted DataContext replaces it.
				editParm = (EnterpriseDataConfiguration) this.Parameters.CreateCopy();
				editParm.WireCommands(this);

				edit = new View.EnterpriseDataConfiguration();

				edit.DataContext = editParm;
				// ShowDialog returns a nullable bool here, so comparing with true treats both
				// false and null as a cancel.
				if (true == edit.ShowDialog(this.HWNDParent, this))
				{
					Parameters = (EnterpriseDataConfiguration) edit.DataContext;
					parms = (Dictionary) ThisNodePtr.Parameters;
					// Both keys are removed before one is set, so a type change never leaves a
					// stale entry. For example, a path saved as a DataConfiguration and later
					// switched to Spreadsheet ends with only BinaryDocument set. Any other type
					// ends with neither key set.
					if (Parameters.Specifications.DataConfigurationPath != null)
					{
						RemoveDictionaryValue(parms, "BinaryDocument");
						RemoveDictionaryValue(parms, "DataConfiguration");

						if (Parameters.Specifications.EnterpriseObjectType == EnterpriseDataConfigurationSpec.EnterpriseObjectTypeEnum.DataConfiguration)
						{
							var value = Parameters.Specifications.DataConfigurationPath;
							SetDictionaryValue(parms, "DataConfiguration", value);
						}
						else if (Parameters.Specifications.EnterpriseObjectType == EnterpriseDataConfigurationSpec.EnterpriseObjectTypeEnum.Spreadsheet)
						{
							var value = Parameters.Specifications.DataConfigurationPath;
							SetDictionaryValue(parms, "BinaryDocument", value);
						}
					}
					// Every accepted dialog counts as a change that invalidates the output, even
					// when no value was edited.
					bChangesMade = true;
					bOutputDatasetChanged = true;
				}

				// Because edit is nulled on the normal path, the finally block closes the window
				// only when an exception left it assigned.
				edit = null; // concession to legibility of multiple exits
			}
			catch (Exception e)
			{
				// Exceptions are reported and swallowed. Both out flags are assigned true only as
				// the last steps of the try block, so a failure leaves them false.
				MessageBox.Show(Support.Resource.AN_ERROR_OCCURED + e.Message);
			}
			finally
			{
				if(edit != null)
				{
					edit.Close();
				}
			}
		}

		public override void Execute(IDMNodeHelper dataMiner, DataMinerNode thisNode, object inputDescriptorArray, StaDocCollection reportDocs, out InputDescriptor outputData)
		{
			InputDescriptor pInputDescrip;
			_Spreadsheet pDSet;
			EnterpriseDataConfigurationSpec parms;
			bool bIsProfile, bIsDocument;
			bool bHeadless;

			// Dropping the cached structure means later structure requests go to the real
			// descriptor from this run or rebuild from scratch.
			m_cachedOutputDatasetStructure = null;

			parms = Parameters.Specifications; // for legibility

			// A null or empty path fails with E_FAIL before any object lookup.
			if (parms.DataConfigurationPath == null || parms.DataConfigurationPath.Length == 0)
			{
				throw new COMException(ErrorMessages.No_Data_Configuration_has_been_specified, ComExceptionCodes.E_FAIL);
			}

			// An existing document on the node is reused unchanged unless RequeryOnRun is set;
			// only a missing document forces the query or load.
			pDSet = thisNode.Document as _Spreadsheet;
			var objectType = ((EnterpriseDataConfigurationSpec) Parameters.Specifications).EnterpriseObjectType;
			if (objectType == EnterpriseDataConfigurationSpec.EnterpriseObjectTypeEnum.Unknown)
			{
				throw new COMException(string.Format(ErrorMessages.Object_Not_Found, parms.DataConfigurationPath), ComExceptionCodes.E_FAIL);
			}
			
			bIsProfile = objectType == EnterpriseDataConfigurationSpec.EnterpriseObjectTypeEnum.DataConfiguration;
			bIsDocument = objectType == EnterpriseDataConfigurationSpec.EnterpriseObjectTypeEnum.Spreadsheet;
			
			if (bIsProfile)
			{
				if (pDSet == null || parms.RequeryOnRun)
				{
					// Headless is true only when the application parameter reads false and the
					// application is also invisible. In that case the four display options below
					// are not set on the run dictionary.
					bHeadless = !(bool) thisNode.Application.get_Parm2Ex(2210) && !thisNode.Application.Visible;

					// Run options go into a new dictionary seeded from the parent's global
					// dictionary, and that dictionary is passed to the extraction.
					_Dictionary param = new DictionaryClass();
					param.AddFrom(thisNode.Parent.GlobalDictionary as Dictionary, Type.Missing);

					if (!bHeadless)
					{
						SetDictionaryValue(param, "MonitorRunOption.AlwaysDisplayDDDialog", parms.ShowDefiningDataDialog);
						SetDictionaryValue(param, "MonitorRunOption.AlwaysDisplaySQLCriteriaDialog", parms.ShowSQLCriteriaDialog);
						SetDictionaryValue(param, "MonitorRunOption.AlwaysDisplayOLEDBParameterDialog", parms.ShowOLEDBParametersDialog);
						SetDictionaryValue(param, "MonitorRunOption.AlwaysDisplaySubstitutionBasedParameterDialog", parms.ShowSubstitutionBasedParametersDialog);
					}

					// RememberParameter is set whenever either parameter dialog option is on,
					// regardless of headless mode.
					if (parms.ShowSubstitutionBasedParametersDialog || parms.ShowOLEDBParametersDialog)
					{
						// tell twain to expect parameters this execution so that it can save them and update the status bar
						SetDictionaryValue(param, "MonitorRunOption.RememberParameter", 1);
					}

					var sql = dataMiner.GetSQLCriteria(thisNode, parms.DataConfigurationPath, bHeadless);
					
					pDSet = thisNode.Application.ExtractEnterpriseData(parms.DataConfigurationPath, true, bHeadless, Type.Missing, Type.Missing, sql, param) as _Spreadsheet;

					// A null extraction result is treated as a user cancel and raised with the
					// cancellation code rather than E_FAIL.
					if (pDSet == null)
					{
						throw new COMException(Support.ErrorMessages.OPERATION_CANCELLED, ComExceptionCodes.ECODE_OP_CANCELLED);
					}
				}
			}

			if (bIsDocument)
			{
				if (pDSet == null || parms.RequeryOnRun)
				{
					// The binary document is fetched by the same path through an object manager
					// reconnected to the .NET application object, then rebuilt from its bytes in
					// the "sta" format.
					var objectManager = new ObjectManagerClass();
					object app = null;
					SupportFunctions.GetApplicationForDotNet(ref app);
					objectManager.Reconnect(app);

					pDSet = (app as _Application).LoadFromByteArray(objectManager.BinaryDocuments[((EnterpriseDataConfigurationSpec) Parameters.Specifications).DataConfigurationPath].Data, "sta", false) as _Spreadsheet;
				}
			}

			// Expected output of workspace node in this module/case is sheet or file here - no flexible naming but simply original spreadsheet name
			pInputDescrip = new InputDescriptorClass();
			// The as cast gives a null DataSource if the sheet does not implement
			// InputSpreadsheet.
			pInputDescrip.DataSource = pDSet as InputSpreadsheet;
			outputData = pInputDescrip;
		}

		/// <summary>
		/// The descriptor from a previous run has priority and is complete. Otherwise the built
		/// structure is returned, complete only for spreadsheet-backed nodes because those load the
		/// whole document. Any failure, including a null structure, becomes E_DM_MUST_EXECUTE.
		/// </summary>
		public override InputDescriptor GetOutputDatasetStructure(IDMNodeHelper dataMiner, DataMinerNode thisNode, out bool pbIsComplete)
		{
			_InputDescriptor o;

			pbIsComplete = false;

			try
			{
				if ((o = thisNode.InputDescriptor) != null && o.DataSource != null)
				{
					m_cachedOutputDatasetStructure = null;
					pbIsComplete = true;
					return (InputDescriptor) o;
				}
				else
				{
					if (m_cachedOutputDatasetStructure == null)
					{
						m_cachedOutputDatasetStructure = CreateOutputDatasetStructure(dataMiner, thisNode);
					}

					if (m_cachedOutputDatasetStructure != null)
					{
						if(((EnterpriseDataConfigurationSpec)Parameters.Specifications).EnterpriseObjectType == EnterpriseDataConfigurationSpec.EnterpriseObjectTypeEnum.Spreadsheet)
						{
							pbIsComplete = true;
						}
						return m_cachedOutputDatasetStructure;
					}
				}
			}
			catch
			{
			}

			throw new COMException(null, ComExceptionCodes.E_DM_MUST_EXECUTE);
		}

		public override void Init(object v)
		{
			// Only a string argument is used, and it becomes the path; any other value leaves the
			// parameters unchanged.
			if (v is string)
			{
				((EnterpriseDataConfigurationSpec) Parameters.Specifications).DataConfigurationPath = v as string;
			}
		}

		/// <summary>
		/// The COM dictionary takes key and value by ref; these wrappers box them into locals so
		/// callers can pass literals.
		/// </summary>
		private static void SetDictionaryValue(_Dictionary dictionary, object key, object value)
		{
			dictionary.Set(ref key, ref value);
		}

		private static void RemoveDictionaryValue(_Dictionary dictionary, object key)
		{
			dictionary.Remove(ref key);
		}

		#endregion

		#region IModelCodeGenerator
		/////////////////////////////////////////////////

		public override bool get_CanGenerateCode(DMLanguage lang)
		{
			return (lang == DMLanguage.scDMLanguageCSharp);
		}

		public override void GenerateCode(IDMNodeHelper dataMiner, DataMinerNode thisNode, DMLanguage lang, int flags, string nodeObjectName, out string nodeInitializationCode, out string code, out object supportFilesArray, out object referencesArray)
		{
			// Bit 0x0001 requests the current user's credentials and bit 0x0002 requests
			// passwords. Both bits affect only the password masking below.
			bool bBakeInUserCreds = (flags & 0x0001) != 0;		// bake in current user's credentials
			bool bBakeInPasswords = (flags & 0x0002) != 0;		// bake in passwords

			if (lang != DMLanguage.scDMLanguageCSharp)
			{
				throw new COMException("Requested language not implemented", ComExceptionCodes.E_NOTIMPL);
			}

			// Only data configurations can be exported. A path that resolves only to an SVBProfile
			// also fails below, because the lookup here requires an ExternalProfile.
			if (((EnterpriseDataConfigurationSpec)Parameters.Specifications).EnterpriseObjectType == EnterpriseDataConfigurationSpec.EnterpriseObjectTypeEnum.Spreadsheet)
			{
				throw new COMException("Cannot export C# code for a Data Config node backed by a STATISTICA spreadsheet", ComExceptionCodes.E_FAIL);
			}

			referencesArray = new string[] { "System.Data.dll", };
			supportFilesArray = new string[] { "DataConfigNode.cs", "WorkspaceNode.cs", };

			code = "";
			EnterpriseDataConfigurationSpec p = Parameters.Specifications; // for legibility

			// Locate the data config

			ICssSPC iCssSPC = new CssSPCClass();		// this is usually performed by DM nodes
			// 2037, "connection.hostname"); - reconnect using existing connection information
			string Hostname = (string) thisNode.Application[2037, ""];
			// 2038 "connection.port");
			string hostPort = (string) thisNode.Application[2038, ""];
			// int.Parse throws when the stored port parameter is empty or not numeric.
			iCssSPC.SPCReconnect(Hostname, int.Parse(hostPort));

			var pObjectManager = new ObjectManagerClass(); // ObjectManager class is an iterator for the collection of Profiles
			pObjectManager.Reconnect(iCssSPC);
			pObjectManager.set_Param("objects.allow_all", true);
			pObjectManager.set_Param("extdb.connectionstring.allow_read", (object) "<CONNECTION_STRING_READ_KEY>");

			ExternalProfile pProfile = pObjectManager.Profiles[p.DataConfigurationPath] as ExternalProfile;
			if (pProfile == null)
			{
				throw new COMException("Cannot find the Enterprise Data Configuration", ComExceptionCodes.E_FAIL);
			}

			ExternalDatabaseConnection pExtDBItem = null;
			ADONETDatabaseConnection pADONETItem = null;

			string connection = null;
			// Data source types other than OLE DB and ADO.NET leave connection null. It then
			// becomes empty, so the generated code carries an empty connection string.
			if (pProfile.DataSourceType == DataSourceType.OleDbDataSource)
			{
				pExtDBItem = (ExternalDatabaseConnection)pProfile.DataSource;
				connection = pExtDBItem.ConnectString;
			}
			else if (pProfile.DataSourceType == DataSourceType.AdoNetDataSource)
			{
				pADONETItem = (ADONETDatabaseConnection)pProfile.DataSource;
				connection = pADONETItem.ConnectString;
			}
			
			if (connection == null)
			{
				connection = "";
			}

			int nPermissions = iCssSPC.SPCGetPermissions();
			// Admin status comes first from the application permissions, either manage-database or
			// server-admin. Failing those, it falls back to the admin bit in the connection
			// object's access control list.
			bool bserveradmin = ((nPermissions & (Int32) SPCAPPPERMISSIONS.SPCAP_MANAGE_DATABASE) != 0 || (nPermissions & (Int32) SPCAPPPERMISSIONS.SPCAP_SERVER_ADMIN) != 0);
			if (!bserveradmin)
			{
				if (pExtDBItem != null)
				{
					bserveradmin = (pExtDBItem.AccessControlList.CheckAccess() & (Int32) ObjectAccessType.objAccessAdmin) != 0;
				}
				else if (pADONETItem != null)
				{
					bserveradmin = (pADONETItem.AccessControlList.CheckAccess() & (Int32)ObjectAccessType.objAccessAdmin) != 0;
				}
			}

			// Passwords stay visible either when the user is an admin and bit 0x0001 is set, or
			// when bit 0x0002 is set.
			if (!bserveradmin || !bBakeInUserCreds)
			{
				if (!bBakeInPasswords)
				{
					// The lazy match stops at the first semicolon or at the end, so
					// "Server=s;Password=abc;User=u" becomes "Server=s;Password=******;User=u".
					connection = new Regex(@"Password=.*?(;|$)").Replace(connection, @"Password=******$1");
				}
			}

			// Get the SQL Code from the monitor service
			
			MonitorService monitorService = new MonitorServiceCreatorClass().get_CurrentServiceEx(thisNode.Parent.Application) as MonitorService; // to retrieve generated SQL
			MonitorRunOption monitorRunOptions = (MonitorRunOption)new MonitorRunOptionClass();
			monitorRunOptions.Add("CheckMonitorRunEntryExist", false);	// don't access entry in monitor_run table - it's not necessary for SQL visualization anyway, and avoids potential null values on entry.spc_user2 that triggers exception when spc_user_id is read
			monitorRunOptions.Add("IgnoreSubstParam", true);	// no substitution-based parameter retrieval, because we have no way to retrieve values from dictionary in running Spotfire

			// The profile SQL is refreshed first, so the statement built next reflects the current
			// profile definition.
			monitorService.RefreshProfileRunSQL();
			var sql = (string[])monitorService.MakeProfileRunSQL(pProfile.ID, monitorRunOptions);
			// Exactly one statement is required, so a configuration that yields several queries
			// cannot be exported.
			if (sql.Length != 1)
			{
				throw new COMException(Support.Resource.THERECANBEONLYONE, ComExceptionCodes.E_FAIL);
			}

			var code_ = new StringBuilder();
			// For an object named n1, node id 3 and name Data, the first emitted line is
			// DataConfigNode n1 = new DataConfigNode(3, "Data"); and two SetParam lines follow.
			// The code output stays empty; everything goes into nodeInitializationCode.
			code_.AppendFormat("DataConfigNode {0} = new DataConfigNode({1}, \"{2}\");\r\n", nodeObjectName, thisNode.Id, CodeGenerationSupport.EscapeChars(thisNode.Name));
			code_.AppendFormat("{0}.SetParam(\"{1}\", \"{2}\");\r\n", nodeObjectName, "ConnectionString", CodeGenerationSupport.EscapeChars(connection));
			// line continuation of SQL statements doesn't work when code is ridden by a Comment Node, so the SQL is collapsed to a single line
			code_.AppendFormat("{0}.SetParam(\"{1}\", \"{2}\");\r\n", nodeObjectName, "QueryString", CodeGenerationSupport.StripNewlines(CodeGenerationSupport.EscapeChars(sql[0])));

			nodeInitializationCode = code_.ToString();
		}

		#endregion

		#region Extensions: CreateOutputDatasetStructure

		// utility subroutine to convert parameters from various types of external connection into a datasource stream
		protected InputDescriptor CreateOutputDatasetStructure(IDMNodeHelper dataMiner, DataMinerNode thisNode)
		{
			EnterpriseDataConfigurationSpec parms = Parameters.Specifications; // for legibility
			// Returns null for an empty path or an unresolved profile; GetOutputDatasetStructure
			// then reports that the node must execute.
			if (parms.DataConfigurationPath == null || parms.DataConfigurationPath.Length == 0)
			{
				return null;
			}

			var pObjectManager = new ObjectManagerClass(); // ObjectManager class is an iterator for the collection of Profiles
			// Unlike GenerateCode, this reconnects through the node's application rather than
			// through a server reconnect by host and port.
			pObjectManager.Reconnect(thisNode.Application);

			Spreadsheet pDSet = null;

			if (((EnterpriseDataConfigurationSpec)Parameters.Specifications).EnterpriseObjectType == EnterpriseDataConfigurationSpec.EnterpriseObjectTypeEnum.DataConfiguration)
			{
				ExternalProfile pProfile = pObjectManager.Profiles[parms.DataConfigurationPath] as ExternalProfile;
				// The same path is looked up as both profile kinds; when both resolve, the
				// ExternalProfile branch wins.
				SVBProfile pSVBProfile = pObjectManager.Profiles[parms.DataConfigurationPath] as SVBProfile;

				if (pProfile == null && pSVBProfile == null)
				{
					return null;
				}

				// ExternalProfile (ODBC profiles) define their columns through their queries; SVBProfile (workspace-driven data configurations) list their columns directly

				if (pProfile != null)
				{
					ExternalQuery pQuery;
					ExternalColumn pColumn;
					
					DataSourceType eDSType = pProfile.DataSourceType;

					pDSet = thisNode.Application.Spreadsheets.New() as Spreadsheet;

					// The first pass counts columns across all queries, so the sheet is sized
					// once. The second pass fills them in query order using a running index.
					// Queries with 3 and 2 columns give a 1x5 sheet, with the second query's
					// columns at 4 and 5.
					int nTotalColumns = 0;

					for (int j = 1; j <= pProfile.Queries.Count; j++)
					{
						pQuery = pProfile.Queries[j];

						nTotalColumns += pQuery.Columns.Count;
					}

					pDSet.SetSize(1, nTotalColumns);

					int nCol = 1;
					for (int j = 1; j <= pProfile.Queries.Count; j++)
					{
						pQuery = pProfile.Queries[j];

						for (int k = 1; k <= pQuery.Columns.Count; k++)
						{
							pColumn = pQuery.Columns[k];

							int nVarTypeId;
							string varFormat;

							// The variable type id and format string are both derived by the
							// helper from the data source type, the column type and the target
							// type.
							dataMiner.GetVarSpecsForExtCol2((Int32) eDSType, pColumn.Type, (Int32) pColumn.TargetType, out nVarTypeId, out varFormat);
							pDSet.set_VariableType(nCol, (VariableType) nVarTypeId);
							pDSet.set_VariableFormatString(nCol, varFormat);

							pDSet[nCol] = pColumn.TargetName;

							nCol++;
						}
					}
				}
				else if (pSVBProfile != null)
				{
					pDSet = thisNode.Application.Spreadsheets.New() as Spreadsheet;
					
					pDSet.SetSize(1, pSVBProfile.Columns.Count);
						
					for (int k = 1; k <= pSVBProfile.Columns.Count; k++)
					{
						 var ifciColumn = pSVBProfile.Columns.get_Item(k);

						// Type 1 columns become text variables through VariableSetTextType with
						// 20. Other type values are cast directly to VariableType, and date
						// targets also get the window date format string.
						if (ifciColumn.Type == 1)//VarType.STANDARD.
						{
							pDSet.VariableSetTextType(k, 20);
						}
						else
						{
							pDSet.set_VariableType(k, (VariableType)ifciColumn.Type);

							if ((ExternalColumnTargetType)ifciColumn.TargetType == ExternalColumnTargetType.Date)
							{
								pDSet.set_VariableFormatString(k, "[WINDOW DATE FORMAT]");
							}
						}

						pDSet[k] = (string)ifciColumn.TargetName;
					}
				}
			}
			else if (((EnterpriseDataConfigurationSpec)Parameters.Specifications).EnterpriseObjectType == EnterpriseDataConfigurationSpec.EnterpriseObjectTypeEnum.Spreadsheet)
			{
				// The stored document is loaded in full, which is why GetOutputDatasetStructure
				// reports spreadsheet structures as complete.
				pDSet = thisNode.Application.LoadFromByteArray(pObjectManager.BinaryDocuments[((EnterpriseDataConfigurationSpec)Parameters.Specifications).DataConfigurationPath].Data, "sta", false) as Spreadsheet;
			}
			// When the object type is neither kind, pDSet stays null, but a descriptor is still
			// returned. GetOutputDatasetStructure then returns it as incomplete instead of
			// demanding execution.
			InputDescriptor pInputDescrip = new InputDescriptorClass();

			pInputDescrip.DataSource = pDSet as InputSpreadsheet;
			return pInputDescrip;
		}

		#endregion
	}
}
