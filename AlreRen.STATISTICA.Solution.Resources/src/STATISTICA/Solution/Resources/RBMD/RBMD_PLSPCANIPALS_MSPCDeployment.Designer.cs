namespace AlreRen.STATISTICA.Solution.Resources.RBMD {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class RBMD_PLSPCANIPALS_MSPCDeployment {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_PLSPCANIPALS_MSPCDeployment() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_PLSPCANIPALS_MSPCDeployment", typeof(RBMD_PLSPCANIPALS_MSPCDeployment).Assembly);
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
        
        public static string ContributionPlot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ContributionPlot_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ContributionPlot_ORDER {
            get {
                return ResourceManager.GetString("ContributionPlot_ORDER", resourceCulture);
            }
        }
        
        public static string ContributionPlot_STRUCTURE {
            get {
                return ResourceManager.GetString("ContributionPlot_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ContributionSpreadsheet_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ContributionSpreadsheet_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ContributionSpreadsheet_ORDER {
            get {
                return ResourceManager.GetString("ContributionSpreadsheet_ORDER", resourceCulture);
            }
        }
        
        public static string ContributionSpreadsheet_STRUCTURE {
            get {
                return ResourceManager.GetString("ContributionSpreadsheet_STRUCTURE", resourceCulture);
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
        
        public static string DToModelChart_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DToModelChart_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DToModelChart_ORDER {
            get {
                return ResourceManager.GetString("DToModelChart_ORDER", resourceCulture);
            }
        }
        
        public static string DToModelChart_STRUCTURE {
            get {
                return ResourceManager.GetString("DToModelChart_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DToModelSpreadsheet_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DToModelSpreadsheet_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DToModelSpreadsheet_ORDER {
            get {
                return ResourceManager.GetString("DToModelSpreadsheet_ORDER", resourceCulture);
            }
        }
        
        public static string DToModelSpreadsheet_STRUCTURE {
            get {
                return ResourceManager.GetString("DToModelSpreadsheet_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HotellingContribution_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HotellingContribution_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HotellingContribution_ORDER {
            get {
                return ResourceManager.GetString("HotellingContribution_ORDER", resourceCulture);
            }
        }
        
        public static string HotellingContribution_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HotellingContribution_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HotellingContribution_STRUCTURE {
            get {
                return ResourceManager.GetString("HotellingContribution_STRUCTURE", resourceCulture);
            }
        }

        public static string LineplotsOfXScores_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("LineplotsOfXScores_DISPLAYNAME", resourceCulture);
            }
        }

        public static string LineplotsOfXScores_ORDER
        {
            get
            {
                return ResourceManager.GetString("LineplotsOfXScores_ORDER", resourceCulture);
            }
        }

        public static string LineplotsOfXScores_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("LineplotsOfXScores_STRUCTURE", resourceCulture);
            }
        }

        public static string LineplotsOfXScoresWithBrushing_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("LineplotsOfXScoresWithBrushing_DISPLAYNAME", resourceCulture);
            }
        }

        public static string LineplotsOfXScoresWithBrushing_ORDER
        {
            get
            {
                return ResourceManager.GetString("LineplotsOfXScoresWithBrushing_ORDER", resourceCulture);
            }
        }

        public static string LineplotsOfXScoresWithBrushing_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("LineplotsOfXScoresWithBrushing_STRUCTURE", resourceCulture);
            }
        }

        public static string LineplotsOfYScores_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("LineplotsOfYScores_DISPLAYNAME", resourceCulture);
            }
        }

        public static string LineplotsOfYScores_ORDER
        {
            get
            {
                return ResourceManager.GetString("LineplotsOfYScores_ORDER", resourceCulture);
            }
        }

        public static string LineplotsOfYScores_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("LineplotsOfYScores_STRUCTURE", resourceCulture);
            }
        }

        public static string LineplotsOfYScoresWithBrushing_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("LineplotsOfYScoresWithBrushing_DISPLAYNAME", resourceCulture);
            }
        }

        public static string LineplotsOfYScoresWithBrushing_ORDER
        {
            get
            {
                return ResourceManager.GetString("LineplotsOfYScoresWithBrushing_ORDER", resourceCulture);
            }
        }

        public static string LineplotsOfYScoresWithBrushing_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("LineplotsOfYScoresWithBrushing_STRUCTURE", resourceCulture);
            }
        }

        public static string Loadings_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Loadings_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Loadings_ORDER {
            get {
                return ResourceManager.GetString("Loadings_ORDER", resourceCulture);
            }
        }
        
        public static string Loadings_STRUCTURE {
            get {
                return ResourceManager.GetString("Loadings_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ModelIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ModelIndex_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ModelIndex_ORDER {
            get {
                return ResourceManager.GetString("ModelIndex_ORDER", resourceCulture);
            }
        }
        
        public static string ModelIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("ModelIndex_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ObservationOrBatchIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ObservationOrBatchIndex_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ObservationOrBatchIndex_ORDER {
            get {
                return ResourceManager.GetString("ObservationOrBatchIndex_ORDER", resourceCulture);
            }
        }
        
        public static string ObservationOrBatchIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("ObservationOrBatchIndex_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Predictions_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Predictions_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Predictions_ORDER {
            get {
                return ResourceManager.GetString("Predictions_ORDER", resourceCulture);
            }
        }
        
        public static string Predictions_STRUCTURE {
            get {
                return ResourceManager.GetString("Predictions_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Residuals_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Residuals_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Residuals_ORDER {
            get {
                return ResourceManager.GetString("Residuals_ORDER", resourceCulture);
            }
        }
        
        public static string Residuals_STRUCTURE {
            get {
                return ResourceManager.GetString("Residuals_STRUCTURE", resourceCulture);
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
        
        public static string ResultsForXOnly_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ResultsForXOnly_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ResultsForXOnly_ORDER {
            get {
                return ResourceManager.GetString("ResultsForXOnly_ORDER", resourceCulture);
            }
        }
        
        public static string ResultsForXOnly_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ResultsForXOnly_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string ResultsForXOnly_STRUCTURE {
            get {
                return ResourceManager.GetString("ResultsForXOnly_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ResultsForYOnly_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ResultsForYOnly_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ResultsForYOnly_ORDER {
            get {
                return ResourceManager.GetString("ResultsForYOnly_ORDER", resourceCulture);
            }
        }
        
        public static string ResultsForYOnly_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ResultsForYOnly_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string ResultsForYOnly_STRUCTURE {
            get {
                return ResourceManager.GetString("ResultsForYOnly_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SaveScores_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SaveScores_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SaveScores_ORDER {
            get {
                return ResourceManager.GetString("SaveScores_ORDER", resourceCulture);
            }
        }
        
        public static string SaveScores_STRUCTURE {
            get {
                return ResourceManager.GetString("SaveScores_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ScoreContribution_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ScoreContribution_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ScoreContribution_ORDER {
            get {
                return ResourceManager.GetString("ScoreContribution_ORDER", resourceCulture);
            }
        }
        
        public static string ScoreContribution_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ScoreContribution_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string ScoreContribution_STRUCTURE {
            get {
                return ResourceManager.GetString("ScoreContribution_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Scores_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Scores_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Scores_ORDER {
            get {
                return ResourceManager.GetString("Scores_ORDER", resourceCulture);
            }
        }
        
        public static string Scores_STRUCTURE {
            get {
                return ResourceManager.GetString("Scores_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ScoreTrajectoryChart_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ScoreTrajectoryChart_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ScoreTrajectoryChart_ORDER {
            get {
                return ResourceManager.GetString("ScoreTrajectoryChart_ORDER", resourceCulture);
            }
        }
        
        public static string ScoreTrajectoryChart_STRUCTURE {
            get {
                return ResourceManager.GetString("ScoreTrajectoryChart_STRUCTURE", resourceCulture);
            }
        }

        public static string ScoreTrajectoryChartWithBrushing_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("ScoreTrajectoryChartWithBrushing_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ScoreTrajectoryChartWithBrushing_ORDER
        {
            get
            {
                return ResourceManager.GetString("ScoreTrajectoryChartWithBrushing_ORDER", resourceCulture);
            }
        }

        public static string ScoreTrajectoryChartWithBrushing_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("ScoreTrajectoryChartWithBrushing_STRUCTURE", resourceCulture);
            }
        }

        public static string ScoreTrajectorySpreadsheet_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ScoreTrajectorySpreadsheet_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ScoreTrajectorySpreadsheet_ORDER {
            get {
                return ResourceManager.GetString("ScoreTrajectorySpreadsheet_ORDER", resourceCulture);
            }
        }
        
        public static string ScoreTrajectorySpreadsheet_STRUCTURE {
            get {
                return ResourceManager.GetString("ScoreTrajectorySpreadsheet_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SelectedComponent_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SelectedComponent_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SelectedComponent_ORDER {
            get {
                return ResourceManager.GetString("SelectedComponent_ORDER", resourceCulture);
            }
        }
        
        public static string SelectedComponent_STRUCTURE {
            get {
                return ResourceManager.GetString("SelectedComponent_STRUCTURE", resourceCulture);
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
        
        public static string ShowMarkersForScorePlot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ShowMarkersForScorePlot_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ShowMarkersForScorePlot_ORDER {
            get {
                return ResourceManager.GetString("ShowMarkersForScorePlot_ORDER", resourceCulture);
            }
        }
        
        public static string ShowMarkersForScorePlot_STRUCTURE {
            get {
                return ResourceManager.GetString("ShowMarkersForScorePlot_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SPEQChart_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SPEQChart_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SPEQChart_ORDER {
            get {
                return ResourceManager.GetString("SPEQChart_ORDER", resourceCulture);
            }
        }
        
        public static string SPEQChart_STRUCTURE {
            get {
                return ResourceManager.GetString("SPEQChart_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SPEQSpreadsheet_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SPEQSpreadsheet_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SPEQSpreadsheet_ORDER {
            get {
                return ResourceManager.GetString("SPEQSpreadsheet_ORDER", resourceCulture);
            }
        }
        
        public static string SPEQSpreadsheet_STRUCTURE {
            get {
                return ResourceManager.GetString("SPEQSpreadsheet_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SummaryOfSelectedModel_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SummaryOfSelectedModel_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SummaryOfSelectedModel_ORDER {
            get {
                return ResourceManager.GetString("SummaryOfSelectedModel_ORDER", resourceCulture);
            }
        }
        
        public static string SummaryOfSelectedModel_STRUCTURE {
            get {
                return ResourceManager.GetString("SummaryOfSelectedModel_STRUCTURE", resourceCulture);
            }
        }
        
        public static string TimeForContributionIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("TimeForContributionIndex_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string TimeForContributionIndex_ORDER {
            get {
                return ResourceManager.GetString("TimeForContributionIndex_ORDER", resourceCulture);
            }
        }
        
        public static string TimeForContributionIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("TimeForContributionIndex_STRUCTURE", resourceCulture);
            }
        }
        
        public static string TrajectoryLimitsAsRegions_DISPLAYNAME {
            get {
                return ResourceManager.GetString("TrajectoryLimitsAsRegions_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string TrajectoryLimitsAsRegions_ORDER {
            get {
                return ResourceManager.GetString("TrajectoryLimitsAsRegions_ORDER", resourceCulture);
            }
        }
        
        public static string TrajectoryLimitsAsRegions_STRUCTURE {
            get {
                return ResourceManager.GetString("TrajectoryLimitsAsRegions_STRUCTURE", resourceCulture);
            }
        }
        
        public static string TrajectoryVariableIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("TrajectoryVariableIndex_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string TrajectoryVariableIndex_ORDER {
            get {
                return ResourceManager.GetString("TrajectoryVariableIndex_ORDER", resourceCulture);
            }
        }
        
        public static string TrajectoryVariableIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("TrajectoryVariableIndex_STRUCTURE", resourceCulture);
            }
        }
        
        public static string TSquareChart_DISPLAYNAME {
            get {
                return ResourceManager.GetString("TSquareChart_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string TSquareChart_ORDER {
            get {
                return ResourceManager.GetString("TSquareChart_ORDER", resourceCulture);
            }
        }
        
        public static string TSquareChart_STRUCTURE {
            get {
                return ResourceManager.GetString("TSquareChart_STRUCTURE", resourceCulture);
            }
        }
        
        public static string TSquareSpreadsheet_DISPLAYNAME {
            get {
                return ResourceManager.GetString("TSquareSpreadsheet_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string TSquareSpreadsheet_ORDER {
            get {
                return ResourceManager.GetString("TSquareSpreadsheet_ORDER", resourceCulture);
            }
        }
        
        public static string TSquareSpreadsheet_STRUCTURE {
            get {
                return ResourceManager.GetString("TSquareSpreadsheet_STRUCTURE", resourceCulture);
            }
        }
        
        public static string UseOriginalScale_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UseOriginalScale_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string UseOriginalScale_ORDER {
            get {
                return ResourceManager.GetString("UseOriginalScale_ORDER", resourceCulture);
            }
        }
        
        public static string UseOriginalScale_STRUCTURE {
            get {
                return ResourceManager.GetString("UseOriginalScale_STRUCTURE", resourceCulture);
            }
        }
        
        public static string VariableTrajectoryPlot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("VariableTrajectoryPlot_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string VariableTrajectoryPlot_ORDER {
            get {
                return ResourceManager.GetString("VariableTrajectoryPlot_ORDER", resourceCulture);
            }
        }
        
        public static string VariableTrajectoryPlot_STRUCTURE {
            get {
                return ResourceManager.GetString("VariableTrajectoryPlot_STRUCTURE", resourceCulture);
            }
        }
        
        public static string VariableTrajectorySpreadsheet_DISPLAYNAME {
            get {
                return ResourceManager.GetString("VariableTrajectorySpreadsheet_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string VariableTrajectorySpreadsheet_ORDER {
            get {
                return ResourceManager.GetString("VariableTrajectorySpreadsheet_ORDER", resourceCulture);
            }
        }
        
        public static string VariableTrajectorySpreadsheet_STRUCTURE {
            get {
                return ResourceManager.GetString("VariableTrajectorySpreadsheet_STRUCTURE", resourceCulture);
            }
        }
        
        public static string XScoreSpreadsheet_DISPLAYNAME {
            get {
                return ResourceManager.GetString("XScoreSpreadsheet_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string XScoreSpreadsheet_ORDER {
            get {
                return ResourceManager.GetString("XScoreSpreadsheet_ORDER", resourceCulture);
            }
        }
        
        public static string XScoreSpreadsheet_STRUCTURE {
            get {
                return ResourceManager.GetString("XScoreSpreadsheet_STRUCTURE", resourceCulture);
            }
        }
        
        public static string YScoreSpreadsheet_DISPLAYNAME {
            get {
                return ResourceManager.GetString("YScoreSpreadsheet_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string YScoreSpreadsheet_ORDER {
            get {
                return ResourceManager.GetString("YScoreSpreadsheet_ORDER", resourceCulture);
            }
        }
        
        public static string YScoreSpreadsheet_STRUCTURE {
            get {
                return ResourceManager.GetString("YScoreSpreadsheet_STRUCTURE", resourceCulture);
            }
        }
    }
}
