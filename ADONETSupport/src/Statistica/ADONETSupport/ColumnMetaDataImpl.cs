/*
 * Property bag describing one result column, with names that follow those of an ADO.NET reader
 * schema table. It holds no logic; whoever builds it sets each property.
 */
using Caltelix.ADONETSupport;

namespace Statistica.ADONETSupport
{
  internal class ColumnMetaDataImpl
    : ColumnMetaData
  {

    public string ColumnName { get; set; }
    public int ColumnOrdinal { get; set; }
    public int ColumnSize { get; set; }
    public int NumericPrecision { get; set; }
    public int NumericScale { get; set; }
    public string BaseServerName { get; set; }
    public string BaseCatalogName { get; set; }
    public string BaseColumnName { get; set; }
    public string BaseSchemaName { get; set; }
    public string BaseTableName { get; set; }
    public string DataType { get; set; }
    public int ProviderType { get; set; }
    public string ProviderSpecificDataType { get; set; }
    public string DataTypeName { get; set; }
  }
}
