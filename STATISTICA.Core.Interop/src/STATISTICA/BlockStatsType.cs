namespace STATISTICA {
    
    
    /// <summary>
    /// Statistic picked from a variable's statistics block. Values as the callers in sta_net_DMModel list them
    /// (ModelBase, Nodes/Funcs).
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
