/*
 * Zero is scRegSummaryOnly, so an unset value means summary only.
 */
namespace STARegression {
    public enum RegStepwiseDisplayResult {
        
        scRegSummaryOnly = 0,
        
        scRegAtEachStep = 1,
    }
}
