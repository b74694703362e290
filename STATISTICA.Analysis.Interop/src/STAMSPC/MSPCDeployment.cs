/*
 * Exposes to managed code the COM dual interface of a deployment dialog object. Callers use it to
 * set output and selection options, load model text, pick components, batches and variables, and
 * read back charts, spreadsheets and summary objects as IDispatch references. Every member is an
 * InternalCall stub, so the runtime forwards each call to the matching vtable slot of the COM
 * object, and late-bound clients reach the same member through IDispatch with the listed DispId.
 * No member uses PreserveSig, so a failing HRESULT from the COM side is thrown as an exception
 * rather than returned. Strings cross as BSTRs, object parameters as VARIANTs, and returned
 * objects as IDispatch wrappers.
 */
namespace STAMSPC {
    /// <summary>
    /// ComImport with this GUID makes casting a COM object wrapper to this type a QueryInterface
    /// for that IID; if the object does not expose it, the cast throws InvalidCastException. FDual
    /// plus FDispatchable means the same members are reachable early-bound through the vtable and
    /// late-bound through IDispatch::Invoke. For a ComImport interface the vtable slots follow the
    /// declaration order in this body. Moving, inserting or removing any member shifts every later
    /// slot, so early-bound calls would then reach the wrong native method even though the DispIds
    /// still match.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("C9E2C338-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface MSPCDeployment : StaAnalysisDialog {
        /// <summary>
        /// DispId 0 is DISPID_VALUE, so late-bound clients that read the object itself as a value
        /// get this property. It is read-only here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        string Name {
            // The marshaler turns the returned BSTR into a managed string and frees the native
            // copy, so callers own only the managed string.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The object comes back as an IDispatch wrapper typed as object. To use it, call it
        /// late-bound, through dynamic or reflection, or cast it to an interface it implements,
        /// which triggers a QueryInterface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        object Application {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Same IDispatch return pattern as Application. A null interface pointer from the COM side
        /// arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        object Parent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The int is the method's own result value, read only after the runtime has checked the
        /// HRESULT; a failure HRESULT raises an exception instead, so no int is returned in that
        /// case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        int OK();

        /// <summary>
        /// Nothing comes back from this call. The caller learns of a failure only through the
        /// exception the runtime raises for a failing HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void Cancel();

        /// <summary>
        /// Setter only: C# code can assign this property but cannot read it back through this
        /// interface. The value is marshaled as a VARIANT. For example, a string becomes VT_BSTR,
        /// an int becomes VT_I4, an int[] becomes a VARIANT wrapping a SAFEARRAY, and null becomes
        /// VT_EMPTY.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        object ResultsSelection {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(5)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Write-only VARIANT property like ResultsSelection. Whatever managed type is assigned
        /// decides the VARIANT type the COM object receives.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        object ResultsSelectionOption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(6)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Write-only VARIANT. Passing an array sends a SAFEARRAY, while a single string sends one
        /// VT_BSTR, so the COM side sees different shapes depending on what is assigned.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        object ResultsVariables {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(7)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Write-only int without MarshalAs, so it passes by value as a 32-bit integer. Unlike the
        /// VARIANT setters around it, no type conversion happens on the way.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        int ResultsOption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(8)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Write-only VARIANT, marshaled by the same default rules as the other Results setters.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        object ResultsCodes {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(9)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Write-only BSTR. A managed null string is passed as a null BSTR and an empty string as a
        /// zero-length BSTR, so the COM side can tell the two apart.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        string ResultsSaveFileName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(10)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Write-only VARIANT with the same marshaling as ResultsSelection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        object ResultsValues {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(11)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Last of the write-only VARIANT setters in DispIds 5 through 12. The members that follow
        /// carry DispIds in a separate, much higher numbering run.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        object ResultsOutputFields {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(12)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Declared as a SpecialName get_ method rather than a C# property because the getter
        /// returns a BSTR while the setter takes a VARIANT. Differing types cannot form one C#
        /// property, so C# callers invoke get_LoadModels and set_LoadModels directly. Late-bound
        /// clients see one property, since both share DispId 1610809344.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809344)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_LoadModels();

