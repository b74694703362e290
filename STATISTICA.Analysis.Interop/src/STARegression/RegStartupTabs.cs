/*
 * Numbering starts at 1, so default(RegStartupTabs), zero, matches no name.
 */
namespace STARegression {
    public enum RegStartupTabs {
        
        scRegLinearRegression = 1,
        
        scRegFixedNonlinearRegression = 2,
    }
}
