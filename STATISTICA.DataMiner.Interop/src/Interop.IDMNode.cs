/*
 * Declares the managed view of a native COM node interface so .NET code can call a data-mining
 * node through its IUnknown vtable. Because the interface is ComImport and IUnknown-based, the
 * runtime maps each member, property getters included, to a vtable slot in declaration order, so
 * members must not be reordered, inserted or removed. Most methods receive the helper and the
 * node's own DataMinerNode as interface pointers. Strings cross as BSTRs, and object parameters
 * marked Struct cross as VARIANTs.
 */
namespace STATISTICADataMiner
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The IDMNode interface. 
    /// </summary>
    [ComImport()]
    [Guid("C9E2A095-3D45-11D4-9FF4-00C04FA0D540")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDMNode
    {
        /// <summary>
        /// The argument is marshaled as a VARIANT, so any value the runtime can convert to one can
        /// be passed; this declaration does not fix what it must contain.
        /// </summary>
        void Init([In, MarshalAs(UnmanagedType.Struct)] object v);

        void OnCreate([In] bool IsNewNode, [In, MarshalAs(UnmanagedType.Interface)] IDMNodeHelper pDataMiner, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode);

        void PostLoad([In, MarshalAs(UnmanagedType.Interface)] IDMNodeHelper pDataMiner, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode);

        [DispId(1610678275)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1610678276)]
        string ShortDescription { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1610678277)]
        string LongDescription { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1610678278)]
        DMNodePlacement Placement { get; }

        [DispId(1610678279)]
        DMNodeType NodeType { get; }

        [DispId(1610678280)]
        string CLSID { [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Both results come back through out parameters: the icon kind as a DMIconType and the
        /// icon itself as a VARIANT.
        /// </summary>
        void GetIcon(out DMIconType pType, [MarshalAs(UnmanagedType.Struct)] out object pvIcon);

        [DispId(1610678282)]
        bool HasOutputDataset { get; }

        void ClearCachedDataset([In, MarshalAs(UnmanagedType.Interface)] IDMNodeHelper DataMiner, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode);

        /// <summary>
        /// The descriptor is the method's return value, marshaled as an interface pointer, while
        /// pbIsComplete is a separate out flag the caller reads alongside it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        STATISTICA.InputDescriptor GetOutputDatasetStructure([In, MarshalAs(UnmanagedType.Interface)] IDMNodeHelper DataMiner, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, out bool pbIsComplete);

        /// <summary>
        /// Without PreserveSig the runtime treats the native signature as returning an HRESULT and
        /// throws on failure, so the int here is the native result value. The unique values and
        /// their labels come back as VARIANTs, and the count, mean and standard deviation come back
        /// as separate outs.
        /// </summary>
        int GetOutputDatasetUniqueValues([In, MarshalAs(UnmanagedType.Interface)] IDMNodeHelper DataMiner, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] DMUniqueValuesOptions options, [In, MarshalAs(UnmanagedType.Struct)] object variables, [In] int maxNbValues, [In] double maxVal, [MarshalAs(UnmanagedType.Struct)] out object pvUniqueValues, [MarshalAs(UnmanagedType.Struct)] out object pvLabels, out int pValidN, out double pMean, out double pStdDev);

        /// <summary>
        /// The parent window handle is passed as a 32-bit int. The two out flags report separately
        /// whether changes were made and whether the output dataset changed.
        /// </summary>
        void Edit([In] int hwndParent, [In, MarshalAs(UnmanagedType.Interface)] IDMNodeHelper DataMiner, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, out bool bChangesMade, out bool bOutputDatasetChanged);

        /// <summary>
        /// InputDescriptorArray is a single VARIANT, so the inputs travel as one array value, while
        /// the produced descriptor returns through ppOutputData.
        /// </summary>
        void Execute([In, MarshalAs(UnmanagedType.Interface)] IDMNodeHelper DataMiner, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In, MarshalAs(UnmanagedType.Struct)] object InputDescriptorArray, [In, MarshalAs(UnmanagedType.Interface)] STATISTICA.StaDocCollection pResultsDocs, [MarshalAs(UnmanagedType.Interface)] out STATISTICA.InputDescriptor ppOutputData);

        DMNodeCanConnectResult CanAddConnection([In, MarshalAs(UnmanagedType.Interface)] IDMNodeHelper DataMiner, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] DMNodeAddConnectionType Type, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pOther);

        DMNodeCanConnectResult CanReplaceConnection([In, MarshalAs(UnmanagedType.Interface)] IDMNodeHelper DataMiner, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] DMNodeReplaceConnectionType Type, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pOld, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pNew);

        int GetMaxNumberOfInputs([In, MarshalAs(UnmanagedType.Interface)] IDMNodeHelper DataMiner, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode);

        /// <summary>
        /// The parameters object is returned as an IDispatch pointer, so callers reach its members
        /// through late binding.
        /// </summary>
        [DispId(1610678291)]
        object ParametersObject { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveXML();

        void LoadXML([In, MarshalAs(UnmanagedType.BStr)] string xml);

        [DispId(1610678294)]
        string Tooltip { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetMacroCode([In, MarshalAs(UnmanagedType.Interface)] IDMNodeHelper DataMiner, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode);

        void Preload([In, MarshalAs(UnmanagedType.Interface)] IDMNodeHelper DataMiner, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode);

        bool RequiresInput([In, MarshalAs(UnmanagedType.Interface)] IDMNodeHelper DataMiner, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode);

        void OnClose([In, MarshalAs(UnmanagedType.Interface)] IDMNodeHelper pDataMiner, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode);

        bool IsInDBNode();

        [DispId(1610678300)]
        bool HasOutputQuery { get; }

        /// <summary>
        /// IndexerName exposes this indexer under the name CanGenerateCode, so per-language queries
        /// appear as a parameterized property taking a DMLanguage.
        /// </summary>
        [DispId(1610678301)]
        [IndexerName("CanGenerateCode")]
        bool this[[In] DMLanguage lang] { get; }

        /// <summary>
        /// The initialization snippet and the main code come back as BSTR outs. The support files
        /// and references come back as VARIANTs, so one call can return several arrays at once.
        /// </summary>
        void GenerateCode([In, MarshalAs(UnmanagedType.Interface)] IDMNodeHelper DataMiner, [In, MarshalAs(UnmanagedType.Interface)] DataMinerNode pThisNode, [In] DMLanguage lang, [In] int flags, [In, MarshalAs(UnmanagedType.BStr)] string nodeObjectName, [MarshalAs(UnmanagedType.BStr)] out string nodeObjectInitializationCode, [MarshalAs(UnmanagedType.BStr)] out string Code, [MarshalAs(UnmanagedType.Struct)] out object supportFilesArray, [MarshalAs(UnmanagedType.Struct)] out object ReferencesArray);

        bool SupportsByGroup();
    }
}
