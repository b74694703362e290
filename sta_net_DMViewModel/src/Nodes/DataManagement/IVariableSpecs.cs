/*
 * Describes one variable's format settings over COM. These are the input and output names, a long
 * name, VariableType, length, MeasureType, a format string, a missing-data code, Label and
 * Excluded, plus a ValidSpecs bit mask. The three enums below are COM-visible with fixed Guids and
 * numbers, so renumbering them changes what existing callers and stored values mean.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true)]
    [Guid("c9e2a3bf-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IVariableSpecs
    {
        //     String InputName;
        string InputName
        {
            set; get;
        }

        //     String Name;
        string Name
        {
            set; get;
        }

        //     String LongName;
        string LongName
        {
            set; get;
        }

        //     int Type;
        VariableType Type
        {
            set; get;
        }

        //     int Length;
        int Length
        {
            set; get;
        }

        //     int MeasurementType;
        MeasureType MeasurementType
        {
            set; get;
        }

        //     String Format;
        string Format
        {
            set; get;
        }

        //     double MissingDataCode;
        double MissingDataCode
        {
            set; get;
        }

        //     BOOL Label;
        bool Label
        {
            set; get;
        }

        //     BOOL Excluded;
        bool Excluded
        {
            set; get;
        }
        /// <summary>
        /// Each ValidSpecs bit shares its name with one property of this interface; InputName has
        /// no bit.
        /// </summary>
        ValidSpecs ValidSpecs
        {
            set; get;
        }

    }

    [ComVisible(true)]
    [Guid("e2c7d0e4-5676-413d-8c62-99eadbce7b8b")]
    public enum MeasureType
    {
        scUnspecified = 0,
        scAuto = 1,
        scContinuous = 2,
        scCategorical = 3,
        scOrdinal = 4
    }

    /// <summary>
    /// The flags have power-of-two values and combine by OR. For example, scName | scType | scLabel
    /// is 1 + 4 + 128 = 133, and scNone (0) means no bits are set.
    /// </summary>
    [ComVisible(true)]
    [Guid("614fe68a-509e-4783-a888-12086b906a11")]
    [Flags]
    public enum ValidSpecs
    {
        scNone = 0,
        scName = 1,
        scLongName = 2,
        scType = 4,
        scLength = 8,
        scMeasurementType = 16,
        scFormat = 32,
        scMissingDataCode = 64,
        scLabel = 128,
        scExcluded = 256
    }

    [ComVisible(true)]
    [Guid("ad4c1fa9-5fe7-4e73-b635-a73487313017")]
    public enum VariableType {
        scDouble = 0,
        scText = 1,
        scInteger = 2,
        scByte = 3
    }
}
