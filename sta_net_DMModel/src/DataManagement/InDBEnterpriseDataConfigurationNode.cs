/*
 * Acts as a data-acquisition node with no inputs that turns a stored enterprise data configuration
 * into an in-database query. The user picks a configuration path in the edit dialog (SelectObject,
 * Edit). Execute and GetOutputDatasetUniqueValues both go through CreateResultInputDescriptor,
 * which looks the profile up by that path, connects a query helper and sets and checks the
 * database type. It then has the monitor service generate the profile's single SQL statement and,
 * for SQL Server, rewrites it with FixQuery. GetOutputDatasetStructure either forwards the node's
 * existing descriptor or builds and caches a one-row column layout from the profile's metadata.
 */
using Resource = AlreRen.DataMinerNodes.Model.Support.Resource;
using Window = System.Windows.Window;
using DICTIONARYLib;
using STATISTICA;
using VariableType = STATISTICA.VariableType;
using SWLMonitorService;
using TalreRix;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel;
using ExternalQuery = TalreRix.ExternalQuery;
using ExternalColumn = TalreRix.ExternalColumn;

namespace AlreRen.DataMinerNodes.Model.DataManagement
{
    /// <summary>
    /// Exposed to COM under a fixed Guid, and the CLSID property repeats the same value in braces.
    /// </summary>
    [ComVisible(true), Guid("c9e2a33c-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class InDBEnterpriseDataConfigurationNode : DataManagementModelBase, IModelUnitTesting, IDMNode, ViewModel.Nodes.DataManagement.IInDBEnterpriseDataConfigurationModel
    {
        /// <summary>
        /// Hides the base Parameters with the concrete view-model type by casting the untyped
        /// _Parameters field, so any other stored type makes every getter call throw
        /// InvalidCastException.
        /// </summary>
        private new ViewModel.Nodes.DataManagement.InDBEnterpriseDataConfiguration Parameters { get { return (ViewModel.Nodes.DataManagement.InDBEnterpriseDataConfiguration)base._Parameters; } set { _Parameters = value; } }

        /// <summary>
        /// Hands out a new, default view-model instance on each get, so callers never share one
        /// parameters object through this property.
        /// </summary>
        public override ViewModel.ViewModelMainBase NewParameters
        {
            get
            {
                return new ViewModel.Nodes.DataManagement.InDBEnterpriseDataConfiguration();
            }
        }

        /// <summary>
        /// Command handler for the configuration picker: the event args must carry the node's
        /// specifications, and the sender must be a FrameworkElement inside a WPF Window.
        /// </summary>
        public void SelectObject(Object sender, EventArgs e)
        {
            InDBEnterpriseDataConfigurationSpec specifications = (InDBEnterpriseDataConfigurationSpec)((ViewModelEventArgs)e).Parameters;

            // The handle of the Window containing the sender is passed on as the owner of the
            // selection dialog, narrowed to int for the call.
            IntPtr ptr = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
            String configurationPath = specifications.DataConfigurationPath;
            // configurationPath goes in as the current selection and comes back by ref, but it is
            // copied to the specifications only when the selection call returns true, so a
            // cancelled pick keeps the old path.
            if (DataMinerHelper.SelectEnterpriseObject(this.ThisNodePtr, (int)ptr, ErrorMessages.Select_Data_Configuration,
                2,
                    0x50000000, null, ref configurationPath))
            {
                specifications.DataConfigurationPath = configurationPath;
            }
        }

        /// <summary>
        /// Zero inputs makes this a source node whose rows come only from the configured profile.
        /// </summary>
        public override Int32 GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return 0;
        }

        public override void GetIcon(out DMIconType pType, out object pvIcon)
        {
            pType = DMIconType.scDMIconTypeResource;
            // The icon is a resource looked up by this number rather than an image object.
            pvIcon = 5034;
        }

        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementAcquisition;
            }
        }
        #region SDC Handling

