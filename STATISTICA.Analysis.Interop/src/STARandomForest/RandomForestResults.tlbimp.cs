/*
 * Gives .NET code a typed handle on a dual COM Automation interface, so it can read and write the
 * component's integer properties, push one-way inputs, run a few commands and fetch further COM
 * objects. Each call on a variable of this type goes through the runtime-callable wrapper to the
 * COM object. Early-bound calls use the vtable slot given by the member's position in the
 * declaration, and late-bound calls use the member's DispId. Values cross the boundary as BSTR
 * strings, 32-bit integers, VARIANTs for the object-typed setters and two methods, and IDispatch
 * pointers for the object-typed getters. Nothing is cached on the managed side.
 */
namespace STARandomForest {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The runtime ties this type to the component by this IID alone. The GUID must equal the one
    /// the component's type library registers. If the COM object's QueryInterface rejects it,
    /// casting a COM object to this interface throws InvalidCastException. FDual means the object
    /// can be reached both through its vtable and through IDispatch, which is why every member
    /// carries a DispId as well as holding a slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("C9E2C32B-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((TypeLibTypeFlags.FDual |     
                TypeLibTypeFlags.FDispatchable))]
    public interface RandomForestResults : STARandomForest.StaAnalysisDialog {
        
        /// <summary>
        /// Members take vtable slots after the IUnknown and IDispatch entries, in exactly the order
        /// declared here. The runtime does not put inherited interface members into this
        /// interface's slots, so any slots the component's vtable begins with have to be declared
        /// again here, in the same order. Inserting, removing or reordering a member shifts every
        /// later early-bound call onto the wrong function. DispId 0 is the Automation
        /// default-member id, and the DefaultMember attribute names this same property, so
        /// late-bound callers that use the object as a plain value get Name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string Name {
            // The component returns a BSTR. The marshaler copies it into a managed string and
            // frees the BSTR, so the caller owns nothing unmanaged afterward.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Typed as object because only an IDispatch pointer comes back. Members on the result
        /// resolve by name at run time, for example through dynamic or InvokeMember, and a misspelt
        /// name fails only when it is called.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        object Application {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Same IDispatch marshaling as Application. A null pointer from the component arrives as
        /// null, so check the result before calling through it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        object Parent {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// No PreserveSig is set, so a failing HRESULT from the component is raised as an
        /// exception, typically COMException or a mapped .NET exception. The int returned here is
        /// the call's out value, not the HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int OK();
        
        /// <summary>
        /// Returns nothing on success. A failure still surfaces as an exception, as it does for OK.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Cancel();
        
        /// <summary>
        /// Only a setter exists, so a value written here cannot be read back through this
        /// interface. The argument is marshaled as a VARIANT: an int becomes VT_I4, a string a
        /// BSTR, a managed array a SAFEARRAY, and null an empty variant. [In] means nothing is
        /// copied back after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        object ResultsSelection {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Write-only, with the same one-way VARIANT marshaling as ResultsSelection. The interface
        /// puts no limit on which value types may be passed; if the component returns a failing
        /// HRESULT, the setter throws.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        object ResultsSelectionOption {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Write-only VARIANT input. A managed array passed here reaches the component as a
        /// SAFEARRAY of the element type, so an object[] and an int[] arrive as different variant
        /// types.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        object ResultsVariables {
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// A plain 32-bit int setter. No MarshalAs is needed because int maps directly to a COM
        /// long. Only a setter exists, so the current value cannot be read through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int ResultsOption {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Write-only VARIANT input, marshaled the same way as the other object-typed setters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        object ResultsCodes {
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// For the call, the managed string is copied into a newly allocated BSTR, which is freed
        /// afterward. A null string passes a null BSTR, which is not the same as an empty string at
        /// the COM level.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string ResultsSaveFileName {
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Write-only VARIANT input. A boxed double becomes VT_R8 and a boxed bool becomes VT_BOOL,
        /// so the boxed type the caller passes decides the variant type the component sees.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        object ResultsValues {
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Write-only VARIANT input, the last one in this group. Later members use the high DispId
        /// range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        object ResultsOutputFields {
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// The getter and setter share one DispId, and Automation tells them apart by call kind
        /// (property get or put), so both accessors must keep the same number. From here on, the
        /// ids step by two after a read-write property and by one after a read-only property or a
        /// method. They are matched literally against the component's, so gaps stay as they are and
        /// nothing may be renumbered.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        int ResponseCategory {
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // [In] marks the int as passed into the call only. Nothing comes back through the
            // setter.
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A read-write int marshaled as a 32-bit value in both directions. The interface sets no
        /// range, so it does not check which values are valid.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        int GainChart {
            [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A read-write int with the same marshaling as GainChart. A write followed by a read makes
        /// two separate COM calls, and the value read back is whatever the component then reports.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        int LiftChartResponse {
            [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A read-write int. The interface ties it to no other property, so any link with
        /// LiftChartResponse is not enforced here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        int LiftChartLiftValue {
            [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A read-write int with the same shared-DispId get and put pair as the properties above.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        int CumulativeLiftChart {
            [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A read-write int. The interface enforces no ordering between StartTreeNumber and
        /// EndTreeNumber, so writing an end below a start is not rejected on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        int StartTreeNumber {
            [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A read-write int. Its DispId sits two above StartTreeNumber's, following the step-by-two
        /// pattern for read-write properties.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        int EndTreeNumber {
            [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A read-write 32-bit int. A negative value passes through marshaling unchanged, so any
        /// range check is the component's.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
        int NumberOfTreesForModel {
            [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A read-write int. It is the last paired property before a run of read-only IDispatch
        /// getters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        int NumberOfMoreTreesToCreate {
            [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Only a getter exists, and it returns an IDispatch object. Each read is a separate COM
        /// call, and whether repeated reads return the same object is up to the component. Keep the
        /// result in a local variable if the same instance is wanted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        object CreateMoreTrees {
            [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// The returned object is held by a runtime-callable wrapper, which keeps the COM object
        /// alive until the wrapper is collected or released with Marshal.ReleaseComObject. Release
        /// it explicitly when the component's lifetime must end at a known point.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
        object Summary {
            [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter. Its DispId is one above Summary's, as for each read-only
        /// member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
        object TreeGraph {
            [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter marshaled like the others. A null result arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809365)]
        object TreeStructure {
            [System.Runtime.InteropServices.DispIdAttribute(1610809365)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter. Members of the returned object are reached late-bound.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        object RiskEstimate {
            [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter. The result's interface is unknown at compile time, so calls
        /// on it are checked only when they run.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809367)]
        object SpreadsheetOfImportanceOfPredictors {
            [System.Runtime.InteropServices.DispIdAttribute(1610809367)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter, the last before the next run of read-write int properties.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
        object GraphOfImportanceOfPredictors {
            [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// A read-write int. The DispId jumps by one from the previous read-only getter, then the
        /// step-by-two pattern resumes for this read-write run.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
        int AnalysisDataSet {
            [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A read-write int with a shared get and put DispId. The interface places no constraint
        /// between it and AnalysisDataSet.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
        int TestDataSet {
            [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A read-write int marshaled as a 32-bit value in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809373)]
        int PredictionDataSet {
            [System.Runtime.InteropServices.DispIdAttribute(1610809373)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809373)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A read-write int. The same DispId serves reads and writes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809375)]
        int SurrogateDataSet {
            [System.Runtime.InteropServices.DispIdAttribute(1610809375)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809375)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A read-write int, the last paired property. Every member after it is read-only or a
        /// method, so the DispIds step by one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809377)]
        int AllSamples {
            [System.Runtime.InteropServices.DispIdAttribute(1610809377)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809377)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Read-only IDispatch getter. Each read calls into the component again.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809379)]
        object PredictedValues {
            [System.Runtime.InteropServices.DispIdAttribute(1610809379)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter with the same marshaling and lifetime rules as
        /// PredictedValues.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809380)]
        object PredictedValuesForAllSamples {
            [System.Runtime.InteropServices.DispIdAttribute(1610809380)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter. A failing HRESULT from the component surfaces as an
        /// exception when the property is read.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809381)]
        object GraphOfPredictedAndResidual {
            [System.Runtime.InteropServices.DispIdAttribute(1610809381)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter, reached by slot early-bound or by DispId late-bound.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809382)]
        object GraphOfObservedAndResidual {
            [System.Runtime.InteropServices.DispIdAttribute(1610809382)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter marshaled like the other graph getters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809383)]
        object GraphOfObservedAndPredicted {
            [System.Runtime.InteropServices.DispIdAttribute(1610809383)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter. A null pointer arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809384)]
        object HistogramOfResidual {
            [System.Runtime.InteropServices.DispIdAttribute(1610809384)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter. Its DispId continues the step-by-one run.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809385)]
        object ProbabilityPlotOfResidual {
            [System.Runtime.InteropServices.DispIdAttribute(1610809385)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter. It is separate from the LiftChartResponse,
        /// LiftChartLiftValue and CumulativeLiftChart ints above, and nothing here links the two.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809386)]
        object LiftChart {
            [System.Runtime.InteropServices.DispIdAttribute(1610809386)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter. The returned wrapper keeps the COM object alive until it is
        /// collected or released.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809387)]
        object PredictedVsObservedByClasses {
            [System.Runtime.InteropServices.DispIdAttribute(1610809387)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter. Calls on the result resolve by name at run time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809388)]
        object Priors {
            [System.Runtime.InteropServices.DispIdAttribute(1610809388)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter with a DispId one above Priors'.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809389)]
        object AdjustedPriors {
            [System.Runtime.InteropServices.DispIdAttribute(1610809389)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter, the last before a method in this run.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        object MisclassificationCostMatrix {
            [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// A method with no arguments and no result. Success is silent, and a failing HRESULT is
        /// raised as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809391)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void VariablesAndCommandSyntax();
        
        /// <summary>
        /// FHidden keeps this getter out of type-library browsers, but it stays callable both
        /// early-bound and late-bound. Hiding does not remove its vtable slot, so it still counts
        /// in the member order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        object CodeGenerator {
            [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter and the first of a run of similar getters. Each one holds its
        /// own slot and DispId, so the run keeps its order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809393)]
        object CodeGeneratorCLang {
            [System.Runtime.InteropServices.DispIdAttribute(1610809393)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter. Each read is a fresh COM call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809394)]
        object CodeGeneratorSVB {
            [System.Runtime.InteropServices.DispIdAttribute(1610809394)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter, distinct from CodeGeneratorPMML4_2 at the end of the
        /// interface, which has its own DispId and slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809395)]
        object CodeGeneratorPMML {
            [System.Runtime.InteropServices.DispIdAttribute(1610809395)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter placed between generator getters. Its position fixes the
        /// slots of every member after it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809396)]
        object SavePredicted {
            [System.Runtime.InteropServices.DispIdAttribute(1610809396)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter marshaled like the other generator getters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809397)]
        object CodeGeneratorSAS {
            [System.Runtime.InteropServices.DispIdAttribute(1610809397)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter. A null result arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809398)]
        object CodeGeneratorCSharp {
            [System.Runtime.InteropServices.DispIdAttribute(1610809398)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter with a DispId one above CodeGeneratorCSharp's.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809399)]
        object CodeGeneratorSQL {
            [System.Runtime.InteropServices.DispIdAttribute(1610809399)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter. Calls on the result are late-bound.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809400)]
        object CodeGeneratorJava {
            [System.Runtime.InteropServices.DispIdAttribute(1610809400)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter in the same step-by-one DispId run.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809401)]
        object CodeGeneratorUDF {
            [System.Runtime.InteropServices.DispIdAttribute(1610809401)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only IDispatch getter, the last generator getter before the two hidden methods.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809402)]
        object CodeGeneratorTeradata {
            [System.Runtime.InteropServices.DispIdAttribute(1610809402)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// A hidden method whose result is a VARIANT converted to a boxed managed value: VT_R8
        /// becomes a double, VT_EMPTY becomes null, VT_NULL becomes DBNull.Value, and a SAFEARRAY
        /// becomes an array. Test the runtime type before casting, because a cast to double throws
        /// if anything else comes back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809403)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object AverageSquaredErrorTrainData();
        
        /// <summary>
        /// Marshaled like AverageSquaredErrorTrainData but with its own DispId, so handle its
        /// result separately, with the same type checks.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809404)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object AverageSquaredErrorTestData();
        
        /// <summary>
        /// A read-only IDispatch getter added after the hidden methods. Its slot follows theirs, so
        /// they must keep their places for this member to be reached early-bound.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809405)]
        object CodeGeneratorJavaMapReduce {
            [System.Runtime.InteropServices.DispIdAttribute(1610809405)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// The final member and the last vtable slot. A new member appended after it leaves every
        /// existing slot unchanged, whereas one inserted earlier shifts them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809406)]
        object CodeGeneratorPMML4_2 {
            [System.Runtime.InteropServices.DispIdAttribute(1610809406)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
    }
}
