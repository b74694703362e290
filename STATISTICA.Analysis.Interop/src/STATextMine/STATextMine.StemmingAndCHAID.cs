/*
 * Defines stemming-language codes for text mining and a COM dual interface for a CHAID custom
 * model dialog. TxtStemmingLanguage numbers the languages 0 to 13, adds two further codes, and
 * gives second names that share the same values, while the second enum repeats only the 0 to 13
 * set. The interface reaches every member by a fixed dispatch id, mostly write-only inputs
 * marshalled as VARIANTs or BSTRs, plus two parameterless calls, OK returning an int and Cancel
 * returning nothing.
 */
namespace STATextMine
{
    // C# enum for TxtStemmingLanguage
    public enum TxtStemmingLanguage
    {
        /// <summary>
        /// Zero means no stemming and 1 to 13 each pick one language, so a range check of 0 to 13
        /// covers exactly the scTxt members.
        /// </summary>
        scTxtNoStemming = 0,
        scTxtEnglish = 1,
        scTxtDanish = 2,
        scTxtDutch = 3,
        scTxtFinnish = 4,
        scTxtFrench = 5,
        scTxtGerman = 6,
        scTxtHungarian = 7,
        scTxtItalian = 8,
        scTxtNorwegian = 9,
        scTxtPortuguese = 10,
        scTxtRussian = 11,
        scTxtSpanish = 12,
        scTxtSwedish = 13,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        txtStemmingLanguageDefault = 14,
        txtStemmingLanguageAuto = 15,
        /// <summary>
        /// Each alias shares its integer with an scTxt member, e.g. txtStemmingLanguageDanish is 2
        /// like scTxtDanish, so comparisons treat them as equal and Enum.ToString on 2 may return
        /// either name.
        /// </summary>
        txtStemmingLanguageDanish = scTxtDanish,
        txtStemmingLanguageDutch = scTxtDutch,
        txtStemmingLanguageFinnish = scTxtFinnish,
        txtStemmingLanguageFrench = scTxtFrench,
        txtStemmingLanguageGerman = scTxtGerman,
        txtStemmingLanguageHungarian = scTxtHungarian,
        txtStemmingLanguageItalian = scTxtItalian,
        txtStemmingLanguageNorwegian = scTxtNorwegian,
        txtStemmingLanguagePortuguese = scTxtPortuguese,
        txtStemmingLanguageRussian = scTxtRussian,
        txtStemmingLanguageSpanish = scTxtSpanish,
        txtStemmingLanguageSwedish = scTxtSwedish,
    }

    /// <summary>
    /// Carries the same names and values as the scTxt members above, so any value from 0 to 13
    /// converts between the two enums by a plain cast with no change of number.
    /// </summary>
    public enum __MIDL___MIDL_itf_TextMine_0000_0000_0001
    {
        scTxtNoStemming = 0,
        scTxtEnglish = 1,
        scTxtDanish = 2,
        scTxtDutch = 3,
        scTxtFinnish = 4,
        scTxtFrench = 5,
        scTxtGerman = 6,
        scTxtHungarian = 7,
        scTxtItalian = 8,
        scTxtNorwegian = 9,
        scTxtPortuguese = 10,
        scTxtRussian = 11,
        scTxtSpanish = 12,
        scTxtSwedish = 13,
    }
}

namespace STAVChaid
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FDual with FDispatchable lets clients call through the vtable or through IDispatch by the
    /// DispId numbers below, so changing an id breaks late-bound callers.
    /// </summary>
    [Guid("C9E2C272-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    [DefaultMember("Name")]
    public interface CHAIDCustomModelSpecifications : StaAnalysisDialog
    {
        [DispId(0)]
        string Name
        {
            // InternalCall marks members with no C# body; each call goes to the COM object behind
            // the interface.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1)]
        object Application
        {
            // Application and Parent come back as IDispatch pointers typed as object, so callers
            // use them late-bound.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(2)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int OK();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Cancel();

        /// <summary>
        /// DispIds 5 to 12 have only setters, so .NET code can write these values but not read them
        /// back; MarshalAs Struct sends each object as a VARIANT.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            set;
        }

        [DispId(6)]
        object ResultsSelectionOption
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            set;
        }

        [DispId(7)]
        object ResultsVariables
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            set;
        }

        [DispId(8)]
        int ResultsOption
        {
            // ResultsOption is passed as a plain int, not wrapped in a VARIANT.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            [param: In]
            set;
        }

        [DispId(9)]
        object ResultsCodes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            set;
        }

        [DispId(10)]
        string ResultsSaveFileName
        {
            // A null string is sent as a null BSTR.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }

        [DispId(11)]
        object ResultsValues
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            set;
        }

        [DispId(12)]
        object ResultsOutputFields
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            set;
        }

        /// <summary>
        /// This is the only member with both a getter and a setter, each using BSTR.
        /// </summary>
        [DispId(0x60030000)]
        string AnalysisSyntax
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030000)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030000)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }
    }
}
