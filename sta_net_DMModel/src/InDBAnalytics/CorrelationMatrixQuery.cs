/*
 * Maps each database type to its correlation-matrix query class for CreateClass to instantiate.
 * SQL Server, Oracle, MySQL, Teradata and Hive have classes, and the other getters throw
 * NotImplementedException.
 */
using System;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class CorrelationMatrixQuery : QueryDatabaseCreator
    {
        /// <summary>
        /// A throw here is caught by CreateClass and rethrown as its not-supported COMException, so
        /// unsupported databases surface as that error rather than as NotImplementedException.
        /// </summary>
        public override Type DBUnknownClassType
        {
            get { throw new NotImplementedException(); }
        }

        public override Type SQLServerClassType
        {
            get { return typeof(CorrelationMatrixSQLQuery); }
        }

        public override Type OracleClassType
        {
            get { return typeof(CorrelationMatrixOracleQuery); }
        }

        public override Type MySQLClassType
        {
            get { return typeof(CorrelationMatrixMySQLQuery); }
        }

        public override Type TeradataClassType
        {
            get { return typeof(CorrelationMatrixTeradataQuery); }
        }

        public override Type AccessClassType
        {
            get { throw new NotImplementedException(); }
        }

        public override Type HiveClassType
        {
            get { return typeof(CorrelationMatrixHiveQuery); }

        }

        public override Type StaOLEDBClassType
        {
            get { throw new NotImplementedException(); }
        }

        public override Type ApacheSparkClassType
        {
            get { throw new NotImplementedException(); }
        }
    }
}
