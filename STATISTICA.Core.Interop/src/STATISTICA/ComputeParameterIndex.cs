namespace STATISTICA {
    
    
    /// <summary>
    /// Index into the compute parameters, counted from zero.
    /// </summary>
    public enum ComputeParameterIndex : int {
        
        scThreshold = 0,
        
        scScale = 1,
        // names used by sta_net_DMModel; values not confirmed by the type library
        ComputeGamma_param1 = 2,
        ComputeGamma_param2 = 3,
        ComputeExpon_param1 = 4,
        ComputePareto_param1 = 5,
        ComputeWeibull_param1 = 6,
        TypeLowerBound = 7,
        TypeUpperBound = 8,
        cpBeta_a = 9,
        cpBeta_b = 10,
        cpGamma_r = 11,
        cpLognormal_T = 12,
        cpWeibull_c = 13,
    }
}
