/*
 * Lists data aggregation options, with the unnumbered members taking 2 and 3.
 */
namespace STAETL
{
    public enum DataAggregationDataSettingOptionsType
    {
        scDataAggregationMissingData = 1,
        scDuplicateOfPreviousAggregate,
        scLastObservationFromPreviousObservation
    }
}
