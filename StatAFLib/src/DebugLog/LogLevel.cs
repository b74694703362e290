/*
 * Declares logging verbosity levels as consecutive integers from zero, plus one alias and a
 * bit-flag boundary.
 */
using System.Runtime.InteropServices;

namespace DebugLog
{
    [TypeIdentifier("C9E29000-3D45-11D4-9FF4-00C04FA0D540", "DebugLog.LogLevel")]
    public enum LogLevel : int
    {
        scNoLogging, scLogLevelCritical, scLogLevelWarning, scLogLevelInformational, scLogLevelConfiguration, scLogLevelDetailed,
        /// <summary>
        /// scLogEverything is an alias of scLogLevelLow (6), so scLogLevelSpecial continues at 7,
        /// and scSpecialLevelStartBitFlag is set explicitly to 8.
        /// </summary>
        scLogLevelLow, scLogEverything = scLogLevelLow, scLogLevelSpecial, scSpecialLevelStartBitFlag = 8
    };
}
