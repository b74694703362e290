/*
 * Cursor placement codes, which begin at 2 rather than 0.
 */
namespace STATISTICA {
    
    
    public enum DBTCursorLocation : int {
        
        scServerSideCursor = 2,
        
        scClientSideCursor = 3,
    }
}
