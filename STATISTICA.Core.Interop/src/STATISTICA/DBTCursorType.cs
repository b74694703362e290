/*
 * Cursor kinds numbered 0 to 3, and Open defaults to 3.
 */
namespace STATISTICA {
    
    
    public enum DBTCursorType : int {
        
        scForwardOnlyCursor = 0,
        
        scKeysetCursor = 1,
        
        scDynamicCursor = 2,
        
        scStaticCursor = 3,
    }
}
