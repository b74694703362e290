/*
 * Declares managed views of two COM automation interfaces and two integer enumerations; no managed
 * code runs here. Each interface member is an InternalCall stub. The runtime forwards it to the
 * COM object behind the wrapper, either through the vtable or through IDispatch using the DispId.
 * Both interfaces open with the same members, Name through ResultsOutputFields with DispIds 0 to
 * 12. After that, each has its own settings and result objects. Nothing on the managed side
 * enforces an order of calls or shares state, so any sequencing rules belong to the COM server.
 */
using System;

namespace STABasicStatistics {
    /// <summary>
    /// ComImport means the runtime expects no managed implementation: objects of this type are
    /// runtime callable wrappers, and a cast to it issues QueryInterface with the Guid below. If
    /// the server does not implement that Guid, the cast throws InvalidCastException. FDual makes
    /// the members reachable both by vtable slot and by DispId, so declaration order is vtable
    /// order and must not be rearranged. Members of StaAnalysisDialog contribute no slots to a
    /// ComImport interface, so these redeclared members fill the first slots.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Reflection.DefaultMember("Name")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C9E2C008-3D45-11D4-9FF4-00C04FA0D540")]
    public interface BasMultipleResponseTableResults : StaAnalysisDialog {
        /// <summary>
        /// DispId 0 is the COM default-value id, matching DefaultMember("Name"), so a late-bound
        /// caller that reads the object without naming a member gets Name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        string Name {
            // InternalCall with no body: the runtime performs the COM call. Without PreserveSig, a
            // failing HRESULT from the server surfaces as a managed exception instead of a return
            // value.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Marshaled as IDispatch, so the caller receives an untyped object and must use it
        /// late-bound (for example through dynamic) or cast it to an interface the object supports.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        object Application {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Get-only like Application, so this interface offers no way to assign a different parent.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        object Parent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The int is the method's retval, not its HRESULT: a failing HRESULT throws before any
        /// value is returned. What the returned number means is not defined by this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        int OK();

        /// <summary>
        /// No return value, so the only failure signal is an exception raised from a failing
        /// HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void Cancel();

