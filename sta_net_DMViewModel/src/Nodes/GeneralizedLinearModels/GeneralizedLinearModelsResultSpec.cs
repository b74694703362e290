/*
 * Holds the result options of a generalized linear model node: many on/off flags plus a few
 * numbers, such as the significance level, two confidence values, a group count and a histogram
 * bin count. Each option lives in a private field whose initializer is its default. Except for
 * PMML4_2IsVisible, each setter stores the value and then calls OnPropertyChanged with the
 * property's own name so bound views refresh. Two groups are coupled: PearsonChiSqu with Deviance,
 * and Analysis with CrossVal and Both; in each, setting one true clears the others through their
 * setters. ShouldSerialize overrides and XmlIgnore decide which inherited and local options reach
 * saved XML. The three cell-mean plot-variable lists fall back to the first variable list of the
 * GLZCustomDesign held in ParametersObject when nothing has been chosen.
 */
using System.Windows;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels
{
    /// <summary>
    /// A new instance starts with these options on: summary of effects, estimates, m_bVCMatrix,
    /// cell statistics, the analysis sample, Pearson chi-square, basic residuals and the
    /// predicted-values spreadsheet. The unweighted and predicted cell-mean tables with their
    /// margin tables, the weighted plot and standard errors are also on. Every other switch starts
    /// off.
    /// </summary>
    public class GeneralizedLinearModelsResultSpec : Results
    {
        #region Fileds
        /// <summary>
        /// These four start true, so a fresh spec reports them without the user turning them on.
        /// Their properties are plain flags with no coupling to other options.
        /// </summary>
        bool m_bSummaryofAllEffects = true;
        bool m_bEstimates = true;
        bool m_bVCMatrix = true;
        bool m_bCellStatistics = true;

        /// <summary>
        /// The model-building, likelihood-ratio test, matrix, design-term, interval and iteration
        /// switches below all start false and are independent on/off flags.
        /// </summary>
        private bool m_bModelBuilding = false;
        bool m_bType1LRTest = false;
        bool m_bType3LRTest = false;
        /// <summary>
        /// Correlation Matrix of estimates
        /// </summary>
        bool m_bCorrMatrix = false;
        bool m_bDesignTerm = false;
        bool m_bConfIntervals = false;
        bool m_bIterResults = false;
        /// <summary>
        /// m_bAnalysis, m_bCrossVal and m_bBoth are kept with at most one true by their setters;
        /// the analysis sample is the one selected at start.
        /// </summary>
        bool m_bAnalysis = true;
        bool m_bCrossVal = false;
        bool m_bBoth = false;

        /// <summary>
        /// The goodness-of-fit, aggregation, overdispersion and observation-statistics flags below
        /// start false and have no coupling, apart from m_bDeviance, which pairs with
        /// m_bPearsonChiSqu.
        /// </summary>
        bool m_bGoodnessOfFit = false;
        bool m_bRawData = false;
        bool m_bAggregation = false;
        bool m_bAggregationData = false;
        bool m_bOverdispersion = false;
        bool m_bDeviance = false;
        bool m_bStdResiduals = false;
        bool m_bOtherObsStats = false;
        bool m_bClassificationOfCasesAndOddsRatio = false;
        bool m_bLiftChart = false;
        bool m_bROCCurve = false;
        bool m_bPredAndResidual = false;
        bool m_bResiduals = false;
        bool m_bObsPred = false;
        bool m_bObservedvalues = false;
        bool m_bObsResidual = false;
        bool m_bPearsonResid = false;
        bool m_bResAndCaseNo = false;
        bool m_bPPlotofObs = false;
        bool m_bPPlotoResid = false;
        /// <summary>
        /// Read and written through HLGroups; the value starts at 10 and the setter stores any int
        /// as given.
        /// </summary>
        int m_iHLGroups = 10;
        /// <summary>
        /// Exposed as SignLev; stored as a fraction, default 0.05, with no range check in the
        /// setter.
        /// </summary>
        double m_dSignLev = 0.05;
        /// <summary>
        /// This is a double and holds a percentage such as 95. ConfLimit binds
        /// to it. The separate int field m_iConfLev backs ConfLev.
        /// </summary>
        double m_dConfLimit = 95;
        /// <summary>
        /// Paired with m_bDeviance so that at most one of the two is true; the defaults select this
        /// one.
        /// </summary>
        bool m_bPearsonChiSqu = true;
        int m_iConfLev = 95;
        /// <summary>
        /// Backs NumberOfCategoriesForHistograms rather than a property named after the field;
        /// default 12.
        /// </summary>
        int m_iBinNumber = 12;
        bool m_bBasicResidual = true;
        bool m_bSpreadSheetPredictedValues = true;

        /// <summary>
        /// Flags for paired diagnostic plots of predicted, observed, residual, leverage, difference
        /// and Cook's D values; all start false and are set one by one, with no coupling.
        /// </summary>
        bool m_bPredAnPResid = false;
        bool m_bPredAndDResids = false;
        bool m_bObsAndPResids = false;
        bool m_bObsAndDResids = false;
        bool m_bResAndPResids = false;
        bool m_bResAndDResids = false;
        bool m_bPredAndLeverage = false;
        bool m_bPredAndUwgtLev = false;
        bool m_bPredAndDiffXSquare = false;
        bool m_bLevAndDiffXSquare = false;
        bool m_bPredamdDiffDev = false;
        bool m_bLevAndDiffDev = false;
        bool m_bPredAndCookD = false;
        bool m_bLevAndCookD = false;
        /// <summary>
        /// Read and written through MeansCategoricalFactorIndex; starts at 0.
        /// </summary>
        int m_iCategoricalFactorIndex = 0;
        /// <summary>
        /// Property names in the cell-mean region differ from these fields in case and wording.
        /// ObservedUnweightedPlot backs m_bObservedUnWeightPlot, Observedweighted backs
        /// m_bObservedWeighted and ObservedweightedPlot backs m_bObservedWeightedPlot, so match
        /// them by the getter body, not by name.
        /// </summary>
        bool m_bObservedUnWeightPlot = false;
        bool m_bObservedWeighted = false;
        bool m_bAllMarginTablesWeighted = false;
        bool m_bObservedUnweighted = true;
        bool m_bAllMarginTablesUnWeighted = true;
        bool m_bObservedWeightedPlot = true;
        bool m_bPredictedPlot = false;
        bool m_bPredicted = true;
        bool m_bAllMarginTablesPredicted = true;
        bool m_bShowStdError = true;
        bool m_bStackedHist = false;

        /// <summary>
        /// Each display object is created along with the spec, so its property returns a non-null
        /// value until a caller assigns null.
        /// </summary>
        TextDisplay m_ObservedWeightPlotVariableDisplay = new TextDisplay();
        TextDisplay m_ObservedUnWeightPlotDisplay = new TextDisplay();
        TextDisplay m_ObservedPredictedPlotDisplay = new TextDisplay();
        /// <summary>
        /// Explicit plot-variable selections. While one of these is null or empty, the matching
        /// getter derives a list from the quick specification instead.
        /// </summary>
        string[] m_ObservedWeightPlotVariable;
        string[] m_ObservedUnWeightPlotVariable;
        string[] m_ObservedPredictedPlotVariable;
        /// <summary>
        /// Backs CodeGeneratorScore and starts off; m_bScaledEstimates below likewise starts off
        /// and backs ScaledEstimates.
        /// </summary>
        bool m_bCodeGeneratorScore = false;
        private bool m_bScaledEstimates = false;

        #endregion

        #region Properties

        /// <summary>
        /// Computed on every read and marked XmlIgnore, so it is never saved; it reflects whatever
        /// ParametersObject holds at the moment of the call.
        /// </summary>
        [XmlIgnore]
        public GeneralizedLinearModelsSpecs QuickSpecification 
        {
            get
            {
                // Only a GLZCustomDesign supplies a result, its Specifications. A null
                // ParametersObject, or one of any other type, yields null, so callers must check
                // before dereferencing.
                if (ParametersObject != null && ParametersObject is GLZCustomDesign)
                {
                    if (ParametersObject == null) return null;
                    return (ParametersObject as GLZCustomDesign).Specifications;
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion

        #region ShouldSerialize properties
        /// <summary>
        /// These overrides follow the ShouldSerialize&lt;Name&gt; pattern that XmlSerializer
        /// consults. Because each returns a constant false, the named inherited options are left
        /// out of the saved XML whatever their values.
        /// </summary>
        public override bool ShouldSerializeSummary()
        {
            return false;
        }
        public override bool ShouldSerializeRiskEstimate()
        {
            return false;
        }
        public override bool ShouldSerializeBargraphOfPredictorImportance()
        {
            return false;
        }
        public override bool ShouldSerializePredictorImportance()
        {
            return false;
        }
        public override bool ShouldSerializeTreeGraphs()
        {
            return false;
        }
        public override bool ShouldSerializeTreeStructures()
        {
            return false;
        }
        public override bool ShouldSerializeStartTree()
        {
            return false;
        }
        public override bool ShouldSerializeEndTree()
        {
            return false;
        }
        public override bool ShouldSerializeAnalysisDataSet()
        {
            return false;
        }
        public override bool ShouldSerializeAllSamples()
        {
            return false;
        }
        public override bool ShouldSerializeTestDataSet()
        {
            return false;
        }

        /// <summary>
        /// The prediction data set option is likewise never written, so on load it keeps the value
        /// a new instance starts with.
        /// </summary>
        public override bool ShouldSerializePredictionDataSet()
        {
            return false;
        }

        /// <summary>
        /// For the five residual-plot options the property itself decides: each is written only
        /// while it is true. A false one is absent from the XML and, on load, keeps the value a
        /// freshly constructed object has.
        /// </summary>
        public override bool ShouldSerializePredictedVsResidual()
        {
            return PredictedVsResidual;
        }

        public override bool ShouldSerializeObservedVsPredicted()
        {
            return ObservedVsPredicted;
        }

        public override bool ShouldSerializeObservedVsResidual()
        {
            return ObservedVsResidual;
        }

        public override bool ShouldSerializeProbabilityPlotOfResiduals()
        {
            return ProbabilityPlotOfResiduals;
        }

        public override bool ShouldSerializeHistogramOfResiduals()
        {
            return HistogramOfResiduals;
        }
        #endregion

        #region Binding properties - Model settings
        /// <summary>
        /// Stores the level as given. Like every setter here, it raises OnPropertyChanged with a
        /// string literal that must equal the property name, so renaming a property means updating
        /// that string too.
        /// </summary>
        public double SignLev
        {
            get { return m_dSignLev; }
            set
            {
                m_dSignLev = value;
                OnPropertyChanged("SignLev");
            }
        }

        /// <summary>
        /// Nothing here converts or clamps the value, so it stays on the percentage scale it was
        /// set in.
        /// </summary>
        public double ConfLimit
        {
            get { return m_dConfLimit; }
            set
            {
                m_dConfLimit = value;
                OnPropertyChanged("ConfLimit");
            }
        }

        public bool ModelBuilding
        {
            get
            {
                return m_bModelBuilding;
            }
            set
            {
                m_bModelBuilding = value;
                OnPropertyChanged("ModelBuilding");
            }
        }

        /// <summary>
        /// Starts true and only raises its own notification; no other option reads or changes it in
        /// this class.
        /// </summary>
        public bool SummaryofAllEffects
        {
            get { return m_bSummaryofAllEffects; }
            set
            {
                m_bSummaryofAllEffects = value;
                OnPropertyChanged("SummaryofAllEffects");
            }
        }

        public bool Type1LRTest
        {
            get
            {
                return m_bType1LRTest;
            }
            set
            {
                m_bType1LRTest = value;
                OnPropertyChanged("Type1LRTest");
            }
        }

        public bool Type3LRTest
        {
            get
            {
                return m_bType3LRTest;
            }
            set
            {
                m_bType3LRTest = value;
                OnPropertyChanged("Type3LRTest");
            }
        }

        public bool Estimates
        {
            get { return m_bEstimates; }
            set
            {
                m_bEstimates = value;
                OnPropertyChanged("Estimates");
            }
        }

        public bool VCMatrix
        {
            get { return m_bVCMatrix; }
            set
            {
                m_bVCMatrix = value;
                OnPropertyChanged("VCMatrix");
            }
        }

        public bool CellStatistics
        {
            get { return m_bCellStatistics; }
            set
            {
                m_bCellStatistics = value;
                OnPropertyChanged("CellStatistics");
            }
        }

        public bool CorrMatrix
        {
            get
            {
                return m_bCorrMatrix;
            }
            set
            {
                m_bCorrMatrix = value;
                OnPropertyChanged("CorrMatrix");
            }
        }

        public bool DesignTerm
        {
            get
            {
                return m_bDesignTerm;
            }
            set
            {
                m_bDesignTerm = value;
                OnPropertyChanged("DesignTerm");
            }
        }
        public bool ConfIntervals
        {
            get
            {
                return m_bConfIntervals;
            }
            set
            {
                m_bConfIntervals = value;
                OnPropertyChanged("ConfIntervals");
            }
        }
        public bool IterResults
        {
            get
            {
                return m_bIterResults;
            }
            set
            {
                m_bIterResults = value;
                OnPropertyChanged("IterResults");
            }
        }
        #endregion
 

        #region Binding properties - Goodness of fit
        /// <summary>
        /// Turning this flag on or off does not change RawData, Aggregation or the other
        /// goodness-of-fit flags; each one is set on its own.
        /// </summary>
        public bool GoodnessOfFit 
        {
            get
            {
                return m_bGoodnessOfFit;
            }
            set
            {
                m_bGoodnessOfFit = value;
                OnPropertyChanged("GoodnessOfFit");
            }
        }
       
        public bool RawData
        {
            get
            {
                return m_bRawData;
            }
            set
            {
                m_bRawData = value;
                OnPropertyChanged("RawData");
            }
        }
        public bool Aggregation
        {
            get
            {
                return m_bAggregation;
            }
            set
            {
                m_bAggregation = value;
                OnPropertyChanged("Aggregation");
            }
        }
        public bool AggregationData
        {
            get
            {
                return m_bAggregationData;
            }
            set
            {
                m_bAggregationData = value;
                OnPropertyChanged("AggregationData");
            }
        }
        public bool Overdispersion
        {
            get
            {
                return m_bOverdispersion;
            }
            set
            {
                m_bOverdispersion = value;
                OnPropertyChanged("Overdispersion");
            }
        }
        /// <summary>
        /// pearson chi sq
        /// </summary>
        public bool PearsonChiSqu
        {
            get
            {
                return m_bPearsonChiSqu;
            }
            set
            {
                // Turning this on first clears Deviance through its setter. Because that call
                // passes false, Deviance skips its own clearing branch and does not call back
                // here, so there is no recursion. Turning it off leaves Deviance untouched, so
                // both flags can end up false.
                if (value)
                    Deviance = false;

                // The field is assigned only after Deviance has been cleared, and both names are
                // raised afterwards, so a view bound to either one reads the settled pair.
                m_bPearsonChiSqu = value;
                OnPropertyChanged("PearsonChiSqu");
                OnPropertyChanged("Deviance");
            }
        }
        public bool Deviance
        {
            get
            {
                return m_bDeviance;
            }
            set
            {
                // Mirror of PearsonChiSqu. Trace from the defaults: Deviance = true calls
                // PearsonChiSqu = false, which stores false and raises both names while
                // m_bDeviance is still false. Then m_bDeviance becomes true and both names are
                // raised again with the final values.
                if (value)
                    PearsonChiSqu = false;

                m_bDeviance = value;
                OnPropertyChanged("Deviance");
                OnPropertyChanged("PearsonChiSqu");
            }
        }

        /// <summary>
        /// Starts at 10 groups. The setter accepts any int, zero or negative included, and stores
        /// it unchanged.
        /// </summary>
        public int HLGroups
        {
            get
            {
                return m_iHLGroups;
            }
            set
            {
                m_iHLGroups = value;
                OnPropertyChanged("HLGroups");
            }
        }
        public bool Analysis
        {
            get
            {
                return m_bAnalysis;
            }
            set
            {
                // Selecting the analysis sample clears CrossVal and Both through their setters.
                // Each is passed false, which skips its own clearing branch, so the three setters
                // never recurse into one another.
                if (value)
                {
                    CrossVal = false;
                    Both = false;
                }
                // The nested setters raised all three names while m_bAnalysis still held its old
                // value, so this final round of notifications is what lets bindings see the end
                // state. Setting false clears only this flag and can leave none of the three
                // selected.
                m_bAnalysis = value;
                OnPropertyChanged("Analysis");
                OnPropertyChanged("CrossVal");
                OnPropertyChanged("Both");
            }
        }
        public bool CrossVal
        {
            get
            {
                return m_bCrossVal;
            }
            set
            {
                // Same rule as Analysis. Trace from the defaults (Analysis true): CrossVal = true
                // calls Analysis = false and Both = false, then stores true, leaving CrossVal as
                // the only one set.
                if (value)
                {
                    Analysis = false;
                    Both = false;
                }

                m_bCrossVal = value;
                OnPropertyChanged("Analysis");
                OnPropertyChanged("CrossVal");
                OnPropertyChanged("Both");
            }
        }
        public bool Both
        {
            get
            {
                return m_bBoth;
            }
            set
            {
                // Choosing Both does not turn Analysis or CrossVal on; it is a third exclusive
                // choice, cleared whenever either of the others is set true.
                if (value)
                {
                    Analysis = false;
                    CrossVal = false;
                }

                m_bBoth = value;
                OnPropertyChanged("Analysis");
                OnPropertyChanged("CrossVal");
                OnPropertyChanged("Both");
            }
        }
        #endregion

        #region Binding properties - Residual/Predicted
        public bool BasicResidual
        {
            get
            {
                return m_bBasicResidual;
            }
            set
            {
                m_bBasicResidual = value;
                OnPropertyChanged("BasicResidual");
            }
        }
        /// <summary>
        /// Starts true together with BasicResidual; neither setter affects the other residual or
        /// prediction flags.
        /// </summary>
        public bool SpreadSheetPredictedValues
        {
            get
            {
                return m_bSpreadSheetPredictedValues;
            }
            set
            {
                m_bSpreadSheetPredictedValues = value;
                OnPropertyChanged("SpreadSheetPredictedValues");
            }
        }
        public bool StdResiduals
        {
            get
            {
                return m_bStdResiduals;
            }
            set
            {
                m_bStdResiduals = value;
                OnPropertyChanged("StdResiduals");
            }
        }
        public bool OtherObsStats
        {
            get
            {
                return m_bOtherObsStats;
            }
            set
            {
                m_bOtherObsStats = value;
                OnPropertyChanged("OtherObsStats");
            }
        }
        public bool ClassificationOfCasesAndOddsRatio
        {
            get
            {
                return m_bClassificationOfCasesAndOddsRatio;
            }
            set
            {
                m_bClassificationOfCasesAndOddsRatio = value;
                OnPropertyChanged("ClassificationOfCasesAndOddsRatio");
            }
        }
        public bool LiftChart
        {
            get
            {
                return m_bLiftChart;
            }
            set
            {
                m_bLiftChart = value;
                OnPropertyChanged("LiftChart");
            }
        }
        public bool ROCCurve
        {
            get
            {
                return m_bROCCurve;
            }
            set
            {
                m_bROCCurve = value;
                OnPropertyChanged("ROCCurve");
            }
        }
        #endregion

        #region Binding properties - General diagnostic residual
        /// <summary>
        /// The flags in this region are independent plain switches; any combination of them may be
        /// true at once.
        /// </summary>
        public bool PredAndResidual
        {
            get
            {
                return m_bPredAndResidual;
            }
            set
            {
                m_bPredAndResidual = value;
                OnPropertyChanged("PredAndResidual");
            }
        }
        public bool Residuals
        {
            get
            {
                return m_bResiduals;
            }
            set
            {
                m_bResiduals = value;
                OnPropertyChanged("Residuals");
            }
        }
        public bool ObsPred
        {
            get
            {
                return m_bObsPred;
            }
            set
            {
                m_bObsPred = value;
                OnPropertyChanged("ObsPred");
            }
        }
        public bool Observedvalues
        {
            get
            {
                return m_bObservedvalues;
            }
            set
            {
                m_bObservedvalues = value;
                OnPropertyChanged("Observedvalues");
            }
        }
        public bool ObsResidual
        {
            get
            {
                return m_bObsResidual;
            }
            set
            {
                m_bObsResidual = value;
                OnPropertyChanged("ObsResidual");
            }
        }
        public bool PearsonResid
        {
            get
            {
                return m_bPearsonResid;
            }
            set
            {
                m_bPearsonResid = value;
                OnPropertyChanged("PearsonResid");
            }
        }
        public bool ResAndCaseNo
        {
            get
            {
                return m_bResAndCaseNo;
            }
            set
            {
                m_bResAndCaseNo = value;
                OnPropertyChanged("ResAndCaseNo");
            }
        }
        public bool PPlotofObs
        {
            get
            {
                return m_bPPlotofObs;
            }
            set
            {
                m_bPPlotofObs = value;
                OnPropertyChanged("PPlotofObs");
            }
        }
        public bool PPlotoResid
        {
            get
            {
                return m_bPPlotoResid;
            }
            set
            {
                m_bPPlotoResid = value;
                OnPropertyChanged("PPlotoResid");
            }
        }
        /// <summary>
        /// Integer value stored in m_iConfLev, starting at 95. Setting it raises no notification
        /// for ConfLimit, and setting ConfLimit raises none for this.
        /// </summary>
        public int ConfLev
        {
            get { return m_iConfLev; }
            set
            {
                m_iConfLev = value;
                OnPropertyChanged("ConfLev");
            }
        }
        /// <summary>
        /// Reads and writes m_iBinNumber; the default of 12 is stored as given, with no lower bound
        /// check.
        /// </summary>
        public int NumberOfCategoriesForHistograms
        {
            get
            {
                return m_iBinNumber;
            }
            set
            {
                m_iBinNumber = value;
                OnPropertyChanged("NumberOfCategoriesForHistograms");
            }
        }

        /// <summary>
        /// Like the other paired-plot flags below, this starts false and changes only its own field
        /// and notification.
        /// </summary>
        public bool PredAnPResid
        {
            get
            {
                return m_bPredAnPResid;
            }
            set
            {
                m_bPredAnPResid = value;
                OnPropertyChanged("PredAnPResid");
            }
        }
        public bool PredAndDResids
        {
            get
            {
                return m_bPredAndDResids;
            }
            set
            {
                m_bPredAndDResids = value;
                OnPropertyChanged("PredAndDResids");
            }
        }
        public bool ObsAndPResids
        {
            get
            {
                return m_bObsAndPResids;
            }
            set
            {
                m_bObsAndPResids = value;
                OnPropertyChanged("ObsAndPResids");
            }
        }
        public bool ObsAndDResids
        {
            get
            {
                return m_bObsAndDResids;
            }
            set
            {
                m_bObsAndDResids = value;
                OnPropertyChanged("ObsAndDResids");
            }
        }
        public bool ResAndPResids
        {
            get
            {
                return m_bResAndPResids;
            }
            set
            {
                m_bResAndPResids = value;
                OnPropertyChanged("ResAndPResids");
            }
        }
        public bool ResAndDResids
        {
            get
            {
                return m_bResAndDResids;
            }
            set
            {
                m_bResAndDResids = value;
                OnPropertyChanged("ResAndDResids");
            }
        }
        public bool PredAndLeverage
        {
            get
            {
                return m_bPredAndLeverage;
            }
            set
            {
                m_bPredAndLeverage = value;
                OnPropertyChanged("PredAndLeverage");
            }
        }
        public bool PredAndUwgtLev
        {
            get
            {
                return m_bPredAndUwgtLev;
            }
            set
            {
                m_bPredAndUwgtLev = value;
                OnPropertyChanged("PredAndUwgtLev");
            }
        }
        public bool PredAndDiffXSquare
        {
            get
            {
                return m_bPredAndDiffXSquare;
            }
            set
            {
                m_bPredAndDiffXSquare = value;
                OnPropertyChanged("PredAndDiffXSquare");
            }
        }
        public bool LevAndDiffXSquare
        {
            get
            {
                return m_bLevAndDiffXSquare;
            }
            set
            {
                m_bLevAndDiffXSquare = value;
                OnPropertyChanged("LevAndDiffXSquare");
            }
        }
        public bool PredamdDiffDev
        {
            get
            {
                return m_bPredamdDiffDev;
            }
            set
            {
                m_bPredamdDiffDev = value;
                OnPropertyChanged("PredamdDiffDev");
            }
        }
        public bool LevAndDiffDev
        {
            get
            {
                return m_bLevAndDiffDev;
            }
            set
            {
                m_bLevAndDiffDev = value;
                OnPropertyChanged("LevAndDiffDev");
            }
        }
        public bool PredAndCookD
        {
            get
            {
                return m_bPredAndCookD;
            }
            set
            {
                m_bPredAndCookD = value;
                OnPropertyChanged("PredAndCookD");
            }
        }
        public bool LevAndCookD
        {
            get
            {
                return m_bLevAndCookD;
            }
            set
            {
                m_bLevAndCookD = value;
                OnPropertyChanged("LevAndCookD");
            }
        }
        #endregion

        #region Cell Means
        /// <summary>
        /// The three display objects are XmlIgnore. After a load they are the fresh instances made
        /// by the field initializers, not saved ones.
        /// </summary>
        [XmlIgnore]
        public TextDisplay ObservedWeightPlotVariableDisplay
        {
            get
            {
                return m_ObservedWeightPlotVariableDisplay;
            }
            set
            {
                m_ObservedWeightPlotVariableDisplay = value;
                OnPropertyChanged("ObservedWeightPlotVariableDisplay");
            }
        }
        [XmlIgnore]
        public TextDisplay ObservedUnWeightPlotDisplay
        {
            get
            {
                return m_ObservedUnWeightPlotDisplay;
            }
            set
            {
                m_ObservedUnWeightPlotDisplay = value;
                OnPropertyChanged("ObservedUnWeightPlotDisplay");
            }
        }
        [XmlIgnore]
        public TextDisplay ObservedPredictedPlotDisplay
        {
            get
            {
                return m_ObservedPredictedPlotDisplay;
            }
            set
            {
                m_ObservedPredictedPlotDisplay = value;
                OnPropertyChanged("ObservedPredictedPlotDisplay");
            }
        }

        /// <summary>
        /// Being XmlIgnore, an explicit selection is not saved; after a load this getter returns
        /// the derived list until something is assigned again.
        /// </summary>
        [XmlIgnore]
        public string[] ObservedWeightPlotVariable 
        {
            get
            {
                // A stored non-empty array wins. A null or zero-length array counts as unset, so
                // assigning either one brings the fallback back.
                if (m_ObservedWeightPlotVariable != null && m_ObservedWeightPlotVariable.Length > 0) return m_ObservedWeightPlotVariable;
                // Fallback: when QuickSpecification exists and reports FirstVariablesCount greater
                // than 0, that specification's InputDescriptor turns FirstVariableString into an
                // array. Nothing caches the result, so each read rebuilds it. Otherwise null is
                // returned, for example when ParametersObject is not a GLZCustomDesign.
                if (QuickSpecification != null && QuickSpecification.FirstVariablesCount > 0)
                {
                    return QuickSpecification.InputDescriptor.VariablesStringToArray(QuickSpecification.FirstVariableString);
                }
                return null;
            }
            set
            {
                m_ObservedWeightPlotVariable = value;
                OnPropertyChanged("ObservedWeightPlotVariable");
            }
        }
        [XmlIgnore]
        public string[] ObservedUnWeightPlotVariable
        {
            get
            {
                if (m_ObservedUnWeightPlotVariable != null && m_ObservedUnWeightPlotVariable.Length > 0) return m_ObservedUnWeightPlotVariable;
                // Same fallback as ObservedWeightPlotVariable, except that the conversion goes
                // through the InputDescriptor referenced directly here rather than through
                // QuickSpecification.InputDescriptor.
                if (QuickSpecification != null && QuickSpecification.FirstVariablesCount > 0)
                    return InputDescriptor.VariablesStringToArray(QuickSpecification.FirstVariableString);
                    // Reached whenever the condition above fails; the return just above is the
                    // only statement that if guards.
                    return null;
            }
            set
            {
                m_ObservedUnWeightPlotVariable = value;
                OnPropertyChanged("ObservedUnWeightPlotVariable");
            }
        }
        [XmlIgnore]
        public string[] ObservedPredictedPlotVariable
        {
            get
            {
                if (m_ObservedPredictedPlotVariable != null && m_ObservedPredictedPlotVariable.Length > 0) return m_ObservedPredictedPlotVariable;
                // Same two-step lookup and the same InputDescriptor call as
                // ObservedUnWeightPlotVariable, so all three plot lists show the first variable
                // list until one is set explicitly.
                if (QuickSpecification != null && QuickSpecification.FirstVariablesCount > 0)
                    return InputDescriptor.VariablesStringToArray(QuickSpecification.FirstVariableString);
                return null;
            }
            set
            {
                m_ObservedPredictedPlotVariable = value;
                OnPropertyChanged("ObservedPredictedPlotVariable");
            }
        }
        
        /// <summary>
        /// Stored as given, starting at 0; nothing here checks it against the number of categorical
        /// factors available.
        /// </summary>
        public int MeansCategoricalFactorIndex
        {
            get
            {
                return m_iCategoricalFactorIndex;
            }
            set
            {
                m_iCategoricalFactorIndex = value;
                OnPropertyChanged("MeansCategoricalFactorIndex");
            }
        }

        public bool ObservedUnweighted
        {
            get
            {
                return m_bObservedUnweighted;
            }
            set
            {
                m_bObservedUnweighted = value;
                OnPropertyChanged("ObservedUnweighted");
            }
        }
        /// <summary>
        /// Backed by m_bObservedUnWeightPlot, which starts false even though the unweighted table
        /// flag starts true.
        /// </summary>
        public bool ObservedUnweightedPlot
        {
            get
            {
                return m_bObservedUnWeightPlot;
            }
            set
            {
                m_bObservedUnWeightPlot = value;
                OnPropertyChanged("ObservedUnweightedPlot");
            }
        }
        public bool AllMarginTablesUnWeighted
        {
            get
            {
                return m_bAllMarginTablesUnWeighted;
            }
            set
            {
                m_bAllMarginTablesUnWeighted = value;
                OnPropertyChanged("AllMarginTablesUnWeighted");
            }
        }

        public bool Observedweighted
        {
            get
            {
                return m_bObservedWeighted;
            }
            set
            {
                m_bObservedWeighted = value;
                OnPropertyChanged("Observedweighted");
            }
        }

        /// <summary>
        /// Backed by m_bObservedWeightedPlot, which starts true, unlike the unweighted and
        /// predicted plot flags.
        /// </summary>
        public bool ObservedweightedPlot
        {
            get
            {
                return m_bObservedWeightedPlot;
            }
            set
            {
                m_bObservedWeightedPlot = value;
                OnPropertyChanged("ObservedweightedPlot");
            }
        }
        public bool AllMarginTablesWeighted
        {
            get
            {
                return m_bAllMarginTablesWeighted;
            }
            set
            {
                m_bAllMarginTablesWeighted = value;
                OnPropertyChanged("AllMarginTablesWeighted");
            }
        }

        /// <summary>
        /// Starts true along with AllMarginTablesPredicted, while PredictedPlot starts false.
        /// </summary>
        public bool Predicted
        {
            get
            {
                return m_bPredicted;
            }
            set
            {
                m_bPredicted = value;
                OnPropertyChanged("Predicted");
            }
        }
        public bool PredictedPlot
        {
            get
            {
                return m_bPredictedPlot;
            }
            set
            {
                m_bPredictedPlot = value;
                OnPropertyChanged("PredictedPlot");
            }
        }
        public bool AllMarginTablesPredicted
        {
            get
            {
                return m_bAllMarginTablesPredicted;
            }
            set
            {
                m_bAllMarginTablesPredicted = value;
                OnPropertyChanged("AllMarginTablesPredicted");
            }
        }

        /// <summary>
        /// Starts true; StackedHist below starts false, and neither setter touches the other.
        /// </summary>
        public bool ShowStdError
        {
            get
            {
                return m_bShowStdError;
            }
            set
            {
                m_bShowStdError = value;
                OnPropertyChanged("ShowStdError");
            }
        }
        public bool StackedHist
        {
            get
            {
                return m_bStackedHist;
            }
            set
            {
                m_bStackedHist = value;
                OnPropertyChanged("StackedHist");
            }
        }

        #endregion

        public bool CodeGeneratorScore
        {
            get
            {
                return m_bCodeGeneratorScore;
            }
            set
            {
                m_bCodeGeneratorScore = value;
                OnPropertyChanged("CodeGeneratorScore");
            }
        }

        public bool ScaledEstimates
        {
            get {return m_bScaledEstimates;}
            set
            {
                m_bScaledEstimates = value;
                OnPropertyChanged("ScaledEstimates");
            }
        }

        /// <summary>
        /// Returns true in every case, so the PMML4_2 option is written to XML whatever its value.
        /// </summary>
        public override bool ShouldSerializePMML4_2()
        {
            return true;
        }

        /// <summary>
        /// The getter always yields Visible and the setter stores nothing: an assignment only
        /// raises the notification, after which bound views read Visible again. XmlIgnore keeps
        /// this property out of saved XML.
        /// </summary>
        [XmlIgnore]
        public override Visibility PMML4_2IsVisible
        {
            get
            {
                return Visibility.Visible;
            }set
            {
                OnPropertyChanged("PMML4_2IsVisible");
            }
        }
    }
}
