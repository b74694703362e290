namespace AlreRen.STATISTICA.Solution.Resources.RBMD {
    using System;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class RBMD_Nodes_Modules_BasicStatistics_Breakdown_One_wayAnova_IndividualTables_Module {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_Nodes_Modules_BasicStatistics_Breakdown_One_wayAnova_IndividualTables_Module() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_Nodes_Modules_BasicStatistics" +
                            "_Breakdown_One_wayAnova_IndividualTables_Module", typeof(RBMD_Nodes_Modules_BasicStatistics_Breakdown_One_wayAnova_IndividualTables_Module).Assembly);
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
        
        /// <summary>
        ///   Looks up a localized string similar to Alpha for critical ranges.
        /// </summary>
        public static string AlphaForCriticalRanges_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AlphaForCriticalRanges_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the contents of the combo box from where the user can
        ///select the significance level to be used for testing ranges
        ///of means in post hoc comparisons.
        /// </summary>
        public static string AlphaForCriticalRanges_MAX {
            get {
                return ResourceManager.GetString("AlphaForCriticalRanges_MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the default of the combo box from where the user can
        ///select the significance level to be used for testing ranges
        ///of means in post hoc comparisons.
        /// </summary>
        public static string AlphaForCriticalRanges_MIN {
            get {
                return ResourceManager.GetString("AlphaForCriticalRanges_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string AlphaForCriticalRanges_ORDER {
            get {
                return ResourceManager.GetString("AlphaForCriticalRanges_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select the significance level to be used for testing ranges
        ///of means in post hoc comparisons.
        /// </summary>
        public static string AlphaForCriticalRanges_STRUCTURE {
            get {
                return ResourceManager.GetString("AlphaForCriticalRanges_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ANOVA/MANOVA Tests.
        /// </summary>
        public static string ANOVA_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ANOVA_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string ANOVA_ORDER {
            get {
                return ResourceManager.GetString("ANOVA_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select ANOVA/MANOVA tests to be displayed in results.
        /// </summary>
        public static string ANOVA_STRUCTURE {
            get {
                return ResourceManager.GetString("ANOVA_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brown-Forsythe tests.
        /// </summary>
        public static string BrownForsytheTests_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BrownForsytheTests_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string BrownForsytheTests_ORDER {
            get {
                return ResourceManager.GetString("BrownForsytheTests_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select Brown-Forsythe test to be displayed in results.
        /// </summary>
        public static string BrownForsytheTests_STRUCTURE {
            get {
                return ResourceManager.GetString("BrownForsytheTests_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Casewise deletion of missing data for analysis (entire case).
        /// </summary>
        public static string CasewiseDeletionOfMD_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CasewiseDeletionOfMD_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string CasewiseDeletionOfMD_ORDER {
            get {
                return ResourceManager.GetString("CasewiseDeletionOfMD_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the variable group name for wrapping with another variable group, e.g. WithinVariables, RepeatedMeasuresNames, SelectedVariables. E.g. controls "DfEqualsNMinus1" and "PairwiseDeletionOfMD" would be wrapped in variable groups with names RepeatedMeasuresNames and SelectedVariables respectively.
        /// </summary>
        public static string CasewiseDeletionOfMD_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("CasewiseDeletionOfMD_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control: RadioButton.
        /// </summary>
        public static string CasewiseDeletionOfMD_STRUCTURE {
            get {
                return ResourceManager.GetString("CasewiseDeletionOfMD_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display categorized box-and-whisker plots.
        /// </summary>
        public static string CategorizedBoxAndWhiskerPlot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CategorizedBoxAndWhiskerPlot_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string CategorizedBoxAndWhiskerPlot_ORDER {
            get {
                return ResourceManager.GetString("CategorizedBoxAndWhiskerPlot_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control to request and display within-group, categorized normal plots.
        /// </summary>
        public static string CategorizedBoxAndWhiskerPlot_STRUCTURE {
            get {
                return ResourceManager.GetString("CategorizedBoxAndWhiskerPlot_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display categorized detrended normal plots.
        /// </summary>
        public static string CategorizedDetrendedNormalPPlot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CategorizedDetrendedNormalPPlot_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string CategorizedDetrendedNormalPPlot_ORDER {
            get {
                return ResourceManager.GetString("CategorizedDetrendedNormalPPlot_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control to request and display within-group, categorized normal plots.
        /// </summary>
        public static string CategorizedDetrendedNormalPPlot_STRUCTURE {
            get {
                return ResourceManager.GetString("CategorizedDetrendedNormalPPlot_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display categorized half-normal plots.
        /// </summary>
        public static string CategorizedHalfNormalPPlot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CategorizedHalfNormalPPlot_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string CategorizedHalfNormalPPlot_ORDER {
            get {
                return ResourceManager.GetString("CategorizedHalfNormalPPlot_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control to request and display within-group, categorized normal plots.
        /// </summary>
        public static string CategorizedHalfNormalPPlot_STRUCTURE {
            get {
                return ResourceManager.GetString("CategorizedHalfNormalPPlot_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display categorized histograms.
        /// </summary>
        public static string CategorizedHistograms_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CategorizedHistograms_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string CategorizedHistograms_ORDER {
            get {
                return ResourceManager.GetString("CategorizedHistograms_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control to request and display within-group, categorized normal plots.
        /// </summary>
        public static string CategorizedHistograms_STRUCTURE {
            get {
                return ResourceManager.GetString("CategorizedHistograms_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display categorized normal P-P plots.
        /// </summary>
        public static string CategorizedNormalPPlot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CategorizedNormalPPlot_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string CategorizedNormalPPlot_ORDER {
            get {
                return ResourceManager.GetString("CategorizedNormalPPlot_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control to request and display within-group, categorized normal(P-P) plots.
        /// </summary>
        public static string CategorizedNormalPPlot_STRUCTURE {
            get {
                return ResourceManager.GetString("CategorizedNormalPPlot_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display categorized scatterplots.
        /// </summary>
        public static string CategorizedScatterplot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CategorizedScatterplot_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines order of the group of output controls.
        /// </summary>
        public static string CategorizedScatterplot_ORDER {
            get {
                return ResourceManager.GetString("CategorizedScatterplot_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control to request and display within-group, categorized normal plots.
        /// </summary>
        public static string CategorizedScatterplot_STRUCTURE {
            get {
                return ResourceManager.GetString("CategorizedScatterplot_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compute within-group covariances.
        /// </summary>
        public static string ComputeCovariances_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ComputeCovariances_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string ComputeCovariances_ORDER {
            get {
                return ResourceManager.GetString("ComputeCovariances_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control: TabularStatisticCheckBox.
        /// </summary>
        public static string ComputeCovariances_STRUCTURE {
            get {
                return ResourceManager.GetString("ComputeCovariances_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compute significance levels.
        /// </summary>
        public static string ComputeSignificanceLevels_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ComputeSignificanceLevels_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string ComputeSignificanceLevels_ORDER {
            get {
                return ResourceManager.GetString("ComputeSignificanceLevels_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control: CheckBox.
        /// </summary>
        public static string ComputeSignificanceLevels_STRUCTURE {
            get {
                return ResourceManager.GetString("ComputeSignificanceLevels_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plot confidence interval for means.
        /// </summary>
        public static string ConfidenceIntervalForMeansPlot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ConfidenceIntervalForMeansPlot_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the contents of the NumericComboBox control from where user can select the width of confidence interval to be plotted in CI plots (e.g. STD error bars around means).
        /// </summary>
        public static string ConfidenceIntervalForMeansPlot_MAX {
            get {
                return ResourceManager.GetString("ConfidenceIntervalForMeansPlot_MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the default of NumericComboBox control where the user can enter the with of confidence interval to be plotted in CI plots (e.g. STD error bars around means).
        /// </summary>
        public static string ConfidenceIntervalForMeansPlot_MIN {
            get {
                return ResourceManager.GetString("ConfidenceIntervalForMeansPlot_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string ConfidenceIntervalForMeansPlot_ORDER {
            get {
                return ResourceManager.GetString("ConfidenceIntervalForMeansPlot_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control where the user can select confidence interval to be plotted in CI plots (e.g. STD error bars around means).
        /// </summary>
        public static string ConfidenceIntervalForMeansPlot_STRUCTURE {
            get {
                return ResourceManager.GetString("ConfidenceIntervalForMeansPlot_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display confidence limits for means.
        /// </summary>
        public static string ConfLimitsforMeans_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ConfLimitsforMeans_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string ConfLimitsforMeans_ORDER {
            get {
                return ResourceManager.GetString("ConfLimitsforMeans_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select confidence limis for means to be displayed in the results.
        /// </summary>
        public static string ConfLimitsforMeans_STRUCTURE {
            get {
                return ResourceManager.GetString("ConfLimitsforMeans_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display correlation matrix.
        /// </summary>
        public static string CorrelationMatrix_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CorrelationMatrix_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string CorrelationMatrix_ORDER {
            get {
                return ResourceManager.GetString("CorrelationMatrix_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to request display of the correlation matrix.
        /// </summary>
        public static string CorrelationMatrix_STRUCTURE {
            get {
                return ResourceManager.GetString("CorrelationMatrix_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detailed two-way tables.
        /// </summary>
        public static string DetailedTwowayTables_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DetailedTwowayTables_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string DetailedTwowayTables_ORDER {
            get {
                return ResourceManager.GetString("DetailedTwowayTables_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select detailed two-way tables to be displayed in results.
        /// </summary>
        public static string DetailedTwowayTables_STRUCTURE {
            get {
                return ResourceManager.GetString("DetailedTwowayTables_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DfEqualsNMinus1_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DfEqualsNMinus1_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string DfEqualsNMinus1_ORDER {
            get {
                return ResourceManager.GetString("DfEqualsNMinus1_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the variable group name for wrapping with another variable group, e.g. WithinVariables, RepeatedMeasuresNames, SelectedVariables. E.g. controls "DfEqualsNMinus1" and "PairwiseDeletionOfMD" would be wrapped in variable groups with names RepeatedMeasuresNames and SelectedVariables respectively.
        /// </summary>
        public static string DfEqualsNMinus1_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("DfEqualsNMinus1_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control: RadioButton.
        /// </summary>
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
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string DfEqualsWMinus1_ORDER {
            get {
                return ResourceManager.GetString("DfEqualsWMinus1_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the variable group name for wrapping with another variable group, e.g. WithinVariables, RepeatedMeasuresNames, SelectedVariables. E.g. controls "DfEqualsNMinus1" and "PairwiseDeletionOfMD" would be wrapped in variable groups with names RepeatedMeasuresNames and SelectedVariables respectively.
        /// </summary>
        public static string DfEqualsWMinus1_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("DfEqualsWMinus1_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control: RadioButton.
        /// </summary>
        public static string DfEqualsWMinus1_STRUCTURE {
            get {
                return ResourceManager.GetString("DfEqualsWMinus1_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display long text labels.
        /// </summary>
        public static string DisplayLongTextLabels_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DisplayLongTextLabels_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string DisplayLongTextLabels_ORDER {
            get {
                return ResourceManager.GetString("DisplayLongTextLabels_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control tused to display long variable text labels.
        /// </summary>
        public static string DisplayLongTextLabels_STRUCTURE {
            get {
                return ResourceManager.GetString("DisplayLongTextLabels_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display long variable names.
        /// </summary>
        public static string DisplayLongVariableNames_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DisplayLongVariableNames_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string DisplayLongVariableNames_ORDER {
            get {
                return ResourceManager.GetString("DisplayLongVariableNames_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control tused to display long variable names/labels.
        /// </summary>
        public static string DisplayLongVariableNames_STRUCTURE {
            get {
                return ResourceManager.GetString("DisplayLongVariableNames_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downstream.
        /// </summary>
        public static string Downstream_ORDERKEY {
            get {
                return ResourceManager.GetString("Downstream_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines display location of the results.
        /// </summary>
        public static string Downstream_ORDERVALUE {
            get {
                return ResourceManager.GetString("Downstream_ORDERVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duncan's test.
        /// </summary>
        public static string DuncansTest_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DuncansTest_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string DuncansTest_ORDER {
            get {
                return ResourceManager.GetString("DuncansTest_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select Duncan's test to be displayed in results.
        /// </summary>
        public static string DuncansTest_STRUCTURE {
            get {
                return ResourceManager.GetString("DuncansTest_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First Percentile.
        /// </summary>
        public static string FirstPercentile_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FirstPercentile_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the contents of NumericComboBox control defining the first percentile - used for plotting 1st 2nd and 3rd perceitile (e.g. on box-and-whisker plots).
        /// </summary>
        public static string FirstPercentile_MAX {
            get {
                return ResourceManager.GetString("FirstPercentile_MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the default of NumericComboBox control defining the second percentile - used for plotting 1st 2nd and 3rd perceitile (e.g. on box-and-whisker plots).
        /// </summary>
        public static string FirstPercentile_MIN {
            get {
                return ResourceManager.GetString("FirstPercentile_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string FirstPercentile_ORDER {
            get {
                return ResourceManager.GetString("FirstPercentile_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines the type of control for NumericComboBox control defining the first percentile - used for plotting 1st 2nd and 3rd perceitile (e.g. on box-and-whisker plots).
        /// </summary>
        public static string FirstPercentile_STRUCTURE {
            get {
                return ResourceManager.GetString("FirstPercentile_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display interaction plots.
        /// </summary>
        public static string InteractionPlot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("InteractionPlot_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string InteractionPlot_ORDER {
            get {
                return ResourceManager.GetString("InteractionPlot_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to request interaction plots.
        /// </summary>
        public static string InteractionPlot_STRUCTURE {
            get {
                return ResourceManager.GetString("InteractionPlot_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Levene (Based on means) tests.
        /// </summary>
        public static string LeveneTests_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LeveneTests_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string LeveneTests_ORDER {
            get {
                return ResourceManager.GetString("LeveneTests_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select Levene test to be displayed in results.
        /// </summary>
        public static string LeveneTests_STRUCTURE {
            get {
                return ResourceManager.GetString("LeveneTests_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plot limits for means.
        /// </summary>
        public static string LimitsForMeans_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LimitsForMeans_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the contents of the NumericComboBox control from where user can select the width of confidence interval to be plotted in CI plots (e.g. STD error bars around means).
        /// </summary>
        public static string LimitsForMeans_MAX {
            get {
                return ResourceManager.GetString("LimitsForMeans_MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the contents of the NumericComboBox control where the user can enter the with of confidence interval to be plotted in CI plots (e.g. STD error bars around means).
        /// </summary>
        public static string LimitsForMeans_MIN {
            get {
                return ResourceManager.GetString("LimitsForMeans_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string LimitsForMeans_ORDER {
            get {
                return ResourceManager.GetString("LimitsForMeans_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control where the user can select confidence interval to be plotted in CI plots (e.g. STD error bars around means).
        /// </summary>
        public static string LimitsForMeans_STRUCTURE {
            get {
                return ResourceManager.GetString("LimitsForMeans_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LSD test.
        /// </summary>
        public static string LSDTest_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LSDTest_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string LSDTest_ORDER {
            get {
                return ResourceManager.GetString("LSDTest_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select LSD test to be displayed in results.
        /// </summary>
        public static string LSDTest_STRUCTURE {
            get {
                return ResourceManager.GetString("LSDTest_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marginal means.
        /// </summary>
        public static string MarginalMeans_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MarginalMeans_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string MarginalMeans_ORDER {
            get {
                return ResourceManager.GetString("MarginalMeans_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to request display of the marginal means.
        /// </summary>
        public static string MarginalMeans_STRUCTURE {
            get {
                return ResourceManager.GetString("MarginalMeans_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display means vs. STDV plots.
        /// </summary>
        public static string MeansVsSTDVsPlot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MeansVsSTDVsPlot_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string MeansVsSTDVsPlot_ORDER {
            get {
                return ResourceManager.GetString("MeansVsSTDVsPlot_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control to request display Means vs. STDV plots.
        /// </summary>
        public static string MeansVsSTDVsPlot_STRUCTURE {
            get {
                return ResourceManager.GetString("MeansVsSTDVsPlot_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Median/quartiles/whiskers.
        /// </summary>
        public static string MedianAndQuartiles_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MedianAndQuartiles_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string MedianAndQuartiles_ORDER {
            get {
                return ResourceManager.GetString("MedianAndQuartiles_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select Median/quartiles/whiskers plot.
        /// </summary>
        public static string MedianAndQuartiles_STRUCTURE {
            get {
                return ResourceManager.GetString("MedianAndQuartiles_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min &amp; Max.
        /// </summary>
        public static string MinMax_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MinMax_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string MinMax_ORDER {
            get {
                return ResourceManager.GetString("MinMax_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select Min and Max.
        /// </summary>
        public static string MinMax_STRUCTURE {
            get {
                return ResourceManager.GetString("MinMax_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Newman-Keuls test.
        /// </summary>
        public static string NewmanKeulsTest_DISPLAYNAME {
            get {
                return ResourceManager.GetString("NewmanKeulsTest_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string NewmanKeulsTest_ORDER {
            get {
                return ResourceManager.GetString("NewmanKeulsTest_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select Newman-Keuls test to be displayed in results.
        /// </summary>
        public static string NewmanKeulsTest_STRUCTURE {
            get {
                return ResourceManager.GetString("NewmanKeulsTest_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to p-Value for Highlighting.
        /// </summary>
        public static string p_ValueForHighlighting_DISPLAYNAME {
            get {
                return ResourceManager.GetString("p_ValueForHighlighting_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the contents dropdpwn listbox containing selectable p-values for specifying the sginificance shading (highlighting) criteria in correlation matrix.
        /// </summary>
        public static string p_ValueForHighlighting_MAX {
            get {
                return ResourceManager.GetString("p_ValueForHighlighting_MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the default of dropdpwn listbox containing selectable p-values for specifying the sginificance shading (highlighting) criteria in correlation matrix.
        /// </summary>
        public static string p_ValueForHighlighting_MIN {
            get {
                return ResourceManager.GetString("p_ValueForHighlighting_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string p_ValueForHighlighting_ORDER {
            get {
                return ResourceManager.GetString("p_ValueForHighlighting_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to specify the sginificance shading (highlighting) criteria in correlation matrix .
        /// </summary>
        public static string p_ValueForHighlighting_STRUCTURE {
            get {
                return ResourceManager.GetString("p_ValueForHighlighting_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PairwiseDeletionOfMD_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PairwiseDeletionOfMD_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string PairwiseDeletionOfMD_ORDER {
            get {
                return ResourceManager.GetString("PairwiseDeletionOfMD_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the variable group name for wrapping with another variable group, e.g. WithinVariables, RepeatedMeasuresNames, SelectedVariables. E.g. controls "DfEqualsNMinus1" and "PairwiseDeletionOfMD" would be wrapped in variable groups with names RepeatedMeasuresNames and SelectedVariables respectively.
        /// </summary>
        public static string PairwiseDeletionOfMD_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("PairwiseDeletionOfMD_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control: RadioButton.
        /// </summary>
        public static string PairwiseDeletionOfMD_STRUCTURE {
            get {
                return ResourceManager.GetString("PairwiseDeletionOfMD_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1st/2nd/3rd percentile boundaries.
        /// </summary>
        public static string PercentileBoundaries_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PercentileBoundaries_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string PercentileBoundaries_ORDER {
            get {
                return ResourceManager.GetString("PercentileBoundaries_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select 1st/2nd/3rd percentile boundaries.
        /// </summary>
        public static string PercentileBoundaries_STRUCTURE {
            get {
                return ResourceManager.GetString("PercentileBoundaries_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Percent sums.
        /// </summary>
        public static string PercentSums_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PercentSums_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string PercentSums_ORDER {
            get {
                return ResourceManager.GetString("PercentSums_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select Percent sum of weights.
        /// </summary>
        public static string PercentSums_STRUCTURE {
            get {
                return ResourceManager.GetString("PercentSums_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Percent valid n.
        /// </summary>
        public static string PercentValidN_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PercentValidN_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string PercentValidN_ORDER {
            get {
                return ResourceManager.GetString("PercentValidN_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select Valid n for percent calculations.
        /// </summary>
        public static string PercentValidN_STRUCTURE {
            get {
                return ResourceManager.GetString("PercentValidN_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plot confidence intervals for means.
        /// </summary>
        public static string PlotConfidenceIntervalsForMeans_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PlotConfidenceIntervalsForMeans_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string PlotConfidenceIntervalsForMeans_ORDER {
            get {
                return ResourceManager.GetString("PlotConfidenceIntervalsForMeans_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control where the user can select confidence interval to be plotted in CI plots (e.g. STD error bars around means).
        /// </summary>
        public static string PlotConfidenceIntervalsForMeans_STRUCTURE {
            get {
                return ResourceManager.GetString("PlotConfidenceIntervalsForMeans_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reorder factors in table.
        /// </summary>
        public static string ReorderFactorsInTable_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ReorderFactorsInTable_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string ReorderFactorsInTable_ORDER {
            get {
                return ResourceManager.GetString("ReorderFactorsInTable_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control: CheckBox.
        /// </summary>
        public static string ReorderFactorsInTable_STRUCTURE {
            get {
                return ResourceManager.GetString("ReorderFactorsInTable_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ANOVA/MANOVA tests.
        /// </summary>
        public static string Results_ANOVAtests_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_ANOVAtests_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the order of displaying results of the ANOVA/MANOVA tests.
        /// </summary>
        public static string Results_ANOVAtests_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_ANOVAtests_ORDERVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Correlations.
        /// </summary>
        public static string Results_Correlations_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Correlations_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the order of displaying correlation matrix in the results.
        /// </summary>
        public static string Results_Correlations_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Correlations_ORDERVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Descriptive statistics.
        /// </summary>
        public static string Results_Descriptives_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Descriptives_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the order of displaying descriptive statistics in the results.
        /// </summary>
        public static string Results_Descriptives_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Descriptives_ORDERVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Results.
        /// </summary>
        public static string Results_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines display location of the results.
        /// </summary>
        public static string Results_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_ORDERVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Post-Hoc.
        /// </summary>
        public static string Results_Posthoc_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Posthoc_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the order of displaying post hoc tests in the results.
        /// </summary>
        public static string Results_Posthoc_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Posthoc_ORDERVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Histogram/box-and-whisker/scatterplot/P-P plot/D-N plot.
        /// </summary>
        public static string Results_Quick_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Quick_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the order of displaying quick subgroup graphs in the results.
        /// </summary>
        public static string Results_Quick_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Quick_ORDERVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scheffe test.
        /// </summary>
        public static string ScheffeTest_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ScheffeTest_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string ScheffeTest_ORDER {
            get {
                return ResourceManager.GetString("ScheffeTest_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select Scheffe test to be displayed in results.
        /// </summary>
        public static string ScheffeTest_STRUCTURE {
            get {
                return ResourceManager.GetString("ScheffeTest_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Second Percentile.
        /// </summary>
        public static string SecondPercentile_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SecondPercentile_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the contents of NumericComboBox control defining the second percentile - used for plotting 1st 2nd and 3rd perceitile (e.g. on box-and-whisker plots).
        /// </summary>
        public static string SecondPercentile_MAX {
            get {
                return ResourceManager.GetString("SecondPercentile_MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the default of NumericComboBox control defining the second percentile - used for plotting 1st 2nd and 3rd perceitile (e.g. on box-and-whisker plots).
        /// </summary>
        public static string SecondPercentile_MIN {
            get {
                return ResourceManager.GetString("SecondPercentile_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string SecondPercentile_ORDER {
            get {
                return ResourceManager.GetString("SecondPercentile_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control for NumericComboBox control defining the second percentile - used for plotting 1st 2nd and 3rd perceitile (e.g. on box-and-whisker plots).
        /// </summary>
        public static string SecondPercentile_STRUCTURE {
            get {
                return ResourceManager.GetString("SecondPercentile_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Item Text.
        /// </summary>
        public static string SelectedItemText_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SelectedItemText_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string SelectedItemText_ORDER {
            get {
                return ResourceManager.GetString("SelectedItemText_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control of Predictor(Factor) selector associated with Binning button.
        /// </summary>
        public static string SelectedItemText_STRUCTURE {
            get {
                return ResourceManager.GetString("SelectedItemText_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text of the Selected Item from Dependent Variables ComboBox.
        /// </summary>
        public static string SelectedVarItemText_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SelectedVarItemText_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Display order of the Label
        /// </summary>
        public static string SelectedVarItemText_ORDER {
            get {
                return ResourceManager.GetString("SelectedVarItemText_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Type of the Label
        /// </summary>
        public static string SelectedVarItemText_STRUCTURE {
            get {
                return ResourceManager.GetString("SelectedVarItemText_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show pairwise means.
        /// </summary>
        public static string ShowPairwiseMeans_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ShowPairwiseMeans_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string ShowPairwiseMeans_ORDER {
            get {
                return ResourceManager.GetString("ShowPairwiseMeans_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to request display of the pairwise means.
        /// </summary>
        public static string ShowPairwiseMeans_STRUCTURE {
            get {
                return ResourceManager.GetString("ShowPairwiseMeans_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show pairwise N.
        /// </summary>
        public static string ShowPairwiseN_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ShowPairwiseN_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string ShowPairwiseN_ORDER {
            get {
                return ResourceManager.GetString("ShowPairwiseN_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to request display of the pairwise means.
        /// </summary>
        public static string ShowPairwiseN_STRUCTURE {
            get {
                return ResourceManager.GetString("ShowPairwiseN_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show pairwise standard deviations.
        /// </summary>
        public static string ShowPairwiseStandardDeviations_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ShowPairwiseStandardDeviations_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string ShowPairwiseStandardDeviations_ORDER {
            get {
                return ResourceManager.GetString("ShowPairwiseStandardDeviations_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to request display of the pairwise means.
        /// </summary>
        public static string ShowPairwiseStandardDeviations_STRUCTURE {
            get {
                return ResourceManager.GetString("ShowPairwiseStandardDeviations_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifications.
        /// </summary>
        public static string Specifications_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines display location of the results.
        /// </summary>
        public static string Specifications_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_ORDERVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick.
        /// </summary>
        public static string Specifications_Quick_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Quick_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the location and order of quick specification display.
        /// </summary>
        public static string Specifications_Quick_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Quick_ORDERVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Std. err. of mean.
        /// </summary>
        public static string StdErrMean_DISPLAYNAME {
            get {
                return ResourceManager.GetString("StdErrMean_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string StdErrMean_ORDER {
            get {
                return ResourceManager.GetString("StdErrMean_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select std. err. mean.
        /// </summary>
        public static string StdErrMean_STRUCTURE {
            get {
                return ResourceManager.GetString("StdErrMean_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard deviations.
        /// </summary>
        public static string STDVs_DISPLAYNAME {
            get {
                return ResourceManager.GetString("STDVs_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string STDVs_ORDER {
            get {
                return ResourceManager.GetString("STDVs_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select Standard deviations.
        /// </summary>
        public static string STDVs_STRUCTURE {
            get {
                return ResourceManager.GetString("STDVs_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display summary table of statistics.
        /// </summary>
        public static string SummaryTableofStatistics_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SummaryTableofStatistics_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string SummaryTableofStatistics_ORDER {
            get {
                return ResourceManager.GetString("SummaryTableofStatistics_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to request one-way ANOVA in Summary table of statistics.
        /// </summary>
        public static string SummaryTableofStatistics_STRUCTURE {
            get {
                return ResourceManager.GetString("SummaryTableofStatistics_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display sums.
        /// </summary>
        public static string Sums_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Sums_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string Sums_ORDER {
            get {
                return ResourceManager.GetString("Sums_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select sum of weights.
        /// </summary>
        public static string Sums_STRUCTURE {
            get {
                return ResourceManager.GetString("Sums_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tukey's HSD test.
        /// </summary>
        public static string TukeyHSD_DISPLAYNAME {
            get {
                return ResourceManager.GetString("TukeyHSD_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string TukeyHSD_ORDER {
            get {
                return ResourceManager.GetString("TukeyHSD_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select Tukey-Kramer's(unequal n) HSD test to be displayed in results.
        /// </summary>
        public static string TukeyHSD_STRUCTURE {
            get {
                return ResourceManager.GetString("TukeyHSD_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tukey-Kramer's (unequal n) HSD test.
        /// </summary>
        public static string TukeyHSDUnequalN_DISPLAYNAME {
            get {
                return ResourceManager.GetString("TukeyHSDUnequalN_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string TukeyHSDUnequalN_ORDER {
            get {
                return ResourceManager.GetString("TukeyHSDUnequalN_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select Tukey-Kramer's(unequal n) HSD test to be displayed in results.
        /// </summary>
        public static string TukeyHSDUnequalN_STRUCTURE {
            get {
                return ResourceManager.GetString("TukeyHSDUnequalN_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valid N.
        /// </summary>
        public static string ValidN_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ValidN_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string ValidN_ORDER {
            get {
                return ResourceManager.GetString("ValidN_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select valid n.
        /// </summary>
        public static string ValidN_STRUCTURE {
            get {
                return ResourceManager.GetString("ValidN_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variances.
        /// </summary>
        public static string Variances_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Variances_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string Variances_ORDER {
            get {
                return ResourceManager.GetString("Variances_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select Variances.
        /// </summary>
        public static string Variances_STRUCTURE {
            get {
                return ResourceManager.GetString("Variances_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Welch's F-test.
        /// </summary>
        public static string WelchsFTest_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WelchsFTest_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string WelchsFTest_ORDER {
            get {
                return ResourceManager.GetString("WelchsFTest_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select Welch's F test to be displayed in results.
        /// </summary>
        public static string WelchsFTest_STRUCTURE {
            get {
                return ResourceManager.GetString("WelchsFTest_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weighted moments.
        /// </summary>
        public static string WghtdMomnts_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WghtdMomnts_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string WghtdMomnts_ORDER {
            get {
                return ResourceManager.GetString("WghtdMomnts_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select Weighted moments.
        /// </summary>
        public static string WghtdMomnts_STRUCTURE {
            get {
                return ResourceManager.GetString("WghtdMomnts_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Within-group correlation matrices.
        /// </summary>
        public static string WithinGroupCorrelations_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WithinGroupCorrelations_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines order of the group of output controls.
        /// </summary>
        public static string WithinGroupCorrelations_ORDER {
            get {
                return ResourceManager.GetString("WithinGroupCorrelations_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Defines the type of control used to select within-group correlation matrices.
        /// </summary>
        public static string WithinGroupCorrelations_STRUCTURE {
            get {
                return ResourceManager.GetString("WithinGroupCorrelations_STRUCTURE", resourceCulture);
            }
        }
    }
}
