namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Gathered from the copies in 021_Statistica; 021_Statistica held the fullest one.

    /// <summary>
    /// The numeric values must match the application's own enumeration, because they pass through
    /// COM unchanged.
    /// </summary>
    public enum VariableType
    {

        scDouble = 0,

        scText = 1,

        scInteger = 2,

        scByte = 3,
        // the names of other versions that 016 (Data Miner Recipe) uses
        Real = scDouble,
        vt_Numeric = scDouble,
        StringData = scText,
        Integer = scInteger,
        // named by 013 (Stepwise Model Builder); values not confirmed
        VTNUMERIC = scDouble,
        svReal = scDouble,
        // the name 023 (Weight of Evidence) uses
        textColumn = scText,
        // names used by sta_net_DMModel; values not confirmed by the type library
        vtLong = 4,
        vtShort = 5,
        vtSingle = 6,
        vtString = 7,
        STA_VAlpha = 8,
        Text = 9,
        C_DOUBLE = 10,
        SvText = 11,
        stNumericVariable = 12,
        vtText = 13,
        kString = 14,
        vtMeasurements = 15,
        vtTEXT = 16,
        TEXT = 17,
        TypeTextVariable = 18,
        strField = 19,
        kVarTypeText = 20,
        variableTypeContinuous = 21,
        Continuous = 22,
        STA_DataTypeString = 23,
        VarNumeric = 24,
    }
}
