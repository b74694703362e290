/*
 * Declares the managed face of a COM input-descriptor object: a ComImport class whose members have
 * no C# bodies, so the runtime's interop layer forwards each call to the COM object, plus two
 * enums that are passed into it. Variable lists, code lists and special codes travel through
 * get_/set_ method pairs that share one DispId. Strings cross as BSTRs, loosely typed inputs as
 * VARIANTs, and lists come back as SAFEARRAYs typed only as System.Array. Clone takes an
 * InputDescriptorCloneType, and the special-code methods take an InputDescriptorCodeType, whose
 * later members reuse the values of its first four.
 */
namespace STATISTICA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because the class is ComImport with a Guid, constructing it with new asks COM to create that
    /// CLSID rather than running managed code. ClassInterfaceType.None means no class interface is
    /// generated, so callers reach the object through _InputDescriptor or InputDescriptor. Every
    /// member is virtual extern, so its behaviour lives entirely on the COM side.
    /// </summary>
    [TypeLibType((short) 2), Guid("C9E28011-3D45-11D4-9FF4-00C04FA0D540"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class InputDescriptorClass : _InputDescriptor, InputDescriptor
    {
        /// <summary>
        /// The return is an untyped System.Array built from a SAFEARRAY, so its rank, element type
        /// and lower bound come from the COM side; read it with GetLowerBound and GetUpperBound
        /// rather than assuming index 0. set_SourceId uses the same DispId 0x60020006, which is
        /// what makes the two one property for late-bound callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)]
        public virtual extern Array get_SourceId();
        /// <summary>
        /// Takes the same IVindex as get_PredictorCodes but has its own DispId, so the string comes
        /// back from a separate COM call and is not formatted on the managed side.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001b)]
        public virtual extern string get_PredictorCodesString([In] int IVindex);
        /// <summary>
        /// The count has a DispId distinct from get_DependentVariableCodes, so it is fetched in its
        /// own call rather than read from that array's length.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001c)]
        public virtual extern int get_NumberOfDependentVariableCodes([In] int IVindex);
        /// <summary>
        /// The getter returns an int, but the setter on the next member takes a VARIANT, so which
        /// value types the setter accepts is decided by the COM object, not by this signature.
        /// </summary>
        [DispId(0x60020022), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_CensoringVariable();
        /// <summary>
        /// Shares DispId 0x60020022 with get_CensoringVariable; a COM property's get and put must
        /// carry the same DispId, so changing either one breaks late-bound access to the pair.
        /// </summary>
        [DispId(0x60020022), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_CensoringVariable([In, MarshalAs(UnmanagedType.Struct)] object varNb);
        /// <summary>
        /// Declared apart from its getter get_LearningTestingVariable; the shared DispId 0x60020024
        /// pairs them, not their position in this class.
        /// </summary>
        [DispId(0x60020024), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_LearningTestingVariable([In, MarshalAs(UnmanagedType.Struct)] object varNb);
        /// <summary>
        /// The enum argument is marshaled as its integer value, so passing Censored or
        /// scCodeCensored sends the same 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020046)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_SpecialCodeString([In] InputDescriptorCodeType Type);
        /// <summary>
        /// The default of true is compiled into each call site, so callers that omit the argument
        /// keep passing true until they are recompiled, even if this default changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002004c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern InDBAnalyticsInfo get_InDBAnalyticsInfo([In] bool bCreateIfNotExist = true);
        /// <summary>
        /// Read as a BSTR here, but set_IDVariable under the same DispId 0x6002004d takes a
        /// VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002004d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_IDVariable();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020009)]
        public virtual extern Array get_ContinuousDependentVariables();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000d)]
        public virtual extern Array get_CategoricalDependentVariables();
        /// <summary>
        /// The parameter is named Array and typed object, so the list is passed as a VARIANT;
        /// shares DispId 0x6002000d with get_CategoricalDependentVariables.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000d)]
        public virtual extern void set_CategoricalDependentVariables([In, MarshalAs(UnmanagedType.Struct)] object Array);
        [DispId(0x60020011), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Array get_ContinuousPredictors();
        [DispId(0x60020015), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Array get_CategoricalPredictors();
        /// <summary>
        /// IVindex picks which variable's code list is read; set_PredictorCodes writes through the
        /// same DispId 0x60020019 and takes the index first.
        /// </summary>
        [DispId(0x60020019), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Array get_PredictorCodes([In] int IVindex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001d)]
        public virtual extern Array get_DependentVariableCodes([In] int IVindex);
        [DispId(0x60020020), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_CountsVariable();
        [DispId(0x60020024), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_LearningTestingVariable();
        /// <summary>
        /// get_SpecialCode, get_SpecialCodeDefined, set_SpecialCode and ClearSpecialCode are all
        /// keyed by InputDescriptorCodeType, with four distinct values from 0 to 3.
        /// </summary>
        [DispId(0x60020026), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_SpecialCode([In] InputDescriptorCodeType Type);
        [DispId(0x60020028), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool get_SpecialCodeDefined([In] InputDescriptorCodeType Type);
        /// <summary>
        /// idx selects one supplementary list; get_NumberOfSupplementaryDataVariables and
        /// get_SupplementaryDataString take the same index under their own DispIds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002002d)]
        public virtual extern Array get_SupplementaryData([In] int idx);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)]
        public virtual extern void set_SourceId([In, MarshalAs(UnmanagedType.Struct)] object IdArray);
        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_ContinuousDependentVariables([In, MarshalAs(UnmanagedType.Struct)] object Array);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020011)]
        public virtual extern void set_ContinuousPredictors([In, MarshalAs(UnmanagedType.Struct)] object Array);
        [DispId(0x60020015), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_CategoricalPredictors([In, MarshalAs(UnmanagedType.Struct)] object Array);
        /// <summary>
        /// The index is a plain int while the codes travel as a VARIANT; the different order of In
        /// and MarshalAs in the attribute lists makes no difference to marshaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001d)]
        public virtual extern void set_DependentVariableCodes([In] int IVindex, [MarshalAs(UnmanagedType.Struct), In] object Array);
        [DispId(0x60020019), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_PredictorCodes([In] int IVindex, [In, MarshalAs(UnmanagedType.Struct)] object Array);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020020)]
        public virtual extern void set_CountsVariable([In, MarshalAs(UnmanagedType.Struct)] object varNb);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020026)]
        public virtual extern void set_SpecialCode([In] InputDescriptorCodeType Type, [In, MarshalAs(UnmanagedType.Struct)] object Code);
        [DispId(0x60020029), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearSpecialCode([In] InputDescriptorCodeType Type);
        [DispId(0x6002002d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_SupplementaryData([In] int idx, [In, MarshalAs(UnmanagedType.Struct)] object Array);
        /// <summary>
        /// Accepts any object behind the InputDescriptor interface, including another
        /// InputDescriptorClass, which is passed as a COM interface pointer rather than copied by
        /// the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020032)]
        public virtual extern void CopySettings([In, MarshalAs(UnmanagedType.Interface)] InputDescriptor pInpDesc);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020034)]
        public virtual extern void ApplyCaseWeight();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002003b)]
        public virtual extern void ClearSelections();
        [DispId(0x6002003e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ExportXML();
        /// <summary>
        /// Takes a VARIANT although ExportXML returns a string, so a string from ExportXML can be
        /// passed straight back; it is wrapped as a BSTR VARIANT on the way in.
        /// </summary>
        [DispId(0x6002003f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ImportXML([MarshalAs(UnmanagedType.Struct), In] object xml);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020043)]
        public virtual extern string get_SupplementaryDataString([In] int idx);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020047)]
        public virtual extern void UpdateVarSelAfterDeleteVariables([MarshalAs(UnmanagedType.Struct), In] object deletedVars);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x6002001f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string get_DependentVariableCodesString([In] int IVindex);
        /// <summary>
        /// Two indices select the list first and then the variable within it, the same order used
        /// by set_SupplementaryDataCodes, get_SupplementaryDataCodesString and
        /// get_NumberOfSupplementaryDataCodes.
        /// </summary>
        [DispId(0x60020040), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Array get_SupplementaryDataCodes([In] int varListIdx, [In] int varIdx);
        [DispId(0x60020040), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_SupplementaryDataCodes([In] int varListIdx, [In] int varIdx, [MarshalAs(UnmanagedType.Struct), In] object Codes);
        [DispId(0x60020042), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_SupplementaryDataCodesString([In] int varListIdx, [In] int varIdx);
        /// <summary>
        /// When pSS is omitted, C# passes Type.Missing, which reaches COM as a VARIANT marking the
        /// parameter as not supplied. cloneType defaults to scClone, value 0, and, like other
        /// optional defaults, is baked into each caller at compile time.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020031), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern InputDescriptor Clone([In, MarshalAs(UnmanagedType.Struct), Optional] object pSS, [In] InputDescriptorCloneType cloneType = InputDescriptorCloneType.scClone);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020033)]
        public virtual extern void ApplySelectionConditions();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020036)]
        public virtual extern void RestoreCaseWeight();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020038)]
        public virtual extern void Unmap();
        [DispId(0x6002004d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_IDVariable([MarshalAs(UnmanagedType.Struct), In] object varName);
        [DispId(0x60020044), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_NumberOfSupplementaryDataVariables([In] int idx);
        [DispId(0x60020035), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RestoreSelectionConditions();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020045)]
        public virtual extern int get_NumberOfSupplementaryDataCodes([In] int varListIdx, [In] int varIdx);
        [DispId(0x60020037), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Map();
        /// <summary>
        /// Both accessors marshal the spreadsheet as a COM interface pointer, so the returned
        /// object is a runtime-callable wrapper around the COM object.
        /// </summary>
        [DispId(0x60020000)]
        public virtual extern InputSpreadsheet DataSource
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
        public virtual extern bool IsDeployment { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747090)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747090)] set; }
        // Called by the DataMiner node models; DispIds not confirmed.
        [DispId(1610747091)]
        public virtual extern string ContinuousDependentVariablesString { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747091)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610747091)] set; }
        /// <summary>
        /// Unlike CategoricalDependentVariables, which moves a SAFEARRAY through a VARIANT, this
        /// property moves the list as one BSTR in both directions under its own DispId.
        /// </summary>
        [DispId(1610747092)]
        public virtual extern string CategoricalDependentVariablesString { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747092)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610747092)] set; }
        [DispId(1610747093)]
        public virtual extern string ContinuousPredictorsString { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747093)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610747093)] set; }
        [DispId(1610747094)]
        public virtual extern string CategoricalPredictorsString { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747094)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610747094)] set; }
        /// <summary>
        /// The four count properties are get-only and each has its own DispId, so each count comes
        /// from the COM object rather than from the length of a returned array.
        /// </summary>
        [DispId(1610747095)]
        public virtual extern int NumberOfContinuousDependentVariables { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747095)] get; }
        [DispId(1610747096)]
        public virtual extern int NumberOfCategoricalDependentVariables { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747096)] get; }
        [DispId(1610747097)]
        public virtual extern int NumberOfContinuousPredictors { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747097)] get; }
        [DispId(1610747098)]
        public virtual extern int NumberOfCategoricalPredictors { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747098)] get; }
        /// <summary>
        /// Get-only and returned as an interface pointer; the wrapper cannot be replaced through
        /// this class, only obtained.
        /// </summary>
        [DispId(1610747099)]
        public virtual extern SelectionCondition SelectionCondition { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747099)] get; }
        [DispId(1610747100)]
        public virtual extern CaseWeight CaseWeight { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747100)] get; }
        /// <summary>
        /// Read-only int with no setter in this class.
        /// </summary>
        [DispId(1610747101)]
        public virtual extern int ID { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747101)] get; }
        [DispId(1610747102)]
        public virtual extern string CountsVariableName { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747102)] get; }
        [DispId(1610747103)]
        public virtual extern string LearningTestingVariableName { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747103)] get; }
        [DispId(1610747104)]
        public virtual extern string CensoringVariableName { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747104)] get; }
        /// <summary>
        /// Takes no index, unlike get_PredictorCodesString(IVindex), and, unlike that method, can
        /// also be set.
        /// </summary>
        [DispId(1610747105)]
        public virtual extern string PredictorCodesStringAll { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747105)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610747105)] set; }
        [DispId(1610747106)]
        public virtual extern string DependentVariableCodesStringAll { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747106)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610747106)] set; }
        [DispId(1610747107)]
        public virtual extern string WeightVariableName { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747107)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(1610747107)] set; }
        /// <summary>
        /// A plain bool marshaled with default interop rules; unlike the string properties it has
        /// no MarshalAs attribute.
        /// </summary>
        [DispId(1610747108)]
        public virtual extern bool ReturnVarNames { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747108)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747108)] set; }
        /// <summary>
        /// Returned as object from a VARIANT rather than as System.Array, so callers must test the
        /// runtime type before casting.
        /// </summary>
        [DispId(1610747109)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Variables();
        /// <summary>
        /// Shares DispId 1610747109 with get_Variables, which makes the two one property for
        /// late-bound callers.
        /// </summary>
        [DispId(1610747109)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Variables([In, MarshalAs(UnmanagedType.Struct)] object pVal);
    }

    /// <summary>
    /// No underlying type is given, so members are int and are sent to COM as their numeric values;
    /// renumbering a member changes what the COM side receives.
    /// </summary>
    public enum InputDescriptorCloneType
    {
        /// <summary>
        /// Zero, and therefore both default(InputDescriptorCloneType) and the value Clone uses when
        /// cloneType is omitted.
        /// </summary>
        scClone = 0,
        scCloneAndMakeSpreadsheet = 1,
        scCloneSubset = 2,
        scCloneSelect = 3,
        scCloneSubsetAndSelect = 4,
        scCloneVirtual = 5,
        // names used by sta_net_DMModel; values not confirmed by the type library
        cAllSpreadsheet = 6,
        NEW_SPREADSHEET = 7,
        DescriptorDefaultClone = 8,
        idcEntireDataset = 9,
        DESCRIPTIONONLY_NO_COMPLETE = 10,
        MERGEVARS = 11,
        DATA_THAT_IS_DATASET = 12,
        stDoNotCloneResultsDoc = 13,
        kCloneTypeInput = 14,
        DMCloneSpreadsheet = 15,
        DMCloneDatabase = 16,
        INPDESC_CLONE_DEFAULT = 17,
        idctData = 18,
        icTemplate = 19,
        StructureAndInDBAnalyticsInfo = 20,
        icVirtual = 21,
        icNormal = 22,
        AllPropertiesExceptDataSource = 23,
        ICLONE_WITHCOLORS = 24,
        InputDescriptorCloneAttachResultsDocOrCopyTemporary = 25,
        GeneralStructureOnly = 26,
        icAll = 27,
        Copy = 28,
        /// <summary>
        /// The highest value, 29; adding members after it keeps every existing value unchanged.
        /// </summary>
        AllDataSelection = 29,
    }

    /// <summary>
    /// Also an int enum; its first four members hold the only distinct values, 0 to 3, and the rest
    /// reuse them.
    /// </summary>
    public enum InputDescriptorCodeType
    {
        /// <summary>
        /// Zero, so default(InputDescriptorCodeType) and an uninitialized field both mean this
        /// code.
        /// </summary>
        scCodeComplete = 0,
        scCodeCensored = 1,
        scCodeLearning = 2,
        scCodeTest = 3,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        Censored = scCodeCensored,
        Complete = scCodeComplete,
        Learning = scCodeLearning,
        Test = scCodeTest,
    }
}
