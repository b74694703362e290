using System;
using System.Runtime.InteropServices;

namespace STABasicStatistics {
  // enums used in Basic Statistics

  public enum BasicStatisticsConstants {
    /// <summary>
    /// Values are the analysis codes the host expects, so they are fixed; gaps such as 2, 7, 12 and
    /// 15 are not used here and must not be filled by renumbering.
    /// </summary>
    scBasDescriptives = 0, // 'Descriptive statistics'
    scBasCorrelationMatrices = 1, // 'Correlation matrices'
    scBasIndependetTTestByGroups = 3, // 'Two-sample t-tests by grouping variable'
    scBasIndependetTTestByVariables = 4, // 'Two-sample t-tests by variables'
    scBasDependentTTest = 5, // 'Paired t-test'
    scBasSingleTTest = 6, // 'Single-sample t-test'
    scBasBreakdowns = 8, // 'Breakdown & one-way ANOVA'
    scBasFrequencies = 9, // 'Frequency tables'
    scBasTablesandBanners = 10, // 'One way tables/banners'
    scBasMultipleResponseTables = 11, // 'Multiple response tables'
    scBasProbabilityCalculator = 13, // 'Probability calculator'
    scBasOtherSignificanceTests = 14, // 'Distribution fitting'
    scBasUniqueCombinationBreakdown = 16, //'Cross breakdown'
      // named by the Stepwise Model Builder; not confirmed
      basBasicStatistics = scBasDescriptives,
      descriptiveStat = scBasDescriptives,
      frequencyTables = scBasFrequencies,
      crossTabulation = scBasTablesandBanners,
      tablesAndBanners = scBasTablesandBanners,
      // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
      BST_FREQUENCY_TABLES = scBasFrequencies,
      BST_DESCRIPTIVE_STATISTICS = scBasDescriptives,
      scBasFrequencyTables = scBasFrequencies,
      Descriptive = scBasDescriptives,
      bsBasicStatistics = 21,
      basicDescriptiveStatistics = scBasDescriptives,
      STA_CorrelationMatrices = scBasCorrelationMatrices,
      STA_Crosstabulation = scBasTablesandBanners,
      Analysis_Summary = 25,
      bscBreakdown = scBasBreakdowns,
      scBasCorrelations = scBasCorrelationMatrices,
      bsTablesAndBanners = scBasTablesandBanners,
      BSC_DESCRIPTIVESTATISTICS = scBasDescriptives,
      dmBasFrequencies = scBasFrequencies,
      statBasicBreakdownsAnova = scBasBreakdowns,
      statBasicDescriptiveStatistics = scBasDescriptives,
      statBasicCorrelationMatrices = scBasCorrelationMatrices,
      statBasicCrosstabulationTables = scBasTablesandBanners,
      basStatDescriptive = scBasDescriptives,
      BSC_Crosstabulation = scBasTablesandBanners,
      Basic_T_Test_Dependent = scBasDependentTTest,
      SA_TTest_IndependentSamples = scBasIndependetTTestByGroups,
      BsT_TestIndependentByVariables = scBasIndependetTTestByVariables,
      StaBasicStatisticsConstants_TTestSingleSamples = scBasSingleTTest,
  }