        /// <summary>
        /// The argument goes in as a VARIANT, so a string is sent as VT_BSTR. The getter always
        /// hands back a string, whatever was assigned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809344)]
        void set_LoadModels([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Same asymmetric get/set pair as LoadModels: read as a BSTR string, written as a VARIANT,
        /// with both halves under DispId 1610809346.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809346)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_DeploymentVariables();

        /// <summary>
        /// Write half of DeploymentVariables. Marshaling follows the default object-to-VARIANT
        /// rules, so arrays travel as SAFEARRAYs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809346)]
        void set_DeploymentVariables([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// A read-write int property whose getter and setter share one DispId. In the shown ids,
        /// each read-write member is followed by a jump of two to the next member's DispId, here
        /// from 1610809348 to 1610809350.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809348)]
        int VariableSelectionViaPMML {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809348)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809348)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Plain read-write int, marshaled as a 32-bit value in both directions with no conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809350)]
        int StandAloneResults {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809350)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809350)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Third asymmetric pair: the getter returns a string and the setter takes a VARIANT, both
        /// under DispId 1610809352.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809352)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_SelectedModelToDeploy();

        /// <summary>
        /// Accepts any value the default VARIANT marshaling can represent. Passing a managed type
        /// with no VARIANT mapping fails at the call with an argument exception from the marshaler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809352)]
        void set_SelectedModelToDeploy([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// One of three separate int properties: ResultsForXOnly, ResultsForYOnly and
        /// ResultsForBothXAndY. The interface imposes no relation among their values; any coupling
        /// happens inside the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809354)]
        int ResultsForXOnly {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809354)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809354)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Independent read-write int. Setting it does not, at this layer, change ResultsForXOnly
        /// or ResultsForBothXAndY.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809356)]
        int ResultsForYOnly {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809356)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809356)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Last of the three int properties. Its DispId 1610809358 is followed by 1610809360, in
        /// line with the two-step after read-write members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809358)]
        int ResultsForBothXAndY {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809358)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809358)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Starts a run of read-only IDispatch getters with consecutive DispIds from 1610809360 to
        /// 1610809372, one id per member because each has only a getter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809360)]
        object Summary {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809360)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Read-only IDispatch. Each read is a fresh COM call, so cache the returned object
        /// yourself if you need it more than once.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809361)]
        object SummaryOfSelectedModel {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809361)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Read-only IDispatch getter following the same pattern as Summary.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809362)]
        object Predictions {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809362)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Read-only IDispatch getter. A null interface pointer from the COM side is returned as
        /// null.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809363)]
        object Residuals {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809363)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Read-only IDispatch getter with the next consecutive DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809364)]
        object Loadings {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809364)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Read-only IDispatch getter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809365)]
        object Scores {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809365)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Despite the verb-like name, this is a read-only property returning an IDispatch object,
        /// not a method that performs a save.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809366)]
        object SaveScores {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809366)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The chart and spreadsheet getters from here to DToModelSpreadsheet come in pairs with
        /// adjacent DispIds. Each one is a separate COM call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809367)]
        object TSquareChart {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809367)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Spreadsheet half of the TSquare pair. A parameterized variant of it exists as
        /// get_GetTSquareSpreadsheet(int).
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809368)]
        object TSquareSpreadsheet {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809368)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Chart half of the SPEQ pair, read-only IDispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809369)]
        object SPEQChart {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809369)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Spreadsheet half of the SPEQ pair. The int-parameter form is get_GetSPEQSpreadsheet.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809370)]
        object SPEQSpreadsheet {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809370)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Chart half of the DToModel pair, read-only IDispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809371)]
        object DToModelChart {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809371)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Spreadsheet half of the DToModel pair, and the end of the consecutive read-only run at
        /// DispId 1610809372.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809372)]
        object DToModelSpreadsheet {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809372)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Returns a string but is written through set_SelectedComponent with a VARIANT, so it is
        /// split into two SpecialName methods sharing DispId 1610809373.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809373)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_SelectedComponent();

        /// <summary>
        /// Write half of SelectedComponent. The next member's id, 1610809375, skips one value after
        /// this read-write pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809373)]
        void set_SelectedComponent([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Read-only IDispatch. A void counterpart, LineplotsOfXScoresWithBrushing, has its own
        /// DispId and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809375)]
        object LineplotsOfXScores {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809375)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Read-only IDispatch, the Y counterpart of LineplotsOfXScores.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809376)]
        object LineplotsOfYScores {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809376)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Parameterless form. get_GetXScoreSpreadsheet takes an int and has its own DispId, so the
        /// two are separate COM members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809377)]
        object XScoreSpreadsheet {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809377)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Parameterless Y-score spreadsheet getter. The int-parameter form is
        /// get_GetYScoreSpreadsheet.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809378)]
        object YScoreSpreadsheet {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809378)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Read-only IDispatch. ScoreTrajectoryChartWithBrushing is a separate void method, not a
        /// setter of this property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809379)]
        object ScoreTrajectoryChart {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809379)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Parameterless form of the score trajectory spreadsheet.
        /// get_GetScoreTrajectorySpreadsheet takes an int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809380)]
        object ScoreTrajectorySpreadsheet {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809380)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Asymmetric pair: read as a BSTR string, written as a VARIANT, both under DispId
        /// 1610809381.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809381)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_ObservationOrBatch();

        /// <summary>
        /// Write half of ObservationOrBatch. A number and a string passed here reach the COM side
        /// as different VARIANT types, VT_I4 or VT_R8 versus VT_BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809381)]
        void set_ObservationOrBatch([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Read half of TimeForContribution, returned as a string even though the setter accepts
        /// any VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809383)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_TimeForContribution();

        /// <summary>
        /// Write half of TimeForContribution. For example, assigning 12.5 sends a VT_R8 VARIANT,
        /// while reading back yields a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809383)]
        void set_TimeForContribution([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Read-only IDispatch contribution plot, paired with ContributionSpreadsheet at the next
        /// DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809385)]
        object ContributionPlot {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809385)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Parameterless form. get_GetContributionSpreadsheet takes an int and is a separate
        /// member.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809386)]
        object ContributionSpreadsheet {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809386)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Read half of TrajectoryVariable, returned as a BSTR string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809387)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_TrajectoryVariable();

        /// <summary>
        /// Write half of TrajectoryVariable, taking a VARIANT under the same DispId 1610809387.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809387)]
        void set_TrajectoryVariable([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Read half of SelectedBatchesForTrajectoryPlot: a string result from a member whose
        /// setter takes a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809389)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_SelectedBatchesForTrajectoryPlot();

        /// <summary>
        /// Write half. Passing an array sends a SAFEARRAY inside the VARIANT, while the getter
        /// still returns one string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809389)]
        void set_SelectedBatchesForTrajectoryPlot([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Read half of SelectedBatchesForScorePlot, a separate setting from the trajectory-plot
        /// batch selection above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809391)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_SelectedBatchesForScorePlot();

        /// <summary>
        /// Write half of SelectedBatchesForScorePlot, marshaled as a VARIANT under DispId
        /// 1610809391.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809391)]
        void set_SelectedBatchesForScorePlot([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Read-only IDispatch, paired with VariableTrajectorySpreadsheet.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809393)]
        object VariableTrajectoryPlot {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809393)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Parameterless form. get_GetVariableTrajectorySpreadsheet takes an int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809394)]
        object VariableTrajectorySpreadsheet {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809394)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Passes the model text itself as a BSTR together with an int index. A null string goes
        /// across as a null BSTR. Any parse or load failure on the COM side surfaces as an
        /// exception from the failing HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809395)]
        void OpenPMMLFileFromTextStream([System.Runtime.InteropServices.In] int index, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string data);

        /// <summary>
        /// Read-only. The value is marshaled according to the MSPCTypeOfDeployment declaration
        /// rather than through a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809396)]
        MSPCTypeOfDeployment TypeOfDeployment {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809396)]
            get;
        }

        /// <summary>
        /// Read-only int. This interface exposes no setter, so the count changes only through the
        /// COM object's own actions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809397)]
        int NumberOfModels {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809397)]
            get;
        }

        /// <summary>
        /// IndexerName makes this a parameterized property named NumberOfComponents in metadata. C#
        /// callers read it as dialog[n], while late-bound clients call NumberOfComponents with one
        /// int argument. It is read-only; the parameter named newVal is an input index, not a value
        /// being assigned.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("NumberOfComponents")]
        [System.Runtime.InteropServices.DispId(1610809398)]
        int this[[System.Runtime.InteropServices.In] int newVal] {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809398)]
            get;
        }

        /// <summary>
        /// Read-write int. The getter and setter share DispId 1610809399, and the next id skips to
        /// 1610809401.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809399)]
        int UseOriginalScale {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809399)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809399)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Read-write int under DispId 1610809401, marshaled directly as a 32-bit integer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809401)]
        int ShowMarkersForScorePlot {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809401)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809401)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Takes no arguments and returns nothing, so its effect is visible only through the COM
        /// object's later state or an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809403)]
        void ScoreTrajectoryChartWithBrushing();

        /// <summary>
        /// Void, no-argument call, separate from the LineplotsOfXScores property getter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809404)]
        void LineplotsOfXScoresWithBrushing();

        /// <summary>
        /// Void, no-argument call, the Y counterpart of LineplotsOfXScoresWithBrushing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809405)]
        void LineplotsOfYScoresWithBrushing();

        /// <summary>
        /// A SpecialName get_ method with a parameter: a parameterized read-only property that C#
        /// must call as a method. Late-bound clients see a property named GetXScoreSpreadsheet that
        /// takes one int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809406)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object get_GetXScoreSpreadsheet([System.Runtime.InteropServices.In] int newVal);

        /// <summary>
        /// Same parameterized IDispatch pattern as get_GetXScoreSpreadsheet, under the next DispId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809407)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object get_GetYScoreSpreadsheet([System.Runtime.InteropServices.In] int newVal);

        /// <summary>
        /// Parameterized counterpart of ScoreTrajectorySpreadsheet. Each distinct int passed is a
        /// separate COM call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809408)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object get_GetScoreTrajectorySpreadsheet([System.Runtime.InteropServices.In] int newVal);

        /// <summary>
        /// Parameterized IDispatch getter with no parameterless counterpart in this interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809409)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object get_GetScoreControlSummarySpreadsheet([System.Runtime.InteropServices.In] int newVal);

        /// <summary>
        /// Parameterized IDispatch getter, the Y counterpart of
        /// get_GetScoreControlSummarySpreadsheet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809410)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object get_GetYScoreControlSummarySpreadsheet([System.Runtime.InteropServices.In] int newVal);

        /// <summary>
        /// Parameterized form of TSquareSpreadsheet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809411)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object get_GetTSquareSpreadsheet([System.Runtime.InteropServices.In] int newVal);

        /// <summary>
        /// Parameterized form of SPEQSpreadsheet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809412)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object get_GetSPEQSpreadsheet([System.Runtime.InteropServices.In] int newVal);

        /// <summary>
        /// Parameterized form of DToModelSpreadsheet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809413)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object get_GetDToModelSpreadsheet([System.Runtime.InteropServices.In] int newVal);

        /// <summary>
        /// Parameterized form of VariableTrajectorySpreadsheet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809414)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object get_GetVariableTrajectorySpreadsheet([System.Runtime.InteropServices.In] int newVal);

        /// <summary>
        /// Parameterized form of ContributionSpreadsheet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809415)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object get_GetContributionSpreadsheet([System.Runtime.InteropServices.In] int newVal);

        /// <summary>
        /// Parameterized IDispatch getter with no parameterless counterpart here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809416)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object get_GetRateOfReactionSheet([System.Runtime.InteropServices.In] int newVal);

        /// <summary>
        /// Unlike its neighbours, this returns a VARIANT rather than IDispatch, so the managed
        /// result's runtime type depends on what the COM side puts in it. A VARIANT holding a
        /// SAFEARRAY arrives as a managed array, and VT_EMPTY arrives as null, so check the type
        /// before casting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809417)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_GetScoresSheetArray([System.Runtime.InteropServices.In] int newVal);

        /// <summary>
        /// Read-only VARIANT, so the managed value may be a string, a boxed number or null for
        /// VT_EMPTY. Test its runtime type rather than casting blindly.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809418)]
        object LatestBatchID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809418)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
        }

        /// <summary>
        /// Read-only double, returned directly as a 64-bit floating value without VARIANT
        /// conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809419)]
        double LatestTime {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809419)]
            get;
        }

        /// <summary>
        /// Despite the Get prefix, this is a read-only property, not a method, returning an
        /// IDispatch object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809420)]
        object GetSheetOfCurrentBatches {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809420)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Read-write int. The getter and setter share DispId 1610809421, and the next id skips to
        /// 1610809423.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809421)]
        int TrajectoryLimitsAsRegions {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809421)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809421)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Read-write int. Nothing at this layer ties it to ScoreContribution; each is set and read
        /// on its own.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809423)]
        int HotellingContribution {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809423)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809423)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Last member, and therefore the last vtable slot. Any member added after it takes the
        /// next slot and leaves every earlier slot where it is.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809425)]
        int ScoreContribution {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809425)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809425)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
    }
}
