/*
 * String constants for XML element names and values covering query data, provider, connection
 * string, SQL dialect and options, and data source lists. Each one is defined once so all code
 * that uses it writes and reads the same text.
 */
namespace AlreRen.Query.ActiveQueryBuilderPanel3
{
    class XmlConst
    {
        public const string EN_NAME = "name";
        public const string EN_QUERY_DATA = "query_data";
        public const string EN_PROVIDER = "provider";
        public const string EN_CS = "connectstring";
        public const string EN_SQL = "sql";
        public const string EN_SQL_DIALECT = "sql_dialect";
        public const string EN_QUOTE_ALL_IDENT = "quote_all_identifier";
        public const string EN_IDENT_CASE_SENS_OPT = "identifier_case_sensitive_option";
        public const string EN_PREVIEW_DATA_MAX_ROW = "preview_data_max_row";
        public const string EN_AUTO_PREVIEW_DATA = "auto_preview_data";

        public const string EN_DATASOURCE = "datasource";
        public const string EN_DATASOURCES = "datasources";
        public const string EN_SYSTEM = "system";
        /// <summary>
        /// These values are lowercase, unlike bool.ToString(), which gives "True" and "False".
        /// </summary>
        public const string EV_TRUE = "true";
        public const string EV_FALSE = "false";

        public const string EN_CAN_ADD_SYSTEM_DS = "can_add_system_data_source";

        public const string EN_PROVIDER_PROVIDER_DIALECTS          = "provider_dialects";
        public const string EN_PROVIDER_PROVIDER_DIALECT           = "provider_dialect";
        public const string EN_PROVIDER_STRING = "provider_string";
    }
}
