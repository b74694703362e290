namespace STATISTICA {
    
    
    /// <summary>
    /// How the host classifies variables as continuous or categorical. The names DataHealthCheck uses;
    /// values not confirmed.
    /// </summary>
    public enum AutoVariableClassificationType : int {
        
        STA_avclassify_Standard = 0,
        
        STA_avclassify_Number = 1,
    }
}
