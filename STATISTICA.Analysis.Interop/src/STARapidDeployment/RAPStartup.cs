/*
 * Declares the early-bound .NET view of a COM dual interface for a model-scoring dialog, so
 * managed code can drive an object implemented outside the runtime. The runtime supplies every
 * body (InternalCall) and forwards each call to the COM object, either through the vtable or
 * through IDispatch using the DispIds. Members fall into a few groups: dialog basics (name, owner
 * objects, OK and Cancel), write-only result settings, model loading through file names and PMML
 * text, scoring calls (Predict, PredictACaseForAllModels), option flags, and getters that return
 * chart and table objects. No member keeps managed state; all state lives in the COM object.
 */
namespace STARapidDeployment {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid is the interface ID used when the runtime queries the COM object for this
    /// interface, so it must match the registered interface exactly. Because this is a ComImport
    /// interface, the order of member declarations fixes the vtable slot order. Reordering,
    /// inserting or removing members shifts every later slot and breaks early-bound calls, even
    /// though late-bound calls by DispId would still resolve.
    /// </summary>
    [Guid("C9E2C2BB-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    [ComImport()]
    public interface RAPStartup : StaAnalysisDialog {
        
        /// <summary>
        /// Name, Application, Parent, OK and Cancel take DispIds 0 to 4 and are declared here
        /// first. An imported COM interface lays out its own vtable, so these leading slots are
        /// spelled out in this interface rather than taken from the declared base interface.
        /// </summary>
        [DispId(0)]
        string Name {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1)]
        object Application {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(2)]
        object Parent {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// OK returns the int produced by the COM call. No member uses PreserveSig, so a failing
        /// HRESULT from any call in this interface is raised as an exception rather than returned.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int OK();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();
        
        /// <summary>
        /// ResultsSelection has only a setter, so managed code can assign it but cannot read it
        /// back. MarshalAs Struct sends the object as a VARIANT, which means the value must be
        /// something the marshaler can place in a VARIANT, such as a string, a number or an array.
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
        /// ResultsOption is a write-only int passed by value. The interface does not limit the
        /// range; any int reaches the COM object unchanged.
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
        /// ResultsSaveFileName is sent as a BSTR. A null string would cross as a null BSTR, and the
        /// meaning of that is decided by the COM side.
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
        /// When a property has both a getter and a setter, both accessors carry the same DispId.
        /// Late-bound callers therefore see a single property and tell a read from a write by the
        /// invoke kind. The DispIds that follow step by two after each read-write pair; keep them
        /// exactly as they are, because they must match the type library.
        /// </summary>
        [DispId(1610809344)]
        string DataInputFileNameToWriteBack {
            [DispId(1610809344)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1610809346)]
        int VariableSelectionViaPMML {
            [DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Variables is split into two methods instead of one property because its getter returns a
        /// BSTR while its setter takes a VARIANT, and a C# property must have a single type. Both
        /// methods share a DispId, so IDispatch clients still see one property named Variables.
        /// </summary>
        [DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string get_Variables();
        
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Variables([In()] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// LoadModels follows the same split as Variables. Reads return a string, and writes accept
        /// any VARIANT-compatible value through set_LoadModels.
        /// </summary>
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string get_LoadModels();
        
        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_LoadModels([In()] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// NumberOfPMMLFiles is a read-write int. It is a separate property from the index
        /// arguments that the PMML stream methods below take.
        /// </summary>
        [DispId(1610809352)]
        int NumberOfPMMLFiles {
            [DispId(1610809352)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809352)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The index is passed unchanged to the COM object, with no bounds check on the managed
        /// side. An out-of-range index surfaces only if the COM call fails, and then only as an
        /// exception.
        /// </summary>
        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SavePMMLFileToTextStream([In()] int index);
        
        /// <summary>
        /// The PMML text is passed in as a BSTR, together with the index it belongs to. The managed
        /// side returns nothing from this call and does no validation of the text.
        /// </summary>
        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OpenPMMLFileFromTextStream([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string data);
        
        /// <summary>
        /// ParsePMMLFiles takes no arguments and returns nothing. Its effect is visible only
        /// through other members of the COM object, or as an exception if the call fails.
        /// </summary>
        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ParsePMMLFiles();
        
        /// <summary>
        /// CasewiseDeletionOfMD and MeanSubstitutionOfMD are write-only ints. Once set, their
        /// current values cannot be read through this interface.
        /// </summary>
        [DispId(1610809357)]
        int CasewiseDeletionOfMD {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809357)]
            [param: In()]
            set;
        }
        
        [DispId(1610809358)]
        int MeanSubstitutionOfMD {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809358)]
            [param: In()]
            set;
        }
        
        [DispId(1610809359)]
        int IncludePredictionProbabilities {
            [DispId(1610809359)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809359)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Getters marked IDispatch return a bare object. Managed callers must use late binding
        /// (dynamic or reflection) or cast the result to an interface that the returned object
        /// supports.
        /// </summary>
        [DispId(1610809361)]
        object SummaryPrediction {
            [DispId(1610809361)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809362)]
        object SavePrediction {
            [DispId(1610809362)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// SavePredictionsAndResidualsToInput takes no arguments and returns nothing. Like the
        /// other void members, it reports failure only by throwing.
        /// </summary>
        [DispId(1610809363)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SavePredictionsAndResidualsToInput();
        
        [DispId(1610809364)]
        object ModelFileList {
            [DispId(1610809364)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809365)]
        int GainChart {
            [DispId(1610809365)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809365)]
            [param: In()]
            set;
        }
        
        [DispId(1610809367)]
        int LiftChartResponse {
            [DispId(1610809367)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809367)]
            [param: In()]
            set;
        }
        
        [DispId(1610809369)]
        int LiftChartLiftValue {
            [DispId(1610809369)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809369)]
            [param: In()]
            set;
        }
        
        [DispId(1610809371)]
        int ResponseCategory {
            [DispId(1610809371)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809371)]
            [param: In()]
            set;
        }
        
        [DispId(1610809373)]
        int CumulativeLiftChart {
            [DispId(1610809373)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809373)]
            [param: In()]
            set;
        }
        
        [DispId(1610809375)]
        object LiftChart {
            [DispId(1610809375)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809376)]
        object AllLiftCharts {
            [DispId(1610809376)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809377)]
        object ProfitChart {
            [DispId(1610809377)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809378)]
        int CategoryofResponse {
            [DispId(1610809378)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809378)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// CostParameter and ProfitParameter are doubles. They cross the call without a MarshalAs
        /// attribute, as plain 8-byte floating-point values.
        /// </summary>
        [DispId(1610809380)]
        double CostParameter {
            [DispId(1610809380)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809380)]
            [param: In()]
            set;
        }
        
        [DispId(1610809382)]
        double ProfitParameter {
            [DispId(1610809382)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809382)]
            [param: In()]
            set;
        }
        
        [DispId(1610809384)]
        object ROCCurve {
            [DispId(1610809384)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809385)]
        object WritingBackObject {
            [DispId(1610809385)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The Array getters carry no MarshalAs attribute, so they use the runtime's default array
        /// marshaling. The element type and rank are whatever the COM object returns; callers
        /// should check the Rank and bounds before indexing.
        /// </summary>
        [DispId(1610809386)]
        Array StatisticNames {
            [DispId(1610809386)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809387)]
        Array StatisticFlags {
            [DispId(1610809387)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The data array is passed by reference and marked In, and the result comes back through
        /// the out parameter. The predicted array is created by the call, so any value a caller
        /// assigned to it beforehand is not sent.
        /// </summary>
        [DispId(1610809388)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PredictACaseForAllModels([In()] ref System.Array data, out System.Array predicted);
        
        [DispId(1610809389)]
        Array SelectedContinuousPredictors {
            [DispId(1610809389)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809390)]
        int SelectedContinuousDependent {
            [DispId(1610809390)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809391)]
        Array PartialDerivatives {
            [DispId(1610809391)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809392)]
        Array StatisticsForGoodnessOfFit {
            [DispId(1610809392)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809393)]
        object LiftTables {
            [DispId(1610809393)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// UnmatchedCategoryHandlingMode is an enum type, so it crosses the call as its underlying
        /// integer. A value outside the enum's named members is still passed through without a
        /// check.
        /// </summary>
        [DispId(1610809394)]
        UnmatchedCategoryHandlingMode UnmatchedCategoryHandling {
            [DispId(1610809394)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809394)]
            [param: In()]
            set;
        }
        
        [DispId(1610809396)]
        Array SelectedCategoricalPredictors {
            [DispId(1610809396)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809397)]
        int SelectedCategoricalDependent {
            [DispId(1610809397)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Inputs is sent as a VARIANT, and the result comes back as one too. m_ModelID defaults to
        /// 0, so a C# call that omits it targets the model with ID 0.
        /// </summary>
        [DispId(1610809398)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Predict([In()] [MarshalAs(UnmanagedType.Struct)] object Inputs, [In()] int m_ModelID = 0);
        
        /// <summary>
        /// DependentCategoriesFromPMML is exposed to C# as an indexer, called as obj[modelId].
        /// IndexerName gives the property that name for reflection and other languages, and the
        /// result is returned as a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("DependentCategoriesFromPMML")]
        [DispId(1610809399)]
        object this[[In()] int m_ModelID = 0] {
            [DispId(1610809399)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This getter takes two arguments, so it is declared as a method rather than as a
        /// property. m_VarID comes first and is required; m_ModelID is optional and defaults to 0.
        /// </summary>
        [DispId(1610809400)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object get_PredictorCategoriesFromPMML([In()] int m_VarID, [In()] int m_ModelID = 0);
        
        /// <summary>
        /// LoadEnterpriseModels uses the same split as LoadModels. The getter returns a BSTR and
        /// the setter takes a VARIANT, both under a single DispId.
        /// </summary>
        [DispId(1610809401)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string get_LoadEnterpriseModels();
        
        [DispId(1610809401)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_LoadEnterpriseModels([In()] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// get_IsClassificationModel is a parameterized getter, which is why it is a method. It
        /// returns the int produced by the COM call for the given model, or for model 0 when the
        /// argument is omitted.
        /// </summary>
        [DispId(1610809403)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int get_IsClassificationModel([In()] int m_ModelID = 0);
        
        [DispId(1610809404)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int get_IsClusteringModel([In()] int m_ModelID = 0);
        
        /// <summary>
        /// set_CustomModelNames and get_CustomModelNames share DispId 1610809405 even though
        /// IncludeTerminalNodeID is declared between them. Both must stay in their current
        /// positions, because position sets the vtable slot.
        /// </summary>
        [DispId(1610809405)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_CustomModelNames([In()] [MarshalAs(UnmanagedType.Struct)] object arrayModelNames);
        
        [DispId(1610809406)]
        int IncludeTerminalNodeID {
            [DispId(1610809406)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809406)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The getter for CustomModelNames returns a single BSTR, while the setter takes a VARIANT
        /// argument named arrayModelNames. What is read back is therefore a string, not an array.
        /// </summary>
        [DispId(1610809405)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string get_CustomModelNames();
        
        [DispId(1610809409)]
        int PredictCasesWithMDForTrees {
            [DispId(1610809409)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809409)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// AnyTreeModel and AnyCARTorCHAIDModel are read-only ints. Managed code can query them but
        /// cannot assign them.
        /// </summary>
        [DispId(1610809411)]
        int AnyTreeModel {
            [DispId(1610809411)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809412)]
        int AnyCARTorCHAIDModel {
            [DispId(1610809412)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The confusion-matrix options that follow are read-write ints. ConfusionMatrix itself is
        /// returned as a late-bound IDispatch object.
        /// </summary>
        [DispId(1610809413)]
        int MergeConfusionMatrixResultsAcrossModels {
            [DispId(1610809413)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809413)]
            [param: In()]
            set;
        }
        
        [DispId(1610809415)]
        int ConfusionMatrixPercentTotalCount {
            [DispId(1610809415)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809415)]
            [param: In()]
            set;
        }
        
        [DispId(1610809417)]
        int ConfusionMatrixPercentRowCount {
            [DispId(1610809417)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809417)]
            [param: In()]
            set;
        }
        
        [DispId(1610809419)]
        int ConfusionMatrixPercentColumnCount {
            [DispId(1610809419)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809419)]
            [param: In()]
            set;
        }
        
        [DispId(1610809421)]
        object ConfusionMatrix {
            [DispId(1610809421)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809422)]
        int OverlayROCCurves {
            [DispId(1610809422)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809422)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// RPDPredictor is the only object getter marshaled as UnmanagedType.Interface. That gives
        /// callers a typed RPDPredictor reference, rather than an object that needs late binding.
        /// </summary>
        [DispId(1610809424)]
        RPDPredictor RPDPredictor {
            [DispId(1610809424)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// ModelFileNames uses the same getter and setter split as CustomModelNames: the getter
        /// returns a BSTR and the setter takes a VARIANT under one DispId.
        /// </summary>
        [DispId(1610809425)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string get_ModelFileNames();
        
        [DispId(1610809425)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_ModelFileNames([In()] [MarshalAs(UnmanagedType.Struct)] object arrayModelNames);
        
        /// <summary>
        /// AllowCategoryNamesAsVarLongNamesInPredProbsCols is a write-only setter flagged FHidden.
        /// The flag hides it from type-library browsers but does not stop callers from invoking it.
        /// </summary>
        [DispId(1610809427)]
        int AllowCategoryNamesAsVarLongNamesInPredProbsCols {
            [DispId(1610809427)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In()]
            set;
        }
        
        [DispId(1610809428)]
        object ModelQuality {
            [DispId(1610809428)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// GenerateParentTreeNodePredictions is also a hidden, write-only int. Its value cannot be
        /// read back through this interface.
        /// </summary>
        [DispId(1610809429)]
        int GenerateParentTreeNodePredictions {
            [DispId(1610809429)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            set;
        }
        
        /// <summary>
        /// ModelsGeneratePredictionProbabilities and NumberOfJPMMLModels are read-only ints. Each
        /// returns whatever value the COM object reports at the time of the call.
        /// </summary>
        [DispId(1610809430)]
        int ModelsGeneratePredictionProbabilities {
            [DispId(1610809430)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809431)]
        int NumberOfJPMMLModels {
            [DispId(1610809431)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// IsRulesBuilderScoring is a hidden, write-only int. Like the other FHidden setters, it
        /// can be assigned but not read.
        /// </summary>
        [DispId(1610809432)]
        int IsRulesBuilderScoring {
            [DispId(1610809432)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// get_IsJPMMLModel follows the same parameterized pattern as get_IsClassificationModel. It
        /// returns an int for the given model ID, which defaults to 0 when omitted.
        /// </summary>
        [DispId(1610809433)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int get_IsJPMMLModel([In()] int m_ModelID = 0);
    }
}
