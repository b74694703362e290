using System;
using System.Collections.Generic;
using Microsoft.CSharp;
using System.IO;
using System.Collections;
using System.CodeDom.Compiler;
using System.Threading;
using Statistica.Scripting;

using STATISTICA;
using STATISTICADataMiner;
using System.Net.Security;
using RestSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO.Compression;

using Path = System.IO.Path;
using SparkEngine.Properties;

namespace SparkEngine
{
  public partial class SparkEngine : IScriptEngine, IEngineEvents
  {
    #region Members

    readonly object Host;
    private Dictionary<string, object> m_Globals;
    private _Application app = null;
    private _DataMiner dataMiner = null;
    private DataMinerNode thisNode = null;
    internal const string SPARK_SCALA = "Spark Scala";
    private const int DEFAULT_POLLING_INTERVAL = 1000;
    /// <summary>
    /// Milliseconds between polls of the server.
    /// </summary>
    private int nPollingInterval = DEFAULT_POLLING_INTERVAL;
    private const int DEFAULT_TOP_ROWS = 0;
    /// <summary>
    /// Marker used to split combined output; the GUID makes a clash with real script output
    /// unlikely.
    /// </summary>
    private const string OUTPUT_SEPARATOR = "===" + "{C6255077-F9A3-4834-B02C-EBFBCE8D66D6}" + "===";
    private string sServerURL;
    private dynamic dictionary;

    private RestClient Client = new RestClient();

    // ScriptNode options GUIDS
    const string SERVER_SESSION_ID = "__staSparkScriptNodeServerSessionId";
    const string SERVER_SESSION_GUID = "__staSparkScriptNodeServerSessionGUID";
    const string STATEMENT_INFO = "__staSparkScriptNodeStatementInfo";
    const string SPARK_NODE_GUIDS = "__staSparkScriptNodeGUIDS"; // makes sure options session only option objects created from SparkEngine

    public SparkEngine(Object _Host)
    {
      Host = _Host;
      m_Globals = new Dictionary<string, object>();
    }

    string IScriptEngine.Name
    {
      get
      {
        return SPARK_SCALA;
      }
    }

    /// <summary>
      /// Gets a short string containing a sample script.
      /// Used to initialize the text in the Script node's Transform page.
      /// </summary>
    public string SampleScript
    {
      get
      {
        return Resources.INFO_DEFAULT_SCRIPT_SCALA;
      }
    }
    /// <summary>
    /// Gets a value of the globals table.
    /// If the script references a value that is not stored in this dictionary,
    /// SparkEngine will be passed the name of the missing global variable in
    /// through <see cref="IEngineEvents.OnMissingGlobal"/>.
    /// There is no need to store recognized globals in this table, but it is
    /// not harmful to do so.
    /// </summary>
    public IDictionary<string, object> Globals
    {
      get
      {
        return m_Globals;
      }
    }

    /// <summary>
    /// Executes the script given the textual input.
    /// </summary>
    /// <param name="Code">The script text.</param>
    void IScriptEngine.Execute(String Code)
    {
      // Throws if "ScriptLanguage" is absent from Globals; any language other than Spark Scala is
      // silently ignored.
      if ((string)Globals["ScriptLanguage"] == SPARK_SCALA)
      {
        this.ExecuteScala(Code);
      }
    }

    public static IEnumerable<string> EngineNames()
    {
      return new string[] { SPARK_SCALA };
    }

    private Dictionary<string, object> NodeMetadata { get; set; }

    private Dictionary<string, object> SparkOptions { get; set; }

    public void OnCreate(Boolean IsNew, Object pDataMiner, Object pThisNode)
    {
    }

    public void PostLoad(Object pDataMiner, Object pThisNode)
    {
      // The context is created with no third argument so work done here does not raise engine
      // callbacks; it is disposed before PostLoad returns, so the cleanup and registration below
      // run inside it.
      using (ExecutionContext context = new ExecutionContext(this, pThisNode as DataMinerNode, null)) // prevent callbacks
      {
        // Stale Spark items from an earlier server session are removed before this node is
        // recorded, so the node list is built against the current session.
        this.CleanUpSparkItemsFromOldServerSession();
        if (dictionary.Exists(SPARK_NODE_GUIDS))
        {
          // The GUID list is one pipe-separated string, so this is a substring test: a GUID
          // already present is not appended twice, and the list grows by one entry per newly
          // loaded node.
          if (dictionary[SPARK_NODE_GUIDS].Contains(((dynamic)pThisNode).GUID) == false)
          {
            dictionary[SPARK_NODE_GUIDS] = String.Format("{0}|{1}", dictionary[SPARK_NODE_GUIDS], ((dynamic)pThisNode).GUID);
          }
        }
        else
        {
          // First node seen for this session: the list starts as its bare GUID with no separator,
          // and later nodes are appended as "|GUID".
          dictionary[SPARK_NODE_GUIDS] = ((dynamic)pThisNode).GUID;
        }
      }
    }
    #endregion
  }
}
