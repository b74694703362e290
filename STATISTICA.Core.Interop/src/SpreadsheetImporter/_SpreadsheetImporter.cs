/*
 * Declares the managed view of a dual COM interface that imports input files into an object
 * returned as a late-bound IDispatch reference. Callers shape the parsing through plain properties
 * such as delimiters, escapes, skipped lines, case limits and missing-data text, and through
 * indexed accessor pairs keyed by a field number, then call one of the Import methods. Every
 * member is supplied by the runtime, which forwards the call to the COM object behind its runtime
 * callable wrapper and throws a COMException when the returned HRESULT signals failure. Because
 * the interface is dual, calls bind either through vtable slots in declaration order or by DispId
 * through IDispatch, so reordering or inserting members shifts the slots the native object
 * expects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SpreadsheetImporter
{
    /// <summary>
    /// FDual with FDispatchable makes the interface callable both through its vtable and through
    /// IDispatch::Invoke with the DispIds below; ComImport means the runtime generates no body and
    /// instead queries the COM object for this Guid.
    /// </summary>
    [ComImport, Guid("6710E854-8F40-4E34-961F-95DA7853B4F2"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface _SpreadsheetImporter
    {
        /// <summary>
        /// Getter half of an indexed COM property: it shares DispId 1610743814 with
        /// set_VariableName, and a late-bound caller tells the two apart by the invoke kind,
        /// property get versus put, not by the id; fieldNb picks the field and the returned BSTR is
        /// copied into a managed string and freed by the marshaller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableName([In] int fieldNb);

        /// <summary>
        /// Setter half of the VariableName pair; the marshaller allocates a BSTR for name for the
        /// length of the call and releases it afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610743814)]
        void set_VariableName([In] int fieldNb, [In, MarshalAs(UnmanagedType.BStr)] string name);

        /// <summary>
        /// Per-field value returned as an unsigned 32-bit number, paired with set_Options under the
        /// same DispId so the two form one indexed property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610743816)]
        uint get_Options([In] int fieldNb);

        /// <summary>
        /// Writes the uint for field fieldNb; because the type is unsigned, a value such as
        /// 0x80000000 goes across unchanged rather than as a negative int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610743816)]
        void set_Options([In] int fieldNb, [In] uint val);

        /// <summary>
        /// A bool parameter on a COM interface marshals by default as a VARIANT_BOOL, so true
        /// arrives as -1 and false as 0; both the flag and percentCases go over in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610743848)]
        void SetRandomSampling([In] bool bRandomSample, [In] double percentCases);

        /// <summary>
        /// Each call passes one text and the double it maps to for the field numbered fieldNb.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610743851)]
        void AddTextValue([In] int fieldNb, [In, MarshalAs(UnmanagedType.BStr)] string text, [In] double val);

        /// <summary>
        /// Returns the entry at index as a BSTR, copied into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610743853)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Error([In] int index);

        /// <summary>
        /// fieldIdxStartBlock and fieldIdxEndBlock bound a field range, nbBlocks is a count and
        /// Options a uint; with no return value, failure reaches the caller only as an exception
        /// from the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610743854)]
        void SplitRepeatingBlocksIntoMultipleCases([In] int fieldIdxStartBlock, [In] int fieldIdxEndBlock, [In] int nbBlocks, [In] uint Options);

        /// <summary>
        /// The result comes back as IDispatch, so the managed value is an opaque COM object used
        /// through dynamic or a cast to an interface it implements; a C# caller that omits
        /// overWrite passes false, the value from DefaultParameterValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610743855)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Import([In, MarshalAs(UnmanagedType.BStr)] string inputFile, [In, MarshalAs(UnmanagedType.BStr)] string outputFile, [In, Optional, DefaultParameterValue(false)] bool overWrite);

        /// <summary>
        /// InputFileNamesArray crosses as a VARIANT, so a managed string array arrives as a
        /// SAFEARRAY of BSTR inside it; ResultArray is an out VARIANT filled by the callee, and C#
        /// callers must still supply an out variable because Optional only matters to late-bound
        /// callers.
        /// </summary>
        [DispId(1610743856), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object ImportMultiple([In, MarshalAs(UnmanagedType.Struct)] object InputFileNamesArray, [In, MarshalAs(UnmanagedType.BStr)] string OutputSpreadsheetFileName, [In, Optional, DefaultParameterValue(false)] bool overWrite, [In, Optional, DefaultParameterValue(false)] bool AllowPartial, [Optional, MarshalAs(UnmanagedType.Struct)] out object ResultArray);

        /// <summary>
        /// Takes only the input path, with no output file or overwrite argument, and returns the
        /// imported object as IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610743859)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Import2([In, MarshalAs(UnmanagedType.BStr)] string inputFile);

        /// <summary>
        /// Counterpart of ImportMultiple without an output name or overwrite flag; AllowPartial
        /// defaults to false and ResultArray is still an out VARIANT.
        /// </summary>
        [DispId(1610743860), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object ImportMultiple2([In, MarshalAs(UnmanagedType.Struct)] object InputFileNamesArray, [In, Optional, DefaultParameterValue(false)] bool AllowPartial, [Optional, MarshalAs(UnmanagedType.Struct)] out object ResultArray);

        /// <summary>
        /// inputFileOrStream is a VARIANT, so it can carry a managed string as a BSTR or a COM
        /// object as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610743865)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Import3([In, MarshalAs(UnmanagedType.Struct)] object inputFileOrStream);
        // Called by stat.exe; its DispId is not confirmed.
        [DispId(1610743900)]
        object StatisticaApp { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)][DispId(1610743900)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.IDispatch)][DispId(1610743900)] set; }

        /// <summary>
        /// One DispId on both accessors is the usual shape of a COM get/put property pair, so
        /// late-bound callers reach either by id plus invoke kind.
        /// </summary>
        [DispId(1610743901)]
        ImportModeEnum Mode { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743901)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743901)] set; }

        /// <summary>
        /// Delimiter characters travel as a BSTR in both directions.
        /// </summary>
        [DispId(1610743902)]
        string VariableDelimiters { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743902)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743902)] set; }

        [DispId(1610743903)]
        string CaseDelimiters { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743903)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743903)] set; }

        /// <summary>
        /// Like every bool here, marshalled as VARIANT_BOOL.
        /// </summary>
        [DispId(1610743904)]
        bool ConsecutiveVariableDelimitersAsMD { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743904)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743904)] set; }

        [DispId(1610743905)]
        bool AutoDetectFirstRecordIsVariableNames { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743905)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743905)] set; }

        [DispId(1610743906)]
        bool UTF8 { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743906)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743906)] set; }

        // Set by the import node view models (ImportDataSpec/ImportFixedDataSpec); DispIds not confirmed.
        [DispId(1610743910)]
        StringMatchTypeEnum VariableDelimiterType { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743910)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743910)] set; }
        /// <summary>
        /// Takes the same StringMatchTypeEnum as VariableDelimiterType but on its own DispId, so
        /// the two settings are independent.
        /// </summary>
        [DispId(1610743911)]
        StringMatchTypeEnum CaseDelimiterType { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743911)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743911)] set; }
        [DispId(1610743912)]
        string VariableDelimiterEscape { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743912)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743912)] set; }
        [DispId(1610743913)]
        string CaseDelimiterEscape { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743913)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743913)] set; }
        /// <summary>
        /// Signed int, so a negative value can be passed here; unlike MaxCases, which is unsigned.
        /// </summary>
        [DispId(1610743914)]
        int NumberOfLinesToSkip { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743914)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743914)] set; }
        /// <summary>
        /// Unsigned, so values above int.MaxValue, up to 4294967295, fit without wrapping.
        /// </summary>
        [DispId(1610743915)]
        uint MaxCases { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743915)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743915)] set; }
        /// <summary>
        /// The separator is a BSTR rather than a single char, so the setter accepts strings of any
        /// length.
        /// </summary>
        [DispId(1610743916)]
        string DecimalSeparator { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743916)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743916)] set; }
        [DispId(1610743917)]
        bool FirstRecordIsVariableNames { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743917)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743917)] set; }
        [DispId(1610743918)]
        string MissingDataText { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743918)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743918)] set; }
        [DispId(1610743919)]
        bool SkipBlankLines { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743919)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743919)] set; }
        [DispId(1610743920)]
        string FormatString { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743920)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743920)] set; }
        [DispId(1610743921)]
        string OpenTextDelimiter { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743921)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743921)] set; }
        [DispId(1610743922)]
        string CloseTextDelimiter { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743922)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743922)] set; }
        [DispId(1610743923)]
        string OpenTextDelimiterEscape { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743923)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743923)] set; }
        [DispId(1610743924)]
        string CloseTextDelimiterEscape { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743924)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743924)] set; }
        /// <summary>
        /// SpecialName marks get_MissingDataCode and set_MissingDataCode as the accessors of one
        /// indexed property sharing DispId 1610743925; C# cannot declare a named indexed property,
        /// so callers invoke these methods directly with fieldNb.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743925)][SpecialName]
        double get_MissingDataCode([In] int fieldNb);
        /// <summary>
        /// Writes the double used as the missing-data code for field fieldNb.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743925)][SpecialName]
        void set_MissingDataCode([In] int fieldNb, [In] double val);
    }
}
