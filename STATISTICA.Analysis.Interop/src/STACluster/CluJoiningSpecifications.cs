/*
 * Declares the COM-imported dual interface that sets up a joining cluster analysis before it runs.
 * It takes the input variables, input file type, whether to cluster cases or variables, the
 * amalgamation rule, the distance measure with its two integer powers, how missing data is
 * handled, and batch settings. It repeats the same dialog members with DispIds 0 to 12 (Name,
 * Application, Parent, OK, Cancel and the write-only Results setters) as the results interface.
 * Every call is forwarded through COM interop to the native object, and late-bound callers reach
 * each member by its DispId.
 */
#pragma warning disable 1591

namespace STACluster
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID must match the interface ID the native object accepts in QueryInterface; otherwise
    /// a cast of the runtime callable wrapper to this interface throws InvalidCastException.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2C04D-3D45-11D4-9FF4-00C04FA0D540"), DefaultMember("Name")]
    [ComImport()]
    public interface CluJoiningSpecifications : StaAnalysisDialog
    {
        [DispId(0)]
        string Name
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1)]
        object Application
        {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(2)]
        object Parent
        {
            // Putting DispId and MethodImpl in one attribute list is the same as listing them on
            // separate lines.
            [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int OK();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();

        /// <summary>
        /// Write-only VARIANT setters: each object value is wrapped in a VARIANT and cannot be read
        /// back through this interface.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [DispId(5)]
            [param: MarshalAs(UnmanagedType.Struct), In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(6)]
        object ResultsSelectionOption
        {
            [param: MarshalAs(UnmanagedType.Struct), In]
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(7)]
        object ResultsVariables
        {
            [param: MarshalAs(UnmanagedType.Struct), In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            set;
        }

        [DispId(8)]
        int ResultsOption
        {
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            set;
        }

        [DispId(9)]
        object ResultsCodes
        {
            [DispId(9)]
            [param: MarshalAs(UnmanagedType.Struct), In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(10)]
        string ResultsSaveFileName
        {
            [param: MarshalAs(UnmanagedType.BStr), In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            set;
        }

        [DispId(11)]
        object ResultsValues
        {
            // 0x0b is 11 in decimal, so this setter keeps the same DispId as its property
            // declaration.
            [param: MarshalAs(UnmanagedType.Struct), In]
            [DispId(0x0b), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(12)]
        object ResultsOutputFields
        {
            [param: MarshalAs(UnmanagedType.Struct), In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            set;
        }

        /// <summary>
        /// The native property returns a BSTR but takes a VARIANT when set. A C# property has only
        /// one type, so the pair is declared as explicit get_/set_ methods with SpecialName that
        /// share DispId 0x60020000, and C# callers must call these methods directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x60020000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();

        /// <summary>
        /// The setter takes any VARIANT-compatible object, so a caller can pass a value that is not
        /// a string even though get_Variables always returns one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x60020000)]
        void set_Variables([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// ComAliasName keeps the type-library alias name of the enum type on the property and its
        /// accessors. The value crosses COM as the enum's underlying integer.
        /// </summary>
        [DispId(0x60020002)]
        [ComAliasName("STACluster.CluInputFile")]
        CluInputFile InputFileType
        {
            [return: ComAliasName("STACluster.CluInputFile")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020002)]
            get;
            [param: In, ComAliasName("STACluster.CluInputFile")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020002)]
            set;
        }

        [DispId(0x60020004)]
        [ComAliasName("STACluster.CluCaseOrVariable")]
        CluCaseOrVariable CasesOrVariables
        {
            [DispId(0x60020004)]
            [return: ComAliasName("STACluster.CluCaseOrVariable")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60020004)]
            [param: ComAliasName("STACluster.CluCaseOrVariable"), In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(0x60020006)]
        [ComAliasName("STACluster.CluLinkageRule")]
        CluLinkageRule AmalgamationRule
        {
            [DispId(0x60020006)]
            [return: ComAliasName("STACluster.CluLinkageRule")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60020006)]
            [param: In, ComAliasName("STACluster.CluLinkageRule")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(0x60020008)]
        [ComAliasName("STACluster.CluDistanceMeasure")]
        CluDistanceMeasure DistanceMeasure
        {
            [return: ComAliasName("STACluster.CluDistanceMeasure")]
            [DispId(0x60020008)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60020008)]
            [param: In, ComAliasName("STACluster.CluDistanceMeasure")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// PowerP and PowerR are plain int properties that can be read and set, and this interface
        /// places no range check on them.
        /// </summary>
        [DispId(0x6002000a)]
        int PowerP
        {
            [DispId(0x6002000a)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6002000a)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(0x6002000c)]
        int PowerR
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002000c)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002000c)]
            set;
        }

        /// <summary>
        /// An int read/write property. The interface places no limit on its value, so any int is
        /// passed straight through to the native object.
        /// </summary>
        [DispId(0x6002000e)]
        int CasewiseDeletionOfMD
        {
            [DispId(0x6002000e)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002000e)]
            set;
        }

        [DispId(0x60020010)]
        int MeanSubstitutionOfMD
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020010)]
            get;
            [DispId(0x60020010)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The last property in the declaration, so its accessors take the final vtable slots of
        /// this interface. Adding members after it keeps existing early-bound calls lined up.
        /// </summary>
        [DispId(0x60020012)]
        int BatchProcessingAndPrinting
        {
            [DispId(0x60020012)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60020012)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
    }
}
