namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    /// <summary>
    /// Common type of the in-database query builders: QueryDatabaseCreator.CreateClass returns one, callers cast it
    /// to the query interface they need (IDataManagementQuery, ICorrelationMatrixQuery …).
    /// </summary>
    public interface IIBase
    {
    }
}
