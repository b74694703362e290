/*
 * Declares an embedded COM enum of logging levels, numbered from 0 for no logging up to 6, with
 * two further values, 7 and 8, above that.
 */
using System.Runtime.InteropServices;

namespace DebugLog {
    [TypeIdentifier("C9E29000-3D45-11D4-9FF4-00C04FA0D540", "DebugLog.LogLevel")]
    public enum LogLevel {
        scNoLogging = 0x0000,
        scLogLevelCritical = 0x0001,
        scLogLevelWarning = 0x0002,
        scLogLevelInformational = 0x0003,
        scLogLevelConfiguration = 0x0004,
        scLogLevelDetailed = 0x0005,
        scLogLevelLow = 0x0006,
        /// <summary>
        /// An alias with value 6, not a separate level.
        /// </summary>
        scLogEverything = scLogLevelLow,

        scLogLevelSpecial = 0x0007,
        scSpecialLevelStartBitFlag = 0x0008
    };
}
