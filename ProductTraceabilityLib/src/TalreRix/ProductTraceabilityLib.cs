/*
 * Declares managed views of COM objects so .NET code can call a server's profiles, queries,
 * columns, labels, icons, monitors and batch lookups. A profile gives a collection of queries.
 * Each query gives a collection of columns, and each column points back to its query through
 * Parent. Columns and labels both carry a traceability role and an aggregation type, which come
 * from the enums near the end. The helper interface finds batches by internal ID, by user-defined
 * ID, by date or by date range. Every interface is a ComImport type with no managed bodies, so
 * every call goes through runtime stubs to the COM server.
 */
namespace TalreRix {
    /// <summary>
    /// ComImport with TypeIdentifier makes this an embedded interop type. The runtime matches it to
    /// the COM interface by its Guid, and not by the assembly that declares it. The declaration
    /// order of members and their DispIds must match the server's definition, because callers reach
    /// the server by slot and dispatch ID. Reordering, inserting or renumbering members would send
    /// calls to the wrong server member.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Reflection.DefaultMember("Name")]
    [System.Runtime.InteropServices.Guid("86C68CA0-F2D2-11D4-9AD8-00B0D0759467")]
    public interface ExternalColumn {
        
        /// <summary>
        /// DispId(0) makes Name the COM default value. The DefaultMember attribute on the interface
        /// names the same member for late-bound callers that give no member name, so a column used
        /// as a bare value resolves to its name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        string Name {
            // InternalCall means this accessor has no IL body; the runtime supplies a stub that
            // forwards to the COM object. The BStr return tells the marshaler to turn the server's
            // BSTR into a managed string.
            [System.Runtime.InteropServices.DispId(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Readable and writable, unlike Name, which this interface exposes only as a getter. The
        /// setter sends the value as a BSTR marked In, so the server receives a copy and no changes
        /// flow back to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        string TargetName {
            [System.Runtime.InteropServices.DispId(1610743809)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1610743809)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The enum crosses COM as its underlying integer. Assigning a value outside the members of
        /// ExternalColumnTargetType still compiles, and the server decides whether to accept it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        ExternalColumnTargetType TargetType {
            [System.Runtime.InteropServices.DispId(1610743812)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743812)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Filterable and FilterRequired are separate flags with their own DispIds. Nothing in this
        /// declaration stops FilterRequired from being set while Filterable is false; any such rule
        /// belongs to the server.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743842)]
        bool Filterable {
            [System.Runtime.InteropServices.DispId(1610743842)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743842)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610743846)]
        bool FilterRequired {
            [System.Runtime.InteropServices.DispId(1610743846)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743846)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Read-only back-reference to the query that owns the column. The Interface marshaling
        /// returns a COM interface pointer wrapped as ExternalQuery, so a caller can walk up from a
        /// column to its query and down again through Columns.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743859)]
        ExternalQuery Parent {
            [System.Runtime.InteropServices.DispId(1610743859)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Shares the ProductTraceabilityRole enum with Label.ProductTraceabilityRole. A
        /// default-initialised role value is 0, which is swcProductTraceabilityRole_None.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743885)]
        ProductTraceabilityRole ProductTraceabilityRole {
            [System.Runtime.InteropServices.DispId(1610743885)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743885)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Uses the same enum as Label.ProductTraceabilityAggregationType. That enum has no member
        /// for 0, so a default-initialised value names no aggregation.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743887)]
        ProductTraceabilityAggregationType ProductTraceabilityAggregationType {
            [System.Runtime.InteropServices.DispId(1610743887)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743887)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }

    /// <summary>
    /// TypeIdentifier with a scope and a name lets the runtime treat this enum as equivalent to the
    /// same-named enum embedded in other assemblies, so values pass between them without
    /// conversion. The members run without gaps from 0 to 20. Their numbers must stay as they are,
    /// because the server reads the integer and not the name.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("8ECC61C4-F2D2-11D4-9AD8-00B0D0759467", "TalreRix.ExternalColumnTargetType")]
    public enum ExternalColumnTargetType {
        
        swcDataColumn = 0,
        
        swcVariableColumn = 1,
        
        swcAttributeColumn = 2,
        
        swcAggregatedAttributeColumn = 3,
        
        swcAttributeCountColumn = 4,
        
        swcLabelColumn = 5,
        
        swcTimeStampColumn = 6,
        
        swcSampleSizeColumn = 7,
        
        swcSampleIDColumn = 8,
        
        swcPieceIDColumn = 9,
        
        swcCauseColumn = 10,
        
        swcActionColumn = 11,
        
        swcCommentColumn = 12,
        
        swcIncludeExcludeColumn = 13,
        
        swcSpecification = 14,
        
        swcProcessID = 15,
        
        swcSetName = 16,
        
        swcAggregatedVariableColumn = 17,
        
        swcAggregatedRangeColumn = 18,
        
        swcAggregatedSDColumn = 19,
        
        swcAggregatedSampleSizeColumn = 20,
    }

    /// <summary>
    /// A COM collection of ExternalColumn objects. It exposes a count, an enumerator and a default
    /// indexer, so it supports both foreach and indexed access.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("86C68CA1-F2D2-11D4-9AD8-00B0D0759467")]
    public interface ExternalColumns : System.Collections.IEnumerable {
        
        /// <summary>
        /// The number of items as the server reports it at the time of the call. The collection can
        /// change between calls, so a count read before a loop need not match the items reached
        /// later.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        int Count {
            [System.Runtime.InteropServices.DispId(1610743808)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// DispId(-4) is the standard COM dispatch ID for a new enumerator. The custom marshaler
        /// wraps the server's IEnumVARIANT as a managed IEnumerator, which is how foreach over this
        /// collection reaches the server. The new modifier redeclares IEnumerable.GetEnumerator so
        /// that this marshaling applies.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custo" +
            "mMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The default indexer (DispId 0) takes its key as a VARIANT (UnmanagedType.Struct). Any
        /// boxed value is forwarded unchanged, and the server decides which kinds of key it accepts
        /// and what it does with an unknown one.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        ExternalColumn this[[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index] {
            [System.Runtime.InteropServices.DispId(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// A profile with a name, a read-only integer ID, an access control list and a collection of
    /// queries. Like ExternalColumn, it makes Name its default member through both DispId(0) and
    /// DefaultMember.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Reflection.DefaultMember("Name")]
    [System.Runtime.InteropServices.Guid("86C68C95-F2D2-11D4-9AD8-00B0D0759467")]
    public interface ExternalProfile {
        
        [System.Runtime.InteropServices.DispId(0)]
        string Name {
            [System.Runtime.InteropServices.DispId(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-only. The Interface marshaling returns the server's COM object wrapped in the
        /// AccessControlList interface rather than a copied value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        AccessControlList AccessControlList {
            [System.Runtime.InteropServices.DispId(1610743812)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-only, so callers cannot assign an ID; only the server sets it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743813)]
        int ID {
            [System.Runtime.InteropServices.DispId(1610743813)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Entry point from a profile down to its queries. Each ExternalQuery reached through it
        /// then exposes Columns, which completes the path from profile to query to column.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743840)]
        ExternalQueries Queries {
            [System.Runtime.InteropServices.DispId(1610743840)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// A collection of ExternalQuery objects. It follows the same pattern as ExternalColumns and
    /// adds a lookup by integer ID.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("86C68C9E-F2D2-11D4-9AD8-00B0D0759467")]
    public interface ExternalQueries : System.Collections.IEnumerable {
        
        /// <summary>
        /// The item count as the server reports it at the time of the call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        int Count {
            [System.Runtime.InteropServices.DispId(1610743808)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Same enumerator bridge as ExternalColumns.GetEnumerator: DISPID_NEWENUM, with
        /// IEnumVARIANT marshaled as IEnumerator for foreach.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custo" +
            "mMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Default indexer with a VARIANT key. The server decides how the key is interpreted, so
        /// passing an int here is not the same call as get_ItemByID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        ExternalQuery this[[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index] {
            [System.Runtime.InteropServices.DispId(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Declared as an ordinary method, so C# callers write queries.get_ItemByID(id). In Icons
        /// and Labels the same name arises from an indexer renamed with IndexerName, and callers
        /// use bracket syntax there. The ID is a plain int marshaled by value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743813)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ExternalQuery get_ItemByID([System.Runtime.InteropServices.In()] int ID);
    }

    /// <summary>
    /// A named query that exposes its columns and a read-only integer ID. Name is its default
    /// member.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Reflection.DefaultMember("Name")]
    [System.Runtime.InteropServices.Guid("86C68C9F-F2D2-11D4-9AD8-00B0D0759467")]
    public interface ExternalQuery {
        
        [System.Runtime.InteropServices.DispId(0)]
        string Name {
            [System.Runtime.InteropServices.DispId(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Returns the column collection for this query. Each column in it reports this query as
        /// its Parent.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743816)]
        ExternalColumns Columns {
            [System.Runtime.InteropServices.DispId(1610743816)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-only. Its type matches the int that ExternalQueries.get_ItemByID takes.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743820)]
        int ID {
            [System.Runtime.InteropServices.DispId(1610743820)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// Every nonzero member is a distinct power of two from 1 to 256, so each one occupies its own
    /// bit, and swcNone is 0. The enum has no Flags attribute, so ToString on a combined value such
    /// as 3 (swcCharacteristic | swcProfile) prints "3" rather than a list of names. Bit tests must
    /// use the &amp; operator.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("8ECC61C4-F2D2-11D4-9AD8-00B0D0759467", "TalreRix.FolderObjectType")]
    public enum FolderObjectType {
        
        swcNone = 0,
        
        swcCharacteristic = 1,
        
        swcProfile = 2,
        
        swcMonitor = 4,
        
        swcFolder = 8,
        
        swcDashboard = 16,
        
        swcTaskset = 32,
        
        swcLabel = 64,
        
        swcBinaryDocument = 128,
        
        swcStandardProfileSequence = 256,
    }

    /// <summary>
    /// An icon with a name, a read-only ID, a format type and a data payload. Name is its default
    /// member.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Reflection.DefaultMember("Name")]
    [System.Runtime.InteropServices.Guid("86C68CCD-F2D2-11D4-9AD8-00B0D0759467")]
    public interface Icon {
        
        [System.Runtime.InteropServices.DispId(0)]
        string Name {
            [System.Runtime.InteropServices.DispId(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610743810)]
        int ID {
            [System.Runtime.InteropServices.DispId(1610743810)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Uses IconType, whose four members run from 0 to 3.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        IconType Type {
            [System.Runtime.InteropServices.DispId(1610743812)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743812)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Data crosses COM as a VARIANT in both directions. Nothing in this declaration fixes the
        /// element type it holds, so callers must check the runtime type of the object returned
        /// before using it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743816)]
        object Data {
            [System.Runtime.InteropServices.DispId(1610743816)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.InteropServices.DispId(1610743816)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
    }

    /// <summary>
    /// An integer-backed format enum matched to the type library through TypeIdentifier. Its
    /// numbers must not change.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("8ECC61C4-F2D2-11D4-9AD8-00B0D0759467", "TalreRix.IconType")]
    public enum IconType {
        
        swcICO = 0,
        
        swcBMP = 1,
        
        swcJPG = 2,
        
        swcPNG = 3,
    }

    /// <summary>
    /// A collection of Icon objects. Unlike ExternalColumns and ExternalQueries, it redeclares
    /// neither Count nor GetEnumerator. Enumeration relies on the inherited IEnumerable contract,
    /// and lookup uses the ID indexer.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("86C68CCC-F2D2-11D4-9AD8-00B0D0759467")]
    public interface Icons : System.Collections.IEnumerable {
        
        /// <summary>
        /// IndexerName makes the compiled accessor get_ItemByID while C# callers still write
        /// icons[id]. The DispId is not 0, so this indexer is not the COM default member.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743811)]
        [System.Runtime.CompilerServices.IndexerName("ItemByID")]
        Icon this[[System.Runtime.InteropServices.In()] int ID] {
            [System.Runtime.InteropServices.DispId(1610743811)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// A label with a name, a read-only ID, a LabelType, and the same traceability role and
    /// aggregation settings that ExternalColumn carries. Name is its default member.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Reflection.DefaultMember("Name")]
    [System.Runtime.InteropServices.Guid("86C68CBA-F2D2-11D4-9AD8-00B0D0759467")]
    public interface Label {
        
        [System.Runtime.InteropServices.DispId(0)]
        string Name {
            [System.Runtime.InteropServices.DispId(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-only, so only the server assigns it. Its int type matches the argument of the
        /// Labels indexer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        int ID {
            [System.Runtime.InteropServices.DispId(1610743810)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A settable LabelType, sent to the server as its integer value. The numbers 0 to 6 are
        /// the contract.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743811)]
        LabelType Type {
            [System.Runtime.InteropServices.DispId(1610743811)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743811)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// The same role enum as ExternalColumn.ProductTraceabilityRole, so one mapping of roles
        /// serves both labels and columns.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743841)]
        ProductTraceabilityRole ProductTraceabilityRole {
            [System.Runtime.InteropServices.DispId(1610743841)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743841)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Defaults to 0, which names no member of ProductTraceabilityAggregationType, so a value
        /// should be assigned explicitly before it is sent.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743843)]
        ProductTraceabilityAggregationType ProductTraceabilityAggregationType {
            [System.Runtime.InteropServices.DispId(1610743843)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743843)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }

    /// <summary>
    /// Pairs a Label with a string value. The Label is read-only and the Value can be set.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("86C68D69-F2D2-11D4-9AD8-00B0D0759467")]
    public interface LabelData {
        
        /// <summary>
        /// Returned as a COM interface pointer, so it is the server's Label object; renaming it
        /// changes the label itself.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        Label Label {
            [System.Runtime.InteropServices.DispId(1610743808)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The value travels as a BSTR both ways. On set, the In attribute means the server
        /// receives a copy and nothing is written back into the caller's string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        string Value {
            [System.Runtime.InteropServices.DispId(1610743809)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1610743809)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    /// Numbered from 0 to 6 without gaps. These integers are what Label.Type sends and receives.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("8ECC61C4-F2D2-11D4-9AD8-00B0D0759467", "TalreRix.LabelType")]
    public enum LabelType {
        
        swcSample = 0,
        
        swcPiece = 1,
        
        swcDefect = 2,
        
        swcCause = 3,
        
        swcAction = 4,
        
        swcComment = 5,
        
        swcInclude = 6,
    }

    /// <summary>
    /// A collection of Label objects with the same shape as Icons: an inherited IEnumerable plus an
    /// indexer renamed to ItemByID.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("86C68CBB-F2D2-11D4-9AD8-00B0D0759467")]
    public interface Labels : System.Collections.IEnumerable {
        
        /// <summary>
        /// C# callers write labels[id], the compiled accessor is get_ItemByID, and the key is a
        /// plain int rather than a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743811)]
        [System.Runtime.CompilerServices.IndexerName("ItemByID")]
        Label this[[System.Runtime.InteropServices.In()] int ID] {
            [System.Runtime.InteropServices.DispId(1610743811)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Global options exposed as a COM object. Only one option is declared, and it is readable and
    /// writable.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("86C68D0D-F2D2-11D4-9AD8-00B0D0759467")]
    public interface MiscGlobalOptions {
        
        /// <summary>
        /// A bool in a COM interop signature is marshaled by default as VARIANT_BOOL, where true
        /// crosses as -1 and false as 0.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743820)]
        bool SortSystemViewByDefault {
            [System.Runtime.InteropServices.DispId(1610743820)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743820)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }

    /// <summary>
    /// The only member is a name, which DispId(0) and DefaultMember make the default value.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Reflection.DefaultMember("Name")]
    [System.Runtime.InteropServices.Guid("86C68C94-F2D2-11D4-9AD8-00B0D0759467")]
    public interface Monitor {
        
        [System.Runtime.InteropServices.DispId(0)]
        string Name {
            [System.Runtime.InteropServices.DispId(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    /// Members run from 1 to 10, and no member has the value 0. As a result
    /// default(ProductTraceabilityAggregationType), and any uninitialised field of this type, holds
    /// 0, which Enum.IsDefined reports as false.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("8ECC61C4-F2D2-11D4-9AD8-00B0D0759467", "TalreRix.ProductTraceabilityAggregationType")]
    public enum ProductTraceabilityAggregationType {
        
        swcProductTraceabilityAggregationType_Mean = 1,
        
        swcProductTraceabilityAggregationType_Median = 2,
        
        swcProductTraceabilityAggregationType_Mode = 3,
        
        swcProductTraceabilityAggregationType_StdDev = 4,
        
        swcProductTraceabilityAggregationType_Sum = 5,
        
        swcProductTraceabilityAggregationType_Min = 6,
        
        swcProductTraceabilityAggregationType_Max = 7,
        
        swcProductTraceabilityAggregationType_All = 8,
        
        swcProductTraceabilityAggregationType_First = 9,
        
        swcProductTraceabilityAggregationType_Last = 10,
    }

    /// <summary>
    /// Batch lookups and a unit-operation association, each forwarded to the server. Most results
    /// are returned as VARIANTs, so their runtime types are known only after the call.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("86C68D61-F2D2-11D4-9AD8-00B0D0759467")]
    public interface ProductTraceabilityHelper {
        
        /// <summary>
        /// IndexerName gives callers helper[obj] syntax over a compiled get_AssociatedUnitOperation
        /// accessor. Both the key and the result are VARIANTs, so any boxed value can be passed and
        /// the result must be type-checked.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        [System.Runtime.CompilerServices.IndexerName("AssociatedUnitOperation")]
        object this[[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Object] {
            [System.Runtime.InteropServices.DispId(1610743808)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
        }

        /// <summary>
        /// Searches by a user-defined string ID and returns a VARIANT rather than a typed
        /// collection. The result may hold more than one batch, and callers must inspect its
        /// runtime type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object FindBatches([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserDefinedBatchId);

        /// <summary>
        /// Looks a batch up by its internal int ID and, unlike FindBatches, returns a typed Batch
        /// interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Batch FindBatchById([System.Runtime.InteropServices.In()] int InternalBatchId);

        /// <summary>
        /// The DateTime argument is a VARIANT. A boxed System.DateTime passed here marshals as a
        /// COM DATE value, and the unit operation is chosen by its int ID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743811)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object FindUnitOpBatchesByDate([System.Runtime.InteropServices.In()] int UnitOpId, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object DateTime);

        /// <summary>
        /// Both time bounds are VARIANTs, and IncludePartialMatches is the last argument. Which
        /// batches count as partial matches is decided by the server; the flag only chooses whether
        /// they are returned.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object FindUnitOpBatchesByDateRange([System.Runtime.InteropServices.In()] int UnitOpId, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object StartTime, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object StopTime, [System.Runtime.InteropServices.In()] bool IncludePartialMatches);
    }

    /// <summary>
    /// Numbered from 0 to 8, and 0 is swcProductTraceabilityRole_None. A default-initialised role
    /// is therefore a named member, unlike ProductTraceabilityAggregationType.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("8ECC61C4-F2D2-11D4-9AD8-00B0D0759467", "TalreRix.ProductTraceabilityRole")]
    public enum ProductTraceabilityRole {
        
        swcProductTraceabilityRole_None = 0,
        
        swcProductTraceabilityRole_Measurement = 1,
        
        swcProductTraceabilityRole_BatchId = 2,
        
        swcProductTraceabilityRole_PreviousBatchId = 3,
        
        swcProductTraceabilityRole_Annotation = 4,
        
        swcProductTraceabilityRole_StartTime = 5,
        
        swcProductTraceabilityRole_StopTime = 6,
        
        swcProductTraceabilityRole_ReferenceBatchId = 7,
        
        swcProductTraceabilityRole_Weight = 8,
    }
}
