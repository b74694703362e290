/*
 * Holds the state and SQL fragments that every generated query shares. This is the parent node's
 * query text, read from the input descriptor at construction, the node parameters, and defaults
 * for keywords, separators and delimiters that database-specific subclasses can override.
 */
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using System;
using System.Threading.Tasks;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public abstract class QueryBuildingBlocks
    {
        #region Fields
        /// <summary>
        /// Starts as the input's query text. The correlation classes replace it with a rewritten
        /// query in their constructors.
        /// </summary>
        protected string m_ParentNodeQuery;

        public string m_VarIsNotNull;

        private IInDBViewModelParameter m_Parameters;
        private string m_TempTableName;


        #endregion

        #region Properties
        public virtual EnumQueryRunningOptions QueryRunningOption { get { return EnumQueryRunningOptions.Parallel; } }
        public virtual int MaxSizeOfQueryString { get { return Int32.MaxValue; } }

        public static string m_Select { get { return "SELECT "; } }
        public static string m_Where { get { return " WHERE "; } }
        /// <summary>
        /// This is a format string: {0} takes the subquery text and {1} its alias.
        /// </summary>
        public static string m_From { get { return " FROM ({0}){1}"; } }
        public static char m_CommaSeparator { get { return ','; } }
        public virtual string m_AndSeparator { get { return " and "; } }
        public virtual string m_InsertInto { get { return "INSERT INTO "; } }

        public virtual string EqualForStringComparison { get { return "="; } }
        protected virtual char m_QualificationSeparator { get { return '.'; } }

        public IInDBViewModelParameter Parameters { get { return m_Parameters; } private set { m_Parameters = value; } }
        protected virtual bool IsFirstVarDependent { get { return false; } }
        public string ParentNodeQuery { get { return m_ParentNodeQuery; } set { m_ParentNodeQuery = value; } }
        /// <summary>
        /// Square brackets are the default delimiters and match the bracket notation used in the
        /// query templates.
        /// </summary>
        public virtual char LDelimiter { get { return '['; } }
        public virtual char RDelimiter { get { return ']'; } }

        public string TableName { get { return m_TempTableName; } set { m_TempTableName = value; } }
        #endregion

        #region Ctors

        /// <summary>
        /// The query text is read once here, so later changes on the input descriptor are not seen.
        /// </summary>
        public QueryBuildingBlocks(InputDescriptor pInputData, IInDBViewModelParameter pParameters)
        {
            Parameters = pParameters;
            m_ParentNodeQuery = pInputData.get_InDBAnalyticsInfo().Query;
        }
        #endregion
    }
}
