/*
 * Declares the managed view of a COM dialog object and the integer codes that go with it.
 * MSPCStartup is a dual, dispatchable interface imported from COM, so each call on it is routed by
 * the runtime to the COM object behind it rather than to managed code. Its Results members are
 * write-only inputs, while TypeOfAnalysis can be read and written and carries an
 * MSPCTypeOfAnalysis value. The four enums name integer codes passed across that boundary, and
 * some names are aliases sharing one value.
 */
namespace STAMSPC
{
    /// <summary>
    /// ComImport with this Guid makes the runtime ask the COM object for the interface by this
    /// identifier, so it must match the interface's IID. The order of the members fixes the vtable
    /// slots used for early-bound calls, so inserting or reordering members shifts every later
    /// slot. FDual lets callers also reach members by DispId through IDispatch.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((global::System.Runtime.InteropServices.TypeLibTypeFlags)((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]
    [global::System.Reflection.DefaultMemberAttribute("Name")]
    [global::System.Runtime.InteropServices.GuidAttribute("C9E2C33F-3D45-11D4-9FF4-00C04FA0D540")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public interface MSPCStartup : StaAnalysisDialog
    {
        
        /// <summary>
        /// DispId 0 is the COM default member, and DefaultMember points late-bound callers at the
        /// same property, so a default-member access returns this name, marshalled from a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        string Name
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Marshalled as IDispatch, so the value arrives as a COM object typed object and calls on
        /// it are late-bound.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        object Application
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        object Parent
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The int result comes straight from the COM call; nothing in this declaration gives
        /// meaning to its values.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int OK();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Cancel();
        
        /// <summary>
        /// Set-only, so managed code cannot read back what it wrote. UnmanagedType.Struct sends the
        /// object as a VARIANT, so a string, number or array passed here is converted to the
        /// matching VARIANT type, arrays as SAFEARRAYs.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        object ResultsSelection
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(5)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        object ResultsSelectionOption
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(6)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        object ResultsVariables
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(7)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Unlike its neighbours this takes a plain int rather than a VARIANT, so only integer
        /// values fit.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        int ResultsOption
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(8)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        object ResultsCodes
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(9)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Sent as a BSTR; like the other Results members it cannot be read back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        string ResultsSaveFileName
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(10)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        object ResultsValues
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(11)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        object ResultsOutputFields
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(12)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The only member with both accessors; get and set share one DispId, as COM property
        /// get/put pairs do. The enum crosses as its underlying int, so the alias PLS arrives as 2,
        /// exactly like scMspcPartialLeastSquares.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        STAMSPC.MSPCTypeOfAnalysis TypeOfAnalysis
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // A number with no enum name, such as 7, can still be cast to MSPCTypeOfAnalysis and
            // written here, since C# enums accept any value of the underlying type.
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
    }
    
    /// <summary>
    /// Several names below share a value with an earlier member, so Enum.ToString or Enum.GetName
    /// on such a value may return either name, and a switch cannot list both as separate cases.
    /// Values 7, 9 and 10 have no name; 8 and 11 are named only by MSPC and MSPC_PMP.
    /// </summary>
    public enum MSPCTypeOfAnalysis
    {
        
        scMspcDeployment = 0,
        
        scMspcPrincipalComponentAnalysis = 1,
        
        scMspcPartialLeastSquares = 2,
        
        scMspcBatchwiseMultiwayPLS = 3,
        
        scMspcTimewiseMultiwayPCA = 4,
        
        scMspcTimewiseMultiwayPLS = 5,
        
        scMspcHierarchicalModel = 6,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        spcsaBMPLS = scMspcBatchwiseMultiwayPLS,
        MSPC = 8,
        PLS = scMspcPartialLeastSquares,
        TMPCA_ANALYSIS = scMspcTimewiseMultiwayPCA,
        MSPC_PMP = 11,
    }
    
    /// <summary>
    /// Members 1 to 5 share values with the like-named members of MSPCTypeOfAnalysis (PCA 1, PLS 2,
    /// BMPLS 3, TMPCA 4, TMPLS 5), so a cast between the two enums keeps those pairs; 0 is
    /// scMspcNull here but scMspcDeployment there.
    /// </summary>
    public enum MSPCTypeOfDeployment
    {
        
        scMspcNull = 0,
        
        scMspcDeploymentPCA = 1,
        
        scMspcDeploymentPLS = 2,
        
        scMspcDeploymentBMPLS = 3,
        
        scMspcDeploymentTMPCA = 4,
        
        scMspcDeploymentTMPLS = 5,
    }
    
    /// <summary>
    /// Values run from 0 to 22 with no gaps. For sheets 2 to 8 the chart of the same name is 9
    /// higher, e.g. scTSquareSheet 3 and scTSquareChart 12, but not for score sheets:
    /// scScoreControlSheet 1 pairs with scScoreControlChart 20, and scXYScoreSheet 0 has separate X
    /// and Y charts at 9 and 10.
    /// </summary>
    public enum MSPCOutputObjectType
    {
        
        scXYScoreSheet = 0,
        
        scScoreControlSheet = 1,
        
        scScoreTrajectorySheet = 2,
        
        scTSquareSheet = 3,
        
        scSPEQSheet = 4,
        
        scDToModelSheet = 5,
        
        scVariableTrajectorySheet = 6,
        
        scContributionSheet = 7,
        
        scRateOfReactionSheet = 8,
        
        scXScoreChart = 9,
        
        scYScoreChart = 10,
        
        scScoreTrajectoryChart = 11,
        
        scTSquareChart = 12,
        
        scSPEQChart = 13,
        
        scDToModelChart = 14,
        
        scVariableTrajectoryChart = 15,
        
        scContributionChart = 16,
        
        scRateOfReactionChart = 17,
        
        scScoreTrajectoryBrush = 18,
        
        scScoreControlBrush = 19,
        
        scScoreControlChart = 20,
        
        scCurrentBatchList = 21,
        
        scYScoreControlSheet = 22,
    }
    
    /// <summary>
    /// The Shewhart members hold 0 to 2 and the names from Individuals onward continue the count at
    /// 3 to 8, so no value here is shared by two names.
    /// </summary>
    public enum MSPCTypeOfQuality
    {
        
        scMspcShewhartIndividual = 0,
        
        scMspcShewhartMeanRange = 1,
        
        scMspcShewhartMeanStd = 2,
        // names used by sta_net_DMModel; values not confirmed by the type library
        Individuals = 3,
        Samples = 4,
        Batches = 5,
        None = 6,
        ShewhartSchart = 7,
        SlidingSchart = 8,
    }
}
