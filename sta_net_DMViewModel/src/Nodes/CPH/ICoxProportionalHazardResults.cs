/*
 * Output settings for the Cox node: fit, test and matrix reports, residual kinds to save,
 * proportional-hazards test plots and transforms, survivor and hazard function plots with their
 * scales, an X and Y pair for histograms or scatterplots, and PMML or C++ export. Beside the bools
 * there are ConfLevel, a covariate pattern count, result and axis name strings, and four
 * object-typed members.
 */
using System;

using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.CPH
{
	[Guid("c9e2a496-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface ICoxProportionalHazardResults
	{
		bool GoodnessOfFit{get; set; }
		bool IterationHistory{get; set; }
		bool ParameterHistory{get; set; }
		bool Type3Tests{get; set; }
		bool DesignTerms{get; set; }
		bool CovarianceMatrix{get; set; }
		bool CorrelationMatrix{get; set; }
		bool Estimate{get; set; }
		bool ModelBuildingSummary{get; set; }
		bool Residuals{get; set; }
		bool Martingale{get; set; }
		bool Deviance{get; set; }
		bool Score{get; set; }
		bool Schoenfeld{get; set; }
		bool ScSchoenfeld{get; set; }
		bool Dfbeta{get; set; }
		bool Xbeta{get; set; }
		bool StdXBeta{get; set; }
		bool LikelihoodDisplacement{get; set; }
		bool Lmax{get; set; }
		double ConfLevel{get; set; }
		
		bool SaveResidualsAndPredictedValues{ get; set; }
		string ResultVariables {get; set; }
		/// <summary>
		/// The object-typed members cross COM as VARIANTs, so the interface fixes no shape for
		/// their contents.
		/// </summary>
		object SpecifyLinearCombination{ get; set; }

		bool PHTest {get; set;}
		bool PHTestPlots{get; set;}
		bool PHTestIdentityTransform{get; set;}
		bool PHTestLogTransform{get; set;}
		bool PHTestKMTransform{get; set;}
		bool PHTestRankTransform{get; set;}
		int NumberOfCovariatePatterns{get; set;}
		object SpecifyCovariateValues{ get; set; }

		bool SurvivorFunctionPlot{ get; set; }
		bool SurvivorFunctionSummary{ get; set; }
		bool SurvivorFunction{ get; set; }
		bool Breslow{ get; set; }
		bool KaplanMeier{ get; set; }
		bool PlotAddConfidenceInterval{ get; set; }
		/// <summary>
		/// Log, Normal and LogLog are separate flags, so any combination of them can be on
		/// together.
		/// </summary>
		bool Log{ get; set; }
		bool Normal{ get; set; }
		bool LogLog{ get; set; }
		bool CumulativeHazard{ get; set; }
		bool AddConfidenceInterval{ get; set; }
		bool CategorizeByStrata{ get; set; }
		bool MarkByStatus{ get; set; }
		
		string SelectedItemX{ get; set; }
		string SelectedItemY{ get; set; }
		bool MakeXHistogram{ get; set; }
		bool MakeXYScatterplot{ get; set; }
		object XItemArray{ get; set; }
		object YItemArray{ get; set; }

		bool PMML{ get; set; }
		bool CPP{ get; set; }
	}
}
