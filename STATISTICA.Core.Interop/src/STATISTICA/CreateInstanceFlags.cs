/*
 * Instance creation options whose values are distinct bits, so they can be combined with OR.
 */
using System.Runtime.InteropServices;

namespace STATISTICA {
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum CreateInstanceFlags {
        
        scCLIMode = 1,
        
        scOfflineMode = 2,
        
        scLogQueueEvents = 4,
    }
}
