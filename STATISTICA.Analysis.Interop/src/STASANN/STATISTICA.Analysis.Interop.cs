/*
 * Describes the dual COM interface for an automatic network search dialog, redeclaring the base
 * dialog's OK and Cancel first so the imported vtable lines up with StaAnalysisDialog. The
 * hidden-unit checks pass a minimum and a maximum by reference so the COM side can adjust both.
 * The export methods have DispIds of their own.
 */
namespace STASANN
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Name"), Guid("C9E2C364-3D45-11D4-9FF4-00C04FA0D540")]
    public interface _SANNAutomaticNetworkSearch : StaAnalysisDialog
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(0x60030000), SpecialName]
        string get_ModelListView();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000), SpecialName]
        void set_ModelListView([MarshalAs(UnmanagedType.Struct), In] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        void GoToResults();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)]
        void SaveNetworksPMML([In, MarshalAs(UnmanagedType.BStr)] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        void SaveNetworksC([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        /// <summary>
        /// Both bounds are in/out, so after the call MinHiddenUnits and MaxHiddenUnits hold
        /// whatever the COM side left in them. Pass variables and reread both rather than relying
        /// on the values sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003C)]
        void CheckNumberOfHiddenUnitsMLP([In, Out] ref int MinHiddenUnits, [Out, In] ref int MaxHiddenUnits);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003D)]
        void CheckNumberOfHiddenUnitsRBF([In, Out] ref int MinHiddenUnits, [Out, In] ref int MaxHiddenUnits);
        /// <summary>
        /// Export DispIds here run from 0x60030043 to 0x6003004A, differing from both
        /// SANNSubsamplingClass and _SANNClusterNeuralNetwork for the same method names.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030043)]
        void SaveNetworksSAS([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030044)]
        void SaveNetworksCSharp([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030045)]
        void SaveNetworksSQL([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030046)]
        void SaveNetworksJava([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030047)]
        void SaveNetworksUDF([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030048)]
        void SaveNetworksTeradata([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030049)]
        void SaveNetworksJavaMapReduce([In, MarshalAs(UnmanagedType.BStr)] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003004A)]
        void SaveNetworksPMML4_2([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic UseRBFNetwork { get; set; }
        /// <summary>
        /// The minimum and maximum RBF hidden-unit properties are set separately from the range
        /// passed to CheckNumberOfHiddenUnitsRBF. No ordering between them is enforced here.
        /// </summary>
        dynamic MinimumNumberOfHiddenUnitsRBF { get; set; }
        dynamic MaximumNumberOfHiddenUnitsRBF { get; set; }
        dynamic UseMLPNetwork { get; set; }
        dynamic MinimumNumberOfHiddenUnits { get; set; }
        dynamic MaximumNumberOfHiddenUnits { get; set; }
        dynamic NumberOfNetworksToTrain { get; set; }
        dynamic NumberOfNetworksToRetain { get; set; }
        dynamic UseEntropyError { get; set; }
        dynamic UseSOSError { get; set; }
        /// <summary>
        /// There is one dynamic flag per hidden activation function, and a matching set for output
        /// functions below, rather than a single choice value. Nothing here limits how many are on
        /// at once.
        /// </summary>
        dynamic IdentityHiddenActivationFunction { get; set; }
        dynamic SigmoidHiddenActivationFunction { get; set; }
        dynamic TanhHiddenActivationFunction { get; set; }
        dynamic ExpHiddenActivationFunction { get; set; }
        dynamic SineHiddenActivationFunction { get; set; }
        dynamic IdentityOutputActivationFunction { get; set; }
        dynamic SigmoidOutputActivationFunction { get; set; }
        dynamic TanhOutputActivationFunction { get; set; }
        dynamic ExpOutputActivationFunction { get; set; }
        dynamic SineOutputActivationFunction { get; set; }
        dynamic UseHiddenWeightDecay { get; set; }
        /// <summary>
        /// Hidden and output weight decay each have an enable flag plus a minimum and maximum, all
        /// independent properties with no range check on this side.
        /// </summary>
        dynamic MinimumHiddenWeightDecay { get; set; }
        dynamic MaximumHiddenWeightDecay { get; set; }
        dynamic UseOutputWeightDecay { get; set; }
        dynamic MinimumOutputWeightDecay { get; set; }
        dynamic MaximumOutputWeightDecay { get; set; }
        dynamic UseFixedSeedForNetworkInitialization { get; set; }
        dynamic SeedValueForNetworkInitialization { get; set; }
    }
}
