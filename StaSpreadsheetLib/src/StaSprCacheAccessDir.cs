/*
 * Cache access directions: random is 0, forward is 1, reverse is 2.
 */
namespace StaSpreadsheetLib
{
    public enum StaSprCacheAccessDir
    {
        staCacheRandom = 0,
        staCacheForward = 1,
        staCacheReverse = 2
    }
}
