/*
 * Declares COM interop types that let .NET code drive a server's analysis objects: one dual
 * interface that extends StaAnalysisDialog, and two creatable coclasses,
 * SANNAutomaticNetworkSearchClass and SANNClusterNeuralNetworkClass. No member has a managed body.
 * Each method and accessor is an extern or interface slot that the runtime forwards to the COM
 * object, by vtable slot when bound early or by DispId through IDispatch when bound late. Values
 * cross as BSTRs, VARIANTs, IDispatch pointers or integers, as the MarshalAs attributes say. In
 * the interface, member order fixes the vtable, and for every member the DispIds and marshalling
 * must agree with the server's type library.
 */
namespace STASANN {
    #pragma warning disable 1591

    /// <summary>
    /// Extends StaAnalysisDialog and redeclares every inherited member with new, because a COM
    /// interface in .NET must list the base members again in vtable order before its own; removing
    /// or reordering them shifts every later slot.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("C9E2C360-3D45-11D4-9FF4-00C04FA0D540")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Reflection.DefaultMemberAttribute("Name")]
    public interface SANNAnalysisType : STARegression.StaAnalysisDialog {
        
        /// <summary>
        /// Same DispId and marshalling as the base declaration; these must stay identical to the
        /// base members for both binding paths to agree.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        new string Name {
            // DispId 0 is DISPID_VALUE, the default member, which agrees with
            // DefaultMember("Name") on the interface, so a late-bound call on the object with no
            // member name reads Name. The returned BSTR is copied into a managed string and the
            // native copy is released by the marshaller, so the caller holds nothing native
            // afterwards.
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Get-only, so assigning Application from C# is a compile error. The value arrives as a
        /// runtime callable wrapper typed object; its members are reached by casting to a known COM
        /// interface or through dynamic, which binds by name through IDispatch.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        new object Application {
            // IDispatch on the return means the native slot hands back an IDispatch pointer rather
            // than a VARIANT. Switching to another UnmanagedType changes the native signature, and
            // the slot's result would be misread.
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Parent has the same contract as Application under DispId 2. A null native pointer comes
        /// back as a null reference, so test the result before calling through it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        new object Parent {
            // The accessor repeats its property's DispId, 2 here, as do the getters of Name and
            // Application with 0 and 1. Keep each accessor's value equal to its property's so both
            // declarations name the same dispatch member.
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Interface methods use the default HRESULT translation. A failing HRESULT from the server
        /// is thrown as a COMException, and the int the caller sees is the method's retval, not the
        /// HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new int OK();
        
        /// <summary>
        /// void means the native method has no retval parameter. Success returns normally and
        /// failure throws, as for OK, so a caller learns of a failed Cancel only through the
        /// exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Cancel();
        
