/*
 * Declares COM interop contracts that let managed code drive an analysis dialog object through its
 * dual interface, which supports both vtable and IDispatch calls, plus enumerations for choosing
 * classification or regression. StaAnalysisDialog exposes read-only identity properties, OK and
 * Cancel, and write-only Results* settings. RAPCodeGeneratorStartup repeats those members and adds
 * model loading, per-language generator switches and code generation. No member has a managed
 * body: InternalCall hands each call to the runtime, which marshals the arguments and forwards
 * them to the COM object. Each property read or write is therefore a separate call across the
 * interop boundary.
 */
namespace STARandomForest
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultMember("Name") together with DispId(0) on Name makes Name the default value that
    /// late-bound callers get when they use the object itself as a value. Because the interface is
    /// dual, the runtime maps members to vtable slots by position, so their declared order must not
    /// change.
    /// </summary>
    [ComImport, Guid("C9E2A04E-3D45-11d4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Name")]
    public interface StaAnalysisDialog
    {
        [DispId(0)]
        string Name
        {
            // The returned BSTR is converted into a managed string.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1)]
        object Application
        {
            // Application and Parent arrive as IDispatch pointers typed object, so callers need
            // late binding or a cast to a known interop interface to use them.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(2)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// OK returns an int from the COM side; nothing here interprets that value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();
        [DispId(5)]
        object ResultsSelection
        {
            // The Results* properties are write-only, so a value that has been set cannot be read
            // back through this interface. MarshalAs Struct sends the managed object as a VARIANT,
            // so numbers, strings or arrays can all be passed.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        [DispId(6)]
        object ResultsSelectionOption
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        [DispId(7)]
        object ResultsVariables
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        [DispId(8)]
        int ResultsOption
        {
            // ResultsOption is a plain int passed by value, unlike its VARIANT neighbours.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
            [param: In]
            set;
        }
        [DispId(9)]
        object ResultsCodes
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        [DispId(10)]
        string ResultsSaveFileName
        {
            // The file name is marshaled as a BSTR, and a null string goes across as a null BSTR.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(11)]
        object ResultsValues
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        [DispId(12)]
        object ResultsOutputFields
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
    /// <summary>
    /// The first two members take the implicit values 0 and 1, and each alias is bound by name to
    /// one of them, so every alias shares that value.
    /// </summary>
    public enum TypeOfTreeAnalysis
    {
        scClassificationAnalysis,
        scRegressionAnalysis,
        // named by the Stepwise Model Builder; not confirmed
        TTA_Classification = scClassificationAnalysis,
        TTA_Regression = scRegressionAnalysis,
        treaClassification = scClassificationAnalysis,
        treaRegression = scRegressionAnalysis,
        ClassificationForest = scClassificationAnalysis,
        RegressionForest = scRegressionAnalysis,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        ClassificationBoosting = 2,
        /// <summary>
        /// Regression has an explicit initializer. A member added after it without one would get
        /// Regression + 1, which is 2, and would silently equal ClassificationBoosting.
        /// </summary>
        Regression = scRegressionAnalysis,
    }

    /// <summary>
    /// Holds the same two values and six aliases as TypeOfTreeAnalysis, so casting between the two
    /// enums preserves meaning for 0 and 1.
    /// </summary>
    public enum __MIDL___MIDL_itf_RandomForest_0000_0000_0001
    {
        scClassificationAnalysis,
        scRegressionAnalysis,
        // named by the Stepwise Model Builder; not confirmed
        TTA_Classification = scClassificationAnalysis,
        TTA_Regression = scRegressionAnalysis,
        treaClassification = scClassificationAnalysis,
        treaRegression = scRegressionAnalysis,
        ClassificationForest = scClassificationAnalysis,
        RegressionForest = scRegressionAnalysis,
    }
}

namespace STARapidDeployment
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Every base member is redeclared with new because the vtable of a ComImport interface is
    /// built only from its own declared members. The base members must come first, in the base's
    /// order and with the same DispIds, followed by the additions, or calls would land on the wrong
    /// slot.
    /// </summary>
    [ComImport, Guid("C9E2C2C5-3D45-11d4-9FF4-00C04FA0D540"), DefaultMember("Name"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface RAPCodeGeneratorStartup : STARandomForest.StaAnalysisDialog
    {
        [DispId(0)]
        new string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1)]
        new object Application
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(2)]
        new object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        new int OK();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        new void Cancel();

        [DispId(5)]
        new object ResultsSelection
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(6)]
        new object ResultsSelectionOption
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(7)]
        new object ResultsVariables
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(8)]
        new int ResultsOption
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
            [param: In]
            set;
        }

        [DispId(9)]
        new object ResultsCodes
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(10)]
        new string ResultsSaveFileName
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(11)]
        new object ResultsValues
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(12)]
        new object ResultsOutputFields
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// LoadModels is split into get_ and set_ methods marked SpecialName instead of a C#
        /// property, because the getter returns a BSTR string while the setter takes a VARIANT
        /// object, and one property cannot have two types.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LoadModels();

        /// <summary>
        /// The setter uses the getter's DispId, so COM treats the pair as the get and put of a
        /// single property.
        /// </summary>
        [DispId(0x60020000), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_LoadModels([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LoadEnterpriseModels();

        [DispId(0x60020002), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_LoadEnterpriseModels([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(0x60020004)]
        int CodeGeneratorCSharp
        {
            // Each CodeGenerator* property is a read/write int whose getter and setter share one
            // DispId. Nothing here restricts which values are accepted.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
            [param: In]
            set;
        }

        [DispId(0x60020006)]
        int CodeGeneratorJava
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
            [param: In]
            set;
        }

        [DispId(0x60020008)]
        int CodeGeneratorSAS
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)]
            [param: In]
            set;
        }

        [DispId(0x6002000a)]
        int CodeGeneratorTeradata
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)]
            [param: In]
            set;
        }

        [DispId(0x6002000c)]
        int CodeGeneratorUDF
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)]
            [param: In]
            set;
        }

        [DispId(0x6002000e)]
        int CodeGeneratorSQL
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)]
            [param: In]
            set;
        }

        [DispId(0x60020010)]
        int CodeGeneratorRules
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)]
            [param: In]
            set;
        }

        [DispId(0x60020012)]
        int CodeGeneratorJavaMapReduce
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020012)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020012)]
            [param: In]
            set;
        }

        [DispId(0x60020014)]
        object GenerateCode
        {
            // GenerateCode is read-only, and each read makes a new call to the COM object, which
            // returns an IDispatch pointer typed object.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020014)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The parameter is optional, so C# callers that omit it pass 0. The result comes back as a
        /// plain int.
        /// </summary>
        [DispId(0x60020015), MethodImpl(MethodImplOptions.InternalCall)]
        int IsTreeModel([In] int m_ModelID = 0);

        /// <summary>
        /// newVal defaults to 0 when omitted, and the call returns nothing, so any effect it has is
        /// not visible through this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020016)]
        void IsSBDADeployment([In] int newVal = 0);
    }
}
