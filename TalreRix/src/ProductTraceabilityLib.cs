namespace TalreRix {
    // The product traceability types of this library, with the members ProductTraceabilityLib calls.

    /// <summary>
    /// The numeric values are sent across COM as ints, so they must not change.
    /// </summary>
    public enum ExternalColumnTargetType {
        
        /// <summary>
        /// The values run from 0 to 20 with no gaps. Code that range-checks a target type can rely
        /// on 0 through 20 being the only named values.
        /// </summary>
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
        // names the copy tool uses
        Date = swcTimeStampColumn,
        DefectColumn = 21,
        CharBoundProperty = 22,
        CharBoundPropertyList = 23,
    }

    /// <summary>
    /// Columns of one query. The IEnumerable base together with the DispId -4 enumerator lets
    /// foreach walk the collection.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("86C68CA1-F2D2-11D4-9AD8-00B0D0759467")]
    public partial interface ExternalColumns : System.Collections.IEnumerable {
        
        [System.Runtime.InteropServices.DispId(1610743808)]
        int Count {
            [System.Runtime.InteropServices.DispId(1610743808)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// DispId -4 is the standard COM new-enum member. The custom marshaler wraps the returned
        /// IEnumVARIANT as a .NET IEnumerator, so each item arrives as object and must be cast to
        /// ExternalColumn.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custo" +
            "mMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The index is marshalled as a VARIANT, so any automation-compatible value can be passed.
        /// With DispId 0 this indexer is also the collection's default member for late-bound
        /// callers.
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
    /// A profile owns queries through Queries and carries an access control list. ID is read-only,
    /// so it cannot be set from this side.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMember("Name")]
    [System.Runtime.InteropServices.Guid("86C68C95-F2D2-11D4-9AD8-00B0D0759467")]
    public partial interface ExternalProfile {
        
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
        /// AccessControlList is returned as an interface pointer and is read-only here. It is
        /// changed through the object it returns, not by assigning a new list.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        AccessControlList AccessControlList {
            [System.Runtime.InteropServices.DispId(1610743812)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743813)]
        int ID {
            [System.Runtime.InteropServices.DispId(1610743813)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743840)]
        ExternalQueries Queries {
            [System.Runtime.InteropServices.DispId(1610743840)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Collection of queries, enumerated the same way as ExternalColumns.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("86C68C9E-F2D2-11D4-9AD8-00B0D0759467")]
    public partial interface ExternalQueries : System.Collections.IEnumerable {
        
        [System.Runtime.InteropServices.DispId(1610743808)]
        int Count {
            [System.Runtime.InteropServices.DispId(1610743808)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// As in ExternalColumns, items come out of the enumerator as object and need a cast to
        /// ExternalQuery.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custo" +
            "mMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The indexer takes a VARIANT, while lookup by the integer ID goes through get_ItemByID
        /// below. Keep the two separate so an int meant as an ID is not taken as an index.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        ExternalQuery this[[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index] {
            [System.Runtime.InteropServices.DispId(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// This is declared as a plain method, not an indexer, so C# callers write get_ItemByID(id)
        /// directly.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743813)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ExternalQuery get_ItemByID([System.Runtime.InteropServices.In()] int ID);
    }

    /// <summary>
    /// A saved query. Its Columns collection hands back ExternalColumn objects whose Parent points
    /// back to this query.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMember("Name")]
    [System.Runtime.InteropServices.Guid("86C68C9F-F2D2-11D4-9AD8-00B0D0759467")]
    public partial interface ExternalQuery {
        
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
        /// Columns is read-only. The collection object is kept, and columns are reached through it
        /// rather than by replacing it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743816)]
        ExternalColumns Columns {
            [System.Runtime.InteropServices.DispId(1610743816)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743820)]
        int ID {
            [System.Runtime.InteropServices.DispId(1610743820)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// Apart from swcNone (0), each member is a distinct single bit, from 1 up to 256. For example,
    /// swcMonitor | swcLabel is 4 + 64 = 68, and that sum cannot collide with any single member. No
    /// Flags attribute is applied, so ToString on such a sum prints the number.
    /// </summary>
    public enum FolderObjectType {
        
        /// <summary>
        /// swcNone is the only zero value, so it is also what an uninitialised field of this type
        /// holds.
        /// </summary>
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
        // names the copy tool uses for the same values
        fobj_Chars = 1,
        spcFolderObjChar = 1,
        fobj_Profiles = 2,
        fobj_Monitors = 4,
        SPC_FO_FOLDER = 8,
        fobj_Dashboards = 16,
        fobj_Tasksets = 32,
        fobj_Labels = 64,
        spcFolderObjLabel = 64,
        fobj_Documents = 128,
        fobj_StandardProfileSeqs = 256,
        /// <summary>Every kind of item a folder holds, its subfolders not included.</summary>
        fobj_All = 503,
        cOBJECT_SYSTEMVIEW_ALL = 503,
        // names the Live Score deployment tool and the monitor wizard use: the folders
        // and the monitors of a folder
        SVBMonitorFolderType = 8,
        SVBMonitorType = 4,
        cssMonitor = 4,
    }

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMember("Name")]
    [System.Runtime.InteropServices.Guid("86C68C94-F2D2-11D4-9AD8-00B0D0759467")]
    public partial interface Monitor {
        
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
    /// Batch lookups and unit-operation association for product traceability. Results typed object
    /// come back as VARIANTs and must be inspected before casting.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("86C68D61-F2D2-11D4-9AD8-00B0D0759467")]
    public interface ProductTraceabilityHelper {
        
        /// <summary>
        /// IndexerName makes the accessor get_AssociatedUnitOperation, so the .NET indexer is
        /// called with the object to look up. Both the key and the result are VARIANTs.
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
        /// The returned object is a VARIANT that can hold several batches. Check its runtime type
        /// before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        dynamic FindBatches([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserDefinedBatchId);

        /// <summary>
        /// This lookup takes the internal integer ID and returns a single Batch interface, unlike
        /// FindBatches, which takes a user-defined string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Batch FindBatchById([System.Runtime.InteropServices.In()] int InternalBatchId);

        /// <summary>
        /// The DateTime parameter is a VARIANT. A boxed System.DateTime is marshalled as a COM
        /// date.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743811)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object FindUnitOpBatchesByDate([System.Runtime.InteropServices.In()] int UnitOpId, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object DateTime);

        /// <summary>
        /// StartTime and StopTime are VARIANTs and are passed in that order. IncludePartialMatches
        /// is a COM boolean chosen by the caller, and its effect is decided on the server side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object FindUnitOpBatchesByDateRange([System.Runtime.InteropServices.In()] int UnitOpId, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object StartTime, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object StopTime, [System.Runtime.InteropServices.In()] bool IncludePartialMatches);
    }

    /// <summary>
    /// Role numbers are shared by ExternalColumn and Label. Zero is
    /// swcProductTraceabilityRole_None, so an unset role reads as None.
    /// </summary>
    public enum ProductTraceabilityRole {
        
        /// <summary>
        /// This is the default for any unassigned role field.
        /// </summary>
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
