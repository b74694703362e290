/*
 * Maps database kinds to the classes that build data-management SQL. SQL Server, Oracle, MySQL,
 * Teradata and Hive return a query type. The unknown, Access, StaOLEDB and Apache Spark kinds
 * throw NotImplementedException as soon as the property is read.
 */
using System;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
  public class DataManagementQuery : QueryDatabaseCreator
  {
    public override Type DBUnknownClassType
    {
      get { throw new NotImplementedException(); }
    }

    public override Type SQLServerClassType
    {
      get { return typeof(DataManagementSQLQuery); }
    }

    public override Type OracleClassType
    {
      get { return typeof(DataManagementOracleQuery); }
    }

    public override Type MySQLClassType
    {
      get { return typeof(DataManagementMySQLQuery); }
    }

    public override Type TeradataClassType
    {
      get { return typeof(DataManagementTeradataQuery); }
    }

    public override Type AccessClassType
    {
      get { throw new NotImplementedException(); }
    }

    public override Type HiveClassType
    {
      get { return typeof(DataManagementHiveQuery); }
    }

    public override Type StaOLEDBClassType
    {
      get { throw new NotImplementedException(); }
    }
    public override System.Type ApacheSparkClassType
    {
      get { throw new NotImplementedException(); }
    }
  }
}
