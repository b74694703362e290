/*
 * Declares the managed side of a COM dual interface that .NET code uses to drive a results dialog
 * in the STAMSPC type library. It sets options on the dialog and gets back output objects such as
 * spreadsheets, charts, code generators and lists of removed variables or cases. Every member is
 * marked InternalCall and has no body, so each call goes to the COM object behind the runtime
 * callable wrapper: by vtable slot when called through this interface, or by DispId when
 * late-bound. Write-only Results* properties take VARIANTs in, IDispatch getters return output
 * objects, and read-write int and double properties carry numeric settings. The managed side keeps
 * no state; every value lives in the server object.
 */
namespace STAMSPC
{
    /// <summary>
    /// ComImport means the runtime never expects a managed class to implement this interface.
    /// Instances come only from casting a COM object, and that cast throws InvalidCastException if
    /// the object does not answer QueryInterface for the GUID below. With no InterfaceTypeAttribute
    /// the interface is treated as dual, so the order of the declarations below fixes the vtable
    /// slots. Reordering members or inserting new ones between them would send early-bound calls to
    /// the wrong server method.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("C9E2C337-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Reflection.DefaultMemberAttribute("Name")]
    public interface PLSResults : StaAnalysisDialog
    {
        /// <summary>
        /// DispId 0 is the dispatch "value" member, and together with
        /// DefaultMemberAttribute("Name") it makes Name the default property. Late-bound callers
        /// that use the object without naming a member read this string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string Name
        {
            // The server returns a BSTR that the marshaller copies into a managed string and then
            // frees, so the caller owns only the managed copy. A null BSTR comes back as null, not
            // as an empty string.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The getter hands back whatever IDispatch pointer the server supplies, wrapped as a
        /// runtime callable wrapper typed as object. Callers must cast it to a known interface or
        /// use late binding to reach its members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        object Application
        {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only, like Application; there is no setter, so the relationship can only be
        /// inspected through this interface, never changed. A null interface pointer from the
        /// server arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        object Parent
        {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// No PreserveSig is applied, so the HRESULT is turned into an exception on failure, and
        /// the int seen here is the method's out value, not the HRESULT. A caller that needs to
        /// tell a refused dialog apart from an error must therefore catch the exception as well as
        /// check this value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int OK();

        /// <summary>
        /// Returns nothing. Like every member here, a failing HRESULT from the server surfaces as a
        /// thrown exception rather than a return code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Cancel();

        /// <summary>
        /// Write-only: the interface declares a setter and no getter, so a value stored here cannot
        /// be read back through PLSResults. The argument travels as a VARIANT, so a managed null
        /// becomes VT_EMPTY, a string becomes VT_BSTR and an int becomes VT_I4.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        object ResultsSelection
        {
            // UnmanagedType.Struct on an object parameter is the VARIANT marshalling mode, and
            // In() limits the transfer to the caller-to-server direction. Changes the server makes
            // to the VARIANT are not copied back.
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Same VARIANT-in, write-only shape as ResultsSelection. The interface puts no order on
        /// these Results* setters, so any sequencing the server needs between selection and option
        /// is invisible at this level.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        object ResultsSelectionOption
        {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Any value the VARIANT conversion accepts is passed through, so an array of variable
        /// names or numbers is marshalled as a SAFEARRAY inside the VARIANT. The interface does no
        /// validation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        object ResultsVariables
        {
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Unlike its VARIANT neighbours, this write-only setter is typed int, so only a 32-bit
        /// integer can be passed. For example, setting 2 sends the raw value 2 with no range check
        /// on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int ResultsOption
        {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Write-only VARIANT, as with ResultsVariables; the codes are whatever the caller packs
        /// into the VARIANT, and the server alone decides how they are read.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        object ResultsCodes
        {
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Marshalled as a BSTR rather than a VARIANT, so only strings are accepted. A null string
        /// reaches the server as a null BSTR and an empty string as a zero-length BSTR, and the
        /// server sees these as two distinct inputs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string ResultsSaveFileName
        {
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Write-only VARIANT setter; as with the other Results* members, a rejected value surfaces
        /// as an exception when the HRESULT is checked, not as a return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        object ResultsValues
        {
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Last of the write-only Results* setters (DispIds 5 to 12). Passing null clears nothing
        /// on the managed side; it simply sends VT_EMPTY.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        object ResultsOutputFields
        {
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// First of the output getters. Each returns an IDispatch pointer wrapped as object, and
        /// the wrapper holds a COM reference until it is collected or released with
        /// Marshal.ReleaseComObject. Code that fetches many outputs in a loop can release them
        /// explicitly to avoid holding server objects alive.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        object Summary
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only IDispatch getter, separate from Summary, with its own DispId. Fetching one
        /// does not imply anything about the other through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        object SummaryView
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Get-only; the spreadsheet object comes back untyped, so callers cast it to the
        /// spreadsheet interface they expect, and the cast throws if the server object does not
        /// support it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        object SpreadsheetOfImportanceOfPredictors
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Same pattern as the spreadsheet getter above it; a failure inside the server while
        /// producing the graph comes back as an exception from this getter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        object GraphOfImportanceOfPredictors
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A read-write int rather than a bool, so the interface passes any 32-bit value through.
        /// The DispId is shared by the getter and setter, which is how dispatch tells a property
        /// get from a put.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        int SortVariablesByImportance
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter passes the int by value with In(), so nothing comes back; read the getter
            // afterwards to see what the server actually stored.
            [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Get-only IDispatch output. The next DispId is two higher than the read-write property
        /// before it, and the numbers must stay exactly as declared because late-bound calls are
        /// routed by them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        object TSquareChart
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only output object, the companion getter to TSquareChart under the next DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        object SPEQChart
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only IDispatch output; like all getters here it has no parameters, so the server
        /// decides from its current settings what the spreadsheet contains.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        object TSquareSpreadsheet
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only spreadsheet output paired with SPEQChart, following the same IDispatch-return
        /// marshalling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        object SPEQSpreadsheet
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A read-write double sent and received as an 8-byte float. The interface checks no range,
        /// so a value like -1.0 or NaN is passed to the server unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        double TSquareControlLimit
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// An int flag stored independently of TSquareWarningLimit. For example, setting this to 0
        /// and the limit to 0.9 makes two separate calls, and the interface does not tie one to the
        /// other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        int TSquareWarning
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// A read-write double with the same marshalling as TSquareControlLimit. Setting it does
        /// not touch the control limit; each DispId addresses one stored value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
        double TSquareWarningLimit
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// A read-write int, not a list: despite the name, only a single 32-bit value crosses the
        /// boundary here, while the list contents are exchanged through the get_/set_ method pairs
        /// further down.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        int SelectFirstListForX
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Same int get/put shape as SelectFirstListForX under its own DispId; the two are
        /// independent values as far as this interface is concerned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        int SelectSecondListForX
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// A read-write int for the Y side, mirroring the X pair above with separate DispIds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
        int SelectFirstListForY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Last of the four Select*List* ints. Their DispIds step by 2, and that spacing must be
        /// kept as declared.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        int SelectSecondListForY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Declared as a method pair instead of a property because the getter returns a BSTR string
        /// while the setter takes a VARIANT, and a C# property cannot have different get and set
        /// types. Both methods carry the same DispId, so late-bound callers still see one property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_SelectedFirstListOfComponents();

        /// <summary>
        /// The VARIANT parameter accepts more than strings. For example,
        /// set_SelectedFirstListOfComponents("1 2") sends VT_BSTR, while passing the int 3 sends
        /// VT_I4, yet get_SelectedFirstListOfComponents always returns a string. Code that sets a
        /// number should expect text when reading back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_SelectedFirstListOfComponents([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// The getter half of the second component list, returning a BSTR that is copied into a
        /// managed string, with null for a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_SelectedSecondListOfComponents();

        /// <summary>
        /// The VARIANT setter partnering get_SelectedSecondListOfComponents. Because the setter and
        /// getter are separate methods, both must keep this exact DispId for dispatch to pair them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_SelectedSecondListOfComponents([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// One of three int properties with independent DispIds. The interface itself does not make
        /// them mutually exclusive, so setting one does not clear the others on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        int LabelWithNames
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// A read-write int, independent of LabelWithNames in this declaration; whatever
        /// exclusivity applies is decided by the server when it stores the value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809374)]
        int LabelWithNumbers
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809374)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809374)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Third of the label ints; reading all three back after a set shows how the server
        /// reconciled them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        int NoLabels
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// An int selector paired with ComputeScoreLimitFromP; each is its own property, so a
        /// caller switching modes may need to set both.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
        int ComputeScoreLimitFromStdDev
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// A read-write int with its own DispId; no coupling to ComputeScoreLimitFromStdDev is
        /// expressed here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809380)]
        int ComputeScoreLimitFromP
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809380)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809380)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// A double sent as-is; the interface neither clamps nor validates it, so 0, negative or
        /// very large values go straight to the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809382)]
        double ScoreControlLimit
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809382)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809382)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// An int switch stored apart from ScoreWarningLimit, with the same independent-call
        /// pattern as TSquareWarning.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809384)]
        int ScoreWarning
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809384)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809384)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// A double counterpart to ScoreWarning. Setting it alone leaves ScoreWarning unchanged
        /// through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809386)]
        double ScoreWarningLimit
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809386)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809386)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Starts a block of get-only IDispatch outputs for scores and loadings; each getter
        /// produces or returns an object from the server's current settings.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809388)]
        object LineplotsOfScores
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809388)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only output, returned as an untyped object that must be cast or late-bound to use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809389)]
        object ScatterplotsOfScores
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809389)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only spreadsheet output; a null result is possible if the server returns a null
        /// pointer, so callers should check before use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        object ScoreControlSpreadsheet
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only IDispatch output sharing the scores block's marshalling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809391)]
        object ScoreScatterSpreadsheet
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809391)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only IDispatch output for loadings, following the same pattern as the score line
        /// plots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        object LineplotsOfLoadings
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Last of the scores-and-loadings outputs before the contribution method pair.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809393)]
        object ScatterplotsOfLoadings
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809393)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Another get_/set_ pair split because the getter returns a BSTR while the setter takes a
        /// VARIANT. Reading it returns text even if a number was set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809394)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_ContributionObservation();

        /// <summary>
        /// Setting an int such as 5 sends VT_I4, and setting a string sends VT_BSTR. Null sends
        /// VT_EMPTY, which the server may treat differently from an empty string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809394)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_ContributionObservation([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Read-only IDispatch output under the DispId right after the contribution pair; that pair
        /// took two numbers because its get and set are separate methods.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809396)]
        object ContributionPlot
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809396)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only spreadsheet output companion to ContributionPlot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809397)]
        object ContributionSpreadsheet
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809397)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Typed with the MSPCTypeOfQuality enum, which crosses the boundary as its underlying
        /// integer. A cast from an int outside the enum's named values is still sent unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809398)]
        MSPCTypeOfQuality TypeOfControlChart
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809398)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809398)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// An int switch stored apart from UserDefinedTarget. Setting the target alone does not
        /// turn this on through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809400)]
        int UsingUserDefinedTarget
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809400)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809400)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// A double value sent unchanged. It sits beside the UsingUserDefinedTarget switch but is a
        /// separate property with its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809402)]
        double UserDefinedTarget
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809402)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809402)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// An int switch paired by name with UserDefinedStdDev; the two are independent calls here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809404)]
        int UsingUserDefinedStdDev
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809404)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809404)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// A double with no range check on the managed side, so 0 or a negative value reaches the
        /// server as given.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809406)]
        double UserDefinedStdDev
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809406)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809406)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// A 32-bit int with no bounds applied here; for example, 0 or -1 is passed straight to the
        /// server, which decides whether to reject it with a failing HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809408)]
        int SampleSize
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809408)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809408)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// An int setting independent of SampleSize in this declaration; any rule such as not
        /// exceeding the sample size is left to the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809410)]
        int MinObservationsPerSample
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809410)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809410)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Split into get_/set_ methods for the same reason as the other selection pairs: the
        /// getter returns a BSTR and the setter takes a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809412)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_SelectedControlVariable();

        /// <summary>
        /// The VARIANT setter accepts a name or a number, and the getter reports back as a string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809412)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_SelectedControlVariable([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// The getter half of the control-component selection, with the same string-out behaviour.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809414)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_SelectedControlComponent();

        /// <summary>
        /// VARIANT-in setter sharing DispId 1610809414 with get_SelectedControlComponent, so
        /// late-bound callers see one property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809414)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_SelectedControlComponent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Starts the control chart and spreadsheet outputs; each is a separate get-only IDispatch
        /// member, so fetching a chart does not also fetch its spreadsheet.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809416)]
        object ControlChartForVariable
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809416)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only output for the X score, returned as an untyped IDispatch wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809417)]
        object ControlChartForXScore
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809417)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only output for the Y score, mirroring ControlChartForXScore.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809418)]
        object ControlChartForYScore
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809418)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only spreadsheet output matching ControlChartForVariable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809419)]
        object ControlSpreadsheetForVariable
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809419)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only spreadsheet output matching ControlChartForXScore.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809420)]
        object ControlSpreadsheetForXScore
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809420)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only spreadsheet output closing the control block, matching ControlChartForYScore.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809421)]
        object ControlSpreadsheetForYScore
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809421)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// An int switch, read-write; the interface passes any value, including ones other than 0
        /// and 1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809422)]
        int IncludingTestSamples
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809422)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809422)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Starts a run of get-only outputs (Residuals through Eigenvalues) that take no arguments
        /// and return IDispatch objects.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809424)]
        object Residuals
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809424)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only output object; a failure to produce it surfaces as an exception from the
        /// getter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809425)]
        object ScaledData
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809425)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only IDispatch output, marshalled like the other result objects.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809426)]
        object Coefficients
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809426)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only spreadsheet output, separate from XWeightSpreadsheet and LoadingSpreadsheet
        /// further down.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809427)]
        object XScoreSpreadsheet
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809427)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only spreadsheet output, the Y counterpart of XScoreSpreadsheet.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809428)]
        object YScoreSpreadsheet
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809428)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A getter despite its verb-like name: reading the property triggers the server call, so
        /// even a debugger evaluating it will invoke the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809429)]
        object SaveXScores
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809429)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The same get-only shape as SaveXScores; reading it invokes the server through this
        /// DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809430)]
        object SaveYScores
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809430)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only IDispatch output.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809431)]
        object DescriptiveStatistics
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809431)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only output; the count used for plotting is a separate setting,
        /// NumberOfEigenvaluesToPlot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809432)]
        object Eigenvalues
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809432)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A read-write int with no bounds here; for example, 0 or a count larger than the fitted
        /// number of components is passed through unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809433)]
        int NumberOfEigenvaluesToPlot
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809433)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809433)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Read-only output; its content is decided by the server, which may use
        /// NumberOfEigenvaluesToPlot set just above.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809435)]
        object ScreePlotOfEigenvalues
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809435)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Starts the weight and loading spreadsheet getters, each a separate get-only IDispatch
        /// member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809436)]
        object XWeightSpreadsheet
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809436)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only spreadsheet output, the Y counterpart in this block.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809437)]
        object YLoadingSpreadsheet
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809437)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only spreadsheet output distinct from the X weight and Y loading getters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809438)]
        object LoadingSpreadsheet
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809438)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Begins six outputs for the X and Y sides, each as spreadsheet, line plot and bar chart;
        /// every one is an independent getter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809439)]
        object DToModelSpreadsheetX
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809439)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only plot output for X, companion to DToModelSpreadsheetX.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809440)]
        object LineplotsOfDToModelX
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809440)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only chart output for X, third of the X triple.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809441)]
        object BarChartOfDToModelX
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809441)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// First of the Y triple, mirroring DToModelSpreadsheetX with the next DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809442)]
        object DToModelSpreadsheetY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809442)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only plot output for Y.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809443)]
        object LineplotsOfDToModelY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809443)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only chart output closing the Y triple.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809444)]
        object BarChartOfDToModelY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809444)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// First of three code-generator getters, each returning an IDispatch object that the
        /// caller must cast or late-bind to use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809445)]
        object CodeGeneratorSVB
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809445)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Same get-only IDispatch shape as CodeGeneratorSVB, under its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809446)]
        object CodeGeneratorCLang
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809446)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Last code-generator getter; a null pointer from the server arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809447)]
        object CodeGeneratorPMML
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809447)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only output describing variables; nothing here lets a caller edit the list.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809448)]
        object AutoRemovedVariables
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809448)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only counterpart for cases, marshalled like AutoRemovedVariables.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809449)]
        object AutoRemovedCases
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809449)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Takes no arguments and returns nothing, so a caller who wants to see an effect must read
        /// state such as FittedNumberOfComponents afterwards. Server errors arrive as exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809450)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddNextComponent();

        /// <summary>
        /// Void with no parameters; like AddNextComponent it reports failure only by throwing from
        /// a failed HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809451)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveLastComponent();

        /// <summary>
        /// Void, no parameters; the name is used as declared, and the DispId must not change for
        /// dispatch to find it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809452)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveAllComponent();

        /// <summary>
        /// Void call with no inputs; whatever it changes is observed only through later getter
        /// calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809453)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AutoFitMoreComponents();

        /// <summary>
        /// Get-only int, the one numeric property here without a setter, so the count can be read
        /// but not written through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809454)]
        int FittedNumberOfComponents
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809454)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A read-write int switch; the interface passes any 32-bit value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809455)]
        int UseOriginalScale
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809455)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809455)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Read-only IDispatch output for predictions, fetched like the other result objects.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809457)]
        object Predictions
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809457)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// An int switch alongside StandardizedBiplot; the two have separate DispIds and are stored
        /// independently here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809458)]
        int Biplot
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809458)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809458)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// A read-write int with no coupling to Biplot expressed in this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809460)]
        int StandardizedBiplot
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610809460)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809460)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Another get_/set_ pair split because the getter's BSTR and the setter's VARIANT differ
        /// in type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809462)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_BagplotVariables();

        /// <summary>
        /// The VARIANT setter accepts a string, a number or an array (as a SAFEARRAY), while
        /// get_BagplotVariables always reports a string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809462)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_BagplotVariables([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// The getter half of the biplot variable selection; a null BSTR comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809464)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_BiplotVariables();

        /// <summary>
        /// The final member. It shares DispId 1610809464 with get_BiplotVariables, and a null
        /// argument is sent as VT_EMPTY.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809464)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_BiplotVariables([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
    }
}
