namespace STATISTICA {
    
    
    /// <summary>
    /// How the host classifies variables as continuous or categorical. The names 034 (DataHealthCheck) uses;
    /// values not confirmed from any copy.
    /// </summary>
    public enum AutoVariableClassificationType : int {
        
        STA_avclassify_Standard = 0,
        
        STA_avclassify_Number = 1,
    }
}
