/*
 * Declares the managed side of a COM type library named "TalreRix". The ImportedFromTypeLib
 * attribute marks the assembly as an interop assembly for that library. It holds plain integer
 * enums for record sources, refresh results, report actions, formats and revisions, plus
 * COM-imported interfaces and one creatable class that have no managed bodies. The runtime
 * forwards every call to the native object, so each member is a marshaling contract fixed by its
 * GUID, DispId and MarshalAs attributes, and these must keep matching the registered library.
 * Revision records reach callers through RevisionHistory, which yields RevisionInfo items by index
 * or by enumeration, while Resultset hands out rows one at a time.
 */
[assembly: System.Runtime.InteropServices.ImportedFromTypeLibAttribute("TalreRix")]
[assembly: System.Reflection.AssemblyVersionAttribute("1.0.0.0")]

namespace TalreRix
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// The kind of query text a record source holds. Enum values cross the COM boundary as plain
    /// integers, so renumbering any member changes what the native side reads.
    /// </summary>
    public enum RecordSourceType
    {
        
        swcRecordSourceType_SQL = 0,
        
        swcRecordSourceType_MDX = 1,
    }
    
    /// <summary>
    /// Three result codes, 0 to 2. A test such as result != NoChanged is true for both Changed (1)
    /// and Deleted (2), so code that means only "changed" must compare against Changed exactly.
    /// </summary>
    public enum RefreshResult
    {
        
        swcRefreshResult_NoChanged = 0,
        
        swcRefreshResult_Changed = 1,
        
        swcRefreshResult_Deleted = 2,
    }
    
    /// <summary>
    /// Each value is a distinct bit (1, 2, 4, 8), so several actions can be OR-ed into one int and
    /// tested with a mask. For example, Print | Email gives 9, and 9 &amp; File is 0, so File is
    /// not set.
    /// </summary>
    public enum ReportAction
    {
        
        swcReportAction_Print = 1,
        
        swcReportAction_File = 2,
        
        swcReportAction_Web = 4,
        
        swcReportAction_Email = 8,
    }
    
    /// <summary>
    /// Output formats numbered 0 to 3 in the order listed. These numbers are what the native side
    /// receives, so the order must not change.
    /// </summary>
    public enum ReportFormat
    {
        
        swcReportFormat_PDF = 0,
        
        swcReportFormat_RTF = 1,
        
        swcReportFormat_DOC = 2,
        
        swcReportFormat_HTML = 3,
    }
    
    /// <summary>
    /// FHidden keeps this enum out of type library browsers. It covers the same four destinations
    /// as ReportAction, but numbered 0 to 3 instead of as bits. A direct cast between the two
    /// therefore maps wrongly: Email is 8 in ReportAction but 3 here, and 3 in ReportAction would
    /// be Print | File.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public enum ReportLayoutOutputDestination
    {
        
        swcReportLayoutOutputDestination_Print = 0,
        
        swcReportLayoutOutputDestination_File = 1,
        
        swcReportLayoutOutputDestination_Web = 2,
        
        swcReportLayoutOutputDestination_Email = 3,
    }
    
    /// <summary>
    /// The reply that decides how a report goes on. 0 keeps the default processing, 1 continues
    /// while skipping it, and 2 cancels the report.
    /// </summary>
    public enum ReporterAction
    {
        
        swcContinueWithDefaultProcessing = 0,
        
        swcContinueWithoutDefaultProcessing = 1,
        
        swcCancelReport = 2,
    }
    
    /// <summary>
    /// Special revision numbers that are not contiguous (0, -100, -300). Tests must compare for
    /// exact equality, not by range; a value such as -200 matches none of them.
    /// </summary>
    public enum RevisionConstant
    {
        
        swcLatestRevision = 0,
        
        swcLatestApprovedRevision = -100,
        
        swcUnknownRevision = -300,
    }
    
    /// <summary>
    /// A dual interface (FDual | FDispatchable), so clients can call it through the vtable or
    /// late-bound by DispId. The GUID is its identity for QueryInterface and must match the
    /// registered library.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("86C68D3B-F2D2-11D4-9AD8-00B0D0759467")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface QueryHelper2
    {
        /// <summary>
        /// Every member except CheckQueryInGraphicMode takes a QueryEditorParameters object first.
        /// The second argument names what the edited query belongs to, here an existing
        /// ExternalQuery, and the result comes back as a QueryEditorDisplayResult interface.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        QueryEditorDisplayResult DisplayQueryEditorForExternalQuery([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] QueryEditorParameters Parameters, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] ExternalQuery ExternalQuery);
        
        /// <summary>
        /// Unlike the editors that return a QueryEditorDisplayResult, this one returns the new
        /// ExternalQuery itself. QueryName is marshaled as a BSTR.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        ExternalQuery DisplayQueryEditorForNewExternalQuery([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] QueryEditorParameters Parameters, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] ExternalProfile Profile, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string QueryName);
        
        /// <summary>
        /// Same shape as the defect editor below: the parameters plus the ExternalColumn that the
        /// SQL text is attached to.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        QueryEditorDisplayResult DisplayQueryEditorForFilterSQL([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] QueryEditorParameters Parameters, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] ExternalColumn ExternalColumn);
        
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        QueryEditorDisplayResult DisplayQueryEditorForDefectSQL([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] QueryEditorParameters Parameters, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] ExternalColumn ExternalColumn);
        
        /// <summary>
        /// FHidden removes this member from type library browsers, but it stays callable by DispId.
        /// The order of the attribute lines has no effect.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        QueryEditorDisplayResult DisplayQueryEditorForCauseAndActionSQL([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] QueryEditorParameters Parameters, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] ExternalColumn ExternalColumn);
        
        /// <summary>
        /// Returns a plain bool rather than a display result object, and is hidden like the member
        /// above it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        bool DisplayQueryEditorForWriteBackSQL([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] QueryEditorParameters Parameters, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] ExternalColumn ExternalColumn);
        
        /// <summary>
        /// Name1 and Name2 travel as BSTRs alongside the Monitor. The ByCharID form below
        /// identifies the target with an int CharID instead of names.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        QueryEditorDisplayResult DisplayQueryEditorForDynamicSpec([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] QueryEditorParameters Parameters, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] Monitor Monitor, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string Name1, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string Name2);
        
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        QueryEditorDisplayResult DisplayQueryEditorForDynamicSpecByCharID([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] QueryEditorParameters Parameters, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] Monitor Monitor, [System.Runtime.InteropServices.InAttribute()] int CharID);
        
        /// <summary>
        /// AdditionalVariable is marshaled as a VARIANT (UnmanagedType.Struct). Whatever value is
        /// boxed into the object is converted to the matching VARIANT type for the call.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        QueryEditorDisplayResult DisplayQueryEditorForAdditionalVariableDynamicSpec([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] QueryEditorParameters Parameters, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] Monitor Monitor, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object AdditionalVariable);
        
        /// <summary>
        /// Takes arbitrary data as a VARIANT and answers with a bool. The DispIds here run in
        /// unbroken sequence, and late-bound callers depend on each exact number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        bool CheckQueryInGraphicMode([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object Data);
        
        /// <summary>
        /// Profile and Characteristic both travel as VARIANTs rather than typed interfaces, so the
        /// native side decides which value types it accepts.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        QueryEditorDisplayResult DisplayQueryEditorForStandardProfile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] QueryEditorParameters Parameters, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object Profile, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object Characteristic);
        
        /// <summary>
        /// Label is passed as a VARIANT like the profile arguments above.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        QueryEditorDisplayResult DisplayQueryEditorForLabel([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] QueryEditorParameters Parameters, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object Label);
        
        /// <summary>
        /// The Ex form takes any IDispatch object as its target in place of an ExternalColumn, so
        /// it can accept objects that support only late binding.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        QueryEditorDisplayResult DisplayQueryEditorForCauseAndActionSQLEx([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] QueryEditorParameters Parameters, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.InAttribute()] object TargetObject);
        
        /// <summary>
        /// The IDispatch-target counterpart of DisplayQueryEditorForWriteBackSQL. It returns a bool
        /// like that member, but unlike it this one is not hidden.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        bool DisplayQueryEditorForWriteBackSQLEx([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] QueryEditorParameters Parameters, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.InAttribute()] object TargetObject);
    }
    
    /// <summary>
    /// A dual interface with two members that post and fetch Message objects as COM interface
    /// pointers.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("86C68CE4-F2D2-11D4-9AD8-00B0D0759467")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface QueueManager
    {
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        void PostMessage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] Message Message);
        
        /// <summary>
        /// Flag is passed by value as an int; what it selects is decided by the native
        /// implementation. The returned Message is marshaled as an interface pointer.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        Message GetMessage([System.Runtime.InteropServices.InAttribute()] int Flag);
    }
    
    /// <summary>
    /// FCanCreate marks the class as creatable through its CLSID, and ComImport makes the runtime
    /// create the native object when the class is constructed with new. ClassInterfaceType.None
    /// means no class interface is generated, so late-bound clients reach the members only through
    /// the interfaces it implements.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("6AC905AB-F2D2-11D4-9AD8-00B0D0759467")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class ReportOptionInfoClass : _ReportOptionInfo, ReportOptionInfo
    {
        
        /// <summary>
        /// The extern methods have no body, and the runtime routes each call to the COM object.
        /// Option travels as a VARIANT, and ReportLayout is a byte array marshaled as a SAFEARRAY
        /// of VT_UI1, passed by reference to match the native pointer parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        public virtual extern void Open([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object Option, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] [System.Runtime.InteropServices.InAttribute()] ref byte[] ReportLayout);
        
        /// <summary>
        /// The getter and setter share DispId 1610743824 because COM treats them as the get and put
        /// accessors of one property. The recipients come back as a SAFEARRAY of BSTR, converted to
        /// string[].
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        public virtual extern string[] get_SMTPRecipients();
        
        /// <summary>
        /// The put accessor takes the SAFEARRAY of BSTR by reference, as the native signature
        /// expects a pointer to the array.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        public virtual extern void set_SMTPRecipients([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)] [System.Runtime.InteropServices.InAttribute()] ref string[] Recipients);
        
        /// <summary>
        /// Returns the file name as a BSTR produced by the native object; the managed side does no
        /// work of its own here.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
        public virtual extern string GenerateOutputFileName();
    }
    
    /// <summary>
    /// A row reader. FieldsCount gives the number of columns, IsEOF reports when rows are
    /// exhausted, MoveNext advances, the indexer or Values reads the current row, and Close
    /// releases it.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("86C68CE9-F2D2-11D4-9AD8-00B0D0759467")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface Resultset
    {
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        int FieldsCount
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        bool IsEOF
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        void MoveNext();
        
        /// <summary>
        /// IndexerName("Value") makes the indexer appear to COM and to other .NET languages as a
        /// property named Value, while C# callers still write rs[i]. Each field arrives as a
        /// VARIANT converted to object.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Value")]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        object this[[System.Runtime.InteropServices.InAttribute()] int Index] {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            get;
        }
        
        /// <summary>
        /// Returns the whole current row at once as a SAFEARRAY of VARIANT, one object per field.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        object[] Values
        {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_VARIANT)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        void Close();
    }
    
    /// <summary>
    /// A collection of RevisionInfo records that also supports foreach through IEnumerable.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("86C68DA9-F2D2-11D4-9AD8-00B0D0759467")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface RevisionHistory : System.Collections.IEnumerable
    {
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        int Count
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
        }
        
        /// <summary>
        /// DispId -4 is the standard COM new-enum member, and the custom marshaler wraps the native
        /// enumerator as a .NET IEnumerator. The new modifier re-declares IEnumerable.GetEnumerator
        /// with the same signature so these attributes can be attached. FRestricted hides the
        /// member from script callers.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshale" +
            "r, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
            "d50a3a")]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 makes the indexer the default member, so late-bound clients can index the
        /// collection object directly. Whether Index starts at 0 or 1 is set by the native
        /// collection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        RevisionInfo this[[System.Runtime.InteropServices.InAttribute()] int Index] {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            get;
        }
    }
    
    /// <summary>
    /// A read-only record describing one revision. All members are get-only properties and are
    /// fetched from the native object on each access.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("86C68DA8-F2D2-11D4-9AD8-00B0D0759467")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface RevisionInfo
    {
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        int Revision
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
        }
        
        /// <summary>
        /// The version appears twice: as the integers VersionMajor and VersionMinor here, and as
        /// the Version string below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        int VersionMajor
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        int VersionMinor
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        string Version
        {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            get;
        }
        
        /// <summary>
        /// The author is given both as a numeric UserID and as the User name string below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        int UserID
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        string User
        {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            get;
        }
        
        /// <summary>
        /// CreationTime is marshaled from a COM DATE to a DateTime, so callers receive a typed
        /// value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        System.DateTime CreationTime
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        string ChangeReason
        {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        string Approver
        {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            get;
        }
        
        /// <summary>
        /// Like the author fields, the approver is given both as a name and as this numeric ID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        int ApproverID
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        int ApprovedLevel
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        int ApprovalType
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        string ApprovalTypeName
        {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
            get;
        }
        
        /// <summary>
        /// ApprovedTime comes back as a VARIANT object rather than a DateTime like CreationTime.
        /// Callers must test its runtime type, for example with "is DateTime", before converting
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        object ApprovedTime
        {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        string ApprovalReason
        {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
            get;
        }
        
        /// <summary>
        /// A bool flag read directly from the native record.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        bool Broken
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
            get;
        }
    }
}
