namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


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
        // the names of other versions that the Data Miner Recipe uses
        Real = scDouble,
        vt_Numeric = scDouble,
        StringData = scText,
        Integer = scInteger,
        // named by the Stepwise Model Builder; values not confirmed
        VTNUMERIC = scDouble,
        svReal = scDouble,
        // the name the Weight of Evidence solution uses
        textColumn = scText,
        // names used by sta_net_DMModel: the same types as above; the two without one, values not confirmed
        vtLong = scInteger,
        vtShort = 5,
        vtSingle = 6,
        vtString = scText,
        STA_VAlpha = scText,
        Text = scText,
        C_DOUBLE = scDouble,
        SvText = scText,
        stNumericVariable = scDouble,
        vtText = scText,
        kString = scText,
        vtMeasurements = scText,
        vtTEXT = scText,
        TEXT = scText,
        TypeTextVariable = scText,
        strField = scText,
        kVarTypeText = scText,
        variableTypeContinuous = scDouble,
        Continuous = scDouble,
        STA_DataTypeString = scText,
        VarNumeric = scDouble,
    }
}
