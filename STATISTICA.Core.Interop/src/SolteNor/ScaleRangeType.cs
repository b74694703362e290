/*
 * Int codes choosing an automatic or a manual scale range.
 */
namespace SolteNor
{
    public enum ScaleRangeType
    {
        
        scgAutomaticRange = 0,
        
        scgManualRange = 1,
    }
}
