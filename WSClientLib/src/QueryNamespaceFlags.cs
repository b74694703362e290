/*
 * Bit values for the int lQueryFlags argument of QueryNamespace; combine them with bitwise OR,
 * e.g. queryDirsOnly | querySortDate gives 1 + 1024 = 1025.
 */
namespace WSClientLib
{
   public enum QueryNamespaceFlags
   {
      queryDefault = 0, queryDirsOnly = 1, queryIncludeEmptyDirs = 2, queryAllSpreadsheets = 4,
      queryAllSessions = 8, queryAllUsers = 16, queryIncludeTemp = 32, queryIncludeJobs = 64,
      queryIncludeSystem = 128, querySimplePages = 256, queryNoEmptyMyDirectory = 512,
      querySortDate = 1024
   }
}