        /// <summary>
        /// Same identifier as the Guid attribute on the class, wrapped in braces.
        /// </summary>
        public new string CLSID
        {
            get
            {
                return "{c9e2a33c-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        /// <summary>
        /// Opens the dialog on a copy of the parameters, so cancelling or an exception leaves the
        /// node's Parameters untouched; only an OK result replaces them and reports both kinds of
        /// change.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            View.InDBEnterpriseDataConfiguration view = null;
            bChangesMade = false;
            bOutputDatasetChanged = false;

            try
            {
                bChangesMade = false;
                bOutputDatasetChanged = false;

                // CreateCopy plus WireCommands binds the dialog's commands, such as SelectObject,
                // to this node while it edits the copy.
                var parameters = (ViewModel.Nodes.DataManagement.InDBEnterpriseDataConfiguration)Parameters.CreateCopy();
                parameters.WireCommands(this);

                view = new View.InDBEnterpriseDataConfiguration() { DataContext = parameters };
                bool? result = view.ShowDialog(this.HWNDParent, this);
                // A null or false dialog result counts as cancel, leaving both out flags false.
                if (result.HasValue && result.Value)
                {
                    this.Parameters = (ViewModel.Nodes.DataManagement.InDBEnterpriseDataConfiguration)view.DataContext;
                    // The chosen path is also written into the node's own parameter dictionary
                    // under "DataConfiguration", with null stored as an empty string.
                    Dictionary dictionary = (Dictionary)this.ThisNodePtr.Parameters;
                    if (Parameters.Specifications.DataConfigurationPath != null)
                        dictionary.Set("DataConfiguration", Parameters.Specifications.DataConfigurationPath);
                    else
                        dictionary.Set("DataConfiguration", "");
                    bChangesMade = true;
                    bOutputDatasetChanged = true;
                }

                // Clearing view here means the finally block skips Close after a normal return,
                // while after an exception the dialog is still closed.
                view = null;
                return;
            }
            catch (Exception e)
            {
                // Errors are shown to the user and not rethrown, so the caller sees bChangesMade
                // and bOutputDatasetChanged as false.
                MessageBox.Show(Resource.AN_ERROR_OCCURED + e.Message);
            }
            finally
            {
                if (view != null)
                    view.Close();
            }

        }

        /// <summary>
        /// Builds the output descriptor, and the CreateSpreadsheet setting decides whether the
        /// query is actually run and its rows loaded.
        /// </summary>
        public override void Execute(IDMNodeHelper dataMiner, DataMinerNode thisNode, object inputDescriptorArray, StaDocCollection reportDocs, out InputDescriptor outputData)
        {
            InDBEnterpriseDataConfigurationSpec specifications = this.Parameters.Specifications as InDBEnterpriseDataConfigurationSpec;
            outputData = CreateResultInputDescriptor(thisNode, specifications.CreateSpreadsheet);
        }

        private string StripLeadingComments(string query)
        {
            StringReader reader = new StringReader(query);
            int ix = 0;

            while (true)
            {
                // Peek() > 0 stops at end of text (-1) and also at a NUL character.
                while ((reader.Peek() > 0) && Char.IsWhiteSpace((char)reader.Peek()))
                {
                    reader.Read();
                    ix++;
                }

                if (reader.Peek() < 0)
                    break;

                int c, cn;

                // Two characters are read before testing for a comment marker; if they are not a
                // marker, ix was not advanced for them, so the returned substring still starts at
                // the first of the two.
                c = reader.Read(); cn = reader.Read();

                if ((c == '-') && (cn == '-'))
                {
                    ix += 2;
                    // A line comment runs through its newline; with no newline it consumes the
                    // rest of the text.
                    while (reader.Peek() > 0)
                    {
                        int commentChar = reader.Read();
                        ix++;

                        if (commentChar == '\n')
                            break;
                    }
                }
                else if ((c == '/') && (cn == '*'))
                {
                    ix += 2;
                    bool closed = false;
                    while (!closed && (reader.Peek() > 0))
                    {
                        int commentChar = reader.Read();
                        ix++;

                        if (commentChar == '*' && reader.Peek() == '/')
                        {
                            reader.Read();
                            ix++;
                            closed = true;
                        }
                    }
                }
                else
                    break;
            }

            return query.Substring(ix);
        }

        /// <summary>
        /// Only SQL Server text is changed: leading comments are removed and, unless a TOP already
        /// follows SELECT or SELECT DISTINCT, " TOP 100 PERCENT" is inserted there. Other database
        /// types get the query back unchanged, as does SQL Server text with no SELECT.
        /// </summary>
        private String FixQuery(String query, DatabaseType type)
        {
            if (type == DatabaseType.dctMsSqlServer)
            {
                query = StripLeadingComments(query);
                // The first "SELECT" anywhere in the text is used, matched case-insensitively. The
                // rewrite puts uppercase "SELECT" in its place.
                int ix = query.IndexOf("SELECT", StringComparison.OrdinalIgnoreCase);
                bool found = false;
                // kwEnd marks the end of the keyword after which TOP may appear; it starts just
                // past SELECT.
                int kwEnd = ix + 6;

                if (ix >= 0)
                {
                    String rest = query.Substring(ix + 6).TrimStart();
                    // DISTINCT counts only when whitespace follows it. query.Length - rest.Length
                    // is DISTINCT's start in query. Example: in "SELECT  DISTINCT a FROM t" (25
                    // chars) rest is 17 chars, so kwEnd = 25 - 17 + 8 = 16, and the result is
                    // "SELECT  DISTINCT TOP 100 PERCENT a FROM t".
                    if (rest.Length > 8 && rest.StartsWith("DISTINCT", StringComparison.OrdinalIgnoreCase) && Char.IsWhiteSpace(rest[8]))
                        kwEnd = query.Length - rest.Length + 8;

                    StringReader reader = new StringReader(query);
                    // Moves the reader past "SELECT", and a following DISTINCT if present, so the
                    // next token can be checked for TOP.
                    for (int i = 0; i < kwEnd; i++)
                        reader.Read();

                    while ((reader.Peek() > 0) && Char.IsWhiteSpace((char)reader.Peek()))
                        reader.Read();

                    // The && chain reads one character per test and stops at the first mismatch,
                    // so "TOP" must be followed by whitespace or "(" to count; "TOPx" does not
                    // count and TOP 100 PERCENT is still inserted.
                    if ((reader.Peek() > 0) && (Char.ToUpper((char)reader.Read()) == 'T') &&
                        (reader.Peek() > 0) && (Char.ToUpper((char)reader.Read()) == 'O') &&
                        (reader.Peek() > 0) && (Char.ToUpper((char)reader.Read()) == 'P') &&
                        (reader.Peek() > 0) && (Char.IsWhiteSpace((char)reader.Peek()) || reader.Peek() == '('))
                        found = true;
                }

                // Inserts the TOP clause after SELECT, or after SELECT DISTINCT, and keeps the rest
                // of the text, so the column list stays in place after the inserted TOP clause.
                if (ix >= 0 && !found)
                    query = query.Substring(0, ix) + "SELECT" + query.Substring(ix + 6, kwEnd - ix - 6) + " TOP 100 PERCENT" + query.Substring(kwEnd);
            }

            return query;
        }

        /// <summary>
        /// Shared by Execute and GetOutputDatasetUniqueValues. It needs a non-empty configuration
        /// path and throws E_FAIL otherwise, connects the descriptor's query helper to the
        /// profile's database and returns a descriptor holding the final query, plus the query
        /// result when bCreateSpreadsheet is true.
        /// </summary>
        protected InputDescriptor CreateResultInputDescriptor(DataMinerNode thisNode, bool bCreateSpreadsheet)
        {
            InDBEnterpriseDataConfigurationSpec specifications = this.Parameters.Specifications as InDBEnterpriseDataConfigurationSpec;
            
            if (specifications.DataConfigurationPath == null || specifications.DataConfigurationPath.Length == 0)
            
                throw new COMException(ErrorMessages.No_Data_Configuration_has_been_specified, ComExceptionCodes.E_FAIL);

            InputDescriptor id = new InputDescriptorClass();
            ObjectManager om = new ObjectManagerClass();
            om.Reconnect(thisNode.Parent.Application); 
            // A direct cast, so a profile that is not an ExternalProfile throws here, unlike the
            // 'as' lookup in CreateOutputDatasetStructure.
            TalreRix.ExternalProfile profile = (TalreRix.ExternalProfile)om.Profiles[specifications.DataConfigurationPath];
            id.get_InDBAnalyticsInfo().get_InDBQueryHelper().Connect(profile.ExternalDatabaseConnection);

            // Maps the node's DBType setting onto the query helper's DatabaseType. Auto-determine
            // and any unlisted value both become dctUndefined, which then has to pass the
            // allowed-types check below.
            switch (specifications.DatabaseType)
            {
                case (DBType.scOracle):
                    id.get_InDBAnalyticsInfo().get_InDBQueryHelper().DatabaseType = global::STATISTICA.DatabaseType.dctOracle;
                    break;

                case (DBType.SQLAnywhere):
                    id.get_InDBAnalyticsInfo().get_InDBQueryHelper().DatabaseType = global::STATISTICA.DatabaseType.dctSqlAnywhere;
                    break;

                case (DBType.PostgreSql):
                    id.get_InDBAnalyticsInfo().get_InDBQueryHelper().DatabaseType = global::STATISTICA.DatabaseType.dctPostgreSql;
                    break;

                case (DBType.scMySQL):
                    id.get_InDBAnalyticsInfo().get_InDBQueryHelper().DatabaseType = global::STATISTICA.DatabaseType.dctMySql;
                    break;

                case(DBType.Sybase):
                    id.get_InDBAnalyticsInfo().get_InDBQueryHelper().DatabaseType = global::STATISTICA.DatabaseType.dctSybase;
                    break;

                case (DBType.scTeradata):
                    id.get_InDBAnalyticsInfo().get_InDBQueryHelper().DatabaseType = global::STATISTICA.DatabaseType.dctTeradata;
                    break;

                case (DBType.Snowflake):
                    id.get_InDBAnalyticsInfo().get_InDBQueryHelper().DatabaseType = global::STATISTICA.DatabaseType.dctSnowflake;
                    break;

                case (DBType.scSQLServer):
                    id.get_InDBAnalyticsInfo().get_InDBQueryHelper().DatabaseType = global::STATISTICA.DatabaseType.dctMsSqlServer;
                    break;

                case (DBType.scAutoDetermine):
                default:
                    id.get_InDBAnalyticsInfo().get_InDBQueryHelper().DatabaseType = global::STATISTICA.DatabaseType.dctUndefined;
                    break;
            }

            // The allowed list comes from the parameters for the running application. A database
            // type missing from it, including dctUndefined, is rejected before any SQL is
            // generated.
            DatabaseType[] allowedTypes = Parameters.GetAllowedDatabaseTypes(thisNode.Parent.Application);
            DatabaseType current_type = id.get_InDBAnalyticsInfo().get_InDBQueryHelper().DatabaseType;
            if (!Array.Exists(allowedTypes, delegate(DatabaseType t) { return t == current_type; }))
            {
                throw new COMException(String.Format(Resource.UNSUPPORTED_DATABASE_TYPE, current_type.ToString()));
            }

            MonitorService ms = new MonitorServiceCreatorClass().get_CurrentServiceEx(thisNode.Parent.Application);
            MonitorRunOption mro = new MonitorRunOptionClass();
            // Passes an option named CheckMonitorRunEntryExist set to false to the SQL generation
            // call below.
            mro.Add("CheckMonitorRunEntryExist", false);
            // Refreshes the monitor service's profile SQL before MakeProfileRunSQL reads it.
            ms.RefreshProfileRunSQL();

            string[] arr = (String[])ms.MakeProfileRunSQL(specifications.DataConfigurationPath, mro);
            // Exactly one generated statement is accepted; zero or several raise a COMException
            // with E_FAIL.
            if (arr.Length != 1)
                throw new COMException(Resource.THERECANBEONLYONE, ComExceptionCodes.E_FAIL);
            
            // FixQuery receives the DatabaseType already set on the helper, so only the SQL Server
            // mapping triggers the TOP rewrite.
            id.get_InDBAnalyticsInfo().Query = this.FixQuery(arr[0], id.get_InDBAnalyticsInfo().get_InDBQueryHelper().DatabaseType);
 
            if (bCreateSpreadsheet)
            {
                // The query runs immediately with MaxRows as its row limit, and its result becomes
                // the descriptor's data source.
                id.DataSource = (InputSpreadsheet)id.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(id.get_InDBAnalyticsInfo().Query, true, specifications.MaxRows, "");
            }

            return id;
        }

        /// <summary>
        /// When the node already holds a descriptor with data, that descriptor is returned and the
        /// cached structure is dropped. Otherwise a structure built from the profile metadata is
        /// returned, created once and reused until it is cleared, and pbIsComplete stays false.
        /// </summary>
        public override InputDescriptor GetOutputDatasetStructure(IDMNodeHelper dataMiner, DataMinerNode thisNode, out bool pbIsComplete)
        {
            pbIsComplete = false;
            _InputDescriptor inputDescriptor = thisNode.InputDescriptor;
            if (inputDescriptor != null && inputDescriptor.DataSource != null)
            {
                m_cachedOutputDatasetStructure = null;

                // Forward the DataDataBSource, because we don't execute the query by design, but only if we have to
                // and then execute the query directly into the result InputDescriptor.
                if (((InDBEnterpriseDataConfigurationSpec)Parameters.Specifications).CreateSpreadsheet)
                {
                    // Set completness only if the node's checkbox to create the spreadsheet is checked, and there are not more records then maxrows.
                    if (((InDBEnterpriseDataConfigurationSpec)Parameters.Specifications).MaxRows == 0 ||
                        ((InDBEnterpriseDataConfigurationSpec)Parameters.Specifications).MaxRows > inputDescriptor.DataSource.NumberOfCases)
                        pbIsComplete = true;
                }

                return (InputDescriptor)inputDescriptor;
            }
            else
            {
                if (m_cachedOutputDatasetStructure == null)
                    m_cachedOutputDatasetStructure = CreateOutputDatasetStructure(dataMiner, thisNode);
            }

            return m_cachedOutputDatasetStructure;
        }

        /// <summary>
        /// Supports initialization from the DMQL node.
        /// </summary>
        /// <param name="v">The data configuration path.</param>
        override public void Init(object v)
        {
            // Values that are not strings are ignored and leave the path unchanged.
            if (v is String)
            {
                ((InDBEnterpriseDataConfigurationSpec)Parameters.Specifications).DataConfigurationPath = v as string;
            }
        }

        /// <summary>
        /// Indicates that this node is an In-Database node
        /// </summary>
        public virtual bool IsInDBNode()
        {
            return true;
        }

        /// <summary>
        /// Indicates, that we can create an output query
        /// </summary>
        public override bool HasOutputQuery
        {
            get { return true; }
        }

        /// <summary>
        /// Indicates, that we can create an output data set
        /// </summary>
        public override bool HasOutputDataset
        {
            get
            {
                // An output dataset exists only when the spreadsheet option is on; without it the
                // node supplies just the query.
                return Parameters != null && ((InDBEnterpriseDataConfigurationSpec)Parameters.Specifications).CreateSpreadsheet;
            }

        }

        /// <summary>
        /// Opening character for quoting an identifier in the target SQL dialect: brackets for SQL
        /// Server, backticks for the listed group and double quotes otherwise. It pairs with
        /// CloseQuote.
        /// </summary>
        static char OpenQuote(DatabaseType type)
        {
            switch (type)
            {
                case DatabaseType.dctMsSqlServer:
                    return '[';
                case DatabaseType.dctMySql:
                case DatabaseType.dctSybase:
                case DatabaseType.dctTeradata:
                case DatabaseType.dctSnowflake:
                    return '`';
                case DatabaseType.dctUndefined:
                case DatabaseType.dctOracle:
                case DatabaseType.dctSqlAnywhere:
                case DatabaseType.dctPostgreSql:
                    return '"';
                default:
                    return '"';
            }
        }

        /// <summary>
        /// Closing counterpart of OpenQuote. EscapeIdentifier doubles this character inside names.
        /// </summary>
        static char CloseQuote(DatabaseType type)
        {
            switch (type)
            {
                case DatabaseType.dctMsSqlServer:
                    return ']';
                case DatabaseType.dctMySql:
                case DatabaseType.dctSybase:
                case DatabaseType.dctTeradata:
                case DatabaseType.dctSnowflake:
                    return '`';
                case DatabaseType.dctUndefined:
                case DatabaseType.dctOracle:
                case DatabaseType.dctSqlAnywhere:
                case DatabaseType.dctPostgreSql:
                    return '"';
                default:
                    return '"';
            }
        }

        /// <summary>
        /// Doubles each closing quote inside a name so it cannot end the quoted identifier early.
        /// Example: SQL Server name a]b becomes a]]b and is emitted as [a]]b]. Null is returned
        /// unchanged.
        /// </summary>
        static string EscapeIdentifier(string name, DatabaseType type)
        {
            if (name == null)
                return name;

            string close = CloseQuote(type).ToString();
            return name.Replace(close, close + close);
        }

        /// <summary>
        /// Returns the list of unique values for a variable.
        /// </summary>
        /// <param name="dm">Data miner interface.</param>
        /// <param name="thisNode">This node.</param>
        /// <param name="options">Defines how unique values are calculated.</param>
        /// <param name="variables">Variables for which to get the list. It can be an integer number of a variable or an array of variable indices. The index should match a variable number of one of this node's input descriptores.</param>
        /// <param name="maxNbValues">The maximum number of unique values.</param>
        /// <param name="maxVal">Specifies if there are more than maxNbValues unique values. In that case a special value is put in the pUniqueValue array indicating that more than maxNbValues unique values are available.</param>
        /// <param name="pvUniqueValues">The actual array of values.</param>
        /// <param name="pvLabels">Labels corresponding to values.</param>
        /// <param name="pValidN">Number of valid values (not missing and not infinite).</param>
        /// <param name="pMean">Mean value.</param>
        /// <param name="pStdDev">Standard deviation.</param>
        /// <returns>This node's result.</returns>
        public override int GetOutputDatasetUniqueValues(IDMNodeHelper dm, DataMinerNode thisNode, DMUniqueValuesOptions options, object variables, int maxNbValues, double maxVal, out object pvUniqueValues, out object pvLabels, out int pValidN, out double pMean, out double pStdDev)
        {
            pvUniqueValues = null;
            pvLabels = null;
            pValidN = 0;
            pMean = 0.0;
            pStdDev = 0.0;

            // Throws with E_DM_MUST_EXECUTE_QUERY unless the executed state flag is set, so unique
            // values are only computed after the node has run.
            IntPtr hWnd = (IntPtr)(dm as _DataMiner).Window.Handle;
            if (((int)dm.StateFlags & (int)DMStateFlags.dmStateExecuted) == 0)
            {
                throw new System.Runtime.InteropServices.COMException(null, ComExceptionCodes.E_DM_MUST_EXECUTE_QUERY);
            }

            // A fresh descriptor is built without running the base query. Its connection is the
            // one the finally block disconnects.
            InputDescriptor id = CreateResultInputDescriptor(thisNode, false);
            DatabaseType type = id.get_InDBAnalyticsInfo().get_InDBQueryHelper().DatabaseType;

            try
            {
                String query = id.get_InDBAnalyticsInfo().Query;

                // An int selects a single variable. Any other value is cast to int[], so other
                // types throw InvalidCastException there.
                bool single = variables is int;

                Spreadsheet ds;
                {
                    bool notUsed;
                    // The column names come from the output structure's data source, which is
                    // indexed from 1 while variable indices here start at 0, hence the +1.
                    ds = (Spreadsheet) GetOutputDatasetStructure(dm, thisNode, out notUsed).DataSource;
                }

                if (single)
                {
                    // Wraps the generated query as a derived table X. Example for SQL Server and
                    // variable 2 named Age: SELECT DISTINCT X.[Age] FROM (<query>) X.
                    query = String.Format("SELECT DISTINCT X.{0}{1}{2} FROM ({3}) X", OpenQuote(type), EscapeIdentifier(ds[((int)variables) +1], type), CloseQuote(type), query);
                }
                else
                {
                    // The multi-variable form lists every requested column, comma-separated, in
                    // one DISTINCT query, so the rows are distinct combinations of values.
                    int[] input = (int[])variables;
                    StringBuilder sb = new StringBuilder();
                    sb.Append("SELECT DISTINCT ");
                    for (int i = 0; i < input.Length; i++)
                    {
                        if (i != 0)
                            sb.Append(", ");
                        sb.Append(String.Format("X.{0}{1}{2}", OpenQuote(type), EscapeIdentifier(ds[input[i]+1], type), CloseQuote(type)));
                    }
                    sb.Append(String.Format(" FROM ({0}) X", query));

                    query = sb.ToString();
                }

                // Runs the DISTINCT query with a row limit of 0 and replaces ds with its result,
                // so column 1 is now the first requested variable.
                ds = (Spreadsheet)id.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, true, 0, "");
                if (single)
                {
                    ds.LoggingReason = "dummy_not_translatable";

                    // With the as-integer option, non-integer columns are replaced by their
                    // truncated values before unique values are taken.
                    if ((options & DMUniqueValuesOptions.scDMAsInt) != 0)
                    {
                        if (ds.get_VariableType(1) != VariableType.scInteger)
                        {
                            ds.set_VariableLongName(1, @"=trunc(vcur)");
                            ds.Recalculate(1, Type.Missing, Type.Missing);
                        }
                    }

                    {
                        System.Array tmpValues;
                        // The single-variable path always asks for display text in labels, unlike
                        // the multi-variable path, which follows the scDMPutDisplayTextInLabels
                        // option.
                        ds.GetUniqueValues2(1, false, true, out tmpValues, out pvLabels);

                        pvUniqueValues = tmpValues;
                    }

                    // Valid count, mean and standard deviation are filled only for non-integer
                    // columns. For integer columns, and in the multi-variable case, they stay 0.
                    if (ds.get_VariableType(1) != VariableType.scInteger)
                    {
                        {
                            System.Array mean, stdDev, sumSqr, minvals, maxvals, validNs;
                            ds.Statistics(1, out mean, out stdDev, out minvals, out maxvals, out validNs);

                            pValidN = (int)validNs.GetValue(1);
                            pMean = (double)mean.GetValue(1);
                            pStdDev = (double)stdDev.GetValue(1);
                        }
                    }
                }
                else
                {
                    // Builds one array of unique values and one labels object for each result
                    // column, in column order, returned as lists in place of single arrays.
                    List<object> vals = new List<object>();
                    List<object> labels = new List<object>();
                    for (int i = 0; i < ds.NumberOfVariables; i++)
                    {
                        ds.LoggingReason = "dummy_not_translatable";
                        if ((options & DMUniqueValuesOptions.scDMAsInt) != 0)
                        {
                            if (ds.get_VariableType(i + 1) != VariableType.scInteger)
                            {
                                ds.set_VariableLongName(i + 1, @"=trunc(vcur)");
                                ds.Recalculate(i + 1, Type.Missing, Type.Missing);
                            }
                        }

                        {
                            System.Array tmpValues;
                            object tmpLabels;
                            ds.GetUniqueValues2(i + 1, false, 0 != (options & DMUniqueValuesOptions.scDMPutDisplayTextInLabels), out tmpValues, out tmpLabels);
                            vals.Add(tmpValues);
                            labels.Add(tmpLabels);
                        }
                    }

                    pvUniqueValues = vals;
                    pvLabels = labels;
                }

                return 0;
            }
            finally
            {
                // Prevent leaking ADO connections, especially with Teradata MiniApp
                id.get_InDBAnalyticsInfo().get_InDBQueryHelper().Disconnect();
            }
        }

