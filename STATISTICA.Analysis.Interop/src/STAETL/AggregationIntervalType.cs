/*
 * Lists aggregation interval units, numbered 1 through 7.
 */
namespace STAETL
{
    public enum AggregationIntervalType
    {
        scMinutes = 1,
        scHours = 2,
        scDays = 3,
        scWeekly = 4,
        scMonthly = 5,
        scQuarterly = 6,
        scAnnually = 7
    }
}
