/*
 * Checks that an input can have a query built for it, throwing a COMException at the first failed
 * check and otherwise returning true.
 */
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public static class TestQueryBuildingParameters
    {
        public static bool Test(InputDescriptor pInputData)
        {
            if (pInputData == null || (pInputData != null && pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().DatabaseType == DatabaseType.DatabaseType_Unknown))
                throw new COMException(ErrorMessages.ERROR_INPUTDATABASENOTRECOGNIZED, ComExceptionCodes.E_FAIL);

            // This runs only after the null and database checks pass, and a null or empty query
            // text fails it.
            if (string.IsNullOrEmpty(pInputData.get_InDBAnalyticsInfo().Query))
                throw new COMException(ErrorMessages.ERROR_INPUTQUERY_EMPTY, ComExceptionCodes.E_FAIL);

            return true;
        }
    }
}
