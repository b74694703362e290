namespace STATISTICA {
    
    
    /// <summary>
    /// Statistic picked from a variable's statistics block. Values as the callers in 034 list them
    /// (ModelBase, Nodes/Funcs); names no copy declares are not added.
    /// </summary>
    public enum BlockStatsType : int {
        
        statBlockMean = 0,
        
        statBlockMin = 2,
        
        statSBC_Var = 3,
        
        statBlockMax = 5,
        
        statSBCMax = 6,
        
        LowerQuartile = 7,
        
        UpperQuartile = 8,
    }
}
