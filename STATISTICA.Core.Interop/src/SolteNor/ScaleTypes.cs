/*
 * Int codes for linear, logarithmic, probability, logit and Weibull scales.
 */
namespace SolteNor
{
    public enum ScaleTypes
    {
        
        scgScaleLinear = 0,
        
        scgScaleLogarithmic = 1,
        
        scgScaleProbability = 2,
        
        scgScaleLogit = 3,
        
        scgScaleWeibull = 4,
    }
}
