/*
 * Detects outliers in the selected continuous variables, and in categorical variables with at most
 * 250 distinct values, through the STATISTICA outlier recoding. It records per-variable counts and
 * flagged case numbers in shared helper state. RunOutlierDetection first makes one combined pass
 * to find every case switched off by any test, then repeats each test for one variable at a time
 * to fill m_lVariableSummary, m_iRemovedCaseIndices and m_ssRemovedCases. GenerateOutlierReporting
 * and GenerateOutlierResults read m_bOutliersInData, the counts and m_ssOutlierRemovedCases set by
 * that pass, so they must run after it. GetNonOutlierStats recomputes descriptive statistics under
 * an exclusion expression. The remaining methods keep a per-name set of categorical error codes
 * and turn it into spreadsheet header messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using AlreRen.DataMinerNodes.Model;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation;
using AlreRen.STATISTICA.NET.Include.Support;
using STABasicStatistics;
using STATISTICADataMiner;

namespace AlreRen.DataMinerNodes.DataPreperation.DataHealthCheck
{
	public partial class DataHealthCheckHelper
	{
		//----- PUBLIC -------


		private bool RunOutlierDetection(ref global::STATISTICA.StaDocCollection pResultsDocs)
		{
			DataHealthCheckSpec spec = Parameters.Specifications;
			// Passed as the iteration count to RecodeOutliers; it becomes 0 below when repeated
			// detection is requested.
			int iIterations = 1;
			int iNoCatForOutliers = 0;
			bool bOutliersFound = false;
			double dContCoefficient = spec.ContinuousOutlierCoefficient;
			double dThreshold = 0;
			global::STATISTICA.MeasurementType[] aMeasurementTypes = null, aMeasurementTypesArg = null;
			global::STATISTICA.OutlierTestType[] aTestTypes = null, aTestTypesArg = null;
			global::STATISTICA.OutlierRecodeType[] aRecodeTypes = null;
			global::STATISTICA.OutlierMarkType[] aMarkTypes = null;
			List<global::STATISTICA.MeasurementType> lMeasurementTypes = new List<global::STATISTICA.MeasurementType>();
			List<global::STATISTICA.OutlierTestType> lTestTypes = new List<global::STATISTICA.OutlierTestType>();
			List<global::STATISTICA.OutlierRecodeType> lRecodeTypes = new List<global::STATISTICA.OutlierRecodeType>();
			List<global::STATISTICA.OutlierMarkType> lMarkTypes = new List<global::STATISTICA.OutlierMarkType>();
			List<double> lCoefficients = new List<double>();
			List<string> lRecodeValues = new List<string>();
			double[] aCoefficients = null;
			string[] aRecodeValues = null;
			object oResult = null;
			global::STATISTICA.Spreadsheet ssRecoded;

			// The variable list starts with the selected continuous variables and gets qualifying
			// categorical variable numbers appended, so every parallel array built below must hold
			// continuous entries first and categorical entries after, in the same order.
			var sVars = m_sSelContVars;
			List<global::STATISTICA.OutlierTestType> lCatTestTypes = new List<global::STATISTICA.OutlierTestType>();
			List<double> lCatThresholds = new List<double>();
			// Categorical entries sit after the continuous ones in m_lVariableSummary, hence the
			// m_iNoCont offset. Only variables with at most 250 distinct values are tested; the
			// rest are left out of sVars and of every parallel array.
			for (int iCat = 0; iCat < m_iNoCat; iCat++)
			{
				if (m_lVariableSummary[iCat + m_iNoCont].m_iDistinctValues <= 250)
				{
					iNoCatForOutliers++;
					sVars += " " + Convert.ToString(m_lVariableSummary[iCat + m_iNoCont].m_iVarNo);
					if (spec.CategoricalOutlierType == DataHealthCheckSpec.CategoricalOutlierTypes.AbsoluteFrequency)
					{
						// An absolute count becomes a share of the valid cases: a threshold of 5
						// with 200 pairwise valid cases gives 0.025.
						dThreshold = Convert.ToDouble(spec.CategoricalOutlierThreshold);
						dThreshold = dThreshold / Convert.ToDouble(m_lVariableSummary[iCat + m_iNoCont].m_iPairwiseValidN);
					}
					else if (spec.CategoricalOutlierType == DataHealthCheckSpec.CategoricalOutlierTypes.Percentage)
					{
						dThreshold = Convert.ToDouble(spec.CategoricalOutlierThreshold);
						dThreshold = dThreshold * 0.01;//Statistica uses relative value 0,1 i.e., 10%
					}
					// Each qualifying categorical variable uses the F test, with its own threshold
					// as coefficient.
					lCatTestTypes.Add(global::STATISTICA.OutlierTestType.F);
					lCatThresholds.Add(dThreshold);
				}
			}
			//sVars now contains the Variable names to be approached for exclusion - first the cont vars, then the cat vars
			if (iNoCatForOutliers + m_iNoCont != 0)
			{
				// Repeated detection passes 0 iterations to RecodeOutliers instead of 1.
				if (spec.RepeatOutlierDetection == true) iIterations = 0;
				for (int i = 0; i < m_iNoCont; i++)
					lMeasurementTypes.Add(global::STATISTICA.MeasurementType.Metric);
				for (int i = 0; i < iNoCatForOutliers; i++)
					lMeasurementTypes.Add(global::STATISTICA.MeasurementType.Categorical);

				// The MAD setting maps to the HampelXrtrem test and QuantilesRange to ValidRange,
				// each continuous variable getting the shared continuous coefficient.
				if (spec.ContinuousOutlierType == DataHealthCheckSpec.ContinuousOutlierTypes.MAD)
				{
					for (int i = 0; i < m_iContVars.Count; i++)
					{
						lTestTypes.Add(global::STATISTICA.OutlierTestType.HampelXrtrem);
						lCoefficients.Add(spec.ContinuousOutlierCoefficient);
					}
				}
				else if (spec.ContinuousOutlierType == DataHealthCheckSpec.ContinuousOutlierTypes.QuantilesRange)
				{
					for (int i = 0; i < m_iContVars.Count; i++)
					{
						lTestTypes.Add(global::STATISTICA.OutlierTestType.ValidRange);
						lCoefficients.Add(spec.ContinuousOutlierCoefficient);
					}
				}
				// Categorical tests and thresholds are appended after the continuous ones, keeping
				// test types and coefficients aligned with the order of sVars.
				foreach (global::STATISTICA.OutlierTestType testType in lCatTestTypes)
				{
					lTestTypes.Add(testType);
				}
				foreach (double threshold in lCatThresholds)
				{
					lCoefficients.Add(threshold);
				}
				// Every flagged value is blanked out, with a square mark and a single space as
				// recode value.
				for (int i = 0; i < iNoCatForOutliers + m_iContVars.Count; i++)
				{
					lRecodeTypes.Add(global::STATISTICA.OutlierRecodeType.BlankOut);
					lMarkTypes.Add(global::STATISTICA.OutlierMarkType.Square_);
					lRecodeValues.Add(" ");
				}
				aMeasurementTypes = lMeasurementTypes.ToArray();
				aTestTypes = lTestTypes.ToArray();
				aCoefficients = lCoefficients.ToArray();
				aRecodeTypes = lRecodeTypes.ToArray();
				aMarkTypes = lMarkTypes.ToArray();
				aRecodeValues = lRecodeValues.ToArray();

				aMeasurementTypesArg = aMeasurementTypes;
				aTestTypesArg = aTestTypes;
				oResult = null;

				// One combined run over all tested variables and all cases ("*"), so a case ends
				// up switched off when it is outlying in at least one variable. The typed arrays
				// are handed over as object arrays through SupportFunctions.ArrayToObjectArray.
				ssRecoded = (global::STATISTICA.Spreadsheet)m_ssInput.RecodeOutliers(
					sVars,
					"*",
					SupportFunctions.ArrayToObjectArray(aMeasurementTypesArg),
					SupportFunctions.ArrayToObjectArray(aTestTypesArg),
					SupportFunctions.ArrayToObjectArray(aCoefficients),
					SupportFunctions.ArrayToObjectArray(aRecodeTypes),
					SupportFunctions.ArrayToObjectArray(aRecodeValues),
					SupportFunctions.ArrayToObjectArray(aMarkTypes),
					iIterations
					, false, false, null, null, null, null, false, true, out oResult);

				// Keeps only the cases whose case state is off; this subset also supplies the
				// removed-case count shown in the report.
				m_ssOutlierRemovedCases = (global::STATISTICA.Spreadsheet)(ssRecoded.get_Subset("*", "Off(CaseState)", "", "", ""));
				// A one-case subset does not by itself show an outlier, so the state of that case
				// is checked; any other case count is taken as outliers found.
				if (m_ssOutlierRemovedCases.NumberOfCases == 1)
				{
					if (!m_ssOutlierRemovedCases.get_CaseState(1, System.Type.Missing).Off)
						bOutliersFound = false;
					else
						bOutliersFound = true;
				}
				else
					bOutliersFound = true;
				if (bOutliersFound)
				{
					m_bOutliersInData = true;

					global::STATISTICA.MeasurementType[] aVarMeasurementType = new global::STATISTICA.MeasurementType[1];
					global::STATISTICA.OutlierTestType[] aVarTestType = new global::STATISTICA.OutlierTestType[1];
					global::STATISTICA.OutlierRecodeType[] aVarRecodeType = new global::STATISTICA.OutlierRecodeType[1];
					global::STATISTICA.OutlierMarkType[] aVarMarkType = new global::STATISTICA.OutlierMarkType[1];
					double[] aVarCoefficient = new double[1];
					string[] aVarRecodeValue = new string[1];
					// iPos walks the parallel arrays while iVar walks m_lVariableSummary. iPos
					// advances only for tested variables, mirroring how sVars was built, which
					// lines up only if the summary lists continuous variables before categorical
					// ones.
					sVars = ""; int iVar = 0, iPos = 0;
					global::STATISTICA.Spreadsheet ssVarOutliers;
					for (; iVar < m_iNoSelVars; iVar++)
					{
						if (m_lVariableSummary[iVar].m_MeasurementType != global::STATISTICA.MeasurementType.Categorical ||
							m_lVariableSummary[iVar].m_iDistinctValues <= 250)
						{
							oResult = null;
							aVarMeasurementType[0] = (global::STATISTICA.MeasurementType)aMeasurementTypes.GetValue(iPos);
							aVarTestType[0] = (global::STATISTICA.OutlierTestType)aTestTypes.GetValue(iPos);
							aVarRecodeType[0] = (global::STATISTICA.OutlierRecodeType)aRecodeTypes.GetValue(iPos);
							aVarMarkType[0] = (global::STATISTICA.OutlierMarkType)aMarkTypes.GetValue(iPos);
							aVarCoefficient[0] = (double)aCoefficients.GetValue(iPos);
							aVarRecodeValue[0] = (string)aRecodeValues.GetValue(iPos);
							iPos++;

							// Reruns the same test on this variable alone, with the variable and
							// the case number column m_iCaseNoIndex as output, so the last column
							// of the off-case subset holds the original case numbers.
							ssVarOutliers = ((global::STATISTICA.Spreadsheet)((global::STATISTICA.Spreadsheet)m_ssInput.RecodeOutliers(Convert.ToString(m_lVariableSummary[iVar].m_iVarNo),
								Convert.ToString(m_lVariableSummary[iVar].m_iVarNo) + " " + Convert.ToString(m_iCaseNoIndex),
								SupportFunctions.ArrayToObjectArray(aVarMeasurementType),
								SupportFunctions.ArrayToObjectArray(aVarTestType),
								SupportFunctions.ArrayToObjectArray(aVarCoefficient),
								SupportFunctions.ArrayToObjectArray(aVarRecodeType),
								SupportFunctions.ArrayToObjectArray(aVarRecodeValue),
								SupportFunctions.ArrayToObjectArray(aVarMarkType)
								, iIterations, false, false, null, null, null, null, false, true, out oResult)).get_Subset("*", "Off(CaseState)", "", "", ""));

							// Same one-case check as for the combined run: a single remaining case
							// counts as an outlier only when its state is off.
							if (ssVarOutliers.NumberOfCases == 1)
							{
								if (!ssVarOutliers.get_CaseState(1, System.Type.Missing).Off)
								{
									m_lVariableSummary[iVar].m_iNoOutliers = 0; m_lVariableSummary[iVar].m_dPercOutliers = 0;
								}
								else
								{
									m_lVariableSummary[iVar].m_iNoOutliers = 1;
									// m_dPercOutliers holds a fraction, not a percent: 1 outlier
									// among 200 valid cases gives 0.005.
									m_lVariableSummary[iVar].m_dPercOutliers = (1.0 / Convert.ToDouble(m_lVariableSummary[iVar].m_iPairwiseValidN));
									int iCaseNo = Convert.ToInt32(ssVarOutliers.get_Value(1, ssVarOutliers.NumberOfVariables));
									// Case numbers are gathered across variables, so a case
									// outlying in several variables is added once per variable.
									m_iRemovedCaseIndices.Add(iCaseNo);
									// Flags the case with 1 in column 2 + iVar of
									// m_ssRemovedCases, so the variable at index 0 uses column 2.
									m_ssRemovedCases.set_Value(iCaseNo, 2 + iVar, 1);
								}
							}
							else
							{
								m_lVariableSummary[iVar].m_iNoOutliers = ssVarOutliers.NumberOfCases;
								// For example, 8 off cases with 400 pairwise valid cases gives
								// 0.02.
								m_lVariableSummary[iVar].m_dPercOutliers = ((Convert.ToDouble(ssVarOutliers.NumberOfCases)) / Convert.ToDouble(m_lVariableSummary[iVar].m_iPairwiseValidN));
								for (int iCase = 0; iCase < ssVarOutliers.NumberOfCases; iCase++)
								{
									int iCaseNo = Convert.ToInt32(ssVarOutliers.get_Value(iCase + 1, ssVarOutliers.NumberOfVariables));
									m_iRemovedCaseIndices.Add(iCaseNo);
									m_ssRemovedCases.set_Value(iCaseNo, 2 + iVar, 1);
								}
							}
						}
					}
				}
			}
			// The return value does not depend on what was found; the outcome lives in
			// m_bOutliersInData and the summary fields.
			return true;
		}

		private void GetNonOutlierStats(string sExclude)
		{
			global::STATISTICA.Analysis oAnalysis = null;
			try
			{
				// Basic Statistics runs on the input with sExclude as exclusion expression, so the
				// results cover only cases not matched by it.
				oAnalysis = m_app.Analysis(global::STATISTICA.AnalysisIdentifier.BasicStats, m_ssInput);
				oAnalysis.SelectionConditionSource = global::STATISTICA.SelectionConditionSource.NONE;
				oAnalysis.SelectionCondition.ExcludeExpression = sExclude;
				oAnalysis.SelectionCondition.Enabled = true;
				((BasStartup)oAnalysis.Dialog).Statistics = STABasicStatistics.BasicStatisticsConstants.basicDescriptiveStatistics;
				oAnalysis.Run();
				BasDescriptiveStatistics oDescriptive = (BasDescriptiveStatistics)oAnalysis.Dialog;
				// Only the selected continuous variables are described, with pairwise deletion so
				// each variable uses all of its own valid cases.
				oDescriptive.set_Variables(m_sSelContVars);
				oDescriptive.CasewiseDeletionOfMD = 0;
				oDescriptive.PairwiseDeletionOfMD = 1;
				oDescriptive.DisplayLongVariableNames = 0;
				oDescriptive.ExtendedPrecisionCalculations = 0;
				oDescriptive.PlotMedianQuartileRange = 0;
				oDescriptive.PlotMeanSEAndSD = 0;
				oDescriptive.PlotMeanSE196TimesSE = 1;
				oDescriptive.UserDefinedPercentiles = 0;
				oDescriptive.ValidN = 1;
				oDescriptive.PercentOfValidObservation = 1;
				oDescriptive.Mean = 1;
				oDescriptive.Median = 0;
				oDescriptive.Mode = 0;
				oDescriptive.GeometricMean = 0;
				oDescriptive.HarmonicMean = 0;
				oDescriptive.ConfLimitsForMeans = 0;
				oDescriptive.ConfLimitsForSD = 0;
				oDescriptive.TrimmedMean = 0;
				oDescriptive.WinsorizedMean = 0;
				oDescriptive.GrubbsTest = 0;
				oDescriptive.Sum = 0;
				oDescriptive.StandardDeviation = 1;
				oDescriptive.CoefficientofVariation = 1;
				oDescriptive.Variance = 0;
				oDescriptive.StandardErrorOfMean = 0;
				oDescriptive.MinimumMaximum = 1;
				oDescriptive.LowerUpperQuartiles = 1;
				oDescriptive.Range = 0;
				oDescriptive.QuartileRange = 1;
				oDescriptive.Skewness = 0;
				oDescriptive.Kurtosis = 0;
				oDescriptive.StandardErrorOfSkewness = 0;
				oDescriptive.StandardErrorOfKurtosis = 0;
				oDescriptive.UseNumberOfIntervals = 0;
				oDescriptive.NumberOfIntervals = 0;
				oDescriptive.NormalExpectedFrequencies = 0;
				oDescriptive.KSAndLillieforsTestForNormality = 0;
				oDescriptive.ShapiroWilkWTest = 0;
				oDescriptive.ConfidenceIntervalForMeansPlot = 95;
				oDescriptive.CompressedStemAndLeaf = 0;
				// The first summary document holds one row per described variable, in the order of
				// m_sSelContVars.
				global::STATISTICA.StaDocuments oSummaryDocs = (global::STATISTICA.StaDocuments)oDescriptive.Summary;
				if (oSummaryDocs != null && oSummaryDocs.Count > 0)
				{
					global::STATISTICA.Spreadsheet ssSummary = (global::STATISTICA.Spreadsheet)(oSummaryDocs[1]);
					ssSummary.Name = ssSummary.Name + "_" + Resource.ID_DATAHEALTHCHECK_PAIRWISEDESCRIPTIVETITLE;
					// Row iCase goes to m_lVariableSummary[iCase], which relies on the continuous
					// variables filling the first summary entries in the same order. Values are
					// read by fixed column (N 1, mean 3, quartiles 6 and 7, quartile range 8,
					// standard deviation 9), positions that rest on the set of statistics switched
					// on above.
					for (int iCase = 0; iCase < ssSummary.NumberOfCases; iCase++)
					{
						m_lVariableSummary[iCase].m_dNSansOutliers = ssSummary.get_Value(iCase + 1, 1);
						m_lVariableSummary[iCase].m_dMeanSansOutliers = ssSummary.get_Value(iCase + 1, 3);
						m_lVariableSummary[iCase].m_dSDSansOutliers = ssSummary.get_Value(iCase + 1, 9);
						m_lVariableSummary[iCase].m_dQ25SansOutliers = ssSummary.get_Value(iCase + 1, 6);
						m_lVariableSummary[iCase].m_dQ75SansOutliers = ssSummary.get_Value(iCase + 1, 7);
						m_lVariableSummary[iCase].m_dIQRSansOutliers = ssSummary.get_Value(iCase + 1, 8);
					}
					oSummaryDocs = null;
					ssSummary = null;
				}
			}
			catch (System.Exception ex)
			{
				// Rethrows with the message only, as a plain Exception.
				throw new Exception(ex.Message);
			}
			finally
			{
				// Steps back from the descriptive dialog to the startup dialog first, so the next
				// check can close the analysis; it is closed only once its dialog is the startup
				// one.
				if (oAnalysis != null && oAnalysis.Dialog != null)
				{
					if (oAnalysis.Dialog is BasDescriptiveStatistics) oAnalysis.GoBack();
					if (oAnalysis.Dialog is BasStartup)
					{
						oAnalysis.Close();
						oAnalysis = null;
					}
				}
			}
		}

		private void GenerateOutlierReporting()
		{
			DataHealthCheckSpec spec = Parameters.Specifications;

			if (spec.RunOutlierDetection == false) return;

			m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";

			// Moving the selection to the end of the report before setting the font makes bold and
			// underline apply to the text added next.
			m_DataHealthReport.SetSelection(m_DataHealthReport.CharacterCount, m_DataHealthReport.CharacterCount);
			m_DataHealthReport.SelectionFont.Bold = true;
			m_DataHealthReport.SelectionFont.Underline = true;
			m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Resource.ID_DATAHEALTHCHECK_OUTLIERSUMMARY;
			m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";

			if (m_iNoCont > 0)
			{
				m_DataHealthReport.SetSelection(m_DataHealthReport.CharacterCount, m_DataHealthReport.CharacterCount);
				m_DataHealthReport.SelectionFont.Bold = true;
				m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Resource.ID_DATAHEALTHCHECK_NoOfOutliersForEachVar;
				m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
				m_DataHealthReport.SelectionFont.Bold = false;
			}
			// Continuous variables occupy the first m_iNoCont summary entries; each line is
			// numbered from 1 and shows name and outlier count.
			for (int iCont = 0; iCont < m_iNoCont; iCont++)
			{
				m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "(" + Convert.ToString(iCont + 1) + ") ";
				m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + m_lVariableSummary[iCont].m_sVarName;
				m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + " : ";
				m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Convert.ToString(m_lVariableSummary[iCont].m_iNoOutliers);
				m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
			}
			if (m_iNoCont > 0)
				m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";

			if (m_iNoCat > 0)
			{
				m_DataHealthReport.SetSelection(m_DataHealthReport.CharacterCount, m_DataHealthReport.CharacterCount);
				m_DataHealthReport.SelectionFont.Bold = true;
				m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Resource.ID_DATAHEALTHCHECK_NoOfOutliersForEachCatVar;
				m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
				m_DataHealthReport.SelectionFont.Bold = false;
			}
			// Categorical entries follow at offset m_iNoCont. All m_iNoCat variables are listed,
			// including those with more than 250 distinct values, whose counts RunOutlierDetection
			// did not set.
			for (int c = 0; c < m_iNoCat; c++)
			{
				m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "(" + Convert.ToString(c + 1) + ") ";
				m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + m_lVariableSummary[c + m_iNoCont].m_sVarName;
				m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + " : ";
				m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Convert.ToString(m_lVariableSummary[c + m_iNoCont].m_iNoOutliers);
				m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
			}

			// The removed-case total appears only for the two list output types.
			if (spec.OutputType == DataHealthCheckSpec.OutputTypes.Badobserv_List ||
				spec.OutputType == DataHealthCheckSpec.OutputTypes.Goodobserv_List)
			{
				if (m_bOutliersInData)
				{
					m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
					m_DataHealthReport.SelectionFont.Bold = true;
					m_DataHealthReport.SelectionFont.Color = ColorTranslator.ToOle(Color.Red);
					// The count is the number of cases in the combined off-case subset, written in
					// red before the colour is set back to black.
					m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Convert.ToString(m_ssOutlierRemovedCases.NumberOfCases) + " " + Resource.ID_DATAHEALTHCHECK_casesremoveddue2outlier;
					m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
					m_DataHealthReport.SelectionFont.Color = ColorTranslator.ToOle(Color.Black);
				}
				else
				{
					m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
					m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + Resource.ID_DATAHEALTHCHECK_Nocasesremoveddue2outliers;
					m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
				}
			}
			m_DataHealthReport.SelectionText = m_DataHealthReport.SelectionText + "\n";
		}

		//----- PRIVATE -------
		private void GenerateOutlierResults(global::STATISTICA.StaDocCollection oDocs, STATISTICADataMiner.DataMinerNode pThisNode)
		{
			if (Parameters.Specifications.RunOutlierDetection == false) return;

			// Logging on both result spreadsheets is suspended while they are named and added, and
			// resumed at the end.
			SuspendLogging var_Outlier_1 = new SuspendLogging(this.m_ssOutlier, "Creating result spreadsheet");
			SuspendLogging var_Outlier_2 = new SuspendLogging(this.m_ssOutlierStats, "Creating result spreadsheet");

			// With outliers, the outlier summary is always added and the outlying-statistics sheet
			// only when there are continuous variables; without outliers, a one-line report is
			// added instead.
			if (m_bOutliersInData)
			{
				m_ssOutlier.Name = Resource.ID_DATAHEALTHCHECK_Outliersummary2;
				oDocs.Add(m_ssOutlier);
				if (m_iNoCont > 0)
				{
					m_ssOutlierStats.Name = Resource.ID_DATAHEALTHCHECK_OutlyingTitle;
					m_ssOutlierStats.Header.Value = Resource.ID_DATAHEALTHCHECK_OutlyingTitle;
					oDocs.Add(m_ssOutlierStats);
				}
			}
			else
			{
				global::STATISTICA.Report oReport = (global::STATISTICA.Report)new global::STATISTICA.ReportClass();
				oReport.TreeVisible = false;
				oReport.SelectAll();
				oReport.SelectionText = Resource.ID_DATAHEALTHCHECK_Nooutliersdetected;
				oReport.Name = Resource.ID_DATAHEALTHCHECK_Nooutliersdetected;
				oDocs.Add(oReport);
				oReport = null;
			}

			// Output is routed only when there are documents, and the collection is emptied
			// afterwards.
			if (oDocs.Count > 0)
			{
				pThisNode.RouteOutput2(oDocs, Resource.ID_DATAHEALTHCHECK_OutlierDetection, true);
				oDocs.RemoveAll();
			}

			var_Outlier_1.ResumeLogging();
			var_Outlier_2.ResumeLogging();
		}

		private void CatchCatVarError(string varName, int varError)
		{
			// Records varError for varName once; a repeated code is ignored, and an existing null
			// list is left unchanged.
			List<int> varErrors = null;
			if (!this.m_dicCatVarsErrors.ContainsKey(varName))
			{
				varErrors = new List<int>();
				varErrors.Add(varError);

				this.m_dicCatVarsErrors.Add(varName, varErrors);
			}
			else
			{
				varErrors = this.m_dicCatVarsErrors[varName];
				if (varErrors != null && !varErrors.Contains(varError))
				{
					varErrors.Add(varError);
				}
			}
		}

		private bool CheckCatVarError(string varName, int varError)
		{
			// True only when the name is recorded and its list holds the code; an unknown name or
			// a null list gives false.
			bool returnValue = false;
			if (this.m_dicCatVarsErrors.ContainsKey(varName))
			{
				List<int> varErrors = this.m_dicCatVarsErrors[varName];
				if (varErrors != null && varErrors.Contains(varError))
				{
					returnValue = true;
				}
			}
			return returnValue;
		}


		private string GetListCatVarsOnError(int varError)
		{
			// Builds a space-separated list of names that carry the code, trimmed of the trailing
			// space; it is empty when no name has it. Example: names A and B both with code 2 give
			// "A B".
			string returnValue = String.Empty;
			foreach (KeyValuePair<string, List<int>> pair in this.m_dicCatVarsErrors)
			{
				if (this.CheckCatVarError(pair.Key, varError))
				{
					returnValue += string.Format("{0} ", pair.Key);
				}
			}
			returnValue = returnValue.Trim();
			return returnValue;
		}

		private void AddCatVarMsg(global::STATISTICA.Spreadsheet spreadsheet, List<int> varErrors)
		{
			string msg = string.Empty;
			// Nothing is written for a null or empty list.
			if (varErrors != null && varErrors.Count > 0)
			{
				foreach (int varError in varErrors)
				{
					// A code adds a header line only if at least one variable carries it.
					if (!string.IsNullOrEmpty(this.GetListCatVarsOnError(varError)))
					{
						switch (varError)
						{
							// Codes 2 and 3 append MAX_CAT_LEVEL to their message.
							case 1:
								msg = string.Format("{0}: {1}", ErrorMessages.ERR_DHC_CATVAR_ERROR_1, ErrorMessages.ERR_DHC_CATVAR_ERROR_1_CONTENT);
								break;
							case 2:
								msg = string.Format("{0}: {1} {2}.", ErrorMessages.ERR_DHC_CATVAR_ERROR_2, ErrorMessages.ERR_DHC_CATVAR_ERROR_2_CONTENT, MAX_CAT_LEVEL);
								break;
							case 3:
								msg = string.Format("{0}: {1} {2}.", ErrorMessages.ERR_DHC_CATVAR_ERROR_3, ErrorMessages.ERR_DHC_CATVAR_ERROR_3_CONTENT, MAX_CAT_LEVEL);
								break;
						}
						spreadsheet.Header.Value = spreadsheet.Header.Value + string.Format("\n{0}", msg);
					}
				}
				// The see-errors note is appended once whenever the list is non-empty, even if no
				// code matched any variable.
				spreadsheet.Header.Value = spreadsheet.Header.Value + string.Format("\n({0})", ErrorMessages.ERR_DHC_SEEERRORSWARNINGS);
			}
		}// AddCatVarMsg()
	}
}
