/*
 * Lists the levels LogEntry takes, then adds extra names for the same numbers, so several members
 * share a value: Error, Exception and Critical are all 1.
 */
namespace DebugLog {
    using System.Runtime.InteropServices;
    
    
    public enum LogLevel {
        
        scNoLogging = 0,
        
        scLogLevelCritical = 1,
        
        scLogLevelWarning = 2,
        
        scLogLevelInformational = 3,
        
        scLogLevelConfiguration = 4,
        
        scLogLevelDetailed = 5,
        
        scLogLevelLow = 6,
        
        /// <summary>
        /// scLogLevelLow, scLogEverything and Debug are all 6, so ToString on 6 returns only one of
        /// these names, and a switch cannot list two of them as cases.
        /// </summary>
        scLogEverything = 6,
        
        [TypeLibVarAttribute(TypeLibVarFlags.FHidden)]
        scLogLevelSpecial = 7,
        
        [TypeLibVarAttribute(TypeLibVarFlags.FHidden)]
        scSpecialLevelStartBitFlag = 8,
        // the names of other versions that the Data Miner Recipe uses
        Error = scLogLevelCritical,
        Exception = scLogLevelCritical,
        Info = scLogLevelInformational,
        Detail = scLogLevelDetailed,
        Debug = scLogEverything,
        // names used by sta_net_DMModel
        Critical = scLogLevelCritical,
        Debug_Informational = scLogLevelInformational,
    }
}
