/*
 * Declares two dual COM interfaces for host dialogs, and three enums of integer option codes. Both
 * interfaces extend StaAnalysisDialog. Each redeclares the base members with new, first and in
 * base order, so its own members take the vtable slots after them. NlnExponential adds a Variables
 * accessor pair and two int options. NlnLSModelEstimation adds three read-only dispatch getters
 * and iteration settings, typed partly with NlnIterativeMethodLS. Each enum mixes type-library
 * names with second names: each of these either aliases an existing value or sits above the
 * type-library values.
 */
#pragma warning disable 1591

namespace STANonlinear
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The repeated base members must keep DispIds 0 to 12 and the base order, so that late-bound
    /// calls and vtable calls reach the same server members.
    /// </summary>
    [ComImport()]
    [Guid("C9E2C0F3-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [DefaultMember("Name")]
    public interface NlnExponential : StaAnalysisDialog
    {
        
        // Base members

        [DispId(0)]
        new string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1)]
        new object Application
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(2)]
        new object Parent
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Same contract as the base OK: an error HRESULT raises an exception rather than coming
        /// back as the int.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new int OK();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void Cancel();
        
        /// <summary>
        /// These stay setter-only as in the base. Adding a getter here would add a vtable slot and
        /// shift every later member, including Variables and the int options.
        /// </summary>
        [DispId(5)]
        new object ResultsSelection
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(6)]
        new object ResultsSelectionOption
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(7)]
        new object ResultsVariables
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(8)]
        new int ResultsOption
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(9)]
        new object ResultsCodes
        {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(10)]
        new string ResultsSaveFileName
        {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(11)]
        new object ResultsValues
        {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(12)]
        new object ResultsOutputFields
        {
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Variables is split into two methods because the getter returns a BSTR while the setter
        /// takes a VARIANT, and a C# property has a single type. Both methods share one DispId, so
        /// late binding still sees one property.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();
        
        /// <summary>
        /// pVal is marshaled as a VARIANT, so a string, array or other value can be passed, even
        /// though reading back returns a string.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Variables([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// A plain int getter and setter sharing one DispId. Nothing in the declaration limits the
        /// range, so any int reaches the server.
        /// </summary>
        [DispId(1610809346)]
        int CasewiseDeletionOfMD
        {
            [DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(1610809348)]
        int MeanSubstitutionOfMD
        {
            [DispId(1610809348)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610809348)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
    }
    
    /// <summary>
    /// Values go to the server as integers. The added names take 2 and 3, so no two names here
    /// share a value.
    /// </summary>
    public enum NlnInputFileContains
    {        
        scNlnCodesAndCounts = 0,       
        scNlnCodesAndNoCounts = 1,
        // names used by sta_net_DMModel; values not confirmed by the type library
        NlnInputFileContains_RawData = 2,
        NlnInputFileContains_MeanSDsN = 3,
    }
    
    /// <summary>
    /// Several names alias one value, so Enum.ToString or Enum.GetName on such a value may return
    /// either name; compare values, not names. For example, IM_Simplex == scNlnSimplex is true,
    /// since both are 1.
    /// </summary>
    public enum NlnIterativeMethod
    {        
        scNlnQuasiNewton = 0,
        scNlnSimplex = 1,        
        scNlnSimplexAndQuasiNewton = 2,
        scNlnHookeJeeves = 3,
        scNlnHookeJeevesAndQuasiNewton = 4,
        scNlnRosenBrock = 5,
        scNlnRosenBrockAndQuasiNewton = 6,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        IM_UnivariateSimplexNewton = 7,
        IM_Newton = 8,
        IM_QuasiNewton = scNlnQuasiNewton,
        IM_Simplex = scNlnSimplex,
        IM_HookeJeeves = scNlnHookeJeeves,
        IM_Rosenbrock = scNlnRosenBrock,
        IM_HookeJeevesQuasiNewton = scNlnHookeJeevesAndQuasiNewton,
    }
    
    public enum NlnIterativeMethodLS
    {        
        scNlnGaussNewton = 0,
        scNlnLevenbergMarquardt = 1,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        IMLS_GaussNewton = scNlnGaussNewton,
        IMLS_LevenbergMarquardt = scNlnLevenbergMarquardt,
    }

    /// <summary>
    /// A second dual interface on the same base. It repeats the base block before its own members,
    /// and its Guid must match the interface ID the server answers to.
    /// </summary>
    [ComImport()]
    [Guid("C9E2C0F8-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [DefaultMember("Name")]
    public interface NlnLSModelEstimation : StaAnalysisDialog
    {
        
        [DispId(0)]
        new string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1)]
        new object Application
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(2)]
        new object Parent
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new int OK();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void Cancel();
        
        [DispId(5)]
        new object ResultsSelection
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(6)]
        new object ResultsSelectionOption
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(7)]
        new object ResultsVariables
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(8)]
        new int ResultsOption
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(9)]
        new object ResultsCodes
        {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(10)]
        new string ResultsSaveFileName
        {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(11)]
        new object ResultsValues
        {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(12)]
        new object ResultsOutputFields
        {
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Each of these three getters is read-only and returns an IDispatch-wrapped object, to be
        /// used through late binding or a cast. There are no setters, so they cannot be replaced
        /// from .NET.
        /// </summary>
        [DispId(1610809344)]
        object MeansAndStandardDeviations
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1610809345)]
        object ScatterplotMatrix
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809345)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1610809346)]
        object BoxWhiskerPlot
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Typed with NlnIterativeMethodLS, so only codes 0 and 1 have names. Casting any other int
        /// to the enum still compiles and passes to the server without a .NET check.
        /// </summary>
        [DispId(1610809347)]
        [ComAliasName("STANonlinear.NlnIterativeMethodLS")]
        NlnIterativeMethodLS EstimationMethod
        {
            [return: ComAliasName("STANonlinear.NlnIterativeMethodLS")]
            [DispId(1610809347)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: ComAliasName("STANonlinear.NlnIterativeMethodLS")]
            [DispId(1610809347)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// A plain int with get and set on one DispId. The declaration sets no bounds, so zero or
        /// negative values are passed through as given.
        /// </summary>
        [DispId(1610809349)]
        int MaxNumberOfIterations
        {
            [DispId(1610809349)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610809349)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Also a plain int, with no range set by the code, even though a convergence threshold
        /// might suggest a fraction. Only whole numbers can be passed.
        /// </summary>
        [DispId(1610809351)]
        int ConvergenceCriterion
        {
            [DispId(1610809351)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610809351)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Marshaled as a VARIANT in both directions, so the property can carry a scalar, a string
        /// or an array. Whatever shape the server returns comes back boxed in an object.
        /// </summary>
        [DispId(1610809353)]
        object StartValues
        {
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(1610809353)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: MarshalAs(UnmanagedType.Struct)]
            [DispId(1610809353)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
    }
}
