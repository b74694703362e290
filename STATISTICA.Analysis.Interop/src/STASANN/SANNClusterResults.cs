/*
 * Declares the managed face of a COM dual interface for a results dialog over clustering networks,
 * so .NET code can drive it through the vtable or through late-bound IDispatch calls. Callers
 * obtain the object from COM and cast it to this interface, since nothing here has a managed body.
 * Write-only and read-write members choose which networks, samples, variables, fields and selected
 * items the output covers. Getter-only members hand back the resulting spreadsheets and graphs as
 * IDispatch objects, and the SaveNetworks methods write the networks to a named file. The
 * interface fixes no order of calls, so any order between setting options and reading outputs is
 * decided by the COM object.
 */
namespace STASANN {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport means the runtime never builds a managed body for this type and only casts COM
    /// objects to it. The GUID is the interface identity that QueryInterface asks for, so it must
    /// match the type library exactly or the cast fails. The FDual and FDispatchable flags mean
    /// each member is reachable both by vtable slot and by DispId. The vtable slots follow the
    /// order in which members are declared here, so inserting, removing or reordering any member
    /// shifts every slot after it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C9E2C367-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)))]
    [System.Reflection.DefaultMemberAttribute("Name")]
    public interface SANNClusterResults : StaAnalysisDialog {
        
        /// <summary>
        /// Name, Application, Parent, OK and Cancel are declared again here even though the
        /// interface extends StaAnalysisDialog, because an imported COM interface builds its vtable
        /// only from its own members. They must keep these first five slots in this order.
        /// DefaultMemberAttribute makes Name the member used when a late-bound caller names no
        /// member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string Name { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        object Application { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        object Parent { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        /// <summary>
        /// Returns a plain int whose meaning is set by the COM object, not by this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int OK();
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Cancel();
        
        /// <summary>
        /// This and the following Results members are write-only. UnmanagedType.Struct marshals the
        /// object as a VARIANT, so a caller may pass a string, a number or an array, and the COM
        /// object decides which forms it accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        object ResultsSelection { [param: System.Runtime.InteropServices.InAttribute()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        object ResultsSelectionOption { [param: System.Runtime.InteropServices.InAttribute()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        object ResultsVariables { [param: System.Runtime.InteropServices.InAttribute()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] set; }
        
        /// <summary>
        /// Unlike its neighbours, this setter takes a plain int rather than a VARIANT, so only
        /// integer values can be passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int ResultsOption { [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        object ResultsCodes { [param: System.Runtime.InteropServices.InAttribute()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string ResultsSaveFileName { [param: System.Runtime.InteropServices.InAttribute()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        object ResultsValues { [param: System.Runtime.InteropServices.InAttribute()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        object ResultsOutputFields { [param: System.Runtime.InteropServices.InAttribute()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] set; }
        
        /// <summary>
        /// The getter and setter are declared as separate methods under one DispId because they use
        /// different types. The getter returns a BStr, but the setter takes a VARIANT, and a C#
        /// property cannot carry different types for get and set. Late-bound callers still see a
        /// single property under this DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_DeleteModels();

