/*
 * Descriptive-statistics settings for the in-database node, built on DescriptivesSpecifications.
 * It hides many inherited options from XML and counts the selected statistics from the same flags
 * that produce the list of percentile fractions. Both SelectedPercentileStats and
 * SelectedPercentileBoundaryValues follow the order median, then lower and upper quartiles, then
 * any percentile boundaries. Skewness and kurtosis are marked as two-pass statistics, and the
 * first variable list is reported as continuous.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel
{
	[ComVisible(true),
	Guid("c9e2a38d-3d45-11d4-9ff4-00c04fa0d540"),
	ClassInterface(ClassInterfaceType.None)]
	public class InDBDescriptivesSpecs : AlreRen.DataMinerNodes.ViewModel.Descriptives.DescriptivesSpecifications, IInDBDescriptivesSpecifications
	{
		#region Should Serialize ET
		/// <summary>
		/// Each override returns false, and XmlSerializer leaves out a member X when
		/// ShouldSerializeX is false, so these inherited options are not written to this node's
		/// XML.
		/// </summary>
		public override bool ShouldSerializePairwiseDeletionOfMD()
		{
			return false;
		}

		public override bool ShouldSerializeWghtdMomnts()
		{
			return false;
		}

		public override bool ShouldSerializePercentValidObs()
		{
			return false;
		}

		public override bool ShouldSerializeMode()
		{
			return false;
		}

		public override bool ShouldSerializeGMean()
		{
			return false;
		}

		public override bool ShouldSerializeHMean()
		{
			return false;
		}

		public override bool ShouldSerializeCIforSampleSD()
		{
			return false;
		}

		public override bool ShouldSerializeIntervalForSampleSD()
		{
			return false;
		}

		public override bool ShouldSerializeCoeffVariation()
		{
			return false;
		}

		public override bool ShouldSerializeStdErrMean()
		{
			return false;
		}

		public override bool ShouldSerializeConfLimitsforMeans()
		{
			return false;
		}

		public override bool ShouldSerializeLimitsForMeans()
		{
			return false;
		}

		public override bool ShouldSerializeStdErrSkewness()
		{
			return false;
		}

		public override bool ShouldSerializeStdErrKurtosis()
		{
			return false;
		}

		public override bool ShouldSerializeRange()
		{
			return false;
		}

		public override bool ShouldSerializeQuartileRange()
		{
			return false;
		}

		public override bool ShouldSerializeCompoundGraphs1()
		{
			return false;
		}

		public override bool ShouldSerializeCompoundGraphs2()
		{
			return false;
		}

		public override bool ShouldSerializeFrequencyTables()
		{
			return false;
		}

		public override bool ShouldSerializeHistograms()
		{
			return false;
		}

		public override bool ShouldSerializeBoxWhiskerPlot()
		{
			return false;
		}

		public override bool ShouldSerializeGraphicalSummary()
		{
			return false;
		}

		public override bool ShouldSerializeTrimmedMean()
		{
			return false;
		}

		public override bool ShouldSerializeTMeanPercentCases()
		{
			return false;
		}

		public override bool ShouldSerializeWinsorizedMean()
		{
			return false;
		}

		public override bool ShouldSerializeWMeanPercentCases()
		{
			return false;
		}

		public override bool ShouldSerializeGrubbsTest()
		{
			return false;
		}

		public override bool ShouldSerializeUseNumberofIntervals()
		{
			return false;
		}

		public override bool ShouldSerializeNumberofIntervals()
		{
			return false;
		}

		public override bool ShouldSerializeNormalExpectedFrequencies()
		{
			return false;
		}

		public override bool ShouldSerializeKolmogorov_Lilliefors()
		{
			return false;
		}

		public override bool ShouldSerializeShapiro_Wilks()
		{
			return false;
		}

		public override bool ShouldSerializeCompressedStemAndLeaf()
		{
			return false;
		}

		public override bool ShouldSerializeStemLeafPlot()
		{
			return false;
		}

		public override bool ShouldSerializeNormalProbPlot()
		{
			return false;
		}

		public override bool ShouldSerializeHalfNormalProbPlot()
		{
			return false;
		}

		public override bool ShouldSerializeDetrendedNormalProbPlot()
		{
			return false;
		}

		public override bool ShouldSerializeDisplayLongVariableNames()
		{
			return false;
		}

		public override bool ShouldSerializeExtendedPrecisionCalculations()
		{
			return false;
		}

		public override bool ShouldSerializeBoxWhisker_Median_Quartiles_Range()
		{
			return false;
		}

		public override bool ShouldSerializeBoxWhisker_Mean_SE_SD()
		{
			return false;
		}

		public override bool ShouldSerializeBoxWhisker_Mean_SD()
		{
			return false;
		}

		public override bool ShouldSerializeBoxWhisker_Mean_SE()
		{
			return false;
		}

		public override bool ShouldSerializeTwoDScatterplots()
		{
			return false;
		}

		public override bool ShouldSerializeTwoDScatterplotsWithNames()
		{
			return false;
		}

		public override bool ShouldSerializeThreeDScatterplots()
		{
			return false;
		}

		public override bool ShouldSerializeThreeDScatterplotsWithNames()
		{
			return false;
		}

		public override bool ShouldSerializeSurfaceplots()
		{
			return false;
		}

		public override bool ShouldSerializeScatterplotMatrix()
		{
			return false;
		}

		public override bool ShouldSerializeThreeDHistogramsAndBivariateDistributions()
		{
			return false;
		}

		public override bool ShouldSerializeCategorizedBoxWhiskerplots()
		{
			return false;
		}

		public override bool ShouldSerializeCategorizedMeansplots()
		{
			return false;
		}

		public override bool ShouldSerializeConfidenceIntervalForMeansPlot()
		{
			return false;
		}

		public override bool ShouldSerializeCategorizedHistogramsplots()
		{
			return false;
		}

		public override bool ShouldSerializeCategorizedNormalProbabilityplots()
		{
			return false;
		}

		public override bool ShouldSerializeCategorizedHalfNormalProbabilityplots()
		{
			return false;
		}

		public override bool ShouldSerializeCategorizedDetrendedNormalProbabilityplots()
		{
			return false;
		}

		public override bool ShouldSerializeCategorizedScatterplots()
		{
			return false;
		}
		#endregion

		public int SelectedSimpleStats()
		{
			// Each selected flag adds one and MinMax counts as two; with ValidN, Mean and MinMax
			// set, the count is 1 + 1 + 2 = 4.
			return System.Convert.ToInt32(ValidN) + System.Convert.ToInt32(Mean) + System.Convert.ToInt32(Sum) + System.Convert.ToInt32(STDV) +
				System.Convert.ToInt32(Variance) + System.Convert.ToInt32(Skewness) + System.Convert.ToInt32(Kurtosis) + (MinMax ? 2 : 0);
		}

		public int SelectedSimpleStatsComputedInOnePass
		{
			get
			{
				// Gives the same count as SelectedSimpleStats but leaves out Skewness and Kurtosis
				// whenever ComputeSkewnessAndKurtosisInTwoPasses is true, which it always is in
				// this class; with ValidN, Skewness and Kurtosis set, the result is 1.
				return System.Convert.ToInt32(ValidN) + System.Convert.ToInt32(Mean) + System.Convert.ToInt32(Sum) + System.Convert.ToInt32(STDV) +
				System.Convert.ToInt32(Variance) + (ComputeSkewnessAndKurtosisInTwoPasses() ? 0 : System.Convert.ToInt32(Skewness)) + (ComputeSkewnessAndKurtosisInTwoPasses() ? 0 : System.Convert.ToInt32(Kurtosis)) + (MinMax ? 2 : 0);
			}
		}

		public int SelectedPercentileBoundaries()
		{
			int totalSelected = 0;
			// Counts only the boundaries from the PercentileBoundaries option, since median and
			// quartiles are added in SelectedPercentileStats; the count matches the values
			// SelectedPercentileBoundaryValues adds for the same option.
			if (PercentileBoundaries)
			{
				switch (PercentileBoundariesType)
				{
					case PercentileOptions.TwoBoundaries:
						totalSelected += 2;
						break;
					case PercentileOptions.ListOfBoundaries:
						// The list is split on single spaces and empty pieces from repeated spaces
						// are skipped; the break leaves the foreach at the first piece that does
						// not parse, so "10 x 90" counts 1.
						foreach (string boundary in PercentileBoundaryList.Split(' '))
						{
							if (boundary != string.Empty)
							{
								double number;
								if (!double.TryParse(boundary, out number))
								{
									break;
								}
								totalSelected++;
							}
						}
						break;
					case PercentileOptions.Intervals:
						// The range is cut into PercentileIntervals equal parts and each inner cut
						// is counted: with 4 intervals the step is 25 and j runs from 1 to 3 for
						// 25, 50 and 75, giving 3. Fewer than 2 intervals adds nothing.
						if (PercentileIntervals >= 2)
						{
							double currentPercentileValue = 100.0 / PercentileIntervals;
							for (int j = 1; (currentPercentileValue * j) < 100; j++)
							{
								totalSelected++;
							}
						}
						break;
				}
			}
			return totalSelected;
		}

		public List<double> SelectedPercentileBoundaryValues()
		{
			List<double> boundaryValues = new List<double>();
			// Values are added in the order median, quartiles, boundaries, each as a fraction of
			// 1, so the list lines up with the counts above.
			if (Median)
			{
				boundaryValues.Add(0.5);
			}
			if (LowerUpperQuartiles)
			{
				boundaryValues.Add(0.25);
				boundaryValues.Add(0.75);
			}
			if (PercentileBoundaries)
			{
				switch (PercentileBoundariesType)
				{
					case PercentileOptions.TwoBoundaries:
						// Percentages become fractions, so a FirstPercentile of 10 gives 0.1.
						boundaryValues.Add(FirstPercentile * 0.01);
						boundaryValues.Add(SecondPercentile * 0.01);
						break;
					case PercentileOptions.ListOfBoundaries:
						foreach (string boundary in PercentileBoundaryList.Split(' '))
						{
							if (boundary != string.Empty)
							{
								double number;
								if (!double.TryParse(boundary, out number))
								{
									break;
								}
								// Parsing and stopping follow SelectedPercentileBoundaries
								// exactly, so "10 x 90" yields only 0.1.
								boundaryValues.Add(number * 0.01);
							}
						}
						break;
					case PercentileOptions.Intervals:
						if (PercentileIntervals >= 2)
						{
							double currentPercentileValue = 100.0 / PercentileIntervals;
							for (int j = 1; (currentPercentileValue * j) < 100; j++)
							{
								// With 4 intervals this adds 0.25, 0.5 and 0.75.
								boundaryValues.Add(currentPercentileValue * j * 0.01);
							}
						}
						break;
				}
			}
			return boundaryValues;
		}

		public int SelectedPercentileStats()
		{
			// Median adds one and the quartiles two, so median plus quartiles plus a two-boundary
			// option gives 1 + 2 + 2 = 5.
			return System.Convert.ToInt32(Median) + (LowerUpperQuartiles ? 2 : 0) + SelectedPercentileBoundaries();
		}

		public int SelectedStats()
		{
			// Total of simple and percentile statistics; it counts Skewness and Kurtosis even
			// though SelectedSimpleStatsComputedInOnePass leaves them out.
			return SelectedSimpleStats() + SelectedPercentileStats();
		}

		public int GetMedianColumnID()
		{
			// Counts the selected ValidN, Mean and Sum flags, the only ones this method checks;
			// with ValidN and Sum set it returns 2.
			int medianColumnID = 0;
			if (ValidN)
			{
				medianColumnID++;
			}
			if (Mean)
			{
				medianColumnID++;
			}
			if (Sum)
			{
				medianColumnID++;
			}
			return medianColumnID;
		}

		[XmlIgnore]
		public Descriptives.Statistics InDBStatFlags
		{
			get { return Statistics; }
			set {
				// Replacing the whole Statistics value raises a change notice for each listed flag
				// name and for SummaryStatistics, so views bound to those names read them again.
				Statistics = value;
				OnPropertyChanged("ValidN");
				OnPropertyChanged("Mean");
				OnPropertyChanged("Sum");
				OnPropertyChanged("Median");
				OnPropertyChanged("STDV");
				OnPropertyChanged("Variance");
				OnPropertyChanged("Skewness");
				OnPropertyChanged("Kurtosis");
				OnPropertyChanged("MinMax");
				OnPropertyChanged("LowerUpperQuartiles");
				OnPropertyChanged("PercentileBoundaries");
				OnPropertyChanged("SummaryStatistics");
			}
		}

		public override global::STATISTICA.MeasurementType getFirstVariableMeasureType()
		{
			return global::STATISTICA.MeasurementType.mtContinuous;
		}

		public override bool ComputeSkewnessAndKurtosisInTwoPasses()
		{
			// Always true here, which makes SelectedSimpleStatsComputedInOnePass drop Skewness and
			// Kurtosis.
			return true;
		}
	}
}
