/*
 * Declares managed views of three native COM interfaces: a helper that lists node browsers and
 * default parameters and script code, a model provider, and a workspace that creates, finds,
 * removes, arranges, saves, exports and imports nodes. None of these interfaces has a managed
 * body. ComImport makes the runtime route each call to the underlying COM object, marshalling
 * strings as BSTR and object arguments as VARIANT. The two dual interfaces can be called
 * early-bound through the vtable or late-bound through IDispatch by DispId. The IUnknown-only
 * interface can only be called through its vtable.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICADataMiner {

    /// <summary>
    /// Casting a COM object to this type makes the runtime query it for this GUID, so the GUID must
    /// match the native interface exactly or the cast fails.
    /// </summary>
    [Guid("C9E2A075-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [ComImport]
    public interface IDMWebHelper {
        /// <summary>
        /// The results come back only through the out parameters: two arrays and one BSTR string,
        /// all filled by the COM side. The method itself returns nothing.
        /// </summary>
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnumNodeBrowsers(
            [Out] out System.Array Names,
            [Out] out System.Array Descriptions,
            [MarshalAs(UnmanagedType.BStr)] [Out] out string defaultConfig);
        /// <summary>
        /// This and the next member are declared as plain methods with a get_ prefix, so C# callers
        /// call them as methods with a BSTR argument and get a BSTR back.
        /// </summary>
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DefaultParameters(
            [In] [MarshalAs(UnmanagedType.BStr)] string dmi);
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DefaultScriptCode(
            [In] [MarshalAs(UnmanagedType.BStr)] string dmi);
    }
    
    /// <summary>
    /// This interface derives from IUnknown only, so it has no DispIds and cannot be called
    /// late-bound. Each call goes to a vtable slot chosen by declaration order, so reordering these
    /// three methods would call the wrong native function.
    /// </summary>
    [ComImport]
    [Guid("C9E2A097-3D45-11D4-9FF4-00C04FA0D540")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IProvideModel {
        [MethodImpl(MethodImplOptions.InternalCall)]
        DMModelType GetModelType();
        /// <summary>
        /// The result is marshalled from a VARIANT into object, so the caller must check its
        /// runtime type before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetModel();
        /// <summary>
        /// This is also a VARIANT rather than a BSTR, so callers should not assume a string without
        /// checking.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetModelFilePath();
    }

    /// <summary>
    /// The interface is dual, so early-bound calls use vtable slots in declaration order. Adding,
    /// removing or reordering members changes which native function each call reaches.
    /// </summary>
    [Guid("C9E2A05F-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [ComImport]
    public interface _DataMiner {
        /// <summary>
        /// Application, Name and GlobalDictionary, with the DispIds SparkEngine's TempDataMiner gives them.
        /// </summary>
        [DispId(1610743808)]
        STATISTICA._Application Application {
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// DispId 0 is the COM default member, so late-bound callers that use the object as a value
        /// reach this property. Both accessors marshal the name as BSTR.
        /// </summary>
        [DispId(0)]
        string Name {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// The value arrives as a raw IDispatch typed only as object, so callers must cast it or
        /// use late binding to reach its members.
        /// </summary>
        [DispId(1610743829)]
        object GlobalDictionary {
            [DispId(1610743829)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// Parent through SimplifiedUIMask: properties that the callers read; their DispIds are not
        /// confirmed and none is given.
        /// </summary>
        STATISTICA._Application Parent {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        string FullName {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// This is a read/write flag. The setter passes a plain bool, which the interop layer
        /// converts to the COM boolean.
        /// </summary>
        bool Saved {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        STATISTICA.Window Window {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        DataMinerNode InputNode {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// This is a read/write BSTR. The string passes through unchanged, and its format is
        /// interpreted only by the COM side.
        /// </summary>
        string SimplifiedUIMask {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        /// <summary>
        /// If Overwrite is omitted, a VARIANT holding the integer 0 is passed. The bool result is
        /// whatever the COM side reports for the save.
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SaveAs(
            [In] [MarshalAs(UnmanagedType.BStr)] string Name,
            [In] [Optional] [DefaultParameterValue(0)] [MarshalAs(UnmanagedType.Struct)] object Overwrite);
        /// <summary>
        /// Both arguments are optional VARIANTs with no declared default, so a caller may call
        /// Close() with no arguments.
        /// </summary>
        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close(
            [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object SaveChanges,
            [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object FileName);
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Activate();
        [DispId(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Execute();
        [DispId(1610743821)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveNode(
            [In] [MarshalAs(UnmanagedType.Interface)] DataMinerNode Node);
        [DispId(1610743822)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveNodes(
            [In] [MarshalAs(UnmanagedType.Interface)] DataMinerNodes Nodes);
        /// <summary>
        /// CreationData is passed as a VARIANT, so any value the marshaller can wrap is accepted
        /// here. Whether it is valid for the given node type is decided only by the COM side.
        /// </summary>
        [DispId(1610743823)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DataMinerNode CreateNode(
            [In] DMNodeType Type,
            [In] [MarshalAs(UnmanagedType.Struct)] object CreationData);
        /// <summary>
        /// If no type is given, scDMAllNodeTypes is passed, so get_LeafNodes() asks for leaf nodes
        /// of every type. get_Nodes below uses the same default.
        /// </summary>
        [DispId(1610743825)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DataMinerNodes get_LeafNodes(
            [In] DMNodeType Type = DMNodeType.scDMAllNodeTypes);
        [DispId(1610743826)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DataMinerNodes get_Nodes(
            [In] DMNodeType Type = DMNodeType.scDMAllNodeTypes);
        [DispId(1610743827)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DataMinerNodes FindNodes(
            [In] [MarshalAs(UnmanagedType.Struct)] object FindInfo);
        [DispId(1610743828)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DataMinerNode GetNodeFromId(
            [In] int Id);
        /// <summary>
        /// This getter and the setter below share one DispId, forming the get/put pair of a single
        /// COM property. The setter accepts any IDispatch object, not only DataMinerNodes.
        /// </summary>
        [DispId(1610743830)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DataMinerNodes get_SelectedNodes();
		[DispId(1610743830)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			void set_SelectedNodes(
				[In][MarshalAs(UnmanagedType.IDispatch)] object Nodes);
        [DispId(1610743833)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnableTVMInDataSources();
        [DispId(1610743834)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisableTVMInDataSources();
        /// <summary>
        /// The options integer is passed through unchanged and returned XML comes back as a BSTR.
        /// ImportXML takes its xml as a VARIANT plus a flag telling whether to replace.
        /// </summary>
        [DispId(1610743837)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ExportXML(
            [In] int options);
        [DispId(1610743838)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ImportXML(
            [In] [MarshalAs(UnmanagedType.Struct)] object xml,
            [In] bool bReplace);
        [DispId(1610743839)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Undo();
        [DispId(1610743840)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Redo();
        [DispId(1610743844)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AutoArrange();
        /// <summary>
        /// The four integers are returned only through out parameters, so a caller must supply all
        /// four variables even if it needs only one.
        /// </summary>
        [DispId(1610743845)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPlacementRectangle(
            [In] DMNodePlacement Placement,
            [Out] out int top,
            [Out] out int left,
            [Out] out int width,
            [Out] out int height);
        /// <summary>
        /// FHidden only hides the member from type-library browsers; it stays callable from managed
        /// code.
        /// </summary>
        [DispId(1610743858)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void PreloadCacheableData();
        [DispId(1610743859)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DataMinerNode FindSingleNode(
            [In] [MarshalAs(UnmanagedType.Struct)] object FindInfo);
        /// <summary>
        /// This extends CreateNode with a parent node. If bAssociationConnection is omitted, false
        /// is passed.
        /// </summary>
        [DispId(1610743861)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DataMinerNode CreateNode2(
            [In] DMNodeType Type,
            [In] [MarshalAs(UnmanagedType.Struct)] object CreationData,
            [In] [MarshalAs(UnmanagedType.Interface)] DataMinerNode Parent,
            [In] bool bAssociationConnection = false);
        /// <summary>
        /// Each of the four results is an out VARIANT, so callers receive object values and must
        /// check their runtime types.
        /// </summary>
        [DispId(1610743863)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDependencies(
            [Out] [MarshalAs(UnmanagedType.Struct)] out object dataConfigs,
            [Out] [MarshalAs(UnmanagedType.Struct)] out object rules,
            [Out] [MarshalAs(UnmanagedType.Struct)] out object models,
            [Out] [MarshalAs(UnmanagedType.Struct)] out object documents);
        /// <summary>
        /// This variant returns two VARIANTs, objects and types, instead of four separate
        /// categories.
        /// </summary>
        [DispId(1610743864)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDependencies2(
            [Out] [MarshalAs(UnmanagedType.Struct)] out object objects,
            [Out] [MarshalAs(UnmanagedType.Struct)] out object types);
        [DispId(1610743866)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SaveCopyAs(
            [In] [MarshalAs(UnmanagedType.BStr)] string PathName,
            [In] [Optional] [DefaultParameterValue(0)] [MarshalAs(UnmanagedType.Struct)] object Overwrite);
        [DispId(1610743876)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        string GetSimplifiedUIXML();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743877)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        bool UpdateWorkspaceWithSimplifiedUIXML(
            [In] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
        /// <summary>
        /// This adds an input flag ahead of the same two outputs as GetDependencies2. The flag is
        /// also the only input of GetDependencyReport below, which returns a BSTR.
        /// </summary>
        [DispId(1610743878)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDependencies3(
            [In] bool IncludeNestedDependencies,
            [Out] [MarshalAs(UnmanagedType.Struct)] out object objects,
            [Out] [MarshalAs(UnmanagedType.Struct)] out object types);
        [DispId(1610743879)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDependencyReport(
            [In] bool IncludeNestedDependencies);
        /// <summary>
        /// This is hidden like the other simplified-UI members. It passes a BSTR in and returns the
        /// COM side's bool result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743880)]
        bool SetWorkspaceState(
            [In] [MarshalAs(UnmanagedType.BStr)] string bstrYAML);
    }
}
