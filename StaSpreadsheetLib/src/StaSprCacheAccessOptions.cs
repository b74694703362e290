/*
 * Cache access options, with staCacheRead as the only member, valued 1.
 */
namespace StaSpreadsheetLib
{
    public enum StaSprCacheAccessOptions
    {
        staCacheRead = 1
    }
}
