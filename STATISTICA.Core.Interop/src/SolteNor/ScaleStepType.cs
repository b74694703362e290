/*
 * Codes 0 to 4: an automatic, a manual or three matrix step modes.
 */
namespace SolteNor
{
    public enum ScaleStepType
    {
        
        scgAutomaticStep = 0,
        
        scgManualStep = 1,
        
        scgMatrixStep = 2,
        
        scgMatrix9Step = 3,
        
        scgMatrix3Step = 4,
    }
}
