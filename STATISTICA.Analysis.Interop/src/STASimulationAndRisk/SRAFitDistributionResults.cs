namespace STASimulationAndRisk {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// COM dispatch interface for the results dialog of distribution fitting (after SRAFitDistribution).
    /// Called by the FitDistribution node; the GUID and the DispIds above the shared dialog members (0 to 4)
    /// are not confirmed.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("3B8E2F6A-71C4-4D0B-8A53-0E6C9D1F4A27")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)))]
    [System.Reflection.DefaultMemberAttribute("Name")]
    public interface SRAFitDistributionResults : StaAnalysisDialog {
        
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
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        int QuickTabVariable { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        int QuickTabDistribution { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        int SaveFitTabVariable { get; [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        object SummaryStats { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        object SummaryGraph { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        object QuickTabDistributionSummaryStats { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        object EmpiricalCDFPlot { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        object HistogramWithFit { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
        object CumulativeHistogram { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        object PPPlot { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
        object QQPlot { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
        object BoxPlot { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809359)]
        object CorrelationMatrix { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        object SavePlotTabDistributionSummaryStats { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809361)]
        object SaveDistributionFit { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        /// <summary>
        /// The message for a user-defined distribution of a variable (by its position among the fitted
        /// variables), or null when the distribution is available.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_UserDefinedDistributions([System.Runtime.InteropServices.InAttribute()] int Variable, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Distribution);
    }
}
