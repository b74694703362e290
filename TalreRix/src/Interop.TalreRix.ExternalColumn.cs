namespace TalreRix
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///ExternalColumn Interface
    ///</summary>
    [ComImport()]
    [Guid("86C68CA0-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    public interface ExternalColumn
    {
        
        /// <summary>
        ///Name Property (ExternalColumn Interface)
        ///</summary>
        [DispId(0)]
        string Name
        {
            // DispId 0 makes Name the default member, so late-bound callers that use the column
            // object as a value get this string; the DefaultMember attribute on the interface must
            // stay in step with this id.
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0)]
            get;
        }
        
        /// <summary>
        ///TargetName Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743809)]
        string TargetName
        {
            // The setter shares the getter's DispId, which is how a dual interface pairs the
            // propget and propput of one property; giving them different ids would split it into
            // two unrelated members for IDispatch callers.
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743809)]
            get;
            // BStr marshalling hands the string over as a COM BSTR, so a null string arrives as a
            // null BSTR rather than as an error on the managed side.
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743809)]
            set;
        }
        
        /// <summary>
        ///Type Property (ExternalColumn Interface)
        ///Read only.
        ///</summary>
        [DispId(1610743811)]
        int Type
        {
            // Type is a plain int with no enum; TypeAsString below is its string form, so callers
            // that only need to show the type can read that instead.
            [DispId(1610743811)]
            get;
        }
        
        /// <summary>
        ///TargetType Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743812)]
        ExternalColumnTargetType TargetType
        {
            [DispId(1610743812)]
            get;
            [param: In()]
            [DispId(1610743812)]
            set;
        }
        
        /// <summary>
        ///AutoUpdate Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743814)]
        AutoUpdateColumn AutoUpdate
        {
            [DispId(1610743814)]
            get;
            [param: In()]
            [DispId(1610743814)]
            set;
        }
        
        /// <summary>
        ///ChartType Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743816)]
        ChartType ChartType
        {
            [DispId(1610743816)]
            get;
            [param: In()]
            [DispId(1610743816)]
            set;
        }
        
        /// <summary>
        ///InitialIQCProperties Property (ExternalColumn Interface)
        ///(Hidden)
        ///</summary>
        [DispId(1610743818)]
        Properties InitialIQCProperties
        {
            // Hidden members stay callable but are left out of type-library browsers and
            // IntelliSense, so removing the FHidden flag changes what scripting clients can see.
            [return: MarshalAs(UnmanagedType.Interface)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [DispId(1610743818)]
            get;
        }
        
        /// <summary>
        ///StaticSpec Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743819)]
        Properties StaticSpec
        {
            // StaticSpec and the hidden InitialSpec and InitialIQCProperties all return the same
            // Properties interface, so a caller cannot tell them apart by type and must pick them
            // by name.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743819)]
            get;
        }
        
        /// <summary>
        ///DynamicSpec Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743820)]
        ExternalColumnDynamicSpec DynamicSpec
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743820)]
            get;
        }
        
        /// <summary>
        ///IncludeSpecInDataFile Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743821)]
        bool IncludeSpecInDataFile
        {
            [DispId(1610743821)]
            get;
            [param: In()]
            [DispId(1610743821)]
            set;
        }
        
        /// <summary>
        ///DefectSQL Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743823)]
        string DefectSQL
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743823)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743823)]
            set;
        }
        
        /// <summary>
        ///AssociatedCharacteristic Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743825)]
        string AssociatedCharacteristic
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743825)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743825)]
            set;
        }
        
        /// <summary>
        ///CAValueListType Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743827)]
        ExternalColumnCAValueListType CAValueListType
        {
            [DispId(1610743827)]
            get;
            [param: In()]
            [DispId(1610743827)]
            set;
        }
        
        /// <summary>
        ///CAValueListSQL Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743829)]
        string CAValueListSQL
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743829)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743829)]
            set;
        }
        
        /// <summary>
        ///CAValueListLabel Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743831)]
        int CAValueListLabel
        {
            [DispId(1610743831)]
            get;
            [param: In()]
            [DispId(1610743831)]
            set;
        }
        
        /// <summary>
        ///CAValueList Property (ExternalColumn Interface)
        ///Read only.
        ///</summary>
        [DispId(1610743833)]
        object CAValueList
        {
            // UnmanagedType.Struct marshals to and from a VARIANT, so this value arrives as object
            // and its real shape, such as an array or an empty value, must be checked at run time.
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(1610743833)]
            get;
        }
        
        /// <summary>
        ///CAWriteBackSQL Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743834)]
        string CAWriteBackSQL
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743834)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743834)]
            set;
        }
        
        /// <summary>
        ///DBInfoTable Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743836)]
        string DBInfoTable
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743836)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743836)]
            set;
        }
        
        /// <summary>
        ///DBInfoSchema Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743838)]
        string DBInfoSchema
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743838)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743838)]
            set;
        }
        
        /// <summary>
        ///DBInfoCatalog Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743840)]
        string DBInfoCatalog
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743840)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743840)]
            set;
        }
        
        /// <summary>
        ///Filterable Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743842)]
        bool Filterable
        {
            [DispId(1610743842)]
            get;
            [param: In()]
            [DispId(1610743842)]
            set;
        }
        
        /// <summary>
        ///FilterSequence Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743844)]
        int FilterSequence
        {
            [DispId(1610743844)]
            get;
            [param: In()]
            [DispId(1610743844)]
            set;
        }
        
        /// <summary>
        ///FilterRequired Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743846)]
        bool FilterRequired
        {
            [DispId(1610743846)]
            get;
            [param: In()]
            [DispId(1610743846)]
            set;
        }
        
        /// <summary>
        ///FilterForAllQuery Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743848)]
        bool FilterForAllQuery
        {
            [DispId(1610743848)]
            get;
            [param: In()]
            [DispId(1610743848)]
            set;
        }
        
        /// <summary>
        ///FilterValueListSuppressed Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743850)]
        bool FilterValueListSuppressed
        {
            [DispId(1610743850)]
            get;
            [param: In()]
            [DispId(1610743850)]
            set;
        }
        
        /// <summary>
        ///FilterValueListSQL Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743852)]
        string FilterValueListSQL
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743852)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743852)]
            set;
        }
        
        /// <summary>
        ///CharID Property (ExternalColumn Interface)
        ///Read only.
        ///</summary>
        [DispId(1610743854)]
        int CharID
        {
            // CharID has only a getter, so assigning to it from managed code does not compile, and
            // a late-bound put fails at run time.
            [DispId(1610743854)]
            get;
        }
        
        /// <summary>
        ///SpecificationType Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743855)]
        string SpecificationType
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743855)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743855)]
            set;
        }
        
        /// <summary>
        ///Crosstab Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743857)]
        CrosstabColumn Crosstab
        {
            [DispId(1610743857)]
            get;
            [param: In()]
            [DispId(1610743857)]
            set;
        }
        
        /// <summary>
        ///Parent Property (ExternalColumn Interface)
        ///The parent of a column is the external query containing it
        ///</summary>
        [DispId(1610743859)]
        ExternalQuery Parent
        {
            // The getter returns the external query that holds this column, which makes Parent a
            // back reference rather than an owned child.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743859)]
            get;
        }
        
        /// <summary>
        ///ListOfValue Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743860)]
        ListOfValue ListOfValue
        {
            // This property has no setter, so callers change the list through the returned
            // ListOfValue object rather than by replacing it.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743860)]
            get;
        }
        
        /// <summary>
        ///MASAuxiliaryData Property (ExternalColumn Interface)
        ///(Hidden)
        ///</summary>
        [DispId(1610743861)]
        bool MASAuxiliaryData
        {
            // Both accessors carry FHidden; if only one of them did, browsers would show the
            // property as half hidden.
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [DispId(1610743861)]
            get;
            [param: In()]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [DispId(1610743861)]
            set;
        }
        
        /// <summary>
        ///InitialSpec Property (ExternalColumn Interface)
        ///(Hidden)
        ///</summary>
        [DispId(1610743863)]
        Properties InitialSpec
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [DispId(1610743863)]
            get;
        }
        
        /// <summary>
        ///FullyQualifiedColumnName Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743864)]
        bool FullyQualifiedColumnName
        {
            [DispId(1610743864)]
            get;
            [param: In()]
            [DispId(1610743864)]
            set;
        }
        
        /// <summary>
        ///SingleCriterionOnly Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743866)]
        bool SingleCriterionOnly
        {
            [DispId(1610743866)]
            get;
            [param: In()]
            [DispId(1610743866)]
            set;
        }
        
        /// <summary>
        ///SQLOperatorList Property getter (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743868)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
        SQLOperator[] get_SQLOperatorList();
        
        /// <summary>
        ///SQLOperatorList Property setter (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743868)]
        void set_SQLOperatorList([In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] ref SQLOperator[] SQLOperatorList);
        
        /// <summary>
        ///DisplayInSQLCriteria Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743870)]
        bool DisplayInSQLCriteria
        {
            // These two ids are two apart, like every read-write property here, because the getter
            // and setter each take a vtable slot and the next member's id follows both.
            [DispId(1610743870)]
            get;
            [param: In()]
            [DispId(1610743870)]
            set;
        }
        
        /// <summary>
        ///FullyQualifiedTableName Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743872)]
        bool FullyQualifiedTableName
        {
            [DispId(1610743872)]
            get;
            [param: In()]
            [DispId(1610743872)]
            set;
        }
        
        /// <summary>
        ///HasColumnMetaData Property (ExternalColumn Interface)
        ///Read only.
        ///</summary>
        [DispId(1610743874)]
        bool HasColumnMetaData
        {
            // HasColumnMetaData is read only and reports whether the DBOriginal names below
            // describe a real source column.
            [DispId(1610743874)]
            get;
        }
        
        /// <summary>
        ///DBOriginalColumnName Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743875)]
        string DBOriginalColumnName
        {
            // The four DBOriginal names have only getters; ChangeDBOriginalData is the one way to
            // set them, and it takes all four in a single call.
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743875)]
            get;
        }
        
        /// <summary>
        ///DBOriginalTableName Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743876)]
        string DBOriginalTableName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743876)]
            get;
        }
        
        /// <summary>
        ///DBOriginalSchemaName Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743877)]
        string DBOriginalSchemaName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743877)]
            get;
        }
        
        /// <summary>
        ///DBOriginalCatalogName Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743878)]
        string DBOriginalCatalogName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743878)]
            get;
        }
        
        /// <summary>
        ///QuoteOption Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743879)]
        ExternalColumnQuoteOption QuoteOption
        {
            [DispId(1610743879)]
            get;
            [param: In()]
            [DispId(1610743879)]
            set;
        }
        
        /// <summary>
        ///AssociatedCharacteristics Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743881)]
        object AssociatedCharacteristics
        {
            // AssociatedCharacteristics travels as a VARIANT in both directions, unlike the
            // single-string AssociatedCharacteristic, so the setter accepts any object that the
            // runtime can turn into a VARIANT.
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(1610743881)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [DispId(1610743881)]
            set;
        }
        
        /// <summary>
        ///TypeAsString Property (ExternalColumn Interface)
        ///String version of Type attribute.
        ///</summary>
        [DispId(1610743883)]
        string TypeAsString
        {
            // Read-only text form of the integer Type property.
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743883)]
            get;
        }
        
        /// <summary>
        ///ChangeDBOriginalData Method (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743884)]
        void ChangeDBOriginalData([In()] [MarshalAs(UnmanagedType.BStr)] string ColumnName, [In()] [MarshalAs(UnmanagedType.BStr)] string TableName, [In()] [MarshalAs(UnmanagedType.BStr)] string SchemaName, [In()] [MarshalAs(UnmanagedType.BStr)] string CatalogName);
        
        /// <summary>
        ///ProductTraceabilityRole Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743885)]
        ProductTraceabilityRole ProductTraceabilityRole
        {
            // The enum is passed as its underlying integer across COM, so a value outside the
            // declared members reaches the server unchecked on the managed side.
            [DispId(1610743885)]
            get;
            [param: In()]
            [DispId(1610743885)]
            set;
        }
        
        /// <summary>
        ///ProductTraceabilityAggregationType Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743887)]
        ProductTraceabilityAggregationType ProductTraceabilityAggregationType
        {
            [DispId(1610743887)]
            get;
            [param: In()]
            [DispId(1610743887)]
            set;
        }
        
        /// <summary>
        ///ColumnSize Property (ExternalColumn Interface)
        ///Read only integer returning the size of the underlying data column.
        ///</summary>
        [DispId(1610743889)]
        int ColumnSize
        {
            // Read only; this reports the size of the underlying data column and is separate from
            // the settable MaxSize.
            [DispId(1610743889)]
            get;
        }
        
        /// <summary>
        ///SQLOperatorList2 Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743890)]
        object SQLOperatorList2
        {
            // SQLOperatorList2 carries the operator list as a VARIANT, while get_SQLOperatorList
            // and set_SQLOperatorList pass it as a typed SAFEARRAY of VT_I4; both views are
            // exposed so clients can use whichever form they handle.
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(1610743890)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [DispId(1610743890)]
            set;
        }
        
        /// <summary>
        ///IsDateTime Property (ExternalColumn Interface)
        ///Read only.
        ///</summary>
        [DispId(1610743892)]
        bool IsDateTime
        {
            // IsDateTime is read only, so the date-time nature of the column is decided by the
            // server.
            [DispId(1610743892)]
            get;
        }
        
        /// <summary>
        ///UpdateMetaDataWhenSQLChanged Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743893)]
        bool UpdateMetaDataWhenSQLChanged
        {
            // This flag is a plain read-write bool; the interface itself does not show when the
            // server acts on it.
            [DispId(1610743893)]
            get;
            [param: In()]
            [DispId(1610743893)]
            set;
        }
        
        /// <summary>
        ///TargetDataFileType Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743895)]
        int TargetDataFileType
        {
            // TargetDataFileType is an untyped int, so no enum on this interface limits which
            // values the setter accepts.
            [DispId(1610743895)]
            get;
            [param: In()]
            [DispId(1610743895)]
            set;
        }
        
        /// <summary>
        ///MaxSize Property (ExternalColumn Interface)
        ///</summary>
        [DispId(1610743897)]
        int MaxSize
        {
            // MaxSize can be set, unlike ColumnSize, and the interface gives it no range, so zero
            // or negative values pass through the marshaller unchanged.
            [DispId(1610743897)]
            get;
            [param: In()]
            [DispId(1610743897)]
            set;
        }
    }
}
