/*
 * Declares managed views of two dual COM interfaces and two integer enumerations so that .NET code
 * can drive an analysis dialog object that lives outside the runtime. Every member is InternalCall
 * with a DispId, so each call goes straight to the COM object through its vtable or through
 * IDispatch, and no managed logic runs here. ICAStartup first repeats the whole StaAnalysisDialog
 * member list and then adds its own settings and deployment members, because a ComImport interface
 * does not inherit its base interface's vtable slots. Declaration order is vtable order, so
 * members must not be reordered, removed or inserted in the middle.
 */
namespace STAFactor {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ICAStartup Interface
    /// </summary>
    [ComImport()]
    [Guid("C9E2C2DE-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    public interface ICAStartup : STAFactor.StaAnalysisDialog {
        
        /// <summary>
        /// This is the first vtable slot and has DispId 0. DefaultMember("Name") on the interface
        /// makes it the default property for late-bound callers, and the BSTR result arrives as an
        /// ordinary managed string.
        /// </summary>
        [DispId(0)]
        string Name {
            // InternalCall on each accessor leaves the body to the runtime's COM call path.
            // Because PreserveSig is not set, a failing HRESULT is thrown as an exception instead
            // of being returned.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Comes back as a raw IDispatch typed as object. A caller must cast it to a known COM
        /// interface or use late binding before calling anything on it.
        /// </summary>
        [DispId(1)]
        object Application {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Uses the same marshaling as Application: an untyped IDispatch result with no setter.
        /// </summary>
        [DispId(2)]
        object Parent {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// The int is the method's retval. A failure HRESULT does not show up here but is raised as
        /// a COMException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int OK();
        
        /// <summary>
        /// Has no result value, so failure can only be seen as a thrown exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Cancel();
        
        /// <summary>
        /// Write-only: C# code can set it but never read it back. The value is marshaled as a
        /// VARIANT (UnmanagedType.Struct), so a string, a number or an array can all be passed
        /// through the same object parameter.
        /// </summary>
        [DispId(5)]
        object ResultsSelection {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(6)]
        object ResultsSelectionOption {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(7)]
        object ResultsVariables {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Unlike its neighbours, it takes a plain 32-bit int by value with no VARIANT wrapper.
        /// </summary>
        [DispId(8)]
        int ResultsOption {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            [param: In()]
            set;
        }
        
        [DispId(9)]
        object ResultsCodes {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Write-only, and the string is marshaled as a BSTR.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(11)]
        object ResultsValues {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(12)]
        object ResultsOutputFields {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Declared as two SpecialName methods rather than a property, because the getter returns a
        /// string while the setter accepts a VARIANT object and a C# property can have only one
        /// type. Callers invoke get_Variables() and set_Variables(value) directly, and both share
        /// DispId 1610809344.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();
        
        /// <summary>
        /// Any VARIANT-convertible value is accepted here, but reading back through get_Variables
        /// always yields the string form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809344)]
        void set_Variables([In()] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// From here on, the getter and setter of each read/write property share one DispId, and
        /// successive ids step by two. An added member must take the id and position given by the
        /// type library, not the next free number.
        /// </summary>
        [DispId(1610809346)]
        int CasewiseDeletionOfMD {
            // The getter is declared before the setter, and each accessor is its own vtable slot,
            // so swapping them would misroute calls.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Follows the same int get/set pattern as CasewiseDeletionOfMD, with the next even-stepped
        /// DispId.
        /// </summary>
        [DispId(1610809348)]
        int MeanSubstitutionOfMD {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Takes an int with no range check on the managed side, so any value, including zero or a
        /// negative number, is handed to the COM object as is.
        /// </summary>
        [DispId(1610809350)]
        int NumberOfComponents {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809350)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809350)]
            [param: In()]
            set;
        }
        
        [DispId(1610809352)]
        int RandomSeed {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809352)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809352)]
            [param: In()]
            set;
        }
        
        [DispId(1610809354)]
        int NumberOfIterations {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809354)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809354)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Marshaled as an 8-byte double. Any validation of the value happens, if at all, inside
        /// the COM object.
        /// </summary>
        [DispId(1610809356)]
        double AlphaForLogCosh {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809356)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809356)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Double-valued like AlphaForLogCosh, with no managed-side bounds.
        /// </summary>
        [DispId(1610809358)]
        double ToleranceOfConvergence {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809358)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809358)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// ExtractSimultaneously and ExtractOneAtATime are separate int properties. Nothing in this
        /// interface links their values, so setting one does not change the other on the managed
        /// side.
        /// </summary>
        [DispId(1610809360)]
        int ExtractSimultaneously {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809360)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809360)]
            [param: In()]
            set;
        }
        
        [DispId(1610809362)]
        int ExtractOneAtATime {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809362)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809362)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// LogCoshNegEntropy and ExponentialNegEntropy are likewise independent int properties at
        /// consecutive even-stepped DispIds.
        /// </summary>
        [DispId(1610809364)]
        int LogCoshNegEntropy {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809364)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809364)]
            [param: In()]
            set;
        }
        
        [DispId(1610809366)]
        int ExponentialNegEntropy {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809366)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809366)]
            [param: In()]
            set;
        }
        
        [DispId(1610809368)]
        int NormalizingVariables {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809368)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809368)]
            [param: In()]
            set;
        }
        
        [DispId(1610809370)]
        int DeploymentOfExistingModels {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809370)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809370)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Split into get_/set_ methods for the same reason as Variables: a string getter paired
        /// with a VARIANT setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809372)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LoadModels();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809372)]
        void set_LoadModels([In()] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Uses the same string-get, VARIANT-set split as LoadModels, at the next DispId in the
        /// even-stepped sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809374)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DeploymentVariables();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809374)]
        void set_DeploymentVariables([In()] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// This is the last read/write pair. After it, DispIds step by one because the remaining
        /// members have only a getter or are plain methods.
        /// </summary>
        [DispId(1610809376)]
        int VariableSelectionViaPMML {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809376)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809376)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Read-only. Like each of the next five members, it returns an untyped IDispatch object
        /// that must be cast or late-bound before use.
        /// </summary>
        [DispId(1610809378)]
        object DeploymentSummary {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809378)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        [DispId(1610809379)]
        object DeploymentComponents {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809379)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        [DispId(1610809380)]
        object DeploymentLineplots {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809380)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        [DispId(1610809381)]
        object DeploymentScatterplots {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809381)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        [DispId(1610809382)]
        object DeploymentHistograms {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809382)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        [DispId(1610809383)]
        object SaveDeploymentComponents {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809383)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Both parameters are in-only: the index is passed by value and the text as a BSTR. A
        /// failure surfaces as an exception because there is no return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809384)]
        void OpenPMMLFileFromTextStream([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string data);
        
        /// <summary>
        /// This is the final vtable slot, a read-only int. New members can only be appended after
        /// it without shifting existing slots.
        /// </summary>
        [DispId(1610809385)]
        int NumberOfDeploymentModels {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809385)]
            get;
        }
    }
    
    /// <summary>
    /// StaAnalysisDialog Interface
    /// </summary>
    [ComImport()]
    [Guid("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    public interface StaAnalysisDialog {
        
        /// <summary>
        /// Name is the first of this interface's thirteen members, DispIds 0 through 12, which
        /// ICAStartup repeats in the same order. Any change here has to be mirrored there exactly,
        /// or the two vtable layouts will disagree.
        /// </summary>
        [DispId(0)]
        string Name {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1)]
        object Application {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        [DispId(2)]
        object Parent {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int OK();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Cancel();
        
        /// <summary>
        /// The Results members from here to the end of this interface are all write-only. A caller
        /// sets them but cannot query their current values through this declaration.
        /// </summary>
        [DispId(5)]
        object ResultsSelection {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(6)]
        object ResultsSelectionOption {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(7)]
        object ResultsVariables {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(8)]
        int ResultsOption {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            [param: In()]
            set;
        }
        
        [DispId(9)]
        object ResultsCodes {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(10)]
        string ResultsSaveFileName {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(11)]
        object ResultsValues {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(12)]
        object ResultsOutputFields {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
    
    /// <summary>
    /// The values are fixed explicitly at 0 and 1. No member in this file is typed with the enum,
    /// so passing one to an int member needs a cast; for example, (int)scFacCorrelationMatrix gives
    /// 1.
    /// </summary>
    public enum __MIDL___MIDL_itf_Factor_0000_0000_0001 {
        
        scFacRawData = 0,
        
        scFacCorrelationMatrix = 1,
    }
    
    /// <summary>
    /// Holds nine contiguous values from 0 to 8. After scFacUnrotated at 0, raw variants take odd
    /// values and normalized variants take even ones: VarimaxRaw is 1 and VarimaxNormalized is 2,
    /// up to EquamaxNormalized at 8.
    /// </summary>
    public enum __MIDL___MIDL_itf_Factor_0000_0000_0002 {
        
        scFacUnrotated = 0,
        
        scFacVarimaxRaw = 1,
        
        scFacVarimaxNormalized = 2,
        
        scFacBiquartimaxRaw = 3,
        
        scFacBiquartimaxNormalized = 4,
        
        scFacQuartimaxRaw = 5,
        
        scFacQuartimaxNormalized = 6,
        
        scFacEquamaxRaw = 7,
        
        scFacEquamaxNormalized = 8,
    }
}
