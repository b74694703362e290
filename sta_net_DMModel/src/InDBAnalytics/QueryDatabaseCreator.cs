/*
 * Chooses and builds the database-specific query object. Subclasses name one class per database
 * type, and CreateClass validates the input, reads its database type, looks up the matching class
 * and constructs it by reflection. Unsupported types end in a COMException that names the
 * database.
 */
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public abstract class QueryDatabaseCreator
    {

        public abstract Type DBUnknownClassType { get; }
        public abstract Type SQLServerClassType { get; }
        public abstract Type OracleClassType { get; }
        public abstract Type MySQLClassType { get; }
        public abstract Type TeradataClassType { get; }
        public abstract Type AccessClassType { get; }
        public abstract Type HiveClassType { get; }
        public abstract Type StaOLEDBClassType { get; }
        public abstract Type ApacheSparkClassType { get; }



        public virtual IIBase CreateClass(InputDescriptor pInputData, IInDBViewModelParameter pParameters)
        {
            // Throws for a null input, an unknown database type or an empty query, so the Unknown
            // case below is never reached from here.
            TestQueryBuildingParameters.Test(pInputData);
            Type lType = null;

            // Any exception during the lookup, including NotImplementedException from a subclass
            // getter or the default branch, is replaced by the not-supported COMException.
            try
            {
                switch (pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().DatabaseType)
                {
                    case DatabaseType.DatabaseType_Unknown: lType = DBUnknownClassType; break;
                    case DatabaseType.DatabaseType_SQLServer: lType = SQLServerClassType; break;
                    case DatabaseType.DatabaseType_Oracle: lType = OracleClassType; break;
                    case DatabaseType.DatabaseType_MySQL: lType = MySQLClassType; break;
                    case DatabaseType.DatabaseType_Teradata: lType = TeradataClassType; break;
                    case DatabaseType.DatabaseType_Access: lType = AccessClassType; break;
                    case DatabaseType.DatabaseType_Hive: lType = HiveClassType; break;
                    case DatabaseType.DatabaseType_StaOLEDB: lType = StaOLEDBClassType; break;
                    case DatabaseType.DatabaseType_ApacheSpark: lType = ApacheSparkClassType; break;
                    default: throw new NotImplementedException();
                }
            }
            catch
            {
                ThrowNotImplementedException(pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().DatabaseType);
            }

            // The class needs a public constructor that takes (InputDescriptor,
            // IInDBViewModelParameter). A getter that returns null leads to
            // NotImplementedException instead.
            if (lType != null) return (IIBase)Activator.CreateInstance(lType, new object[] { pInputData, pParameters });
            else throw new NotImplementedException();
        }



        /// <summary>
        /// The message is the not-supported resource text, filled with the descriptives title and
        /// the database's display name.
        /// </summary>
        public virtual void ThrowNotImplementedException(DatabaseType pdbType)
        {
            throw new COMException(
                string.Format(
                    Resource.INDBANALYSISQUERYFORDBNOTSUPPORTED,
                    Resource.INDBDESCRIPTIVES_TITLE,
                    InDBSupportFunctions.GetDatabaseType(pdbType)),
                    ComExceptionCodes.E_FAIL);
        }




    }
}