        /// <summary>
        /// Write-only: with no getter, reading ResultsSelection does not compile. MarshalAs Struct
        /// sends the managed object as a VARIANT whose type follows the value: a string becomes
        /// VT_BSTR, an int VT_I4, a managed array a SAFEARRAY and null VT_EMPTY.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        new object ResultsSelection {
            // In marks the VARIANT as input only. The marshaller copies nothing back after the
            // call, so changes the server makes to its copy never reach the caller.
            [global::System.Runtime.InteropServices.DispIdAttribute(5)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Same write-only VARIANT contract as ResultsSelection, under DispId 6. These are separate
        /// members, so setting one sets nothing on the other from the managed side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        new object ResultsSelectionOption {
            // Because the setter takes object, a boxed 5 and the string "5" reach the server as
            // different VARIANT types, VT_I4 and VT_BSTR. Pass the type the server expects.
            [global::System.Runtime.InteropServices.DispIdAttribute(6)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// ResultsVariables also takes a VARIANT. A C# int[] such as {1, 2, 3} is sent as a
        /// one-dimensional SAFEARRAY of VT_I4 with three elements.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        new object ResultsVariables {
            // Input-only setter with DispId 7 repeated on the accessor, matching the other
            // write-only members around it.
            [global::System.Runtime.InteropServices.DispIdAttribute(7)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// The one write-only member typed int rather than object. With no MarshalAs it crosses as
        /// a 32-bit signed integer, so any value from -2147483648 to 2147483647 compiles, and any
        /// range check happens on the server.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        new int ResultsOption {
            // In on a by-value int changes no copying, since a value parameter is never copied
            // back. It keeps this setter in line with its neighbours.
            [global::System.Runtime.InteropServices.DispIdAttribute(8)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// ResultsCodes repeats the VARIANT setter shape of DispIds 5 to 7. Its value is passed as
        /// given, with no managed conversion beyond wrapping it in a VARIANT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        new object ResultsCodes {
            [global::System.Runtime.InteropServices.DispIdAttribute(9)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// The only string setter among the results members. The managed string is copied into a
        /// newly allocated BSTR for the call and freed afterwards. A null string arrives as a null
        /// BSTR, which the server may treat differently from an empty one.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        new string ResultsSaveFileName {
            // BStr is also the interop default for strings in COM interface methods, so the
            // attribute states the contract rather than altering it.
            [global::System.Runtime.InteropServices.DispIdAttribute(10)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// ResultsValues takes a VARIANT under DispId 11. For example, a double[] {0.5, 1.5} goes
        /// as a SAFEARRAY of VT_R8 with two elements.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        new object ResultsValues {
            [global::System.Runtime.InteropServices.DispIdAttribute(11)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// ResultsOutputFields closes the redeclared base members. Every DispId from 0 through 12
        /// appears once, in ascending order. A base member added later would have to go at its own
        /// vtable position, before NewAnalysis.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        new object ResultsOutputFields {
            // Last redeclared accessor. The members after it take the vtable slots that follow
            // those of the base interface.
            [global::System.Runtime.InteropServices.DispIdAttribute(12)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// The DispIds from 0x60030000 on belong to this interface only; a property's getter and
        /// setter share one DispId and differ only in the invoke kind.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030000)]
        int NewAnalysis {
            // NewAnalysis carries one int both ways. There is no managed caching, so each read is
            // a fresh call across the COM boundary and returns whatever the server holds at that
            // moment.
            [global::System.Runtime.InteropServices.DispIdAttribute(0x60030000)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Read-write properties take two numbers in this interface's numbering: NewAnalysis is
            // 0x60030000 and the next member, Deployment, is 0x60030002. No member here has
            // 0x60030001.
            [global::System.Runtime.InteropServices.DispIdAttribute(0x60030000)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Deployment follows the same read-write int pattern as NewAnalysis, two DispIds above it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030002)]
        int Deployment {
            [global::System.Runtime.InteropServices.DispIdAttribute(0x60030002)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter sends the int as given. Nothing on the managed side checks it against a
            // set of allowed values.
            [global::System.Runtime.InteropServices.DispIdAttribute(0x60030002)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// ComAliasName keeps the type library's alias name; the value travels as the underlying
        /// integer of SANNTypeOfAnalysis.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030004)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("STASANN.SANNTypeOfAnalysis")]
        SANNTypeOfAnalysis TypeOfAnalysis {
            // TypeOfAnalysis steps another two, from 0x60030002 to 0x60030004, in line with the
            // read-write numbering. The getter casts the server's integer to SANNTypeOfAnalysis.
            // An integer that matches no named member still arrives, as an unnamed enum value,
            // because enum casts are not checked.
            [global::System.Runtime.InteropServices.DispIdAttribute(0x60030004)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("STASANN.SANNTypeOfAnalysis")]
            get;
            // The setter passes the underlying integer unchanged. A value written as
            // (SANNTypeOfAnalysis)99 compiles and is sent as 99, so rejecting it is left to the
            // server.
            [global::System.Runtime.InteropServices.DispIdAttribute(0x60030004)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.ComAliasNameAttribute("STASANN.SANNTypeOfAnalysis")]
            set;
        }
        
        /// <summary>
        /// Exposed as a get_/set_ method pair rather than a property because the getter returns a
        /// string while the setter takes a VARIANT, which a single C# property cannot express; both
        /// use DispId 0x60030006.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030006)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_LoadNetworkFiles();
        
        /// <summary>
        /// There is no property syntax for this pair: obj.LoadNetworkFiles = x does not compile, so
        /// call set_LoadNetworkFiles(x). The VARIANT accepts any automation value, while
        /// get_LoadNetworkFiles always reads back a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030006)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_LoadNetworkFiles([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Loads a network from text held in memory; index selects the slot it is loaded into, and
        /// data is passed as a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030008)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OpenNetworkFromTextStream(
                        [global::System.Runtime.InteropServices.InAttribute()] int index, 
                        [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string data);
        
        /// <summary>
        /// Read-only; returns the spreadsheet as a late-bound IDispatch object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030009)]
        object NetworkFileSpreadsheet {
            // DispId 0x60030009 follows 0x60030008 directly, because OpenNetworkFromTextStream is
            // a method and takes one number. The getter returns a wrapper for the server's object.
            // With no setter, assigning the property does not compile.
            [global::System.Runtime.InteropServices.DispIdAttribute(0x60030009)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
    }


    /// <summary>
    /// Creatable coclass; new on this type activates the registered COM class with this GUID, and
    /// the class exists only as a shell whose extern members the runtime forwards to the COM
    /// object.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("C9E28029-3D45-11D4-9FF4-00C04FA0D540")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("STASANN.SANNEvents\0")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Reflection.DefaultMemberAttribute("Name")]
    public class SANNAutomaticNetworkSearchClass : System.Object, _SANNAutomaticNetworkSearch, SANNAutomaticNetworkSearch, SANNEvents_Event {
        
        /// <summary>
        /// These DispIds must match those of the analysis dialog interface, since OK and Cancel are
        /// reached through the same dispatch slots.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int OK();
        
        /// <summary>
        /// public virtual extern on a ComImport class means the runtime supplies the body and
        /// forwards the call to the COM object behind this instance. A failing HRESULT still
        /// surfaces as a COMException.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Cancel();

        /// <summary>
        /// Same get_/set_ pattern as LoadNetworkFiles: string out, VARIANT in, one shared DispId.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030000)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ModelListView();
        
        /// <summary>
        /// In this class 0x60030000 is ModelListView, whereas in SANNAnalysisType the same number
        /// is NewAnalysis. DispIds are resolved per interface, so a number is meaningful only
        /// against the object that defines it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030000)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ModelListView([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// DispIds here are specific to this class; SaveNetworksSAS and later use different values
        /// than in SANNClusterNeuralNetworkClass, so the two classes cannot share DispId constants.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030002)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GoToResults();
        
        /// <summary>
        /// filename is optional with a default of an empty string, so a call without an argument
        /// sends an empty BSTR rather than null; what the server does with an empty name is decided
        /// on its side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030005)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveNetworksPMML([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string filename);
        
        /// <summary>
        /// DispId 0x60030006 follows SaveNetworksPMML at 0x60030005. Passing null explicitly sends
        /// a null BSTR, so SaveNetworksC(null) and SaveNetworksC() differ at the native level even
        /// though both name no file.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030006)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveNetworksC([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string filename);
        
        /// <summary>
        /// Both bounds are passed by reference in and out: the caller's values go in and the server
        /// may write adjusted values back, so read them after the call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6003003C)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CheckNumberOfHiddenUnitsMLP(
                        [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int MinHiddenUnits, 
                        [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int MaxHiddenUnits);
        
        /// <summary>
        /// Same in/out contract as the MLP check, for radial basis function networks.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6003003D)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CheckNumberOfHiddenUnitsRBF(
                        [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int MinHiddenUnits, 
                        [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int MaxHiddenUnits);
        
        /// <summary>
        /// First of eight exporters at consecutive DispIds 0x60030043 through 0x6003004A. In
        /// SANNClusterNeuralNetworkClass the same eight names run 0x6003002A to 0x6003002F and then
        /// 0x60030034 to 0x60030035.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030043)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveNetworksSAS([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string filename);
        
        /// <summary>
        /// 0x60030044, one above SaveNetworksSAS. Each exporter is its own dispatch member, so a
        /// DispId copied from a neighbour would make a late-bound call reach that neighbour's
        /// exporter instead.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030044)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveNetworksCSharp([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string filename);
        
        /// <summary>
        /// 0x60030045. The filename goes in a BSTR made for this call only and is marked In, so
        /// nothing is copied back into the caller's string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030045)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveNetworksSQL([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string filename);
        
        /// <summary>
        /// Java and JavaMapReduce are distinct members at 0x60030046 and 0x60030049, with UDF and
        /// Teradata between them. Calling one never runs the other.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030046)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveNetworksJava([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string filename);
        
        /// <summary>
        /// 0x60030047. Like every exporter here it returns nothing, so the only managed sign of
        /// failure is a COMException from a failing HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030047)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveNetworksUDF([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string filename);
        
        /// <summary>
        /// 0x60030048, directly below JavaMapReduce. The optional filename defaults to "" exactly
        /// as for the other exporters.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030048)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveNetworksTeradata([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string filename);
        
        /// <summary>
        /// 0x60030049. The SaveNetworksPMML4_2 entry that follows closes the run at 0x6003004A.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030049)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveNetworksJavaMapReduce([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string filename);

        /// <summary>
        /// A separate method for PMML 4.2 output, with its own DispId; it does not replace
        /// SaveNetworksPMML.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6003004A)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveNetworksPMML4_2([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string filename);

        /// <summary>
        /// The add and remove accessors come from the runtime. Adding a handler hooks the
        /// SANNEvents source interface named in ComSourceInterfaces. The delegate is then called
        /// for each OnTrainingProgress the server raises, until it is removed with -=.
        /// </summary>
        public virtual extern event SANNEvents_OnTrainingProgressEventHandler OnTrainingProgress;

        // Members used by sta_net_DMModel (see the interface); no DispIds known.
        public virtual extern dynamic UseRBFNetwork { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Typed dynamic, so a read yields a value whose members bind at run time. int n =
        /// obj.MinimumNumberOfHiddenUnitsRBF converts at run time and throws RuntimeBinderException
        /// if the value cannot become an int.
        /// </summary>
        public virtual extern dynamic MinimumNumberOfHiddenUnitsRBF { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// No managed code compares this with the minimum above. A maximum below the minimum is
        /// passed to the server exactly as given.
        /// </summary>
        public virtual extern dynamic MaximumNumberOfHiddenUnitsRBF { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Assigning a C# bool through this dynamic setter boxes it to object, and it crosses as a
        /// VARIANT of type VT_BOOL.
        /// </summary>
        public virtual extern dynamic UseMLPNetwork { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Counterpart of MinimumNumberOfHiddenUnitsRBF without the RBF suffix. The two pairs are
        /// independent members, and setting one pair leaves the other untouched on the managed
        /// side.
        /// </summary>
        public virtual extern dynamic MinimumNumberOfHiddenUnits { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Paired with MinimumNumberOfHiddenUnits. The class also offers
        /// CheckNumberOfHiddenUnitsMLP, which takes a minimum and maximum by ref; these properties
        /// are separate members and are not updated by that call on the managed side.
        /// </summary>
        public virtual extern dynamic MaximumNumberOfHiddenUnits { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Each get and set here is its own call to the COM object. A loop that reads
        /// NumberOfNetworksToTrain on every pass crosses the boundary every time, so read it once
        /// into a local.
        /// </summary>
        public virtual extern dynamic NumberOfNetworksToTrain { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Nothing on the managed side ties this to NumberOfNetworksToTrain. For example, retain 10
        /// with train 5 is sent unchanged.
        /// </summary>
        public virtual extern dynamic NumberOfNetworksToRetain { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// UseEntropyError and UseSOSError are two independent properties. Setting one true does
        /// not clear the other from the managed side.
        /// </summary>
        public virtual extern dynamic UseEntropyError { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Same boxed VARIANT path as UseEntropyError. Any value type assigned, not only bool, is
        /// accepted at compile time, because the property is dynamic.
        /// </summary>
        public virtual extern dynamic UseSOSError { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// First of five hidden activation flags: Identity, Sigmoid, Tanh, Exp and Sine, each its
        /// own property. No managed code enforces a combination among them.
        /// </summary>
        public virtual extern dynamic IdentityHiddenActivationFunction { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Independent of the other four hidden activation flags. Its value crosses as a VARIANT of
        /// whatever type was assigned.
        /// </summary>
        public virtual extern dynamic SigmoidHiddenActivationFunction { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Tanh hidden flag. As with every member in this block, reading it and converting the
        /// dynamic result throws at run time if the type does not convert.
        /// </summary>
        public virtual extern dynamic TanhHiddenActivationFunction { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Exp hidden flag, a separate dispatch call from Tanh and Sine.
        /// </summary>
        public virtual extern dynamic ExpHiddenActivationFunction { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Sine hidden flag, the last of the five hidden activation members.
        /// </summary>
        public virtual extern dynamic SineHiddenActivationFunction { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// First of five output activation flags, mirroring the hidden set name for name with
        /// Output in place of Hidden. The two sets are independent members.
        /// </summary>
        public virtual extern dynamic IdentityOutputActivationFunction { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Sigmoid output flag. Setting it has no managed effect on
        /// SigmoidHiddenActivationFunction.
        /// </summary>
        public virtual extern dynamic SigmoidOutputActivationFunction { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Tanh output flag, passed through as a VARIANT.
        /// </summary>
        public virtual extern dynamic TanhOutputActivationFunction { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Exp output flag, independent of the other output flags.
        /// </summary>
        public virtual extern dynamic ExpOutputActivationFunction { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Sine output flag, the last of the five output activation members.
        /// </summary>
        public virtual extern dynamic SineOutputActivationFunction { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Switch for the hidden weight decay range below. The managed side does not skip sending
        /// the minimum or maximum when this is false.
        /// </summary>
        public virtual extern dynamic UseHiddenWeightDecay { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Lower bound of the hidden decay range. A value such as 0.001 crosses as VT_R8, and no
        /// managed check orders it against the maximum.
        /// </summary>
        public virtual extern dynamic MinimumHiddenWeightDecay { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Upper bound of the hidden decay range, sent as given.
        /// </summary>
        public virtual extern dynamic MaximumHiddenWeightDecay { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Switch for the output weight decay range, independent of UseHiddenWeightDecay.
        /// </summary>
        public virtual extern dynamic UseOutputWeightDecay { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Lower bound of the output decay range, with the same unchecked ordering as the hidden
        /// pair.
        /// </summary>
        public virtual extern dynamic MinimumOutputWeightDecay { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Upper bound of the output decay range.
        /// </summary>
        public virtual extern dynamic MaximumOutputWeightDecay { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Flag paired with SeedValueForNetworkInitialization. Setting the seed value alone does
        /// not set this flag from the managed side.
        /// </summary>
        public virtual extern dynamic UseFixedSeedForNetworkInitialization { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Seed value sent as a VARIANT. An int such as 42 crosses as VT_I4 and a long as VT_I8, so
        /// assign the integer type the server expects.
        /// </summary>
        public virtual extern dynamic SeedValueForNetworkInitialization { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Creatable coclass for cluster networks with the same shape as
    /// SANNAutomaticNetworkSearchClass but its own GUID; the export DispIds differ from that class
    /// from SaveNetworksSAS onward.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("C9E28028-3D45-11D4-9FF4-00C04FA0D540")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("STASANN.SANNEvents\0")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Reflection.DefaultMemberAttribute("Name")]
    public class SANNClusterNeuralNetworkClass : object, _SANNClusterNeuralNetwork, SANNClusterNeuralNetwork, SANNEvents_Event {
        
        /// <summary>
        /// OK and Cancel keep DispIds 3 and 4, as in SANNAutomaticNetworkSearchClass and the
        /// analysis interface. The two classes share DispIds through SaveNetworksC at 0x60030006
        /// and part ways at SaveNetworksSAS.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int OK();
        
        /// <summary>
        /// Cancel under DispId 4 with no retval. Failure surfaces only as a COMException.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Cancel();
        
        /// <summary>
        /// Getter half of ModelListView. The BSTR result is copied into a managed string, so the
        /// caller gets an ordinary string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030000)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ModelListView();
        
        /// <summary>
        /// Setter half under the same 0x60030000. It takes a VARIANT, so property syntax is
        /// unavailable here too and callers must invoke set_ModelListView directly.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030000)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ModelListView([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Takes no arguments and returns nothing. Its DispId 0x60030002 matches GoToResults in the
        /// automatic search class.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030002)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GoToResults();
        
        /// <summary>
        /// Same DispId 0x60030005 and optional empty-string filename as in the automatic search
        /// class.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030005)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveNetworksPMML([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string filename);
        
        /// <summary>
        /// Same 0x60030006 as in the automatic search class. It is the last exporter whose DispId
        /// the two classes share.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030006)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveNetworksC([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string filename);
        
        /// <summary>
        /// DispId 0x6003002A here, against 0x60030043 for the same method in the automatic search
        /// class; copy DispIds only from this class's own type library entry.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6003002A)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveNetworksSAS([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string filename);
        
        /// <summary>
        /// 0x6003002B, one above SaveNetworksSAS. The automatic search class uses 0x60030044 for
        /// this name.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6003002B)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveNetworksCSharp([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string filename);
        
        /// <summary>
        /// 0x6003002C here, against 0x60030045 in the automatic search class.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6003002C)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveNetworksSQL([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string filename);
        
        /// <summary>
        /// 0x6003002D here, against 0x60030046 in the automatic search class.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6003002D)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveNetworksJava([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string filename);
        
        /// <summary>
        /// 0x6003002E here, against 0x60030047 in the automatic search class.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6003002E)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveNetworksUDF([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string filename);
        
        /// <summary>
        /// 0x6003002F, the last value before the gap that SaveNetworksJavaMapReduce opens.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x6003002F)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveNetworksTeradata([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string filename);
        
        /// <summary>
        /// DispIds jump from 0x6003002F to 0x60030034 here; the gap must be kept, as the values are
        /// fixed by the server.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030034)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveNetworksJavaMapReduce([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string filename);

        /// <summary>
        /// 0x60030035 here, against 0x6003004A in the automatic search class. It is a separate
        /// method from SaveNetworksPMML at 0x60030005.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60030035)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveNetworksPMML4_2([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string filename);

        /// <summary>
        /// Same runtime-supplied event as in the automatic search class, hooked through the
        /// SANNEvents source interface. Each instance needs its own handler registration.
        /// </summary>
        public virtual extern event SANNEvents_OnTrainingProgressEventHandler OnTrainingProgress;

        // Members used by sta_net_DMModel (see the interface); no DispIds known.
        public virtual extern dynamic TopologicalHeight { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Paired with TopologicalHeight. Both are dynamic, and no managed code checks that either
        /// value is positive before it is sent.
        /// </summary>
        public virtual extern dynamic TopologicalWidth { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// GaussRandomizeTheWeights and UniformRandomizeTheWeights are separate properties. Setting
        /// one does not clear the other on the managed side.
        /// </summary>
        public virtual extern dynamic GaussRandomizeTheWeights { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Uniform counterpart of GaussRandomizeTheWeights, passed through as a VARIANT.
        /// </summary>
        public virtual extern dynamic UniformRandomizeTheWeights { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Mean used with GaussRandomizeTheWeights by name. A double such as 0.0 crosses as VT_R8.
        /// </summary>
        public virtual extern dynamic MeanForGaussRandomization { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Variance value sent as given. A negative number is not rejected on the managed side.
        /// </summary>
        public virtual extern dynamic VarianceForGaussRandomization { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Cycle count as a dynamic value. An int such as 1000 crosses as VT_I4.
        /// </summary>
        public virtual extern dynamic NumberOfTrainingCycles { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Start value paired with LearningRateEnd. No managed code requires start to be above or
        /// below end.
        /// </summary>
        public virtual extern dynamic LearningRateStart { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// End value of the learning-rate pair, sent unchanged.
        /// </summary>
        public virtual extern dynamic LearningRateEnd { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Start value paired with NeighborhoodEnd, with the same unchecked ordering as the
        /// learning-rate pair.
        /// </summary>
        public virtual extern dynamic NeighborhoodStart { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// End value of the neighborhood pair.
        /// </summary>
        public virtual extern dynamic NeighborhoodEnd { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Switch for the two stopping values that follow. They are still sent when this is false,
        /// since the managed side has no logic.
        /// </summary>
        public virtual extern dynamic ApplyStoppingConditions { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Improvement threshold sent as a VARIANT. A double such as 0.0001 crosses as VT_R8.
        /// </summary>
        public virtual extern dynamic ErrorImprovement { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Cycle count paired with ErrorImprovement, passed as given.
        /// </summary>
        public virtual extern dynamic NumberOfCyclesForErrorImprovement { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Same seed flag name as in the automatic search class, but a member of this class, so
        /// setting one object's flag does not touch the other's.
        /// </summary>
        public virtual extern dynamic UseFixedSeedForNetworkInitialization { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Seed value for this class. The VARIANT type follows the assigned integer type, as in the
        /// automatic search class.
        /// </summary>
        public virtual extern dynamic SeedValueForNetworkInitialization { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Switch for the graph that the next two flags refine. All three are independent
        /// properties.
        /// </summary>
        public virtual extern dynamic DisplayRealTimeTrainingGraph { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Test-error flag for the real-time graph, independent of the train-error flag below.
        /// </summary>
        public virtual extern dynamic IncludeTestErrorInRealTimeTrainGraph { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Train-error flag for the real-time graph, the last member of this class.
        /// </summary>
        public virtual extern dynamic IncludeTrainErrorInRealTimeTrainGraph { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
    }

    #pragma warning restore 1591
}
