/*
 * Declares the COM dual interface through which .NET code drives a regression results object:
 * reading its name, host and parent, invoking OK or Cancel, writing output-selection values,
 * fetching result objects and reading or setting limit and highlighting options. Every member is
 * an InternalCall with a DispId, so the runtime forwards each call to the COM object instead of
 * running managed code. Late-bound callers reach members by those ids, and early-bound callers
 * reach them by vtable slot. Any setting written here is kept by the COM object, since an
 * interface holds no state of its own.
 */
namespace STARegression {
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID must equal the interface id the COM server answers to, because the runtime uses it
    /// in QueryInterface when a COM object is cast to this type; a mismatch makes that cast throw
    /// InvalidCastException.
    /// </summary>
    [GuidAttribute("C9E2C026-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute((short)((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [DefaultMemberAttribute("Name")]
    public interface RegResults : StaAnalysisDialog {
        
        /// <summary>
        /// For a ComImport interface the runtime builds the vtable from the members declared here,
        /// in declaration order, so these leading members must stay first and in this sequence;
        /// moving or removing one shifts every later slot and sends calls to the wrong server
        /// method.
        /// </summary>
        [DispIdAttribute(0)]
        string Name {
            [DispIdAttribute(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The getter hands back an IDispatch pointer wrapped by the runtime, so callers must cast
        /// it or use dynamic to call into it.
        /// </summary>
        [DispIdAttribute(1)]
        object Application {
            [DispIdAttribute(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(2)]
        object Parent {
            [DispIdAttribute(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns a plain int rather than an HRESULT; a failing HRESULT from the server surfaces
        /// as a COMException, because PreserveSig is not applied.
        /// </summary>
        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int OK();
        
        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Cancel();
        
        /// <summary>
        /// Write-only, with no getter, so a value cannot be read back through this interface;
        /// MarshalAs Struct sends the object as a VARIANT, so numbers, strings or arrays can be
        /// passed, as far as a VARIANT can carry them.
        /// </summary>
        [DispIdAttribute(5)]
        object ResultsSelection {
            [DispIdAttribute(5)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(6)]
        object ResultsSelectionOption {
            [DispIdAttribute(6)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(7)]
        object ResultsVariables {
            [DispIdAttribute(7)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Unlike its VARIANT neighbours, this value crosses as a bare 32-bit integer with no type
        /// conversion.
        /// </summary>
        [DispIdAttribute(8)]
        int ResultsOption {
            [DispIdAttribute(8)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(9)]
        object ResultsCodes {
            [DispIdAttribute(9)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The string is marshaled as a BSTR; a null string crosses as a null BSTR.
        /// </summary>
        [DispIdAttribute(10)]
        string ResultsSaveFileName {
            [DispIdAttribute(10)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(11)]
        object ResultsValues {
            [DispIdAttribute(11)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(12)]
        object ResultsOutputFields {
            [DispIdAttribute(12)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Each getter from here on is a call into the COM server that returns an IDispatch object,
        /// so reading a property repeatedly repeats the cross-boundary call.
        /// </summary>
        [DispIdAttribute(1610809344)]
        object Summary {
            [DispIdAttribute(1610809344)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1610809345)]
        object AnalysisOfVariance {
            [DispIdAttribute(1610809345)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1610809346)]
        object AnalysisOfVarianceAdjustedForMean {
            [DispIdAttribute(1610809346)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1610809347)]
        object CovarOfRegCoefficients {
            [DispIdAttribute(1610809347)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1610809348)]
        object CurrentSweepMatrix {
            [DispIdAttribute(1610809348)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1610809349)]
        object PartialCorrelations {
            [DispIdAttribute(1610809349)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1610809350)]
        object PredictDependentVar {
            [DispIdAttribute(1610809350)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The get and set of each option share one DispId, because IDispatch tells them apart by
        /// invoke kind; as a result, the next property's id is two higher.
        /// </summary>
        [DispIdAttribute(1610809351)]
        int ComputePredictionLimits {
            [DispIdAttribute(1610809351)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610809351)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(1610809353)]
        int ComputeConfidenceLimits {
            [DispIdAttribute(1610809353)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610809353)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The double crosses as an 8-byte value, and no range check happens on this side, so
        /// whatever the caller sets reaches the server unchanged.
        /// </summary>
        [DispIdAttribute(1610809355)]
        double AlphaForLimits {
            [DispIdAttribute(1610809355)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610809355)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(1610809357)]
        object Redundancy {
            [DispIdAttribute(1610809357)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1610809358)]
        object StepwiseSummary {
            [DispIdAttribute(1610809358)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing; any failure from the server arrives as a
        /// COMException.
        /// </summary>
        [DispIdAttribute(1610809359)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ResidualAnalysis();
        
        [DispIdAttribute(1610809360)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ReviewDescriptiveStatistics();
        
        /// <summary>
        /// As with AlphaForLimits, this double is passed through without any checking in this
        /// interface.
        /// </summary>
        [DispIdAttribute(1610809361)]
        double PLevelForHighlighting {
            [DispIdAttribute(1610809361)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610809361)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// FHidden on the getter marks the member as hidden in the type library, so object browsers
        /// usually omit it, but it is still callable by DispId or vtable like the others.
        /// </summary>
        [DispIdAttribute(1610809363)]
        object CodeGenerator {
            [DispIdAttribute(1610809363)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [TypeLibFuncAttribute((short)(TypeLibFuncFlags.FHidden))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The three language-specific generator getters differ only in DispId, and each read is a
        /// separate server call.
        /// </summary>
        [DispIdAttribute(1610809364)]
        object CodeGeneratorCLang {
            [DispIdAttribute(1610809364)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1610809365)]
        object CodeGeneratorSVB {
            [DispIdAttribute(1610809365)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1610809366)]
        object CodeGeneratorPMML {
            [DispIdAttribute(1610809366)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
