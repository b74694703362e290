namespace STASANN {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// COM dispatch interface for the results dialog of the regression, classification and time-series
    /// networks (the dialog after SANN's training), called by the SANN node models; the GUID and the DispIds
    /// above the shared dialog members (0 to 4) are not confirmed.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6D0B7E41-2C9A-4F4E-9B0E-5A7C3E1D2B60")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)))]
    [System.Reflection.DefaultMemberAttribute("Name")]
    public interface SANNResults : StaAnalysisDialog {
        
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string Name { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        object Application { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        object Parent { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int OK();
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Cancel();
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        object ResultsVariables { [param: System.Runtime.InteropServices.InAttribute()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        int UseMissingSample { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        int UseValidationSample { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        int UseTestSample { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        int UseTrainingSample { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        int IncludeCaseNames { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        int SelectOutputForPlotting { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        int IncludeInputs { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
        int IncludeTargets { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        int IncludePredictions { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        int IncludeResiduals { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
        int IncludeStandardResiduals { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        int IncludeAbsoluteResiduals { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
        int IncludeSquareResiduals { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        int IncludeErrorbars { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        int StandaloneNetworks { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809374)]
        int EnsembleOfNetworks { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        int StandaloneAndEnsemble { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
        int IncludeOtherVariables { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809380)]
        int CumulativeLiftchart { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809382)]
        int GainLiftchart { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809384)]
        int LiftValueLiftchart { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809386)]
        int ResponseLiftchart { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809388)]
        int ProjectionLength { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        int StartingCase { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        string SelectedItemX { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [param: System.Runtime.InteropServices.InAttribute()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809394)]
        string SelectedItemY { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [param: System.Runtime.InteropServices.InAttribute()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809396)]
        string SelectedItemZ { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [param: System.Runtime.InteropServices.InAttribute()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809398)]
        string SelectCategory { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [param: System.Runtime.InteropServices.InAttribute()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809400)]
        object PlotHistogramsOfX { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809401)]
        object Plot2DGraphOfXAndY { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809402)]
        object Plot3DGraphOfXYZ { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809403)]
        object PrintTrainingGraph { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809404)]
        object PredictionsSpreadsheet { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809405)]
        object SummaryOfNetworks { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809406)]
        object WeightsSpreadsheet { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809407)]
        object CorrelationCoefficients { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809408)]
        object PrintConfusionSpreadsheet { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809409)]
        object PrintConfidenceLevels { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809410)]
        object PrintPredictionStat { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809411)]
        object PrintDataStat { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809412)]
        object PrintSensitivityAnalysisSpreadsheet { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809413)]
        object PrintOutputDerivesSpreadsheet { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809414)]
        object PlotLiftchart { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809415)]
        object PlotROC { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809416)]
        object PrintROCSpreadsheet { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809417)]
        object TimeseriesGraph { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809418)]
        object TimeseriesSpreadsheet { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809419)]
        object ProjectionGraph { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809420)]
        object ProjectionSpreadsheet { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
    }
}
