// Stand-in for the STATISTICA host application: the BreakdownClass members that no job uses yet. They throw.
using System;
using STATISTICA;
using STABasicStatistics;

namespace StatisticaHost
{
    public partial class BreakdownClass
    {
        int BasUniqueCombinationBreakdown.OK() { throw new NotImplementedException(); }
        string BasUniqueCombinationBreakdown.get_Boundaries() { throw new NotImplementedException(); }
        void BasUniqueCombinationBreakdown.set_Boundaries( object pVal) { throw new NotImplementedException(); }
        string BasUniqueCombinationBreakdown.Name { get { throw new NotImplementedException(); } }
        object BasUniqueCombinationBreakdown.Application { get { throw new NotImplementedException(); } }
        object BasUniqueCombinationBreakdown.Parent { get { throw new NotImplementedException(); } }
        object BasUniqueCombinationBreakdown.ResultsSelection { set { throw new NotImplementedException(); } }
        object BasUniqueCombinationBreakdown.ResultsSelectionOption { set { throw new NotImplementedException(); } }
        object BasUniqueCombinationBreakdown.ResultsVariables { set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.ResultsOption { set { throw new NotImplementedException(); } }
        object BasUniqueCombinationBreakdown.ResultsCodes { set { throw new NotImplementedException(); } }
        string BasUniqueCombinationBreakdown.ResultsSaveFileName { set { throw new NotImplementedException(); } }
        object BasUniqueCombinationBreakdown.ResultsValues { set { throw new NotImplementedException(); } }
        object BasUniqueCombinationBreakdown.ResultsOutputFields { set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.PercentOfValidObservation { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.MinimumMaximum { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.StandardDeviations { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.CoefficientofVariation { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.Variances { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.StandardErrorsOfMeans { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.GrubbsTest { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.MediansAndQuartiles { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        object BasUniqueCombinationBreakdown.Summary { get { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.Range { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.GeometricMean { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.HarmonicMean { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.Mode { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.Skewness { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.StandardErrorOfSkewness { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.Kurtosis { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.StandardErrorOfKurtosis { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.PercentValidN { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.PercentSums { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.ShowTotal { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.TwoBoundaries { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.ListOfBoundaries { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.Intervals { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.IntervalValue { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int StaAnalysisDialog.OK() { throw new NotImplementedException(); }
        string StaAnalysisDialog.Name { get { throw new NotImplementedException(); } }
        object StaAnalysisDialog.Application { get { throw new NotImplementedException(); } }
        object StaAnalysisDialog.Parent { get { throw new NotImplementedException(); } }
        object StaAnalysisDialog.ResultsSelection { set { throw new NotImplementedException(); } }
        object StaAnalysisDialog.ResultsSelectionOption { set { throw new NotImplementedException(); } }
        object StaAnalysisDialog.ResultsVariables { set { throw new NotImplementedException(); } }
        int StaAnalysisDialog.ResultsOption { set { throw new NotImplementedException(); } }
        object StaAnalysisDialog.ResultsCodes { set { throw new NotImplementedException(); } }
        string StaAnalysisDialog.ResultsSaveFileName { set { throw new NotImplementedException(); } }
        object StaAnalysisDialog.ResultsValues { set { throw new NotImplementedException(); } }
        object StaAnalysisDialog.ResultsOutputFields { set { throw new NotImplementedException(); } }
        string BasUniqueCombinationBreakdown.get_Variables() { throw new NotImplementedException(); }
        int BasUniqueCombinationBreakdown.AddRecodingFunction( int varno, object vFilterFunc) { throw new NotImplementedException(); }
        double BasUniqueCombinationBreakdown.ConfidenceLevel { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        double BasUniqueCombinationBreakdown.ConfidenceLevelSD { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        double BasUniqueCombinationBreakdown.TrimPercentCasesForTrimmedMean { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        double BasUniqueCombinationBreakdown.TrimPercentCasesForWinsorizedMean { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        double BasUniqueCombinationBreakdown.FirstPercentile { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        double BasUniqueCombinationBreakdown.SecondPercentile { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.WeightedMoments { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.DfEqualsWMinus1 { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int BasUniqueCombinationBreakdown.DfEqualsNMinus1 { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }
}
