/*
 * Declares the managed views of the data-miner COM objects: the node-type enum, a single node, a
 * collection of nodes and the data miner itself. Control reaches nodes through the Nodes indexer
 * of _DataMiner, which filters by DMNodeType and returns a DataMinerNodes collection that foreach
 * walks. From each node, Parent leads back to the data miner and the ParentNodes indexer returns
 * further nodes. Both indexers take scDMAllNodeTypes as their default argument. As with the
 * spreadsheet, every member is a body-less InternalCall forwarded to COM, and member order fixes
 * the vtable slot each call uses.
 */
namespace STATISTICADataMiner {
    /// <summary>
    /// The two-argument TypeIdentifier gives the scope GUID and full type name under which this
    /// enum is matched with equivalent declarations in other assemblies.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("C9E29025-3D45-11D4-9FF4-00C04FA0D540", "STATISTICADataMiner.DMNodeType")]
    public enum DMNodeType {

        scDMNodeTypeNone = 0,

        scDMInputSpreadsheetNode = 1,

        scDMAnalysisNode = 2,

        scDMInputDesGenNode = 3,

        scDMSubsetNode = 4,

        scDMInPlaceDBNode = 5,

        scDMExcelInputNode = 6,

        scDMAnalysisNode2 = 7,

        /// <summary>
        /// Two names alias existing values: scDMLastUserCreatableNode equals scDMAnalysisNode2 (7)
        /// and scDMLastType equals scDMResultMacroNode (13). ToString on 7 or 13 may therefore
        /// print either name, and a switch cannot list both names of one value.
        /// </summary>
        scDMLastUserCreatableNode = 7,

        scDMResultInputSpreadsheetNode = 8,

        scDMResultSpreadsheetNode = 9,

        scDMResultGraphNode = 10,

        scDMResultWorkbookNode = 11,

        scDMResultReportNode = 12,

        scDMResultMacroNode = 13,

        scDMLastType = 13,

        /// <summary>
        /// scDMAllNodeTypes (14) lies one past scDMLastType and is the default argument of the
        /// ParentNodes and Nodes indexers below.
        /// </summary>
        scDMAllNodeTypes = 14,
    }

    /// <summary>
    /// One node, exposing its data miner, type, Id, name, document, dirty flag, parent nodes,
    /// per-child connection flag, parameters object and GUID string.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("C9E2A067-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface DataMinerNode {

        /// <summary>
        /// Parent is typed as DataMiner, not as a node; nodes come from the ParentNodes indexer
        /// instead.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        STATISTICADataMiner.DataMiner Parent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743810)]
        STATISTICADataMiner.DMNodeType Type {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743810)]
            get;
        }

        /// <summary>
        /// Id is a read-only int, separate from the GUID string at the end of the interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743811)]
        int Id {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743811)]
            get;
        }

        [System.Runtime.InteropServices.DispId(0)]
        string Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Document and ParametersObject are marshaled as IDispatch and typed object, so their
        /// members are reached late-bound, for example through dynamic or reflection, or after a
        /// cast to an interface the object implements.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743817)]
        object Document {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743817)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Dirty declares a setter as well as a getter, so callers can set or clear the flag
        /// themselves.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743820)]
        bool Dirty {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743820)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743820)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// The indexer filters parent nodes by DMNodeType and is exposed as ParentNodes; since C#
        /// does not allow empty brackets, C# callers pass the type even when they want the default
        /// scDMAllNodeTypes.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("ParentNodes")]
        [System.Runtime.InteropServices.DispId(1610743823)]
        STATISTICADataMiner.DataMinerNodes this[[System.Runtime.InteropServices.In()] STATISTICADataMiner.DMNodeType Type = STATISTICADataMiner.DMNodeType.scDMAllNodeTypes] {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743823)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// ConnectionEnabled is keyed by the child node passed as pChild; it reads the enabled flag
        /// for this node's connection to that child and shares its DispId with the setter below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610743827)]
        bool get_ConnectionEnabled([System.Runtime.InteropServices.In()][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] STATISTICADataMiner.DataMinerNode pChild);

        /// <summary>
        /// bEnabled follows pChild because COM puts the property value after its index arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610743827)]
        void set_ConnectionEnabled([System.Runtime.InteropServices.In()][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] STATISTICADataMiner.DataMinerNode pChild, [System.Runtime.InteropServices.In()] bool bEnabled);

        [System.Runtime.InteropServices.DispId(1610743858)]
        object ParametersObject {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743858)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// GUID comes back as a string, not a System.Guid, so comparing it as text is sensitive to
        /// format and case.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743871)]
        string GUID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743871)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// A collection of nodes that managed code can loop over with foreach.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("C9E2A068-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Reflection.DefaultMember("Item")]
    public interface DataMinerNodes : System.Collections.IEnumerable {

        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the IEnumVARIANT
        /// returned by COM as a managed IEnumerator, so foreach yields each element as object, to
        /// be cast to DataMinerNode; new hides the inherited IEnumerable.GetEnumerator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// The data miner itself: its application, its nodes filtered by type, a global dictionary and
    /// its name.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("C9E2A05F-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface _DataMiner {

        [System.Runtime.InteropServices.DispId(1610743808)]
        STATISTICA._Application Application {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Nodes filters the data miner's nodes by DMNodeType and takes scDMAllNodeTypes as its
        /// default argument, like ParentNodes on a node.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Nodes")]
        [System.Runtime.InteropServices.DispId(1610743826)]
        STATISTICADataMiner.DataMinerNodes this[[System.Runtime.InteropServices.In()] STATISTICADataMiner.DMNodeType Type = STATISTICADataMiner.DMNodeType.scDMAllNodeTypes] {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743826)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// GlobalDictionary is returned as IDispatch and typed object, so it is used late-bound
        /// like a node's Document.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743829)]
        object GlobalDictionary {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743829)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Name again uses DispId 0, the default member, so a late-bound read of the data miner's
        /// value returns its name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        string Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
}
