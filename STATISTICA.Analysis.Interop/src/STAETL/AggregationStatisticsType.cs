/*
 * Lists aggregation statistics numbered 1 through 10, where scAggregateNone is 7 rather than 0.
 */
namespace STAETL
{
    public enum AggregationStatisticsType
    {
        scAggregateMeans = 1,
        scAggregateMedians = 2,
        scAggregateSum = 3,
        scAggregateMinimum = 4,
        scAggregateMaximum = 5,
        scAggregateMode = 6,
        scAggregateNone = 7,
        scAggregateStdDev = 8,
        scAggregateFirst = 9,
        scAggregateLast = 10
    }
}
