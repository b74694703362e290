/*
 * Linear or log codes, read and written through ScatterplotType.GrowthMode.
 */
namespace SolteNor
{
    public enum ScatterplotGrowth
    {
        
        scgScatGrowthLinear = 0,
        
        scgScatGrowthLog = 1,
    }
}
