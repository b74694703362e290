/*
 * Locale conversion choices, with values starting at one rather than zero.
 */
namespace STATISTICA {
    
    
    public enum ConvertLocaleOpt : int {
        
        scToUS = 1,
        
        scToInternational = 2,
    }
}
