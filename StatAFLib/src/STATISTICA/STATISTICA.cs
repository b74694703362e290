/*
 * Declares the enums and COM interfaces that managed code uses to drive an external application
 * through its automation model. _Application hands out the other interfaces: Spreadsheets yields a
 * StaDocuments collection whose New creates a document, AddProgressBar yields a ProgressBar
 * carrying every _ProgressBar member, and RouteOutput2 yields an ApplicationOutput whose Visible
 * can only be set. No member has a body, so each call goes through COM interop, with object
 * arguments and results marshalled as VARIANT or IDispatch. Enum values cross the boundary as
 * plain ints, so their order fixes their meaning.
 */
using StatAFLib.Properties;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace STATISTICA
{
    /// <summary>
    /// Values count up from 0 in the listed order, for example scSTA = 0, scXLS = 6, scTXT = 13 and
    /// scYAML = 30, so inserting or reordering a member shifts every later number.
    /// </summary>
    [TypeIdentifier("C9E29000-3D45-11D4-9FF4-00C04FA0D540", "STATISTICA.FileFormat")]
    public enum FileFormat : int
    {
        scSTA, scSTG, scSTR, scSTW, scSMX, scSTA5, scXLS, scXLSX, scDBF, scPOR, scWK1, scWK3, scWQ1, scTXT, scHTML, scRTF,
        scXML, scBMP, scJPG, scPNG, scWMF, scGIF, scXMLVerbose, scXMLOld, scEMF, scTIFF, scXMLVerbose2, scSVG, scSTACompressed, scSTACompressedBase64, scYAML
    }

    /// <summary>
    /// Numbered in order: scDouble = 0, scText = 1, scInteger = 2, scByte = 3.
    /// </summary>
    [TypeIdentifier("C9E29000-3D45-11D4-9FF4-00C04FA0D540", "STATISTICA.VariableType")]
    public enum VariableType : int
    {
        scDouble, scText, scInteger, scByte
    }

    /// <summary>
    /// ComImport with a Guid ties this interface to a COM IID, and TypeIdentifier lets the runtime
    /// treat it as equivalent to other declarations of the same type; only a setter is declared, so
    /// Visible cannot be read through it.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("C9E2A08C-3D45-11D4-9FF4-00C04FA0D540")]
    public interface ApplicationOutput
    {
        [DispId(1610743809)]
        bool Visible
        {
            // InternalCall without a body means the runtime forwards the call to the COM object
            // rather than running managed code.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Only Count is declared here; iteration over the areas comes through IEnumerable.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [DefaultMember("Item")]
    [Guid("C9E2A009-3D45-11D4-9FF4-00C04FA0D540")]
    public interface Areas : System.Collections.IEnumerable
    {
        [DispId(1610743811)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743811)]
            get;
        }
    }

    /// <summary>
    /// DefaultMember and DispId 0 make Value the default property, so late-bound access to a range
    /// without a member name reaches Value.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("C9E2A008-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Value")]
    public interface Range : System.Collections.IEnumerable
    {
        [DispId(0)]
        object Value
        {
            // UnmanagedType.Struct on an object marshals it as a VARIANT, so Value can carry
            // numbers, text or arrays in either direction.
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Text is read-only here, unlike Value, which also has a setter.
        /// </summary>
        [DispId(1610743810)]
        string Text
        {
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743861)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743895)]
        void AutoFit();
    }

    /// <summary>
    /// New takes an optional VARIANT that callers may leave out, and returns a bare IDispatch
    /// object that the caller must cast or use late-bound.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("C9E2A01A-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Item")]
    public interface StaDocuments : System.Collections.IEnumerable
    {
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object New([In][Optional][MarshalAs(UnmanagedType.Struct)] object Parameter);
    }
    /// <summary>
    /// Root automation interface; its default member is the Name string.
    /// </summary>
    [ComImport]
    [Guid("C9E2A000-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeIdentifier]
    [DefaultMember("Name")]
    public interface _Application
    {
        [DispId(0)]
        string Name
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743827)]
        StaDocuments Spreadsheets
        {
            [DispId(1610743827)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// When left out, the counter runs from 1 to 100 with a cancel button and no cycling; the
        /// returned ProgressBar exposes the _ProgressBar members.
        /// </summary>
        [DispId(1610743875)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProgressBar AddProgressBar([In][MarshalAs(UnmanagedType.BStr)] string Name, [In] int MinCounter = 1,
            [In] int MaxCounter = 100, [In] bool IncludeCancelButton = true, [In] bool Cycle = false);

        [DispId(1610743886)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object SelectSpreadsheetDialog([In] bool RequireInputSpreadsheet);

        /// <summary>
        /// Returned untyped as IDispatch, so callers reach its members late-bound.
        /// </summary>
        [DispId(1610743927)]
        object DebugLog
        {
            [DispId(1610743927)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// This method and StaSpreadsheetFromSpreadsheet convert in opposite directions between an
        /// IDispatch spreadsheet object and the _Spreadsheet interface.
        /// </summary>
        [DispId(1610743953)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet SpreadsheetFromStaSpreadsheet([In]
        [MarshalAs(UnmanagedType.IDispatch)] object staSpreadsheet);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743954)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object StaSpreadsheetFromSpreadsheet([In]
        [MarshalAs(UnmanagedType.Interface)] _Spreadsheet Spreadsheet);

        [DispId(1610743955)]
        object Collection
        {
            [DispId(1610743955)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// docs travels as a VARIANT; arguments carrying DefaultParameterValue take those values
        /// when omitted, while Location and itemTitle have no default and are passed as missing.
        /// </summary>
        [DispId(1610743990)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ApplicationOutput RouteOutput2([In][MarshalAs(UnmanagedType.Struct)] object docs,
            [In][Optional][DefaultParameterValue("STATISTICA Application")]
            [MarshalAs(UnmanagedType.BStr)] string topFolderName, [In][Optional][DefaultParameterValue(false)] bool makeNewTopFolder,
            [In][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] string subFolderName,
            [In][Optional][DefaultParameterValue(false)] bool makeNewSubFolder, [In][Optional][DefaultParameterValue(false)] bool newMultipleWorkbook,
            [In][Optional] [MarshalAs(UnmanagedType.Struct)] object Location, [In][Optional] [MarshalAs(UnmanagedType.Struct)] object itemTitle);

        /// <summary>
        /// All four strings are required and are marshalled as BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743999)]
        void AddAnalysisWarning([In][MarshalAs(UnmanagedType.BStr)] string Message, [In][MarshalAs(UnmanagedType.BStr)] string name1, [In][MarshalAs(UnmanagedType.BStr)] string name2,
[In][MarshalAs(UnmanagedType.BStr)] string macrodetails);
    }

    /// <summary>
    /// Name and CurrentCounter can be read and written, Cancelled can only be read, and Remove and
    /// EnablePumpPolling act on the bar itself.
    /// </summary>
    [ComImport]
    [Guid("C9E2A058-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeIdentifier]
    public interface _ProgressBar
    {
        [DispId(1610743810)]
        string Name
        {
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610743814)]
        int CurrentCounter
        {
            [DispId(1610743814)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743814)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Value defaults to a step of 1 when the caller omits it.
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IncreaseCounter([In] int Value = 1);

        [DispId(1610743818)]
        bool Cancelled
        {
            [DispId(1610743818)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove();

        [DispId(1610743822)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnablePumpPolling([In] bool b);
    }

    /// <summary>
    /// Adds no members and carries its own IID, while inheriting every _ProgressBar member; this is
    /// the type AddProgressBar returns.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("C9E2A059-3D45-11D4-9FF4-00C04FA0D540")]
    public interface ProgressBar : _ProgressBar
    {
    }
}
