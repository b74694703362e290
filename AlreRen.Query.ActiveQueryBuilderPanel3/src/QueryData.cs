/*
 * Holds the settings of one query session (connect string, SQL text, dialect, identifier and
 * preview options, plus lists of data sources and per-provider default dialects) and stores them
 * as a query_data XML document. Objects come from create, which may load a file named on the
 * command line, from the public constructor, or from Clone, and every constructor runs init to set
 * defaults and create both lists. read walks the file with a forward-only reader, filling scalar
 * fields from element text and handing the datasources and provider_dialects sections to helper
 * loops. createXMLDoc builds the matching tree that write and toXML emit. The dialect list also
 * acts as a case-insensitive lookup from provider string to default dialect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace AlreRen.Query.ActiveQueryBuilderPanel3
{
    public class QueryData : ICloneable
    {
        /// <summary>
        /// Public and not readonly, and init reads it at construction time, so changing it affects
        /// only objects built afterwards.
        /// </summary>
        public static int DEFAULT_PREVIEW_DATA_MAX_ROW = 50;
        string _provider;
        string _cs;
        string _sql;
        string _sqlDialect;
        bool   _quoteAllIdent;
        /// <summary>
        /// Kept as a plain int; init sets it to 0, and read and createXMLDoc copy it to and from
        /// XML unchanged.
        /// </summary>
        int    _identCaseSensOpt;
        int    _previewDataMaxRow;
        bool   _autoPreviewData;
        /// <summary>
        /// init does not set this, so it starts false. No setter appears here, so only read and
        /// Clone change it.
        /// </summary>
        bool _canAddSystemDS;

        public String Provider
        {
	        get { return _provider; }
            set { _provider = value; }
        }

        /// <summary>
        /// Both lists start empty in init. The nullify methods set them to null, which makes
        /// createXMLDoc leave out their XML sections.
        /// </summary>
        List<DataSourceInfo> _dataSourceInfoList;
        List<ProviderDialectInfo>  _providerDialectInfoList;

        public Boolean hasProvider()
        {
            // Only this check uses IsNullOrEmpty. The other has* methods test null and Length
            // separately, which gives the same result.
            return !String.IsNullOrEmpty(_provider);
        }

        public Boolean hasConnectString()
        {
            return _cs != null && _cs.Length > 0;
        }

        public Boolean hasSQLStatement()
        {
            return _sql != null && _sql.Length > 0;
        }

        public Boolean hasSqlDialect()
        {
            return _sqlDialect != null && _sqlDialect.Length > 0;
        }

        public String getConnectString()
        {
            return _cs;
        }

        public String getSQLStatement()
        {
            return _sql;
        }

        public String getSqlDialect()
        {
            return _sqlDialect;
        }

        public Boolean isQuoteAllIdent()
        {
            return _quoteAllIdent;
        }

        public int getIdentCaseSensOpt()
        {
            return _identCaseSensOpt;
        }

        public int getPreviewDataMaxRow()
        {
            return _previewDataMaxRow;
        }

        public Boolean autoPreviewData()
        {
            return _autoPreviewData;
        }

        public Boolean canAddSystemDataSource()
        {
            return _canAddSystemDS;
        }

        public void setConnectString(String s)
        {
            _cs = s;
        }

        public void setSQLStatement(String s)
        {
            _sql = s;
        }

        public void setSqlDialect(String s)
        {
            _sqlDialect = s;
        }

        public void setQuoteAllIdent(Boolean f)
        {
            _quoteAllIdent = f;
        }

        public void setIdentCaseSensOpt(int opt)
        {
            _identCaseSensOpt = opt;
        }

        public void setPreviewDataMaxRow(int n)
        {
            _previewDataMaxRow = n;
        }

        public void setAutoPreviewData(Boolean f)
        {
            _autoPreviewData = f;
        }

        public List<DataSourceInfo> getDataSourceInfoList()
        {
            return _dataSourceInfoList;
        }

        /// <summary>
        /// Stores the caller's list itself, so later changes the caller makes to that list show up
        /// here and in saved XML.
        /// </summary>
        public void setDataSourceInfoListFrom(List<DataSourceInfo> list)
        {
            _dataSourceInfoList = list;
        }

        public void nullifyDataSourceInfoList()
        {
            _dataSourceInfoList = null;
        }

        public List<ProviderDialectInfo> getProviderDialectInfoList()
        {
            return _providerDialectInfoList;
        }

        public void setProviderDialectInfoList(List<ProviderDialectInfo> list)
        {
            _providerDialectInfoList = list;
        }

        public void nullifyProviderDialectInfoList()
        {
            _providerDialectInfoList = null;
        }

        /// <summary>
        /// Resolves the provider, then returns the dialect recorded for it, or null. Example: with
        /// an entry "SQLOLEDB" mapped to some dialect, passing "sqloledb" finds it, because the
        /// match ignores case under the current culture.
        /// </summary>
        public String lookupDefaultProviderDialect(String provider, String cs)
        {
            String prov = provider;
            // An explicit provider wins. Only a null or empty one falls back to the value
            // OleDbHelper.getProvider gives for the connect string.
            if (String.IsNullOrEmpty(prov))
            {
                prov = OleDbHelper.getProvider(cs);
            }
            if (String.IsNullOrEmpty(prov))
            {
                return null;
            }
            // Find returns the first match, so with duplicate provider strings only the earliest
            // entry counts. The list must be non-null here, so calling this after
            // nullifyProviderDialectInfoList throws.
            ProviderDialectInfo info = _providerDialectInfoList.Find(x => StringComparer.CurrentCultureIgnoreCase.Compare(x.ProviderString, prov) == 0);
            if (info != null)
            {
                return info.Dialect;
            }
            return null;
        }

        /// <summary>
        /// Inserts or updates the default dialect for a provider. It returns false and changes
        /// nothing when no provider can be resolved or the dialect is null or empty.
        /// </summary>
        public Boolean saveDefaultProviderDialect(String provider, String cs, String dialect)
        {
            String prov = provider;
            if (String.IsNullOrEmpty(prov))
            {
                prov = OleDbHelper.getProvider(cs);
            }
            if (String.IsNullOrEmpty(prov) || String.IsNullOrEmpty(dialect))
            {
                return false;
            }
            // Uses the same case-insensitive match as the lookup, so saving "sqloledb" overwrites
            // an existing "SQLOLEDB" entry instead of adding a second one.
            ProviderDialectInfo info = _providerDialectInfoList.Find(x => StringComparer.CurrentCultureIgnoreCase.Compare(x.ProviderString, prov) == 0);
            if (info == null)
            {
                _providerDialectInfoList.Add(new ProviderDialectInfo {
                        ProviderString = prov, Dialect = dialect
                });
            }
            else
            {
                // Changes the shared entry object in place, so a clone whose list still holds the
                // same entry sees the new dialect too.
                info.Dialect = dialect;
            }
            return true;
        }

        /// <summary>
        /// Resets options to their defaults and allocates fresh lists. It leaves the provider,
        /// connect string, SQL and dialect alone, so callers may set those before or after it runs.
        /// </summary>
        void init()
        {
            _quoteAllIdent = true;
            _identCaseSensOpt = 0;
            _previewDataMaxRow = DEFAULT_PREVIEW_DATA_MAX_ROW;
            _autoPreviewData = true;
            _dataSourceInfoList = new List<DataSourceInfo>();
            _providerDialectInfoList = new List<ProviderDialectInfo>();
        }

        /// <summary>
        /// Private, so outside code gets an instance through create, Clone or the two-argument
        /// constructor.
        /// </summary>
        QueryData()
        {
            init();
        }

        public QueryData(String cs, String sql)
        {
            _cs = cs;
            _sql = sql;
            init();
        }

        public Object Clone()
        {
            // Builds the copy with the private constructor, so defaults are set first and then
            // every field is overwritten below.
            QueryData v = new QueryData();
            if (_provider != null) v._provider = (String) _provider.Clone();
            if (_cs != null) v._cs = (String) _cs.Clone();
            if (_sql != null) v._sql = (String) _sql.Clone();
            if (_sqlDialect != null) v._sqlDialect = (String) _sqlDialect.Clone();
            v._quoteAllIdent = this._quoteAllIdent;
            v._identCaseSensOpt = this._identCaseSensOpt;
            v._previewDataMaxRow = this._previewDataMaxRow;
            v._autoPreviewData = this._autoPreviewData;
            v._canAddSystemDS = this._canAddSystemDS;
            // New lists holding the same element objects, so adding or removing entries is
            // independent between the copies, but editing an entry is not. Both source lists must
            // be non-null here.
            v._dataSourceInfoList = new List<DataSourceInfo>(this._dataSourceInfoList);
            v._providerDialectInfoList = new List<ProviderDialectInfo>(this._providerDialectInfoList);
            return v;
        }

        /// <summary>
        /// Handles command-line arguments. No argument gives default settings. One argument also
        /// loads that path if the file exists, and keeps the defaults if it does not. More than one
        /// shows a message box and returns null, so callers must check for null.
        /// </summary>
        public static QueryData create(String[] cmdLine)
        {
            QueryData data = null;
            if (cmdLine.Length > 1)
            {
                MessageBox.Show("Invaid command lines");
            }
            else if (cmdLine.Length == 0)
            {
                data = new QueryData();
            }
            else if (cmdLine.Length == 1)
            {
                data = new QueryData();
                if (File.Exists(cmdLine[0]))
                {
                    data.read(cmdLine[0]);
                }
            }
            return data;
        }

        /// <summary>
        /// Reads from just after an opening datasources tag up to its matching end tag. Each
        /// datasource element, with the reader positioned on it, goes to
        /// DataSourceInfo.readFromXML.
        /// </summary>
        void readDataSources(XmlTextReader reader)
        {
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name.Equals("datasource"))
                    {
                        DataSourceInfo datasrc = new DataSourceInfo();
                        datasrc.readFromXML(reader);
                        _dataSourceInfoList.Add(datasrc);
                    }
                }
                else if (reader.NodeType == XmlNodeType.EndElement)
                {
                    if (reader.Name.Equals("datasources"))
                    {
                        // Stops at the closing datasources tag so the outer loop in read continues
                        // with the next sibling element.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same scan as readDataSources, but for provider_dialect entries inside provider_dialects.
        /// </summary>
        void readProviderDialect(XmlTextReader reader)
        {
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name.Equals("provider_dialect"))
                    {
                        ProviderDialectInfo providerDialect = new ProviderDialectInfo();
                        providerDialect.readFromXML(reader);
                        _providerDialectInfoList.Add(providerDialect);
                    }
                }
                else if (reader.NodeType == XmlNodeType.EndElement)
                {
                    if (reader.Name.Equals("provider_dialects"))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false only when the file does not exist. Otherwise it returns true after
        /// loading. Numeric fields go through Convert.ToInt32, so non-numeric text throws out of
        /// this method. Fields whose elements are absent keep their current values.
        /// </summary>
        public Boolean read(String file)
        {
            if (!File.Exists(file))
            {
                return false;
            }
            using (XmlTextReader reader = new XmlTextReader(file))
            {
                // Stops the reader from resolving external resources such as DTDs referenced by
                // the file.
                reader.XmlResolver = null;
                String nodeName = null;
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element: // The node is an element.
                            // Remembers the latest element name so the next Text node can be
                            // matched to a field. Opening tags of nested or unknown elements
                            // simply replace it.
                            nodeName = reader.Name;
                            if (nodeName.Equals("datasources"))
                            {
                                // Clears only when the section is present, so a file without it
                                // keeps the entries already in the list.
                                _dataSourceInfoList.Clear();
                                readDataSources(reader);
                            }
                            else if (nodeName.Equals("provider_dialects"))
                            {
                                _providerDialectInfoList.Clear();
                                readProviderDialect(reader);
                            }
                            break;
                        // Whitespace between tags comes as a separate node type and falls to
                        // default, so only real text reaches this branch. An empty element yields
                        // no Text node and leaves its field unchanged.
                        case XmlNodeType.Text:
                            if (nodeName != null)
                            {
                                // provider is tested in its own if rather than as the head of the
                                // else-if chain. For the name "provider" none of the later tests
                                // match, so the outcome is the same.
                                if (nodeName.Equals("provider"))
                                {
                                    _provider = reader.Value;
                                }
                                if (nodeName.Equals("connectstring"))
                                {
                                    _cs = reader.Value;
                                }
                                else if (nodeName.Equals("sql"))
                                {
                                    _sql = reader.Value;
                                }
                                else if (nodeName.Equals("sql_dialect"))
                                {
                                    _sqlDialect = reader.Value;
                                }
                                else if (nodeName.Equals("quote_all_identifier"))
                                {
                                    // Any non-zero integer means true, matching the "1"/"0" that
                                    // createXMLDoc writes.
                                    _quoteAllIdent = Convert.ToInt32(reader.Value) != 0;
                                }
                                else if (nodeName.Equals("identifier_case_sensitive_option"))
                                {
                                    _identCaseSensOpt = Convert.ToInt32(reader.Value);
                                }
                                else if (nodeName.Equals("preview_data_max_row"))
                                {
                                    _previewDataMaxRow = Convert.ToInt32(reader.Value);
                                }
                                else if (nodeName.Equals("auto_preview_data"))
                                {
                                    _autoPreviewData = Convert.ToInt32(reader.Value) != 0;
                                }
                                else if (nodeName.Equals("can_add_system_data_source"))
                                {
                                    _canAddSystemDS = Convert.ToInt32(reader.Value) != 0;
                                }
                                // Cleared after the first text so a later text node under another
                                // element is not matched to this name.
                                nodeName = null;
                            }
                            break;
                        default:
                            break;
                    }
                }
                reader.Close();
            }
            return true;
        }

        /// <summary>
        /// Always returns true. Errors from building or saving the document surface as exceptions
        /// instead.
        /// </summary>
        public Boolean write(String file)
        {
            XmlDocument doc = createXMLDoc();
            doc.Save(file);

            return true;
        }

        XmlElement createXMLDataSourceInfoList(XmlDocument xmlDoc)
        {
            XmlElement dsifolderList = xmlDoc.CreateElement("datasources");
            foreach (DataSourceInfo dsi in _dataSourceInfoList)
            {
                dsifolderList.AppendChild(dsi.createXML(xmlDoc));
            }
            return dsifolderList;
        }

        XmlElement createXMLProviderDialectInfoList(XmlDocument xmlDoc)
        {
            XmlElement pdList = xmlDoc.CreateElement("provider_dialects");
            foreach (ProviderDialectInfo providerDialectInfo in _providerDialectInfoList)
            {
                pdList.AppendChild(providerDialectInfo.createXML(xmlDoc));
            }
            return pdList;
        }

        /// <summary>
        /// Builds a query_data root with one child per setting. provider is omitted when null or
        /// empty. The other scalar elements are always written, with booleans as "1" or "0" and
        /// integers in decimal text, so read can parse them back.
        /// </summary>
        XmlDocument createXMLDoc()
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement dataNode = xmlDoc.CreateElement("query_data");
            xmlDoc.AppendChild(dataNode);
            XmlElement node;

            if (!String.IsNullOrEmpty(_provider))
            {
                node = xmlDoc.CreateElement("provider");
                node.AppendChild(xmlDoc.CreateTextNode(_provider));
                dataNode.AppendChild(node);
            }

            node = xmlDoc.CreateElement("connectstring");
            // A null connect string still produces the element, but with no text, so reading it
            // back yields no Text node and the field keeps its prior value.
            node.AppendChild(xmlDoc.CreateTextNode(_cs));
            dataNode.AppendChild(node);

            node = xmlDoc.CreateElement("sql");
            node.AppendChild(xmlDoc.CreateTextNode(_sql));
            dataNode.AppendChild(node);

            node = xmlDoc.CreateElement("sql_dialect");
            node.AppendChild(xmlDoc.CreateTextNode(_sqlDialect));
            dataNode.AppendChild(node);

            node = xmlDoc.CreateElement("quote_all_identifier");
            node.AppendChild(xmlDoc.CreateTextNode(_quoteAllIdent ? "1" : "0"));
            dataNode.AppendChild(node);

            node = xmlDoc.CreateElement("identifier_case_sensitive_option");
            node.AppendChild(xmlDoc.CreateTextNode(Convert.ToString(_identCaseSensOpt)));
            dataNode.AppendChild(node);

            node = xmlDoc.CreateElement("preview_data_max_row");
            node.AppendChild(xmlDoc.CreateTextNode(Convert.ToString(_previewDataMaxRow)));
            dataNode.AppendChild(node);

            node = xmlDoc.CreateElement("auto_preview_data");
            node.AppendChild(xmlDoc.CreateTextNode(_autoPreviewData ? "1" : "0"));
            dataNode.AppendChild(node);

            node = xmlDoc.CreateElement("can_add_system_data_source");
            node.AppendChild(xmlDoc.CreateTextNode(_canAddSystemDS ? "1" : "0"));
            dataNode.AppendChild(node);

            // A list set to null by nullify* omits its whole section. An empty list writes an
            // empty section, which read treats as clearing the list.
            if (_dataSourceInfoList != null)
            {
                dataNode.AppendChild(createXMLDataSourceInfoList(xmlDoc));
            }

            if (_providerDialectInfoList != null)
            {
                dataNode.AppendChild(createXMLProviderDialectInfoList(xmlDoc));
            }
            return xmlDoc;
        }

        /// <summary>
        /// Gives the same XML that write saves, as a string, without touching the file system.
        /// </summary>
        public String toXML()
        {
            return createXMLDoc().OuterXml;
        }
    }
}
