/*
 * Record locking modes numbered 1 to 4, and Open defaults to 1.
 */
namespace STATISTICA {
    public enum DBTLockType : int {
        
        scLockReadOnly = 1,
        
        scLockPessimistic = 2,
        
        scLockOptimistic = 3,
        
        scLockBatchOptimistic = 4,
    }
}