        /// <summary>
        /// Accepts any VARIANT while get_DeleteModels returns text, so a value that is set may come
        /// back in a different form when it is read.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        void set_DeleteModels([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_ActivateModels();

        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        void set_ActivateModels([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_ModelListView();

        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        void set_ModelListView([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so any result appears only as state inside the
        /// COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        void GotoCNN();
        
        /// <summary>
        /// The default filename is compiled into each call site that leaves out the argument. The
        /// value passed is an empty BStr, and what that means is decided by the COM object. The
        /// other SaveNetworks methods take the same parameter and follow the same rule.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        void SaveNetworksPMML([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename = "");
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        void SaveNetworksC([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename = "");
        
        /// <summary>
        /// This and the other getter-only object members return an IDispatch marshalled as object.
        /// Callers must use late binding (for example dynamic) or cast to a known COM interface to
        /// work with the result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        object SummaryOfNetworks { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        /// <summary>
        /// Read-write int properties like this one use a single C# property because the getter and
        /// setter share a type. The DispId of the next member is two higher, so new members must
        /// not reuse the skipped values without checking the type library.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        int IncludeInputs { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        int IncludeOtherVariables { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
        int IncludePositions { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        int IncludeActivations { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        int UseTrainingSample { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
        int UseTestSample { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        int UseValidationSample { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
        object PredictionsSpreadsheet { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
        object WeightsSpreadsheet { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        object PrintDataStat { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        /// <summary>
        /// Read-only; the count is computed by the COM object, and nothing here ties it to the
        /// models named in DeleteModels or ActivateModels.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
        int NumberOfNetworks { get; }
        
        /// <summary>
        /// SelectedItemX, SelectedItemY and SelectedItemZ follow the same split getter and setter
        /// pattern as DeleteModels. The names suggest they feed PlotHistogramsOfX,
        /// Plot2DGraphOfXAndY and Plot3DGraphOfXYZ, but that link is not visible in this
        /// declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_SelectedItemX();

        [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        void set_SelectedItemX([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        [System.Runtime.InteropServices.DispIdAttribute(1610809374)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_SelectedItemY();

        [System.Runtime.InteropServices.DispIdAttribute(1610809374)]
        void set_SelectedItemY([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_SelectedItemZ();

        [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        void set_SelectedItemZ([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Each read of a plot or print property is a separate COM call. Reading it twice may
        /// return two different objects, depending on the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
        object PlotHistogramsOfX { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809379)]
        object Plot2DGraphOfXAndY { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809380)]
        object Plot3DGraphOfXYZ { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809381)]
        int IncludeCaseNames { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809383)]
        object PrintTrainingGraph { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809384)]
        object PlotFrequencies { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809385)]
        object PlotActivations { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809386)]
        object PrintKohonen { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809387)]
        object PlotKohonen { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809388)]
        object PrintActivations { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809389)]
        object PrintFrequencies { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        /// <summary>
        /// An int with a getter and a setter; the valid range is enforced, if at all, by the COM
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        int Datacase { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_SelectedKohonenNetwork();

        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        void set_SelectedKohonenNetwork([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        [System.Runtime.InteropServices.DispIdAttribute(1610809394)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_SelectedKohonenCell();

        [System.Runtime.InteropServices.DispIdAttribute(1610809394)]
        void set_SelectedKohonenCell([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// NumberOfCustomPredictions and ClearCustomPredictions are both read-write ints. Any link
        /// between them and the CustomPredictions text is kept inside the COM object, not in this
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809396)]
        int NumberOfCustomPredictions { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809398)]
        int ClearCustomPredictions { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        /// <summary>
        /// Uses the same split BStr getter and VARIANT setter as the other selection members, so
        /// code that reads it back always receives a string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809400)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_CustomPredictions();

        [System.Runtime.InteropServices.DispIdAttribute(1610809400)]
        void set_CustomPredictions([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Returned as an IDispatch object like the other spreadsheet getters. It needs late
        /// binding or a cast before it can be used.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809402)]
        object CustomPredictionsSpreadsheet { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        /// <summary>
        /// From here on, the SaveNetworks variants use consecutive DispIds and differ only in name
        /// and ID. A late-bound caller that picks the wrong ID would call a different export.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809403)]
        void SaveNetworksSAS([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename = "");
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809404)]
        void SaveNetworksCSharp([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename = "");
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809405)]
        void SaveNetworksSQL([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename = "");
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809406)]
        void SaveNetworksJava([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename = "");
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809407)]
        void SaveNetworksUDF([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename = "");
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809408)]
        void SaveNetworksTeradata([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename = "");
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809409)]
        void SaveNetworksJavaMapReduce([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename = "");
        
        /// <summary>
        /// This is the last declared member, so a new member appended after it takes the next
        /// vtable slot without shifting existing ones.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809410)]
        void SaveNetworksPMML4_2([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename = "");
    }
}
