namespace AlreRen.STATISTICA.Solution.Resources.RBMD {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class RBMD_Nodes_Modules_BasicStatistics_T_Test_Independent_byGroups_Module {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_Nodes_Modules_BasicStatistics_T_Test_Independent_byGroups_Module() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_Nodes_Modules_BasicStatistics_T_Test_Independent_byGroups_Module", typeof(RBMD_Nodes_Modules_BasicStatistics_T_Test_Independent_byGroups_Module).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string BoxWhiskerPlot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BoxWhiskerPlot_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string BoxWhiskerPlot_ORDER {
            get {
                return ResourceManager.GetString("BoxWhiskerPlot_ORDER", resourceCulture);
            }
        }
        
        public static string BoxWhiskerPlot_STRUCTURE {
            get {
                return ResourceManager.GetString("BoxWhiskerPlot_STRUCTURE", resourceCulture);
            }
        }
        
        public static string BrownForsytheTest_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BrownForsytheTest_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string BrownForsytheTest_ORDER {
            get {
                return ResourceManager.GetString("BrownForsytheTest_ORDER", resourceCulture);
            }
        }
        
        public static string BrownForsytheTest_STRUCTURE {
            get {
                return ResourceManager.GetString("BrownForsytheTest_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CasewiseDeletionOfMD_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CasewiseDeletionOfMD_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CasewiseDeletionOfMD_ORDER {
            get {
                return ResourceManager.GetString("CasewiseDeletionOfMD_ORDER", resourceCulture);
            }
        }
        
        public static string CasewiseDeletionOfMD_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("CasewiseDeletionOfMD_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string CasewiseDeletionOfMD_STRUCTURE {
            get {
                return ResourceManager.GetString("CasewiseDeletionOfMD_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CategorizedDetrendedNormalPlots_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CategorizedDetrendedNormalPlots_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CategorizedDetrendedNormalPlots_ORDER {
            get {
                return ResourceManager.GetString("CategorizedDetrendedNormalPlots_ORDER", resourceCulture);
            }
        }
        
        public static string CategorizedDetrendedNormalPlots_STRUCTURE {
            get {
                return ResourceManager.GetString("CategorizedDetrendedNormalPlots_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CategorizedHalfNormalPlots_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CategorizedHalfNormalPlots_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CategorizedHalfNormalPlots_ORDER {
            get {
                return ResourceManager.GetString("CategorizedHalfNormalPlots_ORDER", resourceCulture);
            }
        }
        
        public static string CategorizedHalfNormalPlots_STRUCTURE {
            get {
                return ResourceManager.GetString("CategorizedHalfNormalPlots_STRUCTURE", resourceCulture);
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
        
        public static string CategorizedNormalPlots_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CategorizedNormalPlots_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CategorizedNormalPlots_ORDER {
            get {
                return ResourceManager.GetString("CategorizedNormalPlots_ORDER", resourceCulture);
            }
        }
        
        public static string CategorizedNormalPlots_STRUCTURE {
            get {
                return ResourceManager.GetString("CategorizedNormalPlots_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CategorizedScatterplot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CategorizedScatterplot_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CategorizedScatterplot_ORDER {
            get {
                return ResourceManager.GetString("CategorizedScatterplot_ORDER", resourceCulture);
            }
        }
        
        public static string CategorizedScatterplot_STRUCTURE {
            get {
                return ResourceManager.GetString("CategorizedScatterplot_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CodeForGroup1_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CodeForGroup1_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CodeForGroup1_ORDER {
            get {
                return ResourceManager.GetString("CodeForGroup1_ORDER", resourceCulture);
            }
        }
        
        public static string CodeForGroup1_STRUCTURE {
            get {
                return ResourceManager.GetString("CodeForGroup1_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CodeForGroup2_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CodeForGroup2_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CodeForGroup2_ORDER {
            get {
                return ResourceManager.GetString("CodeForGroup2_ORDER", resourceCulture);
            }
        }
        
        public static string CodeForGroup2_STRUCTURE {
            get {
                return ResourceManager.GetString("CodeForGroup2_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ConfidenceIntervalForEstimates_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ConfidenceIntervalForEstimates_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ConfidenceIntervalForEstimates_ORDER {
            get {
                return ResourceManager.GetString("ConfidenceIntervalForEstimates_ORDER", resourceCulture);
            }
        }
        
        public static string ConfidenceIntervalForEstimates_STRUCTURE {
            get {
                return ResourceManager.GetString("ConfidenceIntervalForEstimates_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ConfidenceLimitForEstimates_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ConfidenceLimitForEstimates_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ConfidenceLimitForEstimates_MAX {
            get {
                return ResourceManager.GetString("ConfidenceLimitForEstimates_MAX", resourceCulture);
            }
        }
        
        public static string ConfidenceLimitForEstimates_MIN {
            get {
                return ResourceManager.GetString("ConfidenceLimitForEstimates_MIN", resourceCulture);
            }
        }
        
        public static string ConfidenceLimitForEstimates_ORDER {
            get {
                return ResourceManager.GetString("ConfidenceLimitForEstimates_ORDER", resourceCulture);
            }
        }
        
        public static string ConfidenceLimitForEstimates_STRUCTURE {
            get {
                return ResourceManager.GetString("ConfidenceLimitForEstimates_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DfEqualsNMinus1_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DfEqualsNMinus1_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DfEqualsNMinus1_ORDER {
            get {
                return ResourceManager.GetString("DfEqualsNMinus1_ORDER", resourceCulture);
            }
        }
        
        public static string DfEqualsNMinus1_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("DfEqualsNMinus1_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string DfEqualsNMinus1_STRUCTURE {
            get {
                return ResourceManager.GetString("DfEqualsNMinus1_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DfEqualsWMinus1_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DfEqualsWMinus1_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DfEqualsWMinus1_ORDER {
            get {
                return ResourceManager.GetString("DfEqualsWMinus1_ORDER", resourceCulture);
            }
        }
        
        public static string DfEqualsWMinus1_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("DfEqualsWMinus1_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string DfEqualsWMinus1_STRUCTURE {
            get {
                return ResourceManager.GetString("DfEqualsWMinus1_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DisplayLongVariableNames_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DisplayLongVariableNames_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DisplayLongVariableNames_ORDER {
            get {
                return ResourceManager.GetString("DisplayLongVariableNames_ORDER", resourceCulture);
            }
        }
        
        public static string DisplayLongVariableNames_STRUCTURE {
            get {
                return ResourceManager.GetString("DisplayLongVariableNames_STRUCTURE", resourceCulture);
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
        
        public static string EquivalenceTest_DISPLAYNAME {
            get {
                return ResourceManager.GetString("EquivalenceTest_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string EquivalenceTest_ORDER {
            get {
                return ResourceManager.GetString("EquivalenceTest_ORDER", resourceCulture);
            }
        }
        
        public static string EquivalenceTest_STRUCTURE {
            get {
                return ResourceManager.GetString("EquivalenceTest_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HotellingsTSquare_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HotellingsTSquare_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HotellingsTSquare_ORDER {
            get {
                return ResourceManager.GetString("HotellingsTSquare_ORDER", resourceCulture);
            }
        }
        
        public static string HotellingsTSquare_STRUCTURE {
            get {
                return ResourceManager.GetString("HotellingsTSquare_STRUCTURE", resourceCulture);
            }
        }
        
        public static string LevenesTest_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LevenesTest_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string LevenesTest_ORDER {
            get {
                return ResourceManager.GetString("LevenesTest_ORDER", resourceCulture);
            }
        }
        
        public static string LevenesTest_STRUCTURE {
            get {
                return ResourceManager.GetString("LevenesTest_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PairwiseDeletionOfMD_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PairwiseDeletionOfMD_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PairwiseDeletionOfMD_ORDER {
            get {
                return ResourceManager.GetString("PairwiseDeletionOfMD_ORDER", resourceCulture);
            }
        }
        
        public static string PairwiseDeletionOfMD_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("PairwiseDeletionOfMD_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string PairwiseDeletionOfMD_STRUCTURE {
            get {
                return ResourceManager.GetString("PairwiseDeletionOfMD_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PLevelForHighlighting_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PLevelForHighlighting_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PLevelForHighlighting_MAX {
            get {
                return ResourceManager.GetString("PLevelForHighlighting_MAX", resourceCulture);
            }
        }
        
        public static string PLevelForHighlighting_MIN {
            get {
                return ResourceManager.GetString("PLevelForHighlighting_MIN", resourceCulture);
            }
        }
        
        public static string PLevelForHighlighting_ORDER {
            get {
                return ResourceManager.GetString("PLevelForHighlighting_ORDER", resourceCulture);
            }
        }
        
        public static string PLevelForHighlighting_STRUCTURE {
            get {
                return ResourceManager.GetString("PLevelForHighlighting_STRUCTURE", resourceCulture);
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
        
        public static string SummaryTTests_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SummaryTTests_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SummaryTTests_ORDER {
            get {
                return ResourceManager.GetString("SummaryTTests_ORDER", resourceCulture);
            }
        }
        
        public static string SummaryTTests_STRUCTURE {
            get {
                return ResourceManager.GetString("SummaryTTests_STRUCTURE", resourceCulture);
            }
        }
        
        public static string TTestWithSeparateVarianceEstimates_DISPLAYNAME {
            get {
                return ResourceManager.GetString("TTestWithSeparateVarianceEstimates_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string TTestWithSeparateVarianceEstimates_ORDER {
            get {
                return ResourceManager.GetString("TTestWithSeparateVarianceEstimates_ORDER", resourceCulture);
            }
        }
        
        public static string TTestWithSeparateVarianceEstimates_STRUCTURE {
            get {
                return ResourceManager.GetString("TTestWithSeparateVarianceEstimates_STRUCTURE", resourceCulture);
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
