/*
 * Names, for each database kind, the class that builds logistic-regression statement text; SQL
 * Server, Oracle, MySQL, Teradata and Hive each have one.
 */
using System;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class LogisticRegressionQuery : QueryDatabaseCreator
    {
        /// <summary>
        /// Reading this property, or the Access, StaOLEDB or Apache Spark one, throws
        /// NotImplementedException.
        /// </summary>
        public override Type DBUnknownClassType => throw new NotImplementedException();
        public override Type SQLServerClassType => typeof(LogisticRegressionSQLQuery);
        public override Type OracleClassType => typeof(LogisticRegressionOracleQuery);
        public override Type MySQLClassType => typeof(LogisticRegressionMySQLQuery);
        public override Type TeradataClassType => typeof(LogisticRegressionTeradataQuery);
        public override Type AccessClassType => throw new NotImplementedException();
        public override Type HiveClassType => typeof(LogisticRegressionHiveQuery);
        public override Type StaOLEDBClassType => throw new NotImplementedException();
        public override Type ApacheSparkClassType => throw new NotImplementedException();
    }
}
