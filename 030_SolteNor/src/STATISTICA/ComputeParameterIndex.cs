namespace STATISTICA {
    
    
    /// <summary>
    /// Index into the compute parameters, counted from zero.
    /// </summary>
    public enum ComputeParameterIndex : int {
        
        scThreshold = 0,
        
        scScale = 1,
    }
}
