/*
 * Declares COM interop interfaces through which managed code drives a binary document object and a
 * companion lookup object that live outside the runtime. Every member is an InternalCall stub, so
 * the runtime marshals each call across COM: strings travel as BSTRs, object values as VARIANTs,
 * and interface-typed values as COM interface pointers wrapped in runtime callable wrappers. Both
 * interfaces are dual, so callers may bind through the vtable, which depends on member declaration
 * order, or through IDispatch, which depends on the DispIDs. BinaryDocument instances come back
 * from get_ItemByRevision on the lookup interface and from the document's own Clone methods.
 */
namespace TalreRix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport with this GUID makes the runtime treat the interface as an existing COM interface
    /// with that IID, so the GUID must match the native type library or QueryInterface fails.
    /// Because it is dual, the declaration order of the members below fixes their vtable slots,
    /// including getter before setter, so members must not be reordered or inserted.
    /// </summary>
    [ComImport()]
    [GuidAttribute("86C68D74-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface BinaryDocument
    {
        
        /// <summary>
        /// DispID 0 is the standard default-member ID, so a late-bound caller that uses the object
        /// as a plain value reads or writes Name.
        /// </summary>
        [DispIdAttribute(0)]
        string Name
        {
            // Getter and setter share the property's DispID; IDispatch tells them apart by the get
            // or put invoke flag, not by separate IDs.
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(0)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(0)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// DispIDs follow a fixed pattern: a property with both accessors is followed by a gap of
        /// two, a get-only property or method by one, as Description at 1610743810 then
        /// AccessControlList at 1610743812 and ID at 1610743813 show; each must match the type
        /// library exactly.
        /// </summary>
        [DispIdAttribute(1610743810)]
        string Description
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743810)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743810)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Only a getter is declared, so this interface offers no way to replace the list; the
        /// returned interface pointer is wrapped in a runtime callable wrapper held by the caller.
        /// </summary>
        [DispIdAttribute(1610743812)]
        AccessControlList AccessControlList
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743812)]
            get;
        }
        
        [DispIdAttribute(1610743813)]
        int ID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743813)]
            get;
        }
        
        [DispIdAttribute(1610743814)]
        string Path
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743814)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743814)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// IndexerName renames the C# indexer so COM and reflection see a parameterized property
        /// PathEx taking AllPaths; from C# it is read as doc[true] or doc[false]. All indexers of a
        /// C# type must share one name, so the other parameterized properties below are declared as
        /// explicit get_ and set_ methods instead.
        /// </summary>
        [IndexerNameAttribute("PathEx")]
        [DispIdAttribute(1610743816)]
        string this[[InAttribute()] bool AllPaths]
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743816)]
            get;
        }
        
        [DispIdAttribute(1610743817)]
        string FullPath
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743817)]
            get;
        }
        
        /// <summary>
        /// On a ComImport interface bool marshals by default as VARIANT_BOOL, where true travels as
        /// -1 and false as 0; the same holds for every bool parameter and result here.
        /// </summary>
        [DispIdAttribute(1610743818)]
        bool AutoSave
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743818)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743818)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove();
        
        /// <summary>
        /// RemoveInfo is passed as a COM interface pointer rather than as separate arguments;
        /// passing null sends a null pointer.
        /// </summary>
        [DispIdAttribute(1610743821)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveEx([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RemoveInfo RemoveInfo);
        
        [DispIdAttribute(1610743822)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        
        [DispIdAttribute(1610743823)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveEx([InAttribute()] [MarshalAs(UnmanagedType.Interface)] BinaryDocumentUpdateInfo UpdateInfo);
        
        /// <summary>
        /// Returns a new wrapped BinaryDocument; a null Name marshals as a null BSTR, and the two
        /// flags travel as VARIANT_BOOL.
        /// </summary>
        [DispIdAttribute(1610743824)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        BinaryDocument Clone([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Name, [InAttribute()] bool SamePermission, [InAttribute()] bool SamePlacement);
        
        [DispIdAttribute(1610743825)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        BinaryDocument CloneEx([InAttribute()] [MarshalAs(UnmanagedType.Interface)] CloneInfo CloneInfo);
        
        [DispIdAttribute(1610743826)]
        string Type
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743826)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743826)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// SpecialName, the get_ prefix and the DispID shared with set_Param pair these two methods
        /// into one COM property Param keyed by Name, which C# can only express this way; from C#
        /// they are ordinary method calls. The VARIANT result is converted to the matching managed
        /// type, so a VT_BSTR arrives as string and a VT_I4 as int.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispIdAttribute(1610743828)]
        object get_Param([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Value is packed into a VARIANT according to its runtime type, so an int is sent as VT_I4
        /// and null as VT_EMPTY.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispIdAttribute(1610743828)]
        void set_Param([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Name, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object Value);
        
        /// <summary>
        /// Refresh and RefreshEx take the same flag and differ only in result: a VARIANT_BOOL here,
        /// a RefreshResult value below.
        /// </summary>
        [DispIdAttribute(1610743830)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Refresh([InAttribute()] bool CheckLastModifiedTime);
        
        [DispIdAttribute(1610743831)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        RefreshResult RefreshEx([InAttribute()] bool CheckLastModifiedTime);
        
        /// <summary>
        /// Format is optional with a default of 0, so a C# caller may omit it and a boxed int 0 is
        /// sent as a VT_I4 VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispIdAttribute(1610743832)]
        object get_Content([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(0)] [MarshalAs(UnmanagedType.Struct)] object Format);
        
        /// <summary>
        /// Format comes before Content, matching the COM property put, so a C# caller who wants the
        /// default Format must name the Content argument, e.g. set_Content(Content: x).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispIdAttribute(1610743832)]
        void set_Content([InAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute(0)] [MarshalAs(UnmanagedType.Struct)] object Format, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object Content);
        
        [DispIdAttribute(1610743834)]
        bool Dirty
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743834)]
            get;
        }
        
        [DispIdAttribute(1610743835)]
        string AuditLogReasonForAutoSave
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743835)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743835)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The VARIANT is converted to a managed object of whatever type it holds, so callers must
        /// cast; a SAFEARRAY would arrive as a managed array.
        /// </summary>
        [DispIdAttribute(1610743837)]
        object Placements
        {
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743837)]
            get;
        }
        
        [DispIdAttribute(1610743838)]
        bool ReadOnly
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743838)]
            get;
        }
        
        /// <summary>
        /// Data and DataAsText are separate dispatch properties with their own DispIDs; this one
        /// carries a VARIANT of any type, while DataAsText is fixed to a BSTR.
        /// </summary>
        [DispIdAttribute(1610743839)]
        object Data
        {
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743839)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743839)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispIdAttribute(1610743841)]
        bool Versioning
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743841)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743841)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// A get_ method standing for a read-only parameterized property PathEx2 with four
        /// VARIANT_BOOL flags; no set_PathEx2 is declared.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispIdAttribute(1610743843)]
        string get_PathEx2([InAttribute()] bool AllPaths, [InAttribute()] bool IncludeRoot, [InAttribute()] bool IncludeName, [InAttribute()] bool UseSlashAsSeparator);
        
        [DispIdAttribute(1610743844)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveAs([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string FilePath, [InAttribute()] bool Open);
        
        /// <summary>
        /// Application is passed as an IDispatch pointer, so a managed object given here is exposed
        /// through a COM-callable wrapper; the result is a VARIANT converted to object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743845)]
        object OpenAsNewObject([InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object Application, [InAttribute()] bool SpreadsheetAsStaSpreadsheet);
        
        /// <summary>
        /// Takes the new path and an audit reason in one call, whereas the Path setter carries only
        /// the path.
        /// </summary>
        [DispIdAttribute(1610743846)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChangePath([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Path, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string AuditLogReason);
        
        [DispIdAttribute(1610743847)]
        string DataAsText
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743847)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743847)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1610743849)]
        int Revision
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743849)]
            get;
        }
        
        /// <summary>
        /// Same argument pattern as OpenAsNewObject: an IDispatch pointer plus a VARIANT_BOOL flag,
        /// with a VARIANT result returned as object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispIdAttribute(1610743850)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Open([InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object Application, [InAttribute()] bool Visible);
        
        [DispIdAttribute(1610743851)]
        int ApprovedRevision
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743851)]
            get;
        }
        
        [DispIdAttribute(1610743852)]
        int ApprovedLevel
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743852)]
            get;
        }
        
        [DispIdAttribute(1610743853)]
        RevisionHistory RevisionHistory
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743853)]
            get;
        }
        
        /// <summary>
        /// VersionMajor, VersionMinor and Version are separate dispatch properties, so reading all
        /// three takes three cross-COM calls.
        /// </summary>
        [DispIdAttribute(1610743854)]
        int VersionMajor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743854)]
            get;
        }
        
        [DispIdAttribute(1610743855)]
        int VersionMinor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743855)]
            get;
        }
        
        [DispIdAttribute(1610743856)]
        string Version
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743856)]
            get;
        }
        
        [DispIdAttribute(1610743857)]
        bool HasApprovedRevision
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743857)]
            get;
        }
    }
    
    /// <summary>
    /// A second dual COM interface with its own IID; each member takes a window handle as a 32-bit
    /// int together with a document ID, and get_ItemByRevision is where BinaryDocument wrappers are
    /// obtained by ID and revision.
    /// </summary>
    [ComImport()]
    [GuidAttribute("86C68D76-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface BinaryDocumentSDMSDocuments
    {
        
        /// <summary>
        /// IndexerName Exist turns this indexer into a three-argument COM property Exist; from C#
        /// it reads as lookup[hwnd, id, revision] and returns a VARIANT_BOOL converted to bool.
        /// </summary>
        [IndexerNameAttribute("Exist")]
        [DispIdAttribute(1610743808)]
        bool this[[InAttribute()] int hwnd, [InAttribute()] int BinaryDocumentID, [InAttribute()] int Revision]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743808)]
            get;
        }
        
        /// <summary>
        /// Declared as a get_ method rather than an indexer because the Exist indexer already takes
        /// the same three int parameters, and C# forbids two indexers with one signature.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispIdAttribute(1610743809)]
        BinaryDocument get_ItemByRevision([InAttribute()] int hwnd, [InAttribute()] int BinaryDocumentID, [InAttribute()] int Revision);
        
        /// <summary>
        /// Seen by COM as a read-only parameterized property CheckOut keyed by hwnd and document
        /// ID; its 4-byte int result is returned without conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispIdAttribute(1610743810)]
        int get_CheckOut([InAttribute()] int hwnd, [InAttribute()] int BinaryDocumentID);
        
        /// <summary>
        /// Takes the same hwnd and document ID pair as get_CheckOut and returns nothing.
        /// </summary>
        [DispIdAttribute(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UndoCheckOut([InAttribute()] int hwnd, [InAttribute()] int BinaryDocumentID);
    }
}