        /// <summary>
        /// Write-only: there is no getter, so a value set here cannot be read back through this
        /// interface and must be kept by the caller if needed. MarshalAs Struct sends the object as
        /// a VARIANT, so a string, number or array all compile, and a mismatch only appears at call
        /// time.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        object ResultsSelection {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispId(6)]
        object ResultsSelectionOption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(6)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// ResultsVariables, ResultsCodes, ResultsValues and ResultsOutputFields share this
        /// write-only VARIANT shape. What each accepts is decided by the server, since this
        /// declaration validates nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        object ResultsVariables {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(7)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Unlike its neighbours, this setter takes a plain int with no MarshalAs, so it crosses as
        /// a 32-bit integer, not a VARIANT. Passing an enum value here needs an explicit (int)
        /// cast.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        int ResultsOption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(8)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(9)]
        object ResultsCodes {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(9)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Sent as a BSTR, and write-only like the other Results members. No path checking happens
        /// on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        string ResultsSaveFileName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(10)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispId(11)]
        object ResultsValues {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(11)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispId(12)]
        object ResultsOutputFields {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(12)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// From here the DispIds leave the 0 to 12 range and continue from 1610809344. Get-only
        /// result objects such as this one come back as IDispatch for the caller to cast or use
        /// late-bound.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809344)]
        object Summary {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809344)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610809345)]
        object FrequencyTables {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809345)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610809346)]
        object DetailedTwoWayTables {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809346)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Getter and setter share DispId 1610809347, because IDispatch distinguishes property get
        /// from property put by call kind, not by id. The next property uses 1610809349, two
        /// higher. Each read-write property in these interfaces skips one id like this, while each
        /// get-only property advances by one.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809347)]
        int DisplayLongValueLabels {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809347)]
            get;
            // The setter takes any int; this declaration checks no range, so acceptance of a value
            // is up to the server.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809347)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809349)]
        int DisplaySelectedPercentInSepTables {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809349)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809349)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Get-only, so the id advances by one, from 1610809351 here to 1610809352 for
        /// HighlightCounts, matching the spacing noted at DisplayLongValueLabels.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809351)]
        object InteractionPlotsOfFrequencies {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809351)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610809352)]
        int HighlightCounts {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809352)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809352)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809354)]
        int ValueHighlightCounts {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809354)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809354)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// PercentagesOfTotalCount, PercentagesOfRowCount and PercentagesOfColumnCount are
        /// independent int properties. Nothing in this interface links them, so any interaction
        /// between them happens in the server.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809356)]
        int PercentagesOfTotalCount {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809356)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809356)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809358)]
        int PercentagesOfRowCount {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809358)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809358)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809360)]
        int PercentagesOfColumnCount {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809360)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809360)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// NumberOfResponses and NumberOfRespondents sit at 1610809362 and 1610809364. Their names
        /// differ by one word, so late-bound code that dispatches by id must use the right one.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809362)]
        int NumberOfResponses {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809362)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809362)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809364)]
        int NumberOfRespondents {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809364)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809364)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Last member of this interface. Any member appended after it adds a vtable slot that the
        /// COM object must also provide for calls through the dual interface to reach it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809366)]
        object SummaryOfTableSpecifications {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809366)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
    }

    /// <summary>
    /// An int-backed enumeration with explicit values 0 and 1. Where a value is passed as an int,
    /// the number is what travels, so renaming a member leaves the sent value unchanged, while
    /// renumbering alters it.
    /// </summary>
    public enum BasPrepareBreak : int {
        scBasIndividualTables = 0,
        scBasListOfTables = 1,
    }

    /// <summary>
    /// Four explicit values, 0 to 3, pairing an include or exclude form with an If or Cases form.
    /// For example, (int)BasSelectionConditionType.scBasSelectionConditionExcludeIf yields 2.
    /// </summary>
    public enum BasSelectionConditionType : int {
        scBasSelectionConditionIncludeIf = 0,
        scBasSelectionConditionIncludeCases = 1,
        scBasSelectionConditionExcludeIf = 2,
        scBasSelectionConditionExcludeCases = 3,
    }

    /// <summary>
    /// Same ComImport and dual setup as the first interface, with its own Guid. The two Guids
    /// differ only in the first group (C9E2C008 versus C9E2C00D), so compare the whole string when
    /// editing either.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMember("Name")]
    [System.Runtime.InteropServices.Guid("C9E2C00D-3D45-11D4-9FF4-00C04FA0D540")]
    public interface BasSingleTTests : StaAnalysisDialog {
        /// <summary>
        /// Name through ResultsOutputFields repeat the first interface exactly, with the same
        /// names, types, marshaling and DispIds 0 to 12, so the notes there apply here too.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        string Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1)]
        object Application {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispId(2)]
        object Parent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        int OK();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void Cancel();

        [System.Runtime.InteropServices.DispId(5)]
        object ResultsSelection {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispId(6)]
        object ResultsSelectionOption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(6)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispId(7)]
        object ResultsVariables {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(7)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispId(8)]
        int ResultsOption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(8)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(9)]
        object ResultsCodes {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(9)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispId(10)]
        string ResultsSaveFileName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(10)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispId(11)]
        object ResultsValues {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(11)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispId(12)]
        object ResultsOutputFields {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(12)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Variables is split into explicit accessor methods because its getter returns a BSTR
        /// string while its setter takes an object sent as a VARIANT, and a C# property can have
        /// only one type. C# callers invoke get_Variables() and set_Variables(value) as ordinary
        /// methods; both share DispId 1610809344.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809344)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_Variables();

        /// <summary>
        /// Because the parameter is a VARIANT, a caller may pass a string or another value, yet
        /// reading back always yields a string. A round trip therefore need not return the same
        /// object that was set.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809344)]
        void set_Variables([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// The first id after the Variables pair is 1610809346, two above it, the same spacing as
        /// any read-write property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809346)]
        int WeightedMoments {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809346)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809346)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// DfEqualsWMinus1 and DfEqualsNMinus1 are separate int properties at 1610809348 and
        /// 1610809350. Nothing here makes them exclusive; whether setting one clears the other is
        /// decided by the server.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809348)]
        int DfEqualsWMinus1 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809348)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809348)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809350)]
        int DfEqualsNMinus1 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809350)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809350)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// TTests through Histograms are six get-only IDispatch properties with consecutive ids
        /// 1610809352 to 1610809357, one apart because none has a setter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809352)]
        object TTests {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809352)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610809353)]
        object BoxWhiskerPlot {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809353)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610809354)]
        object NormalProbabilityPlots {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809354)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610809355)]
        object HalfNormalProbabilityPlots {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809355)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610809356)]
        object DetrendedNormalProbabilityPlots {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809356)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610809357)]
        object Histograms {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809357)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610809358)]
        int ConfLimitsForMeans {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809358)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809358)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Travels as a double with no range check here. Whether the server expects a fraction or a
        /// percentage is not fixed by this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809360)]
        double ConfidenceLevel {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809360)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809360)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809362)]
        int DisplayLongVariableNames {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809362)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809362)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809364)]
        int MultivariateTest {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809364)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809364)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// TestMeansAgainstConstant pairs by name with the double Constant, and
        /// TestMeansAgainstUserDefinedConstants with the VARIANT UserDefinedConstants. Each flag
        /// and its value have separate DispIds, so a late-bound caller sets them in two calls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809366)]
        int TestMeansAgainstConstant {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809366)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809366)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Without MarshalAs, a double crosses directly as an 8-byte floating-point value, with no
        /// VARIANT wrapping.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809368)]
        double Constant {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809368)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809368)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809370)]
        int TestMeansAgainstUserDefinedConstants {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809370)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809370)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Unlike the write-only Results members, this VARIANT property has both accessors, so the
        /// server's current value can be read back. The getter's VARIANT is converted to a managed
        /// value of the matching type, such as a boxed double for VT_R8, and typed only as object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809372)]
        object UserDefinedConstants {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809372)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809372)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// CasewiseDeletionOfMD and PairwiseDeletionOfMD are separate int properties at 1610809374
        /// and 1610809376. As with the Df pair, no rule in this interface keeps them consistent
        /// with each other.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809374)]
        int CasewiseDeletionOfMD {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809374)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809374)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809376)]
        int PairwiseDeletionOfMD {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809376)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809376)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Another double with no range check. As at SummaryOfTableSpecifications, members appended
        /// after this last one add vtable slots that the COM object must also provide.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809378)]
        double PLevelForHighlighting {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809378)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809378)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
    }
}