  /// <summary>
  /// Codes 0 to 43 name one statistic each, while values from 0x00100000 up are single flag bits
  /// meant to be OR-ed onto a statistic code, so the two ranges must never overlap.
  /// </summary>
  public enum BasicStatisticsIdentifier {
    // Single-variable moments
    scBasStatnameNoStatistic = 0,                           // no statistic for time/pie/scatter variable, full name: No Statistic
    scBasStatnameMean = 1,                                  // Mean, full name: Mean
    scBasStatnameSum = 2,                                   // Sum, full name: Sum
    scBasStatnameSum_unweighted = 3,                        // Sum, unweighted, full name: Sum, unweighted
    scBasStatnameSum_weighted = 4,                          // Sum, weighted, full name: Sum, weighted
    scBasStatnameVariance = 5,                              // Variance, full name: Variance
    scBasStatnameStdDeviation = 6,                          // Std.Dev., full name: Std.Dev.
    scBasStatnameCoefOfVar = 7,                             // CoefofVar - coefficient of variation, full name: Coef.of var.
    scBasStatnameStdErrOfMean = 8,                          // Std.Err.,  full name: Std.Err.
    /// <summary>
    /// The label text says "CI-" for the upper limit and "CI+" for the lower one; the host supplies
    /// these names, so keep them as they are.
    /// </summary>
    scBasStatnameCiOfMeanHi = 9,                            // MeanCIUp - Upper 95% conf.limit for mean, full name: Mean 95.0% CI-
    scBasStatnameCiOfMeanLo = 10,                           // MeanCILo - Lower 95% conf.limit for mean, full name: Mean 95.0% CI+
    scBasStatnameCiOfSdHi = 11,                             // SdCIUp - Upper 95% conf.limit for SD, full name: Std.Dev. 95.0% CI-
    scBasStatnameCiOfSdLo = 12,                             // SdCILo - Lower 95% conf.limit for SD, full name: Std.Dev. 95.0% CI+
    scBasStatnameSkewness = 13,                             // Skewness, full name: Skewness
    scBasStatnameStdErrOfSkewness = 14,                     // Std.Err.,  full name: Std.Err.
    scBasStatnameKurtosis = 15,                             // Kurtosis, full name: Kurtosis
    scBasStatnameStdErrOfKurtosis = 16,                     // Std.Err.,  full name: Std.Err.
    scBasStatnameMin = 17,                                  // Minimum, full name: Minimum
    scBasStatnameMax = 18,                                  // Maximum, full name: Maximum
    scBasStatnameRange = 19,                                // Range, full name: Range
    scBasStatnameValidN = 20,                               // N, full name: Valid N
    scBasStatnamePctValidObs = 21,                          // %, full name: Percent valid
    scBasStatnameSumOfWeights = 22,                         // N-mass=SumWeights, full name: N mass = SumOfWeights
    scBasStatnameTotalMass = 23,                            //not for output, full name: Total Mass
    /// <summary>
    /// FHidden keeps this member out of the exported type library listing but leaves its value
    /// usable.
    /// </summary>
    [field: TypeLibVar(TypeLibVarFlags.FHidden)]
    scBasStatnameSS2 = 24,                                  //internal use, full name: SS2.

    // Multiple-variable statistics
    scBasStatnameCorrelation = 25,                          // Correlation, full name: Correlation
    scBasStatnameCovariance = 26,                           // Covariance, full name: Covariance

    // Normal test
    scBasStatnameGrubbsStatistic = 27,                      // Grubbs Z Statistic, full name: Grubbs Statistic
    /// <summary>
    /// Grubbs results come as a pair, statistic then probability, at 27 and 28.
    /// </summary>
    scBasStatnameGrubbsPvalue = 28,                         // Probability - ASTA original 2-ttails prob, full name: Grubbs Probability

    // Location parameters
    scBasStatnameHarmonicMean = 29,                         // Harmonic mean, full name: Harmonic mean
    scBasStatnameGeometricMean = 30,                        // Geometric mean, full name: Geometric mean
    scBasStatnameTrimmedMean = 31,                          // Trimmed mean, 5% trimmed, full name: Trimmed mean
    scBasStatnameWinsorizedMean = 32,                       // Winsorized mean, 5% winsorized, full name: Winsorized mean
    scBasStatnameMedian = 33,                               // Median, full name: Median
    scBasStatnameMode = 34,                                 // Mode, full name: Mode
    scBasStatnameModeFrequency = 35,                        // Frequency, full name: Mode frequency
    scBasStatnameQuartile25 = 36,                           // Quartile 25, full name: 25% Quartile
    scBasStatnameQuartile75 = 37,                           // Quartile 75, full name: 75% Quartile
    scBasStatnameQuartileRange = 38,                        // Quartile range, full name: Quartile range
    /// <summary>
    /// The generic names Percentile1 and Percentile2 carry the 90% and 10% labels; the level is in
    /// the label only.
    /// </summary>
    scBasStatnamePercentile1 = 39,                          // Percentile 1, full name: 90% Percentile
    scBasStatnamePercentile2 = 40,                          // Percentile 2, full name: 10% Percentile
    scBasStatnameCaseCount = 41,                            // Cases count, full name: Count

    // General percentile
    scBasStatnameGeneralPercentile = 42,                    // General percentile (x) value, full name: x-percentile

    // Frequency-related statistics: Count number of distinct
    scBasStatnameCountDistinct = 43,                        // Count number of distinct, full name: Number of Distinct
        
    /// <summary>
    /// 0x00100000 is bit 20, above every plain code (the highest is 43), so OR-ing it onto a code
    /// such as Mean (1) gives 0x00100001 and the base code can still be recovered by masking.
    /// </summary>
    scBasStatnameAltBit = 0x00100000, // alternative estimator: bit indicating if alt version has been enabled (will be ignored in production -- ASTA UI will flag this)
                                      // Bit position is based on the first un-occupied bit position in BasicStats::StatisticsIdentifierFlag enum

    [field: TypeLibVar(TypeLibVarFlags.FHidden)]
    scBasStatnameUsingNnotW = 0x00200000,                   // new version of scBasStatnameSS2. Needed for POM module.  Also hiding.
    // Bit position is based on the first un-occupied bit position in BasicStats::StatisticsIdentifierFlag enum
  }
}
