/*
 * Settable holder for a table's catalog, schema, name and type.
 */
using System;
using System.Data.Common;

namespace Caltelix.ADONETSupport
{
    class TableInfoImpl : TableInfo
    {
        public string Catalog { get; set; }
        public string Schema { get; set; }
        public string Table { get; set; }
        public string Type { get; set; }
    }
}
