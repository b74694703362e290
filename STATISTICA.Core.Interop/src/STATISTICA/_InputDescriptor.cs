namespace STATISTICA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Default interface of InputDescriptorClass: the members that the coclass declares. The Guid is
    /// not confirmed.
    /// </summary>
    [ComImport]
    [Guid("795744E1-E7F6-5B25-A49D-E0EA1B10249E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface _InputDescriptor
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)]
        Array get_SourceId();

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001b)]
        string get_PredictorCodesString([In] int IVindex);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001c)]
        int get_NumberOfDependentVariableCodes([In] int IVindex);

        [DispId(0x60020022), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_CensoringVariable();

        [DispId(0x60020022), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_CensoringVariable([In, MarshalAs(UnmanagedType.Struct)] object varNb);

        [DispId(0x60020024), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_LearningTestingVariable([In, MarshalAs(UnmanagedType.Struct)] object varNb);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020046)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SpecialCodeString([In] InputDescriptorCodeType Type);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002004c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InDBAnalyticsInfo get_InDBAnalyticsInfo([In] bool bCreateIfNotExist = true);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002004d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_IDVariable();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020009)]
        Array get_ContinuousDependentVariables();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000d)]
        Array get_CategoricalDependentVariables();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000d)]
        void set_CategoricalDependentVariables([In, MarshalAs(UnmanagedType.Struct)] object Array);

        [DispId(0x60020011), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Array get_ContinuousPredictors();

        [DispId(0x60020015), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Array get_CategoricalPredictors();

        [DispId(0x60020019), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Array get_PredictorCodes([In] int IVindex);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001d)]
        Array get_DependentVariableCodes([In] int IVindex);

        [DispId(0x60020020), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_CountsVariable();

        [DispId(0x60020024), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_LearningTestingVariable();

        [DispId(0x60020026), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_SpecialCode([In] InputDescriptorCodeType Type);

        [DispId(0x60020028), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_SpecialCodeDefined([In] InputDescriptorCodeType Type);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002002d)]
        Array get_SupplementaryData([In] int idx);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)]
        void set_SourceId([In, MarshalAs(UnmanagedType.Struct)] object IdArray);

        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ContinuousDependentVariables([In, MarshalAs(UnmanagedType.Struct)] object Array);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020011)]
        void set_ContinuousPredictors([In, MarshalAs(UnmanagedType.Struct)] object Array);

        [DispId(0x60020015), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_CategoricalPredictors([In, MarshalAs(UnmanagedType.Struct)] object Array);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001d)]
        void set_DependentVariableCodes([In] int IVindex, [MarshalAs(UnmanagedType.Struct), In] object Array);

        [DispId(0x60020019), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_PredictorCodes([In] int IVindex, [In, MarshalAs(UnmanagedType.Struct)] object Array);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020020)]
        void set_CountsVariable([In, MarshalAs(UnmanagedType.Struct)] object varNb);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020026)]
        void set_SpecialCode([In] InputDescriptorCodeType Type, [In, MarshalAs(UnmanagedType.Struct)] object Code);

        [DispId(0x60020029), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClearSpecialCode([In] InputDescriptorCodeType Type);

        [DispId(0x6002002d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_SupplementaryData([In] int idx, [In, MarshalAs(UnmanagedType.Struct)] object Array);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020032)]
        void CopySettings([In, MarshalAs(UnmanagedType.Interface)] InputDescriptor pInpDesc);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020034)]
        void ApplyCaseWeight();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002003b)]
        void ClearSelections();

        [DispId(0x6002003e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ExportXML();

        [DispId(0x6002003f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ImportXML([MarshalAs(UnmanagedType.Struct), In] object xml);

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020043)]
        string get_SupplementaryDataString([In] int idx);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020047)]
        void UpdateVarSelAfterDeleteVariables([MarshalAs(UnmanagedType.Struct), In] object deletedVars);

        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x6002001f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_DependentVariableCodesString([In] int IVindex);

        [DispId(0x60020040), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Array get_SupplementaryDataCodes([In] int varListIdx, [In] int varIdx);

        [DispId(0x60020040), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_SupplementaryDataCodes([In] int varListIdx, [In] int varIdx, [MarshalAs(UnmanagedType.Struct), In] object Codes);

        [DispId(0x60020042), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SupplementaryDataCodesString([In] int varListIdx, [In] int varIdx);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020031), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        InputDescriptor Clone([In, MarshalAs(UnmanagedType.Struct), Optional] object pSS, [In] InputDescriptorCloneType cloneType = InputDescriptorCloneType.scClone);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020033)]
        void ApplySelectionConditions();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020036)]
        void RestoreCaseWeight();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020038)]
        void Unmap();

        [DispId(0x6002004d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_IDVariable([MarshalAs(UnmanagedType.Struct), In] object varName);

        [DispId(0x60020044), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_NumberOfSupplementaryDataVariables([In] int idx);

        [DispId(0x60020035), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RestoreSelectionConditions();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020045)]
        int get_NumberOfSupplementaryDataCodes([In] int varListIdx, [In] int varIdx);

        [DispId(0x60020037), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Map();

        [DispId(0x60020000)]
        InputSpreadsheet DataSource
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
        // Called by the Data Miner Recipe; its DispId is not confirmed.
        [DispId(1610747090)]
        bool IsDeployment { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747090)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747090)] set; }
        // Called by the DataMiner node models; DispIds not confirmed.
        [DispId(1610747091)]
        string ContinuousDependentVariablesString { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747091)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610747091)] set; }
        [DispId(1610747092)]
        string CategoricalDependentVariablesString { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747092)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610747092)] set; }
        [DispId(1610747093)]
        string ContinuousPredictorsString { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747093)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610747093)] set; }
        [DispId(1610747094)]
        string CategoricalPredictorsString { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747094)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610747094)] set; }
        [DispId(1610747095)]
        int NumberOfContinuousDependentVariables { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747095)] get; }
        [DispId(1610747096)]
        int NumberOfCategoricalDependentVariables { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747096)] get; }
        [DispId(1610747097)]
        int NumberOfContinuousPredictors { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747097)] get; }
        [DispId(1610747098)]
        int NumberOfCategoricalPredictors { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747098)] get; }
        [DispId(1610747099)]
        SelectionCondition SelectionCondition { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747099)] get; }
        [DispId(1610747100)]
        CaseWeight CaseWeight { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747100)] get; }
        [DispId(1610747101)]
        int ID { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747101)] get; }
        [DispId(1610747102)]
        string CountsVariableName { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747102)] get; }
        [DispId(1610747103)]
        string LearningTestingVariableName { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747103)] get; }
        [DispId(1610747104)]
        string CensoringVariableName { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747104)] get; }
        [DispId(1610747105)]
        string PredictorCodesStringAll { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747105)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610747105)] set; }
        [DispId(1610747106)]
        string DependentVariableCodesStringAll { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747106)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610747106)] set; }
        [DispId(1610747107)]
        string WeightVariableName { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747107)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610747107)] set; }
        [DispId(1610747108)]
        bool ReturnVarNames { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747108)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747108)] set; }
        [DispId(1610747109)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Variables();
        [DispId(1610747109)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Variables([In, MarshalAs(UnmanagedType.Struct)] object pVal);
    }
}
