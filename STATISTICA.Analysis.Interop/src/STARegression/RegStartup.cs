/*
 * Declares the COM dual interface for the regression startup object, letting .NET code set
 * variables, input file, missing-data handling and analysis options, then invoke OK or Cancel.
 * Every member is an InternalCall forwarded to the COM object by vtable slot or DispId, so
 * declaration order and ids must match what the server exposes. The leading block repeats the
 * name, host, OK, Cancel and write-only VARIANT members seen on the results interface. After the
 * Variables accessor pair, every option is a get/set property and every one is an int except
 * InputFile.
 */
namespace STARegression {
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// This interface id differs from the results interface, so a COM object casts to this type
    /// only if it answers QueryInterface for this GUID.
    /// </summary>
    [GuidAttribute("C9E2C022-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute((short)((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [DefaultMemberAttribute("Name")]
    public interface RegStartup : StaAnalysisDialog {
        
        /// <summary>
        /// Vtable slots follow declaration order for ComImport interfaces, so these leading members
        /// must keep their position and sequence, or every later call lands on the wrong server
        /// method.
        /// </summary>
        [DispIdAttribute(0)]
        string Name {
            [DispIdAttribute(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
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
        /// Any failing HRESULT from the server is turned into a COMException, and the int is the
        /// method's own result value.
        /// </summary>
        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int OK();
        
        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Cancel();
        
        /// <summary>
        /// Write-only VARIANT properties: nothing set here can be read back through this interface.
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
        /// This option crosses as a plain 32-bit int rather than a VARIANT.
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
        /// The file name is marshaled as a BSTR.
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
        /// Declared as raw get_/set_ methods marked SpecialName because the getter returns a BSTR
        /// string while the setter takes a VARIANT object, and a C# property cannot use different
        /// types for get and set; C# callers must call these two methods directly.
        /// </summary>
        [DispIdAttribute(1610809344)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();
        
        /// <summary>
        /// Shares its DispId with the getter, and the VARIANT parameter lets a caller pass any
        /// value a VARIANT can carry, not only a string.
        /// </summary>
        [DispIdAttribute(1610809344)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        void set_Variables([In()] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// These options are exchanged as 32-bit ints, not bool, so any int a caller sets is passed
        /// to the server as given.
        /// </summary>
        [DispIdAttribute(1610809346)]
        int WeightedMoments {
            [DispIdAttribute(1610809346)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610809346)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Two separate degrees-of-freedom properties; nothing on this side stops both from being
        /// set at once.
        /// </summary>
        [DispIdAttribute(1610809348)]
        int DfEqualsWMinus1 {
            [DispIdAttribute(1610809348)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610809348)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(1610809350)]
        int DfEqualsNMinus1 {
            [DispIdAttribute(1610809350)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610809350)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// ComAliasName records the type-library alias STARegression.RegInputFile on the property
        /// and both accessors; it is metadata only, and marshaling follows the RegInputFile type
        /// itself.
        /// </summary>
        [DispIdAttribute(1610809352)]
        [ComAliasNameAttribute("STARegression.RegInputFile")]
        RegInputFile InputFile {
            [DispIdAttribute(1610809352)]
            [return: ComAliasNameAttribute("STARegression.RegInputFile")]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610809352)]
            [param: In()]
            [param: ComAliasNameAttribute("STARegression.RegInputFile")]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Three separate int properties cover missing-data handling, and nothing in this interface
        /// keeps them consistent with each other, so any combination set here reaches the server as
        /// written.
        /// </summary>
        [DispIdAttribute(1610809354)]
        int CasewiseDeletionOfMD {
            [DispIdAttribute(1610809354)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610809354)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(1610809356)]
        int MeanSubstitutionOfMD {
            [DispIdAttribute(1610809356)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610809356)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(1610809358)]
        int PairwiseDeletionOfMD {
            [DispIdAttribute(1610809358)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610809358)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Like the missing-data trio, these two analysis-mode ints are independent properties with
        /// no exclusion enforced here.
        /// </summary>
        [DispIdAttribute(1610809360)]
        int PerformDefaultNonStepwiseAnalysis {
            [DispIdAttribute(1610809360)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610809360)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(1610809362)]
        int PerformNonDefaultStepwiseAnalysis {
            [DispIdAttribute(1610809362)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610809362)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Here ReviewDescriptiveStatistics is an int property, while the results interface
        /// declares a method of the same name with a different DispId, so code must not treat the
        /// two alike.
        /// </summary>
        [DispIdAttribute(1610809364)]
        int ReviewDescriptiveStatistics {
            [DispIdAttribute(1610809364)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610809364)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(1610809366)]
        int ExtendedPrecisionComputations {
            [DispIdAttribute(1610809366)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610809366)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Each of the last two options has its own DispId, two apart, for its get and set pair.
        /// </summary>
        [DispIdAttribute(1610809368)]
        int BatchProcessingAndPrinting {
            [DispIdAttribute(1610809368)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610809368)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(1610809370)]
        int PrintResidualAnalysis {
            [DispIdAttribute(1610809370)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610809370)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
    }
}
