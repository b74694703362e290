#pragma warning disable 1591

namespace AlreRen.STATISTICA.Solution.Resources.RBMD {
    /// <summary>
    ///   Provides access to culture-specific resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class RBMD_Nodes_Modules_BasicStatistics_CrosstabulationTables_Module {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_Nodes_Modules_BasicStatistics_CrosstabulationTables_Module() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_Nodes_Modules_BasicStatistics_Cr" +
                            "osstabulationTables_Module", typeof(RBMD_Nodes_Modules_BasicStatistics_CrosstabulationTables_Module).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string CategorizedHistograms_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CategorizedHistograms_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CategorizedHistograms_ORDER {
            get {
                return ResourceManager.GetString("CategorizedHistograms_ORDER", resourceCulture);
            }
        }
        
        public static string CategorizedHistograms_STRUCTURE {
            get {
                return ResourceManager.GetString("CategorizedHistograms_STRUCTURE", resourceCulture);
            }
        }

        public static string DetailedTwoWayTables_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DetailedTwoWayTables_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DetailedTwoWayTables_ORDER {
            get {
                return ResourceManager.GetString("DetailedTwoWayTables_ORDER", resourceCulture);
            }
        }
        
        public static string DetailedTwoWayTables_STRUCTURE {
            get {
                return ResourceManager.GetString("DetailedTwoWayTables_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DisplayLongTextLabels_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DisplayLongTextLabels_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DisplayLongTextLabels_ORDER {
            get {
                return ResourceManager.GetString("DisplayLongTextLabels_ORDER", resourceCulture);
            }
        }
        
        public static string DisplayLongTextLabels_STRUCTURE {
            get {
                return ResourceManager.GetString("DisplayLongTextLabels_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DisplayPercentsInSeparateTables_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DisplayPercentsInSeparateTables_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DisplayPercentsInSeparateTables_ORDER {
            get {
                return ResourceManager.GetString("DisplayPercentsInSeparateTables_ORDER", resourceCulture);
            }
        }
        
        public static string DisplayPercentsInSeparateTables_STRUCTURE {
            get {
                return ResourceManager.GetString("DisplayPercentsInSeparateTables_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Downstream_ORDERKEY {
            get {
                return ResourceManager.GetString("Downstream_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Downstream_ORDERVALUE {
            get {
                return ResourceManager.GetString("Downstream_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string ExpectedFreqs_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExpectedFreqs_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ExpectedFreqs_ORDER {
            get {
                return ResourceManager.GetString("ExpectedFreqs_ORDER", resourceCulture);
            }
        }
        
        public static string ExpectedFreqs_STRUCTURE {
            get {
                return ResourceManager.GetString("ExpectedFreqs_STRUCTURE", resourceCulture);
            }
        }
        
        public static string FischerExactTable_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FischerExactTable_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string FischerExactTable_ORDER {
            get {
                return ResourceManager.GetString("FischerExactTable_ORDER", resourceCulture);
            }
        }
        
        public static string FischerExactTable_STRUCTURE {
            get {
                return ResourceManager.GetString("FischerExactTable_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Gamma_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Gamma_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Gamma_ORDER {
            get {
                return ResourceManager.GetString("Gamma_ORDER", resourceCulture);
            }
        }
        
        public static string Gamma_STRUCTURE {
            get {
                return ResourceManager.GetString("Gamma_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HighlightCountsValue_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HighlightCountsValue_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HighlightCountsValue_MAX {
            get {
                return ResourceManager.GetString("HighlightCountsValue_MAX", resourceCulture);
            }
        }
        
        public static string HighlightCountsValue_MIN {
            get {
                return ResourceManager.GetString("HighlightCountsValue_MIN", resourceCulture);
            }
        }
        
        public static string HighlightCountsValue_ORDER {
            get {
                return ResourceManager.GetString("HighlightCountsValue_ORDER", resourceCulture);
            }
        }
        
        public static string HighlightCountsValue_STRUCTURE {
            get {
                return ResourceManager.GetString("HighlightCountsValue_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HightlightCounts_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HightlightCounts_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HightlightCounts_ORDER {
            get {
                return ResourceManager.GetString("HightlightCounts_ORDER", resourceCulture);
            }
        }
        
        public static string HightlightCounts_STRUCTURE {
            get {
                return ResourceManager.GetString("HightlightCounts_STRUCTURE", resourceCulture);
            }
        }
        
        public static string IncludeMD_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IncludeMD_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string IncludeMD_ORDER {
            get {
                return ResourceManager.GetString("IncludeMD_ORDER", resourceCulture);
            }
        }
        
        public static string IncludeMD_STRUCTURE {
            get {
                return ResourceManager.GetString("IncludeMD_STRUCTURE", resourceCulture);
            }
        }
        
        public static string InteractionPlotFrequencies_DISPLAYNAME {
            get {
                return ResourceManager.GetString("InteractionPlotFrequencies_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string InteractionPlotFrequencies_ORDER {
            get {
                return ResourceManager.GetString("InteractionPlotFrequencies_ORDER", resourceCulture);
            }
        }
        
        public static string InteractionPlotFrequencies_STRUCTURE {
            get {
                return ResourceManager.GetString("InteractionPlotFrequencies_STRUCTURE", resourceCulture);
            }
        }
        
        public static string KendallsTauBandC_DISPLAYNAME {
            get {
                return ResourceManager.GetString("KendallsTauBandC_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string KendallsTauBandC_ORDER {
            get {
                return ResourceManager.GetString("KendallsTauBandC_ORDER", resourceCulture);
            }
        }
        
        public static string KendallsTauBandC_STRUCTURE {
            get {
                return ResourceManager.GetString("KendallsTauBandC_STRUCTURE", resourceCulture);
            }
        }
        
        public static string OddsRatio_DISPLAYNAME {
            get {
                return ResourceManager.GetString("OddsRatio_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string OddsRatio_ORDER {
            get {
                return ResourceManager.GetString("OddsRatio_ORDER", resourceCulture);
            }
        }
        
        public static string OddsRatio_STRUCTURE {
            get {
                return ResourceManager.GetString("OddsRatio_STRUCTURE", resourceCulture);
            }
        }
        
        public static string OddsRatioCI_DISPLAYNAME {
            get {
                return ResourceManager.GetString("OddsRatioCI_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string OddsRatioCI_MAX {
            get {
                return ResourceManager.GetString("OddsRatioCI_MAX", resourceCulture);
            }
        }
        
        public static string OddsRatioCI_MIN {
            get {
                return ResourceManager.GetString("OddsRatioCI_MIN", resourceCulture);
            }
        }
        
        public static string OddsRatioCI_ORDER {
            get {
                return ResourceManager.GetString("OddsRatioCI_ORDER", resourceCulture);
            }
        }
        
        public static string OddsRatioCI_STRUCTURE {
            get {
                return ResourceManager.GetString("OddsRatioCI_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PearsonAndMLChiSquare_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PearsonAndMLChiSquare_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PearsonAndMLChiSquare_ORDER {
            get {
                return ResourceManager.GetString("PearsonAndMLChiSquare_ORDER", resourceCulture);
            }
        }
        
        public static string PearsonAndMLChiSquare_STRUCTURE {
            get {
                return ResourceManager.GetString("PearsonAndMLChiSquare_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PercentColumnCounts_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PercentColumnCounts_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PercentColumnCounts_ORDER {
            get {
                return ResourceManager.GetString("PercentColumnCounts_ORDER", resourceCulture);
            }
        }
        
        public static string PercentColumnCounts_STRUCTURE {
            get {
                return ResourceManager.GetString("PercentColumnCounts_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PercentRowCounts_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PercentRowCounts_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PercentRowCounts_ORDER {
            get {
                return ResourceManager.GetString("PercentRowCounts_ORDER", resourceCulture);
            }
        }
        
        public static string PercentRowCounts_STRUCTURE {
            get {
                return ResourceManager.GetString("PercentRowCounts_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PercentTotalCounts_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PercentTotalCounts_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PercentTotalCounts_ORDER {
            get {
                return ResourceManager.GetString("PercentTotalCounts_ORDER", resourceCulture);
            }
        }
        
        public static string PercentTotalCounts_STRUCTURE {
            get {
                return ResourceManager.GetString("PercentTotalCounts_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PhiCramersTable_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PhiCramersTable_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PhiCramersTable_ORDER {
            get {
                return ResourceManager.GetString("PhiCramersTable_ORDER", resourceCulture);
            }
        }
        
        public static string PhiCramersTable_STRUCTURE {
            get {
                return ResourceManager.GetString("PhiCramersTable_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ResidualFreqs_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ResidualFreqs_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ResidualFreqs_ORDER {
            get {
                return ResourceManager.GetString("ResidualFreqs_ORDER", resourceCulture);
            }
        }
        
        public static string ResidualFreqs_STRUCTURE {
            get {
                return ResourceManager.GetString("ResidualFreqs_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Results_Advanced_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Advanced_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Advanced_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Advanced_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Results_Options_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Options_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Options_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Options_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Results_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Results_Quick_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Quick_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Quick_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Quick_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string ReviewSummaryTables_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ReviewSummaryTables_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ReviewSummaryTables_ORDER {
            get {
                return ResourceManager.GetString("ReviewSummaryTables_ORDER", resourceCulture);
            }
        }
        
        public static string ReviewSummaryTables_STRUCTURE {
            get {
                return ResourceManager.GetString("ReviewSummaryTables_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SelectedItemText_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SelectedItemText_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SelectedItemText_ORDER {
            get {
                return ResourceManager.GetString("SelectedItemText_ORDER", resourceCulture);
            }
        }
        
        public static string SelectedItemText_STRUCTURE {
            get {
                return ResourceManager.GetString("SelectedItemText_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SelectedVarItemText_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SelectedVarItemText_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SelectedVarItemText_ORDER {
            get {
                return ResourceManager.GetString("SelectedVarItemText_ORDER", resourceCulture);
            }
        }
        
        public static string SelectedVarItemText_STRUCTURE {
            get {
                return ResourceManager.GetString("SelectedVarItemText_STRUCTURE", resourceCulture);
            }
        }

        public static string SomersD_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SomersD_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SomersD_ORDER {
            get {
                return ResourceManager.GetString("SomersD_ORDER", resourceCulture);
            }
        }
        
        public static string SomersD_STRUCTURE {
            get {
                return ResourceManager.GetString("SomersD_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SpearmanRankOrderCorrelation_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SpearmanRankOrderCorrelation_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SpearmanRankOrderCorrelation_ORDER {
            get {
                return ResourceManager.GetString("SpearmanRankOrderCorrelation_ORDER", resourceCulture);
            }
        }
        
        public static string SpearmanRankOrderCorrelation_STRUCTURE {
            get {
                return ResourceManager.GetString("SpearmanRankOrderCorrelation_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Specifications_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Specifications_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Specifications_Quick_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Quick_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Specifications_Quick_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Quick_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string ThreeDHistograms_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ThreeDHistograms_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ThreeDHistograms_ORDER {
            get {
                return ResourceManager.GetString("ThreeDHistograms_ORDER", resourceCulture);
            }
        }
        
        public static string ThreeDHistograms_STRUCTURE {
            get {
                return ResourceManager.GetString("ThreeDHistograms_STRUCTURE", resourceCulture);
            }
        }
        
        public static string UncertaintyCoeffs_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UncertaintyCoeffs_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string UncertaintyCoeffs_ORDER {
            get {
                return ResourceManager.GetString("UncertaintyCoeffs_ORDER", resourceCulture);
            }
        }
        
        public static string UncertaintyCoeffs_STRUCTURE {
            get {
                return ResourceManager.GetString("UncertaintyCoeffs_STRUCTURE", resourceCulture);
            }
        }
        
        public static string UseIntegerCodes_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UseIntegerCodes_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string UseIntegerCodes_ORDER {
            get {
                return ResourceManager.GetString("UseIntegerCodes_ORDER", resourceCulture);
            }
        }
        
        public static string UseIntegerCodes_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("UseIntegerCodes_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string UseIntegerCodes_STRUCTURE {
            get {
                return ResourceManager.GetString("UseIntegerCodes_STRUCTURE", resourceCulture);
            }
        }
        
        public static string UseSelectedCodes_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UseSelectedCodes_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string UseSelectedCodes_ORDER {
            get {
                return ResourceManager.GetString("UseSelectedCodes_ORDER", resourceCulture);
            }
        }
        
        public static string UseSelectedCodes_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("UseSelectedCodes_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string UseSelectedCodes_STRUCTURE {
            get {
                return ResourceManager.GetString("UseSelectedCodes_STRUCTURE", resourceCulture);
            }
        }
        
        public static string WghtdMomnts_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WghtdMomnts_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string WghtdMomnts_ORDER {
            get {
                return ResourceManager.GetString("WghtdMomnts_ORDER", resourceCulture);
            }
        }
        
        public static string WghtdMomnts_STRUCTURE {
            get {
                return ResourceManager.GetString("WghtdMomnts_STRUCTURE", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
