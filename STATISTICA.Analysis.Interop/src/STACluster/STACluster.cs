/*
 * Declares COM-facing interfaces and enumerations for driving a cluster analysis.
 * StaAnalysisDialog is a shared dialog contract with naming, application and parent access,
 * OK/Cancel, and write-only results routing settings. Two dialog interfaces extend it: one adds
 * specification inputs and the other adds read-only result objects. Every member is marked
 * InternalCall with a fixed DispId, so calls go to the underlying COM object through the runtime's
 * interop layer, either through the dual vtable or through IDispatch. The enumerations supply
 * integer codes named for analysis kind, input type, clustering target, linkage rule and distance
 * measure.
 */
namespace STACluster
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Results-side dialog. Like CluTwowayJoiningSpecifications, it repeats each StaAnalysisDialog
    /// member in the same order before its own members, because .NET COM interop does not place
    /// inherited interface members into a derived interface's vtable. Dropping or reordering a
    /// repeated member would shift every later slot, and early-bound calls would reach the wrong
    /// method.
    /// </summary>
    [ComImport, DefaultMember("Name"), Guid("C9E2C052-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface CluTwowayJoiningResults : StaAnalysisDialog
    {
        /// <summary>
        /// DispId 0 is the IDispatch default-value id and matches DefaultMember("Name"), so
        /// late-bound callers reading the object's default value get this BSTR name.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Without PreserveSig, a failing HRESULT from the COM call is raised as a .NET exception,
        /// and the int returned here is the method's retval; the same holds for Cancel and every
        /// other member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();
        /// <summary>
        /// The Results* members are set-only and are marshalled as VARIANT (UnmanagedType.Struct),
        /// so any value the COM side accepts in a VARIANT can be assigned, and nothing can be read
        /// back through this interface.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Unlike its neighbours, this one takes a plain int rather than a VARIANT; codes such as
        /// those in the enumerations below fit here only if the COM side uses the same numbering.
        /// </summary>
        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Result objects come back as IDispatch references typed object; callers reach their
        /// members through late binding or by casting to an interface the COM object implements.
        /// </summary>
        [DispId(0x60030000)]
        object DescriptiveStatisticsForCases { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030001)]
        object DescriptiveStatisticsForVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030002)]
        object ReorderedDataMatrix { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60030003)]
        object TwoWayJoiningPlot { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }

    /// <summary>
    /// Specifications-side dialog: after the repeated base members it adds read-write analysis
    /// settings, with each getter and setter sharing one DispId.
    /// </summary>
    [ComImport, DefaultMember("Name"), Guid("C9E2C051-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface CluTwowayJoiningSpecifications : StaAnalysisDialog
    {
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Variables is declared as two SpecialName methods sharing DispId 0x60030000 because its
        /// getter returns a BSTR while its setter takes a VARIANT, and a C# property cannot have
        /// different types for get and set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();
        /// <summary>
        /// The argument is wrapped as a VARIANT, so a value of any VARIANT-compatible type can be
        /// passed, while reading back through get_Variables always yields a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030000)]
        void set_Variables([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Threshold settings are split into an int member and a double value member; both go
        /// straight to the COM object with no checks here, so any range rules are those of the COM
        /// side.
        /// </summary>
        [DispId(0x60030002)]
        int UserDefinedThreshold { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] [param: In] set; }
        [DispId(0x60030004)]
        double UserDefinedThresholdValue { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)] [param: In] set; }
        [DispId(0x60030006)]
        int ThresholdComputedFromDataStdDevDividedBy2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] [param: In] set; }
        [DispId(0x60030008)]
        int CasewiseDeletionOfMD { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)] [param: In] set; }
        [DispId(0x6003000a)]
        int MeanSubstitutionOfMD { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)] [param: In] set; }
        [DispId(0x6003000c)]
        int BatchProcessingAndPrinting { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)] [param: In] set; }
    }

    /// <summary>
    /// Base contract that both cluster dialogs extend; each derived interface reuses its DispIds 0
    /// through 12 unchanged, so late-bound and early-bound callers see the same ids on either
    /// dialog.
    /// </summary>
    [ComImport, DefaultMember("Name"), Guid("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface StaAnalysisDialog
    {
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }

    /// <summary>
    /// No explicit values are given, so each enumeration numbers its members from 0 in declaration
    /// order: here scCluJoining is 0, scCluKMeans 1 and scCluTwowayJoining 2. Inserting or
    /// reordering a member changes the integers sent to the COM object.
    /// </summary>
    public enum __MIDL___MIDL_itf_Cluster_0000_0000_0001
    {
        scCluJoining,
        scCluKMeans,
        scCluTwowayJoining
    }

    /// <summary>
    /// scCluRawData is 0 and scCluDistanceMatrix is 1.
    /// </summary>
    public enum __MIDL___MIDL_itf_Cluster_0000_0000_0002
    {
        scCluRawData,
        scCluDistanceMatrix
    }

    /// <summary>
    /// scCluVariables is 0 and scCluCases is 1.
    /// </summary>
    public enum __MIDL___MIDL_itf_Cluster_0000_0000_0003
    {
        scCluVariables,
        scCluCases
    }

    /// <summary>
    /// Seven codes numbered 0 to 6, so scCluUnweightedPairGroupAverage is 2 and scCluWard is 6.
    /// </summary>
    public enum __MIDL___MIDL_itf_Cluster_0000_0000_0004
    {
        scCluSingle,
        scCluComplete,
        scCluUnweightedPairGroupAverage,
        scCluWeightedPairGroupAverage,
        scCluUnweightedPairGroupCentroid,
        scCluWeightedPairGroupCentroid,
        scCluWard
    }

    /// <summary>
    /// Seven codes from 0 to 6: scCluSquaredEuclidean is 0, scCluPower 4 and scCluPearson 6.
    /// </summary>
    public enum __MIDL___MIDL_itf_Cluster_0000_0000_0005
    {
        scCluSquaredEuclidean,
        scCluEuclidean,
        scCluCityBlock,
        scCluChebychev,
        scCluPower,
        scCluPercentDisagreement,
        scCluPearson
    }
}
