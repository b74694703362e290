namespace AlreRen.STATISTICA.Solution.ReportingTable.Model
{
    /// <summary>
    /// Dispatch ids of the model's functions that scripts may call (ReportingTableMainModel.executeCode).
    /// </summary>
    public enum ModelFunctions
    {
        executeCode = 1
    }

    /// <summary>
    /// The parameters of a model function; executeCode takes none, so callers pass an empty one
    /// (or null).
    /// </summary>
    public class ModelParameters
    {
    }
}