        /// <summary>
        /// This function creates an empty input descriptor which defines the structure of the result set of this node.
        /// The node has no input datasets.
        /// </summary>
        /// <param name="dataMiner">Data miner interface.</param>
        /// <param name="thisNode">The description of this node.</param>
        /// <returns>Returns an input descriptor which defines this node's result set.</returns>
        protected InputDescriptor CreateOutputDatasetStructure(IDMNodeHelper dataMiner, DataMinerNode thisNode)
        {
            // Returns null when no path is set or the path does not resolve to an ExternalProfile.
            InDBEnterpriseDataConfigurationSpec specifications = this.Parameters.Specifications as InDBEnterpriseDataConfigurationSpec;

            if (specifications.DataConfigurationPath == null || specifications.DataConfigurationPath.Length == 0)            
                return null;

            ObjectManager om = new ObjectManagerClass();
            om.Reconnect(thisNode.Application);
            TalreRix.ExternalProfile profile = om.Profiles[specifications.DataConfigurationPath] as TalreRix.ExternalProfile;
            if (profile == null)
                return null;

            // The layout is a new spreadsheet with one case and one variable per column of every
            // query in the profile.
            Spreadsheet ds = thisNode.Application.Spreadsheets.New(Type.Missing) as Spreadsheet;
            int count = 0;

            // First pass only counts columns, so SetSize can allocate all variables at once.
            for (int iQuery = 1; iQuery <= profile.Queries.Count; iQuery++)
            {
                ExternalQuery query = profile.Queries[iQuery];
                count += query.Columns.Count;
            }

            ds.SetSize(1, count);
            // count is reused as a 1-based running variable number, so columns are numbered across
            // queries. Example: 3 columns in the first query and 2 in the second give variables
            // 1-3 and then 4-5.
            count = 1;

            for (int iQuery = 1; iQuery <= profile.Queries.Count; iQuery++)
            {
                ExternalQuery query = profile.Queries[iQuery];
                for (int iVar = 1; iVar <= query.Columns.Count; iVar++)
                {
                    ExternalColumn col = query.Columns[iVar];
                    Int32 type;
                    String format;
                    // The profile's data source type, the column's native type and its target type
                    // are turned into a spreadsheet variable type and format string; the variable
                    // is named after the column's TargetName.
                    dataMiner.GetVarSpecsForExtCol2 ((Int32)profile.DataSourceType, col.Type, (Int32)col.TargetType, out type, out format);
                    ds.set_VariableType(count, (VariableType)type);
                    ds.set_VariableFormatString(count, format);
                    ds[count] = col.TargetName;
                    count++;
                }
            }

            InputDescriptor id = new InputDescriptorClass();
            id.DataSource = ds as InputSpreadsheet;

            return id;
        }
        #endregion
    }

}
