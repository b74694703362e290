/*
 * Checks selected variables for redundancy using STATISTICA analyses. It profiles each variable,
 * builds correlation, Cramér's V and ANOVA R-squared matrices with threshold marks and colour
 * maps, turns marked or above-threshold cells into partner lists per variable, and drops redundant
 * columns into NonRedundantVarSubset. m_lVariableSummary is the shared state: continuous variables
 * fill its first NumOfContVars slots and categorical ones follow. PrepareVarSummarySpreadsheet
 * must run first, then the matrix builders, then PrepareRedundantSpreadsheet, then
 * AutoRemoveRedundantVars; RemoveRedundantVars takes a user-given list instead, and both removal
 * paths end in RemoveVars.
 */
using System;
using System.Collections.Generic;
using AlreRen.DataMinerNodes.Model.Support;
using STATISTICA;
using STABasicStatistics;
using System.Linq;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.Model.Nodes.DataPreperation
{
    public class RedundancyCheck : ModelBase, IRedundancyCheck
    {
        bool m_bUseContAndCatVars; //True to use Continuous and Categorical variables
        /// <summary>
        /// Cached input copy that carries an extra appended case-number column. It is filled on the
        /// first read of InputSpreadsheet. The analysis methods read it directly, so they work only
        /// after something has read that property.
        /// </summary>
        Spreadsheet m_ssInput; //Spreadsheet
        /// <summary>
        /// Rebuilt from scratch by PrepareVarSummarySpreadsheet. Slot order is continuous variables
        /// then categorical ones, and the m_iRedundantVars lists store positions in this array, not
        /// spreadsheet variable numbers.
        /// </summary>
        RedundancyCheckVariableSummary[] m_lVariableSummary; //List of information about variables
        /// <summary>
        /// Redundancy table built by PrepareRedundantSpreadsheet: column 1 is the variable name,
        /// column 2 the partner count, then one column per partner name. AutoRemoveRedundantVars
        /// reads a virtual copy of it.
        /// </summary>
        Spreadsheet m_ssRedundantVariableSummary;
        /// <summary>
        /// Nine-column profile table with one row per selected variable, built by
        /// PrepareVarSummarySpreadsheet.
        /// </summary>
        Spreadsheet m_ssVariableSummary;
        /// <summary>
        /// When set, PrepareRedundantSpreadsheet reads its marks from SpearmanRankMatrix, which the
        /// caller must assign and mark, instead of VarCorrelationMatrix.
        /// </summary>
        bool m_bUseSpearmanRank; //True to Include correlations


        /// <summary>
        /// Input Parameter Constructor
        /// </summary>
        public RedundancyCheck()
        {

        }

        // Not a node of its own: the DataRedundancy node creates and runs it, nothing edits it.
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters { get { return null; } }

        /// <summary>
        /// There is nothing to edit here, so both out flags are always reported as false.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
        }

        /// <summary>
        /// Overloaded Constructor
        /// </summary>
        public RedundancyCheck(InputDescriptor pInput, STATISTICADataMiner.IDMNodeHelper dataMinerHelper, STATISTICADataMiner.DataMinerNode pCurrentNode)
        {
            // Only stores the collaborators. No data is read until InputSpreadsheet is first used.
            InputDataSource = pInput;
            DataMinerHelper = dataMinerHelper;
            CurrentNode = pCurrentNode;
        }

        #region properties
        /// <summary>
        /// Input: Data Source
        /// </summary>
        InputDescriptor InputDataSource { get; set; }
        /// <summary>
        /// Get Data Miner Helper
        /// </summary>
        STATISTICADataMiner.IDMNodeHelper DataMinerHelper { get; set; }
        /// <summary>
        /// Get Current Node
        /// </summary>
        public new STATISTICADataMiner.DataMinerNode CurrentNode { get; set; }
        /// <summary>
        /// Get the Input Spreadsheet
        /// </summary>
        Spreadsheet InputSpreadsheet
        {
            // Loads the prepared copy once and returns that same object on every later read.
            get
            {
                if (m_ssInput == null)
                {
                    m_ssInput = GetInputData(InputDataSource);
                }

                return m_ssInput;
            }
        }
        /// <summary>
        /// Get STATISTICA Application
        /// </summary>
        _Application App
        {
            // Every analysis starts from this application object, so CurrentNode must be set
            // before any analysis runs.
            get { return CurrentNode.Application; }
        }
        /// <summary>
        /// Get the Total Number of Cases
        /// </summary>
        int NumOfCases
        {
            // Counts the cases of the prepared copy. It is the denominator of the valid-N
            // percentage in the variable summary.
            get { return InputSpreadsheet.NumberOfCases; }
        }
        /// <summary>
        /// Get the Total Number of Selected Variables
        /// </summary>
        int NumOfSelectedVars
        {
            // Sets the number of slots in m_lVariableSummary and the number of rows in both
            // summary tables. It comes from the two counts, not from the list lengths, so the
            // counts must match the lists.
            get { return NumOfContVars + NumOfCatVars; }
        }
        /// <summary>
        /// Include Both Continuous and Categorical Variables in the Input Parameter
        /// </summary>
        public bool UseContAndCatVars
        {
            // When false, only continuous pairs from the correlation matrix count as redundant.
            // When true, the ANOVA and Cramér's V matrices are read instead.
            get { return m_bUseContAndCatVars; }
            set { m_bUseContAndCatVars = value; }
        }
        /// <summary>
        /// Get or Set the Number of Continuous Variables
        /// </summary>
        public int NumOfContVars { get; set; }
        /// <summary>
        /// Get or Set the Number of Categorical Variables
        /// </summary>
        public int NumOfCatVars { get; set; }
        /// <summary>
        /// Get or Set the Macro String of Continuous Variables Macro
        /// </summary>
        public string ContVarStr { get; set; }
        /// <summary>
        /// Get or Set a String Array of Continuous Variables
        /// </summary>
        public string[] ContVarList { get; set; }
        /// <summary>
        /// Get or Set the Indices of Continuous Variables
        /// </summary>
        public int[] ContVarIndices { get; set; }
        /// <summary>
        /// Get or Set the Categorical Variable Macro
        /// </summary>
        public string CatVarStr { get; set; }
        /// <summary>
        /// Get or Set String Array of Categorical Variables
        /// </summary>
        public string[] CatVarList { get; set; }
        /// <summary>
        /// Get or Set the Indices of Categorical Variables
        /// </summary>
        public int[] CatVarIndices { get; set; }
        /// <summary>
        /// Get or Set the R Value for Continuous Variables
        /// </summary>
        public double R { get; set; }
        /// <summary>
        /// Get or Set the ANOVA Value for Continuous Variables
        /// </summary>
        public double RSquared { get; set; }
        /// <summary>
        /// Get or Set the CramersV Value for Categorical Variables
        /// </summary>
        public double CramersV { get; set; }
        /// <summary>
        /// Display Continuous Matrix Computed by Spearman Rank Order
        /// </summary>
        public bool UseSpearmanRank
        {
            get { return m_bUseSpearmanRank; }
            set { m_bUseSpearmanRank = value; }
        }
        /// <summary>
        /// Get or Set the Continuous Variable Matrix Spreadsheet
        /// </summary>
        public Spreadsheet VarCorrelationMatrix { get; set; }
        /// <summary>
        /// Get or Set the Color Map of Variable Correlation Matrix Spreadsheet
        /// </summary>
        public Spreadsheet ColorVarCorrrelationMatrix { get; set; }
        /// <summary>
        /// Get or Set the Spearman Rank Matrix Spreadsheet
        /// </summary>
        public Spreadsheet SpearmanRankMatrix { get; set; }
        /// <summary>
        /// Get or Set the Calculated Cramer's V Matrix
        /// </summary>
        public Spreadsheet CramerVMatrix { get; set; }
        /// <summary>
        /// Get or Set the Colored Cramer's V Matrix
        /// </summary>
        public Spreadsheet ColorCramerVMatrix { get; set; }
        /// <summary>
        /// Get or Set the Computed ANOVA Matrix Spreadsheet
        /// </summary>
        public Spreadsheet ANOVAMatrix { get; set; }
        /// <summary>
        /// Get or Set the Colored ANOVA Matrix Spreadsheet
        /// </summary>
        public Spreadsheet ColorANOVAMatrix { get; set; }
        /// <summary>
        /// Get or Set the Non Redundant Variable Spreadsheet
        /// </summary>
        public Spreadsheet NonRedundantVarSubset { get; set; }
        /// <summary>
        /// Get the Variable Redundancy Spreadsheet
        /// </summary>
        public Spreadsheet VarRedundancySummary { get { return m_ssRedundantVariableSummary; } }
        #endregion

        #region methods
        /// <summary>
        /// Initialise the incoming spreadsheet
        /// </summary>
        /// <returns>the input spreadsheet</returns>
        Spreadsheet GetInputData(InputDescriptor pInputData)
        {
            // Both placeholders are normally replaced below. If the first virtual copy comes back
            // null, the empty spreadsheet created here is what gets returned.
            Spreadsheet pssTemp = (Spreadsheet)new SpreadsheetClass();
            Spreadsheet pssOut = (Spreadsheet)new SpreadsheetClass();

            // Records the source again so analyses that start from InputDataSource use the same
            // input as this copy.
            InputDataSource = pInputData;
            pssTemp = ModelBase.CreateVirtualSpreadsheet(InputDataSource.DataSource);
            // Logging stays suspended until ResumeLogging at the end, which covers the column
            // insertion and recalculation.
            SuspendLogging obj = new SuspendLogging(pssTemp, "Creating result spreadsheet");

            if (pssTemp != null)
            {
                // Appends one variable named CaseNo after the last existing one. RemoveVars relies
                // on it being the last column when it counts NumberOfVariables - 1.
                pssTemp.AddVariables("CaseNo", pssTemp.NumberOfVariables, 1);
                // The long name serves as the column's formula during the recalculation. Clearing
                // it afterwards leaves the computed values in place without a live formula.
                pssTemp.set_VariableLongName(pssTemp.NumberOfVariables, "=V0");
                pssTemp.Recalculate(pssTemp.NumberOfVariables);
                pssTemp.set_VariableLongName(pssTemp.NumberOfVariables, "");

                // Adds a second virtual layer over the extended copy, with case weights switched
                // off so the later statistics do not apply them.
                pssOut = ModelBase.CreateVirtualSpreadsheet(pssTemp as InputSpreadsheet);
                if (pssOut != null)
                {
                    pssOut.CaseWeight.Enabled = false;
                }
            }

            obj.ResumeLogging();
            return pssOut;
        }

        /// <summary>
        /// Fills m_iPairwiseValidN for every slot by running descriptive statistics with only Valid
        /// N requested.
        /// </summary>
        void GetPairWiseN()
        {
            Analysis pAnalysis = null;
            try
            {
                // Reads m_ssInput directly, so InputSpreadsheet must already have been loaded;
                // PrepareVarSummarySpreadsheet does this through GetUniqueValues.
                pAnalysis = App.Analysis(AnalysisIdentifier.statDescriptiveStatistics, m_ssInput);
                (pAnalysis.Dialog as BasStartup).Statistics = BasicStatisticsConstants.statBasicDescriptiveStatistics;
                // This first Run moves from the startup dialog to the descriptive-statistics
                // dialog that the following lines configure.
                pAnalysis.Run();

                var pDialog = pAnalysis.Dialog as BasDescriptiveStatistics;
                // Continuous names come first, then categorical ones, so the summary rows follow
                // the slot order of m_lVariableSummary.
                pDialog.set_Variables(ContVarStr + " " + CatVarStr);
                pDialog.CasewiseDeletionOfMD = 0;
                // With pairwise deletion, each variable's count is its own non-missing cases
                // rather than the cases complete on all listed variables.
                pDialog.PairwiseDeletionOfMD = 1;
                pDialog.DisplayLongVariableNames = 0;
                pDialog.ExtendedPrecisionCalculations = 0;
                pDialog.PlotMedianQuartileRange = 0;
                pDialog.PlotMeanSEAndSD = 0;
                pDialog.PlotMeanSE196TimesSE = 1;
                pDialog.UserDefinedPercentiles = 0;

                // Valid N is the only statistic switched on, which makes it column 1 of the
                // summary read below.
                pDialog.ValidN = 1;
                pDialog.PercentOfValidObservation = 0;
                pDialog.Mean = 0;
                pDialog.Median = 0;
                pDialog.Mode = 0;
                pDialog.GeometricMean = 0;
                pDialog.HarmonicMean = 0;
                pDialog.ConfLimitsForMeans = 0;
                pDialog.ConfLimitsForSD = 0;
                pDialog.TrimmedMean = 0;
                pDialog.WinsorizedMean = 0;
                pDialog.GrubbsTest = 0;
                pDialog.Sum = 0;
                pDialog.StandardDeviation = 0;
                pDialog.CoefficientofVariation = 0;
                pDialog.Variance = 0;
                pDialog.StandardErrorOfMean = 0;
                pDialog.MinimumMaximum = 0;
                pDialog.LowerUpperQuartiles = 0;
                pDialog.Range = 0;
                pDialog.QuartileRange = 0;
                pDialog.Skewness = 0;
                pDialog.Kurtosis = 0;
                pDialog.StandardErrorOfSkewness = 0;
                pDialog.StandardErrorOfKurtosis = 0;
                pDialog.UseNumberOfIntervals = 0;
                pDialog.NumberOfIntervals = 0;
                pDialog.NormalExpectedFrequencies = 0;
                pDialog.KSAndLillieforsTestForNormality = 0;
                pDialog.ShapiroWilkWTest = 0;
                pDialog.ConfidenceIntervalForMeansPlot = 95.0;
                pDialog.CompressedStemAndLeaf = 0;

                // Row i+1 of the first summary spreadsheet goes to slot i. For example, with two
                // continuous and one categorical variable, rows 1 and 2 fill slots 0 and 1 and row
                // 3 fills slot 2.
                Spreadsheet ssTemp = (Spreadsheet)((StaDocuments)pDialog.Summary)[(object)1];
                for (int i = 0; i < ssTemp.NumberOfCases; i++)
                {
                    m_lVariableSummary[i].m_iPairwiseValidN = Convert.ToInt32(ssTemp.get_Value(i + 1, 1));
                }
                ssTemp = null;
                // Keeps the analysis object reachable up to this point, so its wrapper is not
                // collected while its results are still being read.
                GC.KeepAlive(pAnalysis);

            }
            catch (Exception ex)
            {
                // Rethrows with the message only, so callers receive a plain Exception rather than
                // the original exception type.
                throw new Exception(ex.Message);
            }
            finally
            {
                if (pAnalysis != null)
                {
                    // Steps the analysis back out of its dialog before the reference is dropped.
                    pAnalysis.GoBack();
                    pAnalysis = null;
                }

                // Forces a collection and waits for finalizers, so dropped analysis wrappers are
                // finalized before the next analysis starts.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Returns the distinct values of spreadsheet variable ivar and, when any exist, their text
        /// labels. The strategy used depends on the case count.
        /// </summary>
        void GetUniqueValues(int ivar, out double[] i_Values, out string[] str_Labels)
        {
            _Spreadsheet ssOut2, ssTemp;
            // Up to 100,000 cases the spreadsheet's own unique-value call is used. Above that, a
            // filtered copy is built and read case by case.
            if(InputSpreadsheet.NumberOfCases <= 100000)
            {
                i_Values = null;
                str_Labels = null;           
                // The returned value array is read from index 1 up to its length, so it is treated
                // as one-based.
                InputSpreadsheet.GetUniqueValues(ivar, false, out Array i_Vals, out object str_Labs);

                if(str_Labs != null)
                {
                    str_Labels = SupportFunctions.ConvertToArray<string>(str_Labs);
                }
                
                // Resizing a null reference creates a new array of the given length, so an empty
                // result gives a zero-length array rather than null.
                Array.Resize(ref i_Values, i_Vals.Length);
                for(int i = 0; i < i_Vals.Length; i++)
                {
                    i_Values[i] = Convert.ToDouble(i_Vals.GetValue(i + 1));
                }
            }
            else
            {
                // Filters on variable ivar into ssTemp. Column 1 of ssTemp is then read as the
                // list of distinct values, one per case.
                InputSpreadsheet.FilterCasesEx
                (
                    false,
                    Convert.ToString(ivar),
                    Convert.ToString(ivar),
                    true,
                    "",
                    "",
                    "",
                    "",
                    false,
                    false,
                    false,
                    true,
                    out ssTemp,
                    true,
                    out ssOut2
                );
                i_Values = null;
                str_Labels = null;
                // With no cases both outputs stay null, and the callers then skip the distinct
                // count for this variable.
                if (ssTemp.NumberOfCases > 0)
                {
                    Array.Resize(ref i_Values, ssTemp.NumberOfCases);
                    Array.Resize(ref str_Labels, ssTemp.NumberOfCases);
                    // Tracks whether any label is non-empty. For example, values 1, 2 and 3 with
                    // three empty labels return three values and null labels.
                    bool bHasATextLabel = false;
                    for (int i = 0; i < ssTemp.NumberOfCases; i++)
                    {
                        i_Values.SetValue(ssTemp.get_Value(i + 1, 1), i);
                        // Each value's text label is looked up in column 1 of the filtered copy.
                        str_Labels.SetValue(ssTemp.get_TextLabel(1, i_Values[i]), i);
                        if (!string.IsNullOrEmpty(str_Labels[i]))
                        {
                            bHasATextLabel = true;
                        }
                    }
                    if (!bHasATextLabel)//if none of the TextLabels contain any strings
                    {
                        str_Labels = null; //assign str_Labels a null value
                    }
                }

                ssOut2 = null;
                ssTemp = null;
            }
        }

        /// <summary>
        /// Runs a correlation matrix over the continuous variables. It keeps the first result
        /// spreadsheet and the first colour-map spreadsheet as properties.
        /// </summary>
        void ComputeCorrelations()
        {
            Analysis pAnalysis = null;
            try
            {
                // Unlike the other analyses, this one starts from InputDataSource rather than
                // m_ssInput.
                pAnalysis = App.Analysis(AnalysisIdentifier.statDescriptiveStatistics, InputDataSource);
                (pAnalysis.Dialog as BasStartup).Statistics = BasicStatisticsConstants.statBasicCorrelationMatrices;
                pAnalysis.Run();

                var pDialog = pAnalysis.Dialog as BasCorrelation;
                pDialog.set_VariableList(ContVarStr);
                pDialog.DisplayCorrelationMatrix = 1;
                // This option adds the two leading columns that CreateVarCorrSpreadsheet skips
                // while marking and deletes afterwards.
                pDialog.MeansAndStandardDeviations = 1;
                pDialog.CasewiseDeletionOfMD = 0;
                // Pairwise deletion lets each correlation use all cases valid for its own pair of
                // variables.
                pDialog.PairwiseDeletionOfMD = 1;
                pDialog.DisplayLongVariableNames = 0;
                pDialog.ExtendedPrecisionCalculations = 0;
                // Sets the p-level for the library's own highlighting. The redundancy marks are
                // set later from R, not from this level.
                pDialog.PLevelForHighlighting = 0.05;
                pDialog.IsColorMapOfSimpleMatrix = 1;

                var pSummaryDoc = pDialog.Summary as StaDocuments;
                // If no summary comes back, both matrix properties keep their previous values;
                // CreateVarCorrSpreadsheet tests VarCorrelationMatrix for null.
                if (pSummaryDoc != null)
                {
                    //Display Correlation Matrix
                    VarCorrelationMatrix = pSummaryDoc[(object)1] as Spreadsheet;
                    //Display Color Matrix
                    var vpSummaryDoc = (StaDocuments)pDialog.ColorMap;
                    ColorVarCorrrelationMatrix = (Spreadsheet)vpSummaryDoc[(object)1];
                    pSummaryDoc = null;
                    vpSummaryDoc = null;
                }
                GC.KeepAlive(pAnalysis);

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                if (pAnalysis != null)
                {
                    pAnalysis.GoBack();
                    pAnalysis = null;
                }

                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Colours one cell of ColorCramerVMatrix by the tenth dV falls in: [0, 0.1) gets the first
        /// colour, [0.1, 0.2) the second, and so on up to [0.9, 1.0). 1.0, anything larger, and
        /// negatives all fall to the last branch. For example, 0.35 lands in [0.3, 0.4). The legend
        /// in ComputeCramersV repeats these eleven colours in the same order, so the two lists must
        /// change together.
        /// </summary>
        void AddCramerVBackgroundColor(int irow, int jcol, double dV)
        {
            int iColor = 0;

            //Set color of Cell, Associated with the given CramersV value
            if (dV >= 0.0 && dV < 0.1)
            {
                iColor = 255;
            }
            else if (dV >= 0.1 && dV < 0.2)
            {
                iColor = 5066239;
            }
            else if (dV >= 0.2 && dV < 0.3)
            {
                iColor = 6579455;
            }
            else if (dV >= 0.3 && dV < 0.4)
            {
                iColor = 8553215;
            }
            else if (dV >= 0.4 && dV < 0.5)
            {
                iColor = 10198015;
            }
            else if (dV >= 0.5 && dV < 0.6)
            {
                iColor = 11447982;
            }
            else if (dV >= 0.6 && dV < 0.7)
            {
                iColor = 16746240;
            }
            else if (dV >= 0.7 && dV < 0.8)
            {
                iColor = 16743168;
            }
            else if (dV >= 0.8 && dV < 0.9)
            {
                iColor = 16737280;
            }
            else if (dV >= 0.9 && dV < 1.0)
            {
                iColor = 16732160;
            }
            else
            {
                iColor = 16711680;
            }

            //Set this cell's background color and font color
            ColorCramerVMatrix.get_CellsRange(irow, jcol, irow, jcol).Font.Background = iColor;
            // The font colour is the same fixed value for every bin.
            ColorCramerVMatrix.get_CellsRange(irow, jcol, irow, jcol).Font.Color = 16777215;
        }

        /// <summary>
        /// Returns the absolute Cramér's V of two categorical variables given as one-based
        /// positions in CatVarIndices. It returns -1 when there are no categorical indices or the
        /// crosstab produces no detailed tables.
        /// </summary>
        double ComputeCramerV(int iG1, int iG2)
        {
            double dv = -1.0;

            if (CatVarIndices != null && CatVarIndices.Length > 0)
            {
                string s1, s2, varStr;
                // For example, with CatVarIndices {5, 9, 12}, positions 3 and 1 give s1 = "12" and
                // s2 = "5".
                s1 = Convert.ToString(CatVarIndices[iG1 - 1]);
                s2 = Convert.ToString(CatVarIndices[iG2 - 1]);

                // The pair fills the first two positions of the crosstab variable list, and the
                // remaining positions are left blank.
                varStr = s1 + " | " + s2 + " |   |   |   ";


                Analysis pAnalysis = null;
                BasCrosstabulationResults pDialog = null;
                try
                {
                    // Reads m_ssInput directly, so the input must already be loaded.
                    pAnalysis = App.Analysis(AnalysisIdentifier.statDescriptiveStatistics, m_ssInput);
                    (pAnalysis.Dialog as BasStartup).Statistics = BasicStatisticsConstants.statBasicCrosstabulationTables;
                    // The first Run opens the specification dialog and the second opens the
                    // results dialog. The finally block undoes each step with one GoBack.
                    pAnalysis.Run();


                    var ddDialog = pAnalysis.Dialog as BasCrosstabulationSpecifications;
                    ddDialog.set_CrossTabulationVariables(varStr);
                    // All integer codes of both variables are used, so no code list has to be
                    // given.
                    ddDialog.UseAllIntegerCodesInTheSelectedVariables = 1;

                    pAnalysis.Run();

                    pDialog = pAnalysis.Dialog as BasCrosstabulationResults;
                    pDialog.DisplayLongValueLabels = 1;
                    pDialog.IncludeMissingData = 0;
                    pDialog.PearsonMLChiSquare = 1;
                    pDialog.FisherExactYates = 0;
                    // The phi and Cramér's V measures are the ones read back below; the Pearson
                    // and maximum-likelihood chi-square tables are also requested.
                    pDialog.PhiCramerVC = 1;
                    pDialog.KendallsTauBTauC = 0;
                    pDialog.Gamma = 0;
                    pDialog.SpearmanRankOrderCorrelation = 0;
                    pDialog.SommersD = 0;
                    pDialog.UncertaintyCoefficients = 0;
                    pDialog.HighlightCounts = 0;
                    pDialog.ValueHighlightCounts = 10;
                    pDialog.ExpectedFrequencies = 0;
                    pDialog.ResidualFrequencies = 0;
                    pDialog.PercentagesOfTotalCount = 0;
                    pDialog.PercentagesOfRowCounts = 0;
                    pDialog.PercentagesOfColumnCounts = 0;

                    // Document 1 is the two-way table and document 2 is the table of measures.
                    StaDocuments vpState = (StaDocuments)pDialog.DetailedTwoWayTables;
                    if (vpState != null && vpState.Count > 0)
                    {
                        Spreadsheet vpCrossTabSS = (Spreadsheet)vpState[(object)1];
                        Spreadsheet vpMeasuresSS = (Spreadsheet)vpState[(object)2];
                        SuspendLogging obj = new SuspendLogging(vpMeasuresSS, "Creating result spreadsheet");
                        // Column 1 of the measures table is set to continuous before numbers are
                        // read from it.
                        vpMeasuresSS.set_VariableType(1, VariableType.variableTypeContinuous);
                        // A 3 by 3 crosstab takes the measure from row 3. Any other shape takes it
                        // from the last row of the measures table.
                        if ((vpCrossTabSS.NumberOfCases == 3) && (vpCrossTabSS.NumberOfVariables == 3))
                        {
                            // Only the absolute value is kept, so stored values are 0 or above
                            // unless the -1 default is returned.
                            dv = Math.Abs(vpMeasuresSS.get_Value(3, 1));
                        }
                        else
                        {
                            dv = Math.Abs(vpMeasuresSS.get_Value(vpMeasuresSS.NumberOfCases, 1));
                        }
                        vpState = null;
                        vpCrossTabSS = null;
                        vpMeasuresSS = null;
                        obj.ResumeLogging();

                    }
                    GC.KeepAlive(pAnalysis);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
                finally
                {
                    if (pAnalysis != null)
                    {
                        pAnalysis.GoBack();
                        // The second GoBack runs only if the results dialog was reached. pDialog
                        // is set just after the second Run, so a failure in that Run gets only one
                        // GoBack.
                        if (pDialog != null)
                        {
                            pAnalysis.GoBack();
                        }

                        pAnalysis = null;
                    }

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }

            return dv;
        }

        /// <summary>
        /// Applies the same ten-step colouring as AddCramerVBackgroundColor to ColorANOVAMatrix.
        /// The legend built at the end of ComputeANOVA repeats these colours in order. For example,
        /// an R-squared of 0.72 falls in [0.7, 0.8).
        /// </summary>
        void AddANOVABackgroundColor(int irow, int jcol, double dV)
        {
            int iColor = 0;
            //Set color of Cell, Associated with the given ANOVA value
            if (dV >= 0.0 && dV < 0.1)
            {
                iColor = 255;
            }
            else if (dV >= 0.1 && dV < 0.2)
            {
                iColor = 5066239;
            }
            else if (dV >= 0.2 && dV < 0.3)
            {
                iColor = 6579455;
            }
            else if (dV >= 0.3 && dV < 0.4)
            {
                iColor = 8553215;
            }
            else if (dV >= 0.4 && dV < 0.5)
            {
                iColor = 10198015;
            }
            else if (dV >= 0.5 && dV < 0.6)
            {
                iColor = 11447982;
            }
            else if (dV >= 0.6 && dV < 0.7)
            {
                iColor = 16746240;
            }
            else if (dV >= 0.7 && dV < 0.8)
            {
                iColor = 16743168;
            }
            else if (dV >= 0.8 && dV < 0.9)
            {
                iColor = 16737280;
            }
            else if (dV >= 0.9 && dV < 1.0)
            {
                iColor = 16732160;
            }
            else
            {
                iColor = 16711680;
            }

            //Set this cell's background color and font color
            ColorANOVAMatrix.get_CellsRange(irow, jcol, irow, jcol).Font.Background = iColor;
            ColorANOVAMatrix.get_CellsRange(irow, jcol, irow, jcol).Font.Color = 16777215;
        }

        /// <summary>
        /// Builds NonRedundantVarSubset as a virtual copy of InputSpreadsheet that keeps every
        /// column except the removed ones and the trailing CaseNo column.
        /// </summary>
        void RemoveVars(string[] removedVarNames)
        {
            // An empty name list leaves NonRedundantVarSubset as the caller set it.
            if (removedVarNames.Length > 0)
            {
                var removedVarIndices = VariableNamesToVariableIndexes(removedVarNames.ToArray(), this.InputSpreadsheet);
                // The last column of InputSpreadsheet is the appended CaseNo, so only the columns
                // before it are candidates to keep.
                int ShowVarNo = this.InputSpreadsheet.NumberOfVariables - 1;
                int[] Vars = new int[ShowVarNo];
                int[] invShowVars;

                for (int i = 0; i < ShowVarNo; i++)
                {
                    Vars[i] = i + 1;
                }

                //Create an inverse set of variables to show (exclude the removed variables)
                invShowVars = Vars.Where(v => !removedVarIndices.Contains(v)).ToArray();

                // For example, with five data columns plus CaseNo and removed indices {2, 4}, the
                // kept set is {1, 3, 5}. If every column would be removed, no subset is created
                // and the earlier value stays.
                if (invShowVars.Length > 0)
                {
                    //Create non-redundant subset spreadsheet
                    NonRedundantVarSubset = ModelBase.CreateVirtualSpreadsheetEx(InputSpreadsheet as InputSpreadsheet, invShowVars);
                }
            }
        }

        /// <summary>
        /// Builds m_lVariableSummary from scratch and writes one row per selected variable into the
        /// nine-column profile table. Every later step reads this array, so this must run first.
        /// Calling it again discards any redundancy lists and removal flags set since the last
        /// call.
        /// </summary>
        public void PrepareVarSummarySpreadsheet()
        {
            m_ssVariableSummary = (Spreadsheet)new SpreadsheetClass();
            string str_indicate, str_status;
            AlreRen.STATISTICA.NET.Include.Support.SuspendLogging obj = new AlreRen.STATISTICA.NET.Include.Support.SuspendLogging(m_ssVariableSummary, "Creating result spreadsheet");
            // Sets one row per selected variable and one column for each of the nine headers
            // written next.
            m_ssVariableSummary.SetSize(NumOfSelectedVars, 9);
            m_ssVariableSummary[1] = Resource.ID_DATAHEALTHCHECK_VARNO;
            m_ssVariableSummary[2] = Resource.ID_DATAHEALTHCHECK_VarMeasurementType;
            m_ssVariableSummary[3] = Resource.ID_DATAHEALTHCHECK_TYPESOFDATA;
            m_ssVariableSummary[4] = Resource.ID_DATAHEALTHCHECK_VALIDN;
            m_ssVariableSummary[5] = Resource.ID_DATAHEALTHCHECK_PERCN;
            m_ssVariableSummary[6] = Resource.ID_DATAHEALTHCHECK_DISTINCTVALUES;
            m_ssVariableSummary[7] = Resource.ID_DATAHEALTHCHECK_OUTLIERN;
            m_ssVariableSummary[8] = Resource.ID_DATAHEALTHCHECK_OUTLIERPERC;
            m_ssVariableSummary[9] = Resource.ID_DATAHEALTHCHECK_VARIABLEHEALTH;
            int iRow = 1;
            // Continuous variables take slots 0 to NumOfContVars - 1 and categorical ones take the
            // rest. For example, 3 continuous and 2 categorical variables use slots 0-2 and 3-4.
            m_lVariableSummary = new RedundancyCheckVariableSummary[NumOfSelectedVars];
            for(int i = 0; i < NumOfSelectedVars; i++)
            {
                m_lVariableSummary[i] = new RedundancyCheckVariableSummary();
            }
            if (NumOfContVars > 0)
            {
                // Names are resolved against the original data source. If the index array is null
                // or its length differs from ContVarList, the whole block is skipped and those
                // slots keep their initial contents.
                ContVarIndices = VariableNamesToVariableIndexes(ContVarList, InputDataSource.DataSource, false);
                if((ContVarIndices != null) && (ContVarIndices.Length == ContVarList.Length))
                {
                    // The loop runs to NumOfContVars, not to the list length, so the count must
                    // not exceed ContVarList.Length.
                    for (int i = 0; i < NumOfContVars; i++)
                    {
                        m_lVariableSummary[i].m_iVarNo = ContVarIndices[i];
                        m_lVariableSummary[i].m_sVarName = ContVarList[i];
                        m_lVariableSummary[i].m_MeasurementType = MeasurementType.spreadsheetVariableMeasurementTypeContinuous;
                        // GetUniqueValues reads InputSpreadsheet, and that read is what loads
                        // m_ssInput for GetPairWiseN and the later analyses.
                        GetUniqueValues(ContVarIndices[i], out double[] dvalues, out string[] slabels);
                        if (dvalues != null)
                        {
                            int unqN = dvalues.Length;
                            m_lVariableSummary[i].m_iDistinctValues = unqN;
                            // m_dvalues is stored only for a non-empty value set.
                            if (unqN > 0)
                            {
                                m_lVariableSummary[i].m_dvalues = dvalues;
                            }
                        }
                        if (slabels != null)
                        {
                            int nlabels = slabels.Length;
                            // Labels keep their positions: empty labels leave null slots, so slot
                            // j lines up with slot j of the returned labels. m_bHasLabels becomes
                            // true if at least one label is non-empty.
                            m_lVariableSummary[i].m_slabels = new string[nlabels];
                            m_lVariableSummary[i].m_bHasLabels = false;
                            if (nlabels > 0)
                            {
                                for (int j = 0; j < nlabels; j++)
                                {
                                    if (!string.IsNullOrEmpty(slabels[j]))
                                    {
                                        m_lVariableSummary[i].m_slabels[j] = slabels[j];
                                        m_lVariableSummary[i].m_bHasLabels = true;
                                    }
                                }
                            }
                        }
                    }
                }

            }
            if (NumOfCatVars > 0)
            {
                CatVarIndices = VariableNamesToVariableIndexes(CatVarList, InputDataSource.DataSource, false);
                if((CatVarIndices != null) && (CatVarIndices.Length == CatVarList.Length))
                {
                    // Categorical slots start after the continuous ones, so list position i -
                    // NumOfContVars maps to slot i.
                    for (int i = NumOfContVars; i < NumOfSelectedVars; i++)
                    {
                        m_lVariableSummary[i].m_iVarNo = CatVarIndices[i - NumOfContVars];
                        m_lVariableSummary[i].m_sVarName = CatVarList[i - NumOfContVars];
                        m_lVariableSummary[i].m_MeasurementType = MeasurementType.spreadsheetVariableMeasurementTypeCategorical;
                        GetUniqueValues(CatVarIndices[i - NumOfContVars], out double[] dvalues, out string[] slabels);
                        if (dvalues != null)
                        {
                            int unqN = dvalues.Length;
                            m_lVariableSummary[i].m_iDistinctValues = unqN;
                            if (unqN > 0)
                            {
                                m_lVariableSummary[i].m_dvalues = dvalues;
                            }
                        }
                        if (slabels != null)
                        {
                            int nlabels = slabels.Length;
                            m_lVariableSummary[i].m_slabels = new string[nlabels];
                            m_lVariableSummary[i].m_bHasLabels = false;
                            if (nlabels > 0)
                            {
                                for (int j = 0; j < nlabels; j++)
                                {
                                    if (!string.IsNullOrEmpty(slabels[j]))
                                    {
                                        m_lVariableSummary[i].m_slabels[j] = slabels[j];
                                        m_lVariableSummary[i].m_bHasLabels = true;
                                    }
                                }
                            }
                        }
                    }
                }
                
            }

            // Must come after all slots exist, because it writes pairwise valid N into them by
            // position.
            GetPairWiseN();

            foreach (var subSummary in m_lVariableSummary)
            {
                // The case name is the variable name, and column 1 is its spreadsheet number,
                // which the final sort uses.
                m_ssVariableSummary.set_CaseName(iRow, subSummary.m_sVarName);
                m_ssVariableSummary.set_Value(iRow, 1, subSummary.m_iVarNo);
                if (subSummary.m_MeasurementType == MeasurementType.spreadsheetVariableMeasurementTypeCategorical)
                {
                    // The label goes through a formatted-text object: all of its text is selected
                    // and the selection is written into column 2.
                    var vpFormattedText = new FormattedTextClass();
                    int startpoint = vpFormattedText.CharacterCount;
                    vpFormattedText.Text = Resource.ID_DATAHEALTHCHECK_CATEGORICAL;
                    int endpoint = vpFormattedText.CharacterCount;
                    vpFormattedText.SetSelection(startpoint, endpoint);
                    m_ssVariableSummary.set_Value(iRow, 2, vpFormattedText.SelText);
                }
                else
                {
                    var vpFormattedText = new FormattedTextClass();
                    int startpoint = vpFormattedText.CharacterCount;
                    vpFormattedText.Text = Resource.ID_DATAHEALTHCHECK_CONTINUOUS;
                    int endpoint = vpFormattedText.CharacterCount;
                    vpFormattedText.SetSelection(startpoint, endpoint);
                    m_ssVariableSummary.set_Value(iRow, 2, vpFormattedText.SelText);
                }
                m_ssVariableSummary.set_Value(iRow, 4, subSummary.m_iPairwiseValidN);
                // Percent valid is 100 × valid N / all cases; for example, 150 valid out of 200
                // gives 75.0. With zero cases the double division gives infinity or NaN rather
                // than an exception.
                m_ssVariableSummary.set_Value(iRow, 5, 100.0 * Convert.ToDouble(subSummary.m_iPairwiseValidN) / Convert.ToDouble(NumOfCases));
                m_ssVariableSummary.set_Value(iRow, 6, subSummary.m_iDistinctValues);
                m_ssVariableSummary.set_Value(iRow, 7, subSummary.m_iNoOutliers);
                m_ssVariableSummary.set_Value(iRow, 8, subSummary.m_dPercOutliers);

                str_indicate = "";
                // A data type other than the six listed leaves column 3 empty.
                if (subSummary.m_DataType == RedundancyCheckVariableSummary.TypeOfData.ContainsIntegerValuesOnly)
                {
                    str_indicate = Resource.ID_DATAHEALTHCHECK_ContainsIntegerValuesOnly;
                }
                else if (subSummary.m_DataType == RedundancyCheckVariableSummary.TypeOfData.ContainsOnlyFloatingPointNumbers)
                {
                    str_indicate = Resource.ID_DATAHEALTHCHECK_ContainsOnlyFloatingPointNumbers;
                }
                else if (subSummary.m_DataType == RedundancyCheckVariableSummary.TypeOfData.ContainsOnlyMissingData)
                {
                    str_indicate = Resource.ID_DATAHEALTHCHECK_ContainsOnlyMissingData;
                }
                else if (subSummary.m_DataType == RedundancyCheckVariableSummary.TypeOfData.ContainsTextLabelsAndNumericValues)
                {
                    str_indicate = Resource.ID_DATAHEALTHCHECK_ContainsTextLabelsAndNumericValues;
                }
                else if (subSummary.m_DataType == RedundancyCheckVariableSummary.TypeOfData.ContainsTextLabelsOnly)
                {
                    str_indicate = Resource.ID_DATAHEALTHCHECK_ContainsTextLabelsOnly;
                }
                else if (subSummary.m_DataType == RedundancyCheckVariableSummary.TypeOfData.ContainsTextOnly)
                {
                    str_indicate = Resource.ID_DATAHEALTHCHECK_ContainsTextOnly;
                }
                m_ssVariableSummary.set_Value(iRow, 3, str_indicate);

                str_status = "";
                // Only removal codes 0 to 7 get a status text; any other code leaves column 9
                // empty. AutoRemoveRedundantVars adds 1 to the code of each variable it removes.
                if (subSummary.m_iVarRemovalReason == 0)
                {
                    str_status = Resource.ID_DATAHEALTHCHECK_OK;
                }
                else if (subSummary.m_iVarRemovalReason == 1)
                {
                    str_status = Resource.ID_DATAHEALTHCHECK_Redundant;
                }
                else if (subSummary.m_iVarRemovalReason == 2)
                {
                    str_status = Resource.ID_DATAHEALTHCHECK_Invariant2;
                }
                else if (subSummary.m_iVarRemovalReason == 3)
                {
                    str_status = Resource.ID_DATAHEALTHCHECK_InvariantandRedundant;
                }
                else if (subSummary.m_iVarRemovalReason == 4)
                {
                    str_status = Resource.ID_DATAHEALTHCHECK_Sparse2;
                }
                else if (subSummary.m_iVarRemovalReason == 5)
                {
                    str_status = Resource.ID_DATAHEALTHCHECK_SparseandRedundant;
                }
                else if (subSummary.m_iVarRemovalReason == 6)
                {
                    str_status = Resource.ID_DATAHEALTHCHECK_SparseandInvariant;
                }
                else if (subSummary.m_iVarRemovalReason == 7)
                {
                    str_status = Resource.ID_DATAHEALTHCHECK_Sparse_Invariant_andRedundant;
                }
                m_ssVariableSummary.set_Value(iRow, 9, str_status);

                // A non-zero removal code or the removed flag each colours the whole row, so
                // either condition alone is enough to highlight it.
                if (subSummary.m_iVarRemovalReason != 0)
                {
                    m_ssVariableSummary.get_CellsRange(iRow, 1, iRow, 9).Font.Background = 255;
                }

                if (subSummary.m_bRemoved)
                {
                    m_ssVariableSummary.get_CellsRange(iRow, 1, iRow, 9).Font.Background = 255;
                }

                iRow++;
            }

            m_ssVariableSummary.AutoFitVariables(true, true, false);
            m_ssVariableSummary.AutoFitCase();
            m_ssVariableSummary.Name = Resource.ID_DATAHEALTHCHECK_VARIABLESUMMARY;
            // Rows are sorted on column 1, the variable number, so the table follows spreadsheet
            // order rather than slot order.
            m_ssVariableSummary.SortDataEx("1", 0, 0, false, true);
            obj.ResumeLogging();
        }

        /// <summary>
        /// Turns the association matrices into a partner list for each slot, then writes
        /// m_ssRedundantVariableSummary with the name, the partner count and one column per partner
        /// name. It must follow PrepareVarSummarySpreadsheet and whichever matrix builders match
        /// the UseContAndCatVars setting.
        /// </summary>
        public void PrepareRedundantSpreadsheet()
        {
            int numOfRedundantVars;

            //Reset the redundancy information of each variable
            for (int i = 0; i < NumOfSelectedVars; i++)
            {
                // Reset first so that repeated calls do not accumulate partners.
                m_lVariableSummary[i].m_iRedundantVars = new List<int>();
                m_lVariableSummary[i].m_iNoRedundancies = 0;
            }

            //Add Redundant Variables
            if (!UseContAndCatVars) //Continuous-Continuous-Variables Only
            {
                Spreadsheet VarSS = null;
                if (!UseSpearmanRank)
                {
                    // The correlation matrix must already be marked by CreateVarCorrSpreadsheet.
                    // Its removal of the two leading columns is what lines cell (i+1, j+1) up with
                    // variables i and j.
                    VarSS = VarCorrelationMatrix;
                }
                else
                {
                    VarSS = SpearmanRankMatrix;
                }

                //Update List of Variable Information
                for (int i = 0; i < NumOfContVars; i++)
                {
                    for (int j = 0; j < NumOfContVars; j++)
                    {
                        if (i != j) //the cell is not on the diag
                        {
                            if (VarSS.get_Cells(i + 1, j + 1).Marked == true) //search for redundant cells
                            {
                                m_lVariableSummary[i].m_iNoRedundancies++; //Increment the number of redundancies
                                // Partners are stored as slot positions. Marks sit on both sides
                                // of the diagonal, so each correlated pair lists the other.
                                m_lVariableSummary[i].m_iRedundantVars.Add(j);
                            }
                        }
                    }
                }
            }
            else //Includes the use of Categorical Variables
            {
                //Continuous-Categorical Variables chose redundant variables
                for (int i = 0; i < NumOfContVars; i++)
                {
                    for (int j = 0; j < NumOfCatVars; j++)
                    {
                        // ANOVAMatrix has categorical rows and continuous columns, so cell (j+1,
                        // i+1) pairs categorical j with continuous i. When the value exceeds
                        // RSquared, both variables record each other.
                        if (ANOVAMatrix.get_Value(j + 1, i + 1) > RSquared)
                        {
                            m_lVariableSummary[i].m_iNoRedundancies++;
                            m_lVariableSummary[j + NumOfContVars].m_iNoRedundancies++;

                            m_lVariableSummary[i].m_iRedundantVars.Add(j + NumOfContVars);
                            m_lVariableSummary[j + NumOfContVars].m_iRedundantVars.Add(i);
                        }
                    }
                }
                //Categorical Variables chose redundant variables
                for (int i = 0; i < NumOfCatVars; i++)
                {
                    for (int j = 0; j < NumOfCatVars; j++)
                    {
                        // The break stops at the diagonal, so only partners j < i are examined,
                        // and in a redundant categorical pair only the later variable lists the
                        // earlier one. For example, with V(B, A) = 0.8 and a 0.5 threshold, B
                        // lists A but A lists nothing from this loop.
                        if (i == j)
                        {
                            break;
                        }

                        if (CramerVMatrix.get_Value(i + 1, j + 1) > CramersV)
                        {
                            m_lVariableSummary[i + NumOfContVars].m_iNoRedundancies++;
                            m_lVariableSummary[i + NumOfContVars].m_iRedundantVars.Add(j + NumOfContVars);
                        }
                    }
                }
            }

            //Create Output Table of Redundant Variables per Row
            numOfRedundantVars = 0;
            for (int i = 0; i < NumOfSelectedVars; i++)
            {
                // The longest list decides how many partner columns the table gets. For example,
                // counts 0, 2 and 3 give 2 + 3 = 5 columns.
                numOfRedundantVars = Math.Max(numOfRedundantVars, m_lVariableSummary[i].m_iNoRedundancies);
            }

            //Create New redundant variables spreadsheet
            m_ssRedundantVariableSummary = (Spreadsheet)new SpreadsheetClass();
            m_ssRedundantVariableSummary.Name = Resource.ID_DATA_REDUNDANCY_SUMMARY_NAME;
            m_ssRedundantVariableSummary.SetSize(NumOfSelectedVars, 2 + numOfRedundantVars);
            m_ssRedundantVariableSummary[1] = Resource.ID_DHC_REDUNDANCIESSUM_VARNAME; ;
            m_ssRedundantVariableSummary[2] = Resource.ID_DHC_REDUNDANCIESSUM_NUMREDUNDANCIES;

            for (int i = 0; i < numOfRedundantVars; i++)
            {
                // Partner headers are numbered from 1.
                m_ssRedundantVariableSummary[i + 3] = Resource.ID_DHC_REDUNDANCIESSUM_REDUNDANTVAR + " " + Convert.ToString(i + 1);
            }

            //Add A Row for Each Variable and a Column for each redundant variable and the number of redundant variables per case
            for (int i = 0; i < NumOfSelectedVars; i++)
            {
                m_ssRedundantVariableSummary.set_Value(i + 1, 1, m_lVariableSummary[i].m_sVarName);
                m_ssRedundantVariableSummary.set_Value(i + 1, 2, m_lVariableSummary[i].m_iNoRedundancies);

                for (int j = 0; j < m_lVariableSummary[i].m_iNoRedundancies; j++)
                {
                    // m_iRedundantVars holds slot positions, so each partner name is taken from
                    // that slot. Rows with fewer partners leave the trailing columns blank.
                    m_ssRedundantVariableSummary.set_Value(i + 1, j + 1 + 2, m_lVariableSummary[m_lVariableSummary[i].m_iRedundantVars[j]].m_sVarName);
                }
            }

            m_ssRedundantVariableSummary.AutoFitCase();
            m_ssRedundantVariableSummary.AutoFitVariables(true, true, true);
        }

        /// <summary>
        /// Computes the continuous correlation matrix, marks and colours cells whose absolute value
        /// exceeds R, and adds the determinant to the header when no cell is missing. It then
        /// deletes the two leading columns so rows and columns line up. PrepareRedundantSpreadsheet
        /// depends on both the marks and that alignment.
        /// </summary>
        public void CreateVarCorrSpreadsheet()
        {
            ComputeCorrelations(); //Determine Correlation values, Display Correlation Matrix and Colormap for Correlation Matrix

            if (VarCorrelationMatrix != null)
            {
                var varCorrSS_SupressLogging = new AlreRen.STATISTICA.NET.Include.Support.SuspendLogging(VarCorrelationMatrix, "Creating result spreadsheet");
                var colMapSS_SupressLogging = new AlreRen.STATISTICA.NET.Include.Support.SuspendLogging(ColorVarCorrrelationMatrix, "Creating result spreadsheet");

                //Flag the cells with |R| > R parameter
                for (int i = 1; i <= VarCorrelationMatrix.NumberOfCases; i++)
                {
                    // Matrix values start at column 3, after the two leading columns from
                    // ComputeCorrelations, so row i's own cell sits in column i + 2.
                    for (int j = 3; j <= VarCorrelationMatrix.NumberOfVariables; j++)
                    {
                        // Skips the diagonal cell in column i + 2, so a variable is never marked
                        // against itself.
                        if (!(i == i - 2 || (i + 2) == j))
                        {
                            // For example, with R = 0.8 the value -0.85 is marked but 0.79 is not.
                            // The comparison is strict, so a value exactly equal to R stays
                            // unmarked.
                            if (Math.Abs(VarCorrelationMatrix.get_Value(i, j)) > R)
                            {
                                VarCorrelationMatrix.get_Cells(i, j).AddToMarked();
                                VarCorrelationMatrix.get_Cells(i, j).Font.Color = 255;
                            }
                            else
                            {
                                // Cells at or below the threshold are explicitly unmarked and
                                // given font colour 0.
                                VarCorrelationMatrix.get_Cells(i, j).RemoveFromMarked();
                                VarCorrelationMatrix.get_Cells(i, j).Font.Color = 0;
                            }
                        }
                    }
                }


                //Set header of Var Corr Matrix
                VarCorrelationMatrix.Header.Value = Resource.ID_DATAHEALTHCHECK_Highlightedcellsindicateredundantvariablesatthe + Convert.ToString(R) + Resource.ID_DATAHEALTHCHECK_rvalue;
                VarCorrelationMatrix.Name = Resource.ID_DATAHEALTHCHECK_CORRMATTITLE;
                VarCorrelationMatrix.AutoFitCase();
                VarCorrelationMatrix.AutoFitVariables(true, true, true);


                //Compute Determinant
                bool canCompute = true;
                // The determinant uses the n by n block of correlations: rows 1 to n against
                // columns 3 to n + 2.
                Array MLDouble = Array.CreateInstance(typeof(double), VarCorrelationMatrix.NumberOfCases, VarCorrelationMatrix.NumberOfCases);
                double Det = 0.0;
                for (int i = 0; i < VarCorrelationMatrix.NumberOfCases && (canCompute != false); i++)
                {
                    for (int j = 0; j < VarCorrelationMatrix.NumberOfCases && (canCompute != false); j++)
                    {
                        // Any missing correlation stops both loops and skips the determinant, and
                        // the header then keeps only the threshold text.
                        if (VarCorrelationMatrix.get_MissingData(i + 1, j + 3))
                        {
                            canCompute = false;
                        }
                        MLDouble.SetValue(VarCorrelationMatrix.get_Value(i + 1, (j + 3)), i, j);
                    }
                }

                if(canCompute)
                {
                    // The result is rounded to 7 decimals and appended on a new header line. A
                    // determinant close to zero means the variables are close to linearly
                    // dependent.
                    App.MatrixObject.MatrixDet(ref MLDouble, out Det);
                    VarCorrelationMatrix.Header.Value = VarCorrelationMatrix.Header.Value + "\n" + Resource.ID_DATAHEALTHCHECK_DETOFCORR + Convert.ToString(Math.Round(Det, 7));
                }

                ColorVarCorrrelationMatrix.Name = Resource.ID_DATAHEALTHCHECK_COLORMAPTITLE;
                ColorVarCorrrelationMatrix.AutoFitCase();
                ColorVarCorrrelationMatrix.AutoFitVariables(true, true, true);

                VarCorrelationMatrix.set_DisplayAttribute(SpreadsheetDisplayType.valuesOnly, false);
                ColorVarCorrrelationMatrix.set_DisplayAttribute(SpreadsheetDisplayType.valuesOnly, false);

                // Deleting the two leading columns makes cell (i, j) the correlation of variables
                // i and j, which PrepareRedundantSpreadsheet reads. This must stay after the
                // marking and determinant steps, which use the unshifted column numbers.
                VarCorrelationMatrix.DeleteVariables(1, 2);

                varCorrSS_SupressLogging.ResumeLogging();
                colMapSS_SupressLogging.ResumeLogging();
            }
        }

        /// <summary>
        /// Builds a symmetric Cramér's V matrix and a colour-coded copy over the categorical slots,
        /// running one crosstab per pair of eligible variables. A variable is eligible with 2 to
        /// 100 distinct values; other variables get no cells at all, not even a diagonal. With k
        /// eligible variables this means k(k-1)/2 crosstab runs, for example 6 when k = 4.
        /// </summary>
        public void ComputeCramersV()
        {
            double dV = 0.0;
            double dMaxCor = CramersV;
            bool bHL = false;

            CramerVMatrix = (Spreadsheet)new SpreadsheetClass();
            ColorCramerVMatrix = (Spreadsheet)new SpreadsheetClass();
            var varCorrSS_SupressLogging = new AlreRen.STATISTICA.NET.Include.Support.SuspendLogging(CramerVMatrix, "Creating result spreadsheet");
            var colMapSS_SupressLogging = new AlreRen.STATISTICA.NET.Include.Support.SuspendLogging(ColorCramerVMatrix, "Creating result spreadsheet");
            // Square, with one row and one column per categorical variable in slot order.
            CramerVMatrix.SetSize(NumOfCatVars, NumOfCatVars);
            ColorCramerVMatrix.SetSize(NumOfCatVars, NumOfCatVars);
            for (int i = 0; i < NumOfCatVars; i++)
            {
                CramerVMatrix[i + 1] = m_lVariableSummary[i + NumOfContVars].m_sVarName;
                CramerVMatrix.set_CaseName(i + 1, m_lVariableSummary[i + NumOfContVars].m_sVarName);

                //Set Categorical Variable Row-Name attributes for ColorCramerVMatrix
                ColorCramerVMatrix[i + 1] = m_lVariableSummary[i + NumOfContVars].m_sVarName;
                ColorCramerVMatrix.set_CaseName(i + 1, m_lVariableSummary[i + NumOfContVars].m_sVarName);
                if (m_lVariableSummary[i + NumOfContVars].m_iDistinctValues >= 2 && m_lVariableSummary[i + NumOfContVars].m_iDistinctValues <= 100)
                {
                    // Only pairs with j < i are computed, and each value is then written to both
                    // (i, j) and (j, i).
                    for (int j = 0; j < i; j++)
                    {
                        if (m_lVariableSummary[j + NumOfContVars].m_iDistinctValues >= 2 && m_lVariableSummary[j + NumOfContVars].m_iDistinctValues <= 100)
                        {
                            // Positions are one-based, as ComputeCramerV expects. A -1 result is
                            // still stored and falls into the last colour bin.
                            dV = ComputeCramerV(i + 1, j + 1);

                            // Set Value in Matrix
                            CramerVMatrix.set_Value(i + 1, j + 1, dV);
                            CramerVMatrix.set_Value(j + 1, i + 1, dV);

                            //Hilight Cell if the value is greater than the specified Cramer's V Value and Highlight resulting matrixj
                            if (dV > dMaxCor)
                            {
                                // Marks both mirror cells. The strict comparison means a value
                                // equal to CramersV is not flagged.
                                CramerVMatrix.get_Cells(i + 1, j + 1).AddToMarked();
                                CramerVMatrix.get_Cells(j + 1, i + 1).AddToMarked();
                                CramerVMatrix.get_Cells(i + 1, j + 1).Font.Color = 255;
                                CramerVMatrix.get_Cells(j + 1, i + 1).Font.Color = 255;
                                bHL = true;
                            }

                            //Set Value of the Colored Cramer's V Matrix and formats it
                            ColorCramerVMatrix.set_Value(i + 1, j + 1, dV);
                            ColorCramerVMatrix.set_Value(j + 1, i + 1, dV);
                            // Colours both mirror cells with the same bin.
                            AddCramerVBackgroundColor(i + 1, j + 1, dV);
                            AddCramerVBackgroundColor(j + 1, i + 1, dV);
                        }
                    }
                    //places a 1 on the diag
                    CramerVMatrix.set_Value(i + 1, i + 1, 1.0);
                    ColorCramerVMatrix.set_Value(i + 1, i + 1, 1.0);
                    AddCramerVBackgroundColor(i + 1, i + 1, 1.0);
                }
            }
            // Highlights are shown only if at least one cell was marked.
            CramerVMatrix.set_DisplayAttribute(SpreadsheetDisplayType.bothValuesAndHighlights, bHL);

            //Next Process ColorCramerVMatrix and add Labels
            string newString = "CramerV >= ";
            // The colour-map header becomes a legend: the prefix followed by eleven segments, each
            // showing a lower bound and painted in that bin's colour.
            string strV = "";
            int startpoint = 0;
            int endpoint = 0;
            int iCl = 0;


            var vpFormattedText = new FormattedTextClass();
            vpFormattedText.Text = newString;
            // Each pass appends one segment and selects only the new text. For example, the second
            // pass adds "   0.1   " and paints it with the colour used for [0.1, 0.2).
            for (int i = 1; i <= 11; i++)
            {
                // Captured before appending, so the selection covers only this pass's segment.
                startpoint = vpFormattedText.CharacterCount;
                //set Color, and value and increment the color flag
                if (i == 1)
                {
                    iCl = 255;
                    strV = "0";
                }
                else if (i == 2)
                {
                    iCl = 5066239;
                    strV = "0.1";
                }
                else if (i == 3)
                {
                    iCl = 6579455;
                    strV = "0.2";
                }
                else if (i == 4)
                {
                    iCl = 8553215;
                    strV = "0.3";
                }
                else if (i == 5)
                {
                    iCl = 10198015;
                    strV = "0.4";
                }
                else if (i == 6)
                {
                    iCl = 11447982;
                    strV = "0.5";
                }
                else if (i == 7)
                {
                    iCl = 16746240;
                    strV = "0.6";
                }
                else if (i == 8)
                {
                    iCl = 16743168;
                    strV = "0.7";
                }
                else if (i == 9)
                {
                    iCl = 16737280;
                    strV = "0.8";
                }
                else if (i == 10)
                {
                    iCl = 16732160;
                    strV = "0.9";
                }
                else if (i == 11)
                {
                    iCl = 16711680;
                    strV = "1.0";
                }
                vpFormattedText.Text = vpFormattedText.Text + "   " + strV + "   ";
                endpoint = vpFormattedText.CharacterCount;
                vpFormattedText.SetSelection(startpoint, endpoint);
                var selectedFont = vpFormattedText.SelFont;
                selectedFont.Background = iCl;
                selectedFont.Color = 16777215;
            }

            ColorCramerVMatrix.set_DisplayAttribute(SpreadsheetDisplayType.valuesOnly, false);

            ColorCramerVMatrix.Name = Resource.ID_DATAHEALTHCHECK_CRAMERVCOLORMAPTITLE;
            ColorCramerVMatrix.AutoFitCase();
            ColorCramerVMatrix.Header.Value = vpFormattedText.Text;
            ColorCramerVMatrix.AutoFitVariables(true, true, true);

            CramerVMatrix.set_DisplayAttribute(SpreadsheetDisplayType.valuesOnly, false);
            CramerVMatrix.Name = Resource.ID_DATAHEALTHCHECK_CRAMERVTITLE;
            // The threshold is formatted into the resource text.
            CramerVMatrix.Header.Value = string.Format(Resource.ID_DATAHEALTHCHECK_CramerVHeader, dMaxCor);
            CramerVMatrix.AutoFitCase();
            CramerVMatrix.AutoFitVariables(true, true, true);

            varCorrSS_SupressLogging.ResumeLogging();
            colMapSS_SupressLogging.ResumeLogging();
        }

        /// <summary>
        /// Fills ANOVAMatrix, with categorical rows and continuous columns, with an R-squared from
        /// a breakdown ANOVA of every usable continuous variable by each categorical variable. It
        /// marks cells above RSquared and builds a colour-coded copy with a legend. It needs
        /// m_iPairwiseValidN and m_iDistinctValues from PrepareVarSummarySpreadsheet.
        /// </summary>
        public void ComputeANOVA()
        {
            bool[] tmpIsContinuousVars = new bool[NumOfContVars];
            string valStr = "";

            //determine the indices and add tot he valStr
            for (int j = 0; j < NumOfContVars; j++)
            {
                // Continuous variables with no valid cases are left out of the ANOVA and their
                // columns stay empty. tmpIsContinuousVars records which variables were sent.
                if (m_lVariableSummary[j].m_iPairwiseValidN > 0)
                {
                    tmpIsContinuousVars[j] = true;
                    // valStr lists spreadsheet numbers separated by spaces; for example, usable
                    // variables numbered 3 and 7 give " 3 7".
                    valStr = valStr + " " + Convert.ToString(m_lVariableSummary[j].m_iVarNo);
                }
                else
                {
                    tmpIsContinuousVars[j] = false;
                }
            }


            //Initialize matrices to zero
            ANOVAMatrix = (Spreadsheet)new SpreadsheetClass();
            ANOVAMatrix.SetSize(NumOfCatVars, NumOfContVars);
            ColorANOVAMatrix = (Spreadsheet)new SpreadsheetClass();
            ColorANOVAMatrix.SetSize(NumOfCatVars, NumOfContVars);
            var varCorrSS_SupressLogging = new SuspendLogging(ANOVAMatrix, "Creating result spreadsheet");
            var colMapSS_SupressLogging = new SuspendLogging(ColorANOVAMatrix, "Creating result spreadsheet");

            //Set Case Names for both Matrices
            for (int i = 1; i <= NumOfCatVars; i++)
            {
                ANOVAMatrix.set_CaseName(i, m_lVariableSummary[i - 1 + NumOfContVars].m_sVarName);
                ColorANOVAMatrix.set_CaseName(i, m_lVariableSummary[i - 1 + NumOfContVars].m_sVarName);
            }

            //Set Variable Names for both Matrices
            for (int j = 1; j <= NumOfContVars; j++)
            {
                ANOVAMatrix[j] = m_lVariableSummary[j - 1].m_sVarName;
                ColorANOVAMatrix[j] = m_lVariableSummary[j - 1].m_sVarName;
            }

            //Compute ANOVA matrix and difference
            for (int i = 1; i <= NumOfCatVars; i++)
            {
                // Only categorical variables with 2 to 100 distinct values are used as groupings.
                if (m_lVariableSummary[i - 1 + NumOfContVars].m_iDistinctValues > 1 && m_lVariableSummary[i - 1 + NumOfContVars].m_iDistinctValues <= 100)
                {
                    Analysis pAnalysis = null;
                    BasBreakdownResults pResults = null;
                    try
                    {
                        // One-based row i corresponds to CatVarIndices[i - 1].
                        string varStr = Convert.ToString(CatVarIndices[i - 1]);

                        //Compute symmetric square matrix of N Categorical Variables of the Correlation Matrix
                        pAnalysis = App.Analysis(AnalysisIdentifier.statDescriptiveStatistics, m_ssInput);
                        (pAnalysis.Dialog as BasStartup).Statistics = BasicStatisticsConstants.statBasicBreakdownsAnova;
                        pAnalysis.Run();

                        var pDialog = pAnalysis.Dialog as BasBreakdownSpecifications;
                        // All usable continuous variables are analysed against this single
                        // grouping variable in one run.
                        pDialog.set_Variables(valStr + " | " + varStr);
                        pDialog.PairwiseDeletionOfMD = 1;
                        pDialog.CasewiseDeletionOfMD = 0;
                        // "*" selects all codes of the grouping variable.
                        pDialog.set_Codes("*");
                        try
                        {
                            // A failure here skips this categorical variable, leaving its row
                            // empty. The finally block still steps back once, because pResults is
                            // not yet set.
                            pAnalysis.Run();
                        }
                        catch (Exception ex)
                        {
                            //Exclude Missing Values Error
                            GC.KeepAlive(pAnalysis);
                            continue;
                        }

                        pResults = pAnalysis.Dialog as BasBreakdownResults;
                        pResults.DisplayLongVariableNames = 0;
                        pResults.DisplayLongValueLabels = 1;
                        pResults.ConfLimitsForMeans = 0;
                        pResults.ValidN = 1;
                        pResults.PercentValidN = 0;
                        pResults.Sums = 0;
                        pResults.PercentSums = 0;
                        pResults.StandardDeviations = 1;
                        pResults.Variances = 0;
                        pResults.StandardErrorsOfMeans = 0;
                        pResults.MediansAndQuartiles = 0;
                        pResults.UserDefinedPercentiles = 0;
                        pResults.MinimumMaximum = 0;

                        // First spreadsheet of the ANOVA output. Its rows follow the order of
                        // valStr.
                        Spreadsheet vpAnovaSs = (Spreadsheet)((StaDocuments)pResults.AnalysisOfVariance)[(object)1];
                        double maxR2 = RSquared;
                        int iInd = 0;
                        bool bFlag = false;
                        for (int k = 1; k <= NumOfContVars; k++)
                        {
                            if (tmpIsContinuousVars[k - 1])
                            {
                                // iInd advances only for variables included in valStr, so ANOVA
                                // row iInd matches continuous column k even when some columns were
                                // skipped. For example, with the second of three excluded, k = 1
                                // and k = 3 read rows 1 and 2.
                                iInd = iInd + 1;
                                // R-squared = 1 - column 4 / (column 1 + column 4). For example,
                                // 30 and 70 give 1 - 70/100 = 0.3.
                                double tmpVal = 1.0 - (vpAnovaSs.get_Value(iInd, 4)) / (vpAnovaSs.get_Value(iInd, 1) + vpAnovaSs.get_Value(iInd, 4));
                                ANOVAMatrix.set_Value(i, k, tmpVal);
                                // Uses the same strict comparison against RSquared that
                                // PrepareRedundantSpreadsheet applies when it reads this matrix.
                                if (tmpVal > maxR2)
                                {
                                    ANOVAMatrix.get_Cells(i, k).AddToMarked();
                                    bFlag = true;
                                }

                                //Set Value of the Colored ANOVA Matrix and formats it
                                ColorANOVAMatrix.set_Value(i, k, tmpVal);
                                AddANOVABackgroundColor(i, k, tmpVal);
                            }
                        }
                        ANOVAMatrix.set_DisplayAttribute(SpreadsheetDisplayType.bothValuesAndHighlights, bFlag);
                        vpAnovaSs = null;
                        GC.KeepAlive(pAnalysis);

                        varCorrSS_SupressLogging.ResumeLogging();
                        colMapSS_SupressLogging.ResumeLogging();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                    finally
                    {
                        if (pAnalysis != null)
                        {
                            pAnalysis.GoBack();
                            if (pResults != null)
                            {
                                pAnalysis.GoBack();
                            }

                            pAnalysis = null;
                        }

                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                }
            }

            // The header states the R-squared threshold between two resource texts.
            ANOVAMatrix.Header.Value = Resource.ID_DATAHEALTHCHECK_Highlightedcellsindicateredundantvariablesatthe + Convert.ToString(RSquared) + Resource.ID_DATAHEALTHCHECK_Rsquaredvalue;

            //Set Color Codes
            string valstr = Resource.ID_DATAHEALTHCHECK_Rsquaredgreater;
            string strV = "";

            valstr = valstr + ">=";

            //Process ColorANOVAMatrix and add Labels
            int startpoint = 0;
            int endpoint = 0;
            int iCl = 0;

            var vpFormattedText = new FormattedTextClass();
            vpFormattedText.Text = valstr;
            // Produces the same eleven segments and colours as the Cramér's V legend, under the
            // R-squared prefix.
            for (int i = 1; i <= 11; i++)
            {
                startpoint = vpFormattedText.CharacterCount;
                //set Color, and value and increment the color flag
                if (i == 1)
                {
                    iCl = 255;
                    strV = "0";
                }
                else if (i == 2)
                {
                    iCl = 5066239;
                    strV = "0.1";
                }
                else if (i == 3)
                {
                    iCl = 6579455;
                    strV = "0.2";
                }
                else if (i == 4)
                {
                    iCl = 8553215;
                    strV = "0.3";
                }
                else if (i == 5)
                {
                    iCl = 10198015;
                    strV = "0.4";
                }
                else if (i == 6)
                {
                    iCl = 11447982;
                    strV = "0.5";
                }
                else if (i == 7)
                {
                    iCl = 16746240;
                    strV = "0.6";
                }
                else if (i == 8)
                {
                    iCl = 16743168;
                    strV = "0.7";
                }
                else if (i == 9)
                {
                    iCl = 16737280;
                    strV = "0.8";
                }
                else if (i == 10)
                {
                    iCl = 16732160;
                    strV = "0.9";
                }
                else
                {
                    iCl = 16711680;
                    strV = "1.0";
                }
                vpFormattedText.Text = vpFormattedText.Text + "   " + strV + "   ";
                endpoint = vpFormattedText.CharacterCount;
                vpFormattedText.SetSelection(startpoint, endpoint);
                var selectedFont = vpFormattedText.SelFont;
                selectedFont.Background = iCl;
                selectedFont.Color = 16777215;
            }

            ColorANOVAMatrix.set_DisplayAttribute(SpreadsheetDisplayType.valuesOnly, false);

            ColorANOVAMatrix.Name = Resource.ID_DATAHEALTHCHECK_ANOVACOLORMAPTITLE;
            ColorANOVAMatrix.AutoFitCase();
            ColorANOVAMatrix.Header.Value = vpFormattedText.Text;
            ColorANOVAMatrix.AutoFitVariables(true, true, true);
            ANOVAMatrix.set_DisplayAttribute(SpreadsheetDisplayType.valuesOnly, false);
            ANOVAMatrix.Name = Resource.ID_DATAHEALTHCHECK_ANOVATITLE;
            ANOVAMatrix.AutoFitCase();
            ANOVAMatrix.AutoFitVariables(true, true, true);
        }

        /// <summary>
        /// Removes variables greedily. It repeatedly takes the variable with the most remaining
        /// redundancies, flags it as removed, and lowers the count of every variable that listed
        /// it, until no count is positive. It needs m_ssRedundantVariableSummary from
        /// PrepareRedundantSpreadsheet. For example, if A lists B and C and each of B and C lists
        /// A, then A is taken first, B and C drop to 0, and only A is removed.
        /// </summary>
        public void AutoRemoveRedundantVars()
        {
            // This is the result when nothing ends up removed or when every column would be
            // removed.
            NonRedundantVarSubset = InputDataSource.DataSource as Spreadsheet;

            int CurrNumOfRedundantCol = 0;
            int VarRemle = 0;
            int NumberOfVars = 0;
            string removedVarName = "";

            Spreadsheet ssTemp2 = ModelBase.CreateVirtualSpreadsheet(m_ssRedundantVariableSummary as InputSpreadsheet);
            SuspendLogging ssLogging = new SuspendLogging(ssTemp2, "Creating result spreadsheet");

            // Column count before the two helper columns are added. Partner names occupy columns 3
            // up to this value.
            NumberOfVars = ssTemp2.NumberOfVariables;

            //determine the variable index, set the current running value and sort the list     
            ssTemp2.AddVariables(Resource.ID_DHC_CURRENTNUMOFREDUNDANCIES, ssTemp2.NumberOfVariables);
            CurrNumOfRedundantCol = ssTemp2.NumberOfVariables;
            // A working counter copied once from column 2, the partner count, through a temporary
            // formula.
            ssTemp2.set_VariableLongName(CurrNumOfRedundantCol, "=v2");
            ssTemp2.Recalculate();
            ssTemp2.set_VariableLongName(CurrNumOfRedundantCol, "");

            ssTemp2.AddVariables(Resource.ID_DHC_REMOVALFLAG, ssTemp2.NumberOfVariables);
            VarRemle = ssTemp2.NumberOfVariables;
            // A flag column initialised to 0 in the same way.
            ssTemp2.set_VariableLongName(VarRemle, "=0");
            ssTemp2.Recalculate();
            ssTemp2.set_VariableLongName(VarRemle, "");

            // Sorts on the counter. The loop treats row 1 as the highest remaining count and stops
            // at the first zero, so larger counts must come first.
            ssTemp2.SortData(Convert.ToString(CurrNumOfRedundantCol), 1);

            // Each pass sets one positive count to 0 and only lowers the others, so with this
            // order the loop ends after at most one pass per row.
            while (ssTemp2.get_Value(1, CurrNumOfRedundantCol) > 0)
            {
                ssTemp2.set_Value(1, CurrNumOfRedundantCol, 0); //remove the the sorted spreadsheet so the next item can be chosen
                for (int j = 0; j < m_lVariableSummary.Length; j++)
                {
                    // Matching is by name, so every slot with that name is flagged, and its
                    // removal code goes up by one.
                    if (ssTemp2.get_Text(1, 1) == m_lVariableSummary[j].m_sVarName) //remove the variable
                    {
                        m_lVariableSummary[j].m_bRemoved = true;
                        m_lVariableSummary[j].m_iVarRemovalReason++;
                    }
                }

                removedVarName = ssTemp2.get_Text(1, 1);

                for (int j = 2; j <= ssTemp2.NumberOfCases; j++)
                {
                    // Rows are in descending order of count, so the first zero means every later
                    // row is zero as well.
                    if (ssTemp2.get_Value(j, CurrNumOfRedundantCol) == 0) //found an empty list, go to the next one
                    {
                        break;
                    }

                    // Partner names sit in columns 3 to NumberOfVars. At most one match is counted
                    // per row.
                    for (int k = 3; k <= NumberOfVars; k++)
                    {
                        if (removedVarName == ssTemp2.get_Text(j, k)) //remove the variable
                        {
                            ssTemp2.set_Value(j, CurrNumOfRedundantCol, ssTemp2.get_Value(j, CurrNumOfRedundantCol) - 1);
                            break; //The variable does not repeat
                        }
                    }
                }

                //  Re-sort as a new redundant variable must be found
                ssTemp2.SortData(Convert.ToString(CurrNumOfRedundantCol), 1);
            }
            ssTemp2 = null;

            //add to a list
            var varList = new List<string>();
            for (int i = 0; i < m_lVariableSummary.Length; i++)
            {
                if (m_lVariableSummary[i].m_bRemoved)
                {
                    varList.Add(m_lVariableSummary[i].m_sVarName);
                }
            }

            // RemoveVars then builds the subset from InputSpreadsheet without these columns.
            RemoveVars(varList.ToArray());

            ssLogging.ResumeLogging();
        }

        /// <summary>
        /// Removes the variables named in a macro string, as an alternative to
        /// AutoRemoveRedundantVars. A null or empty string leaves NonRedundantVarSubset as the full
        /// data source.
        /// </summary>
        public void RemoveRedundantVars(string removedVars)
        {
            NonRedundantVarSubset = InputDataSource.DataSource as Spreadsheet;

            if (!string.IsNullOrEmpty(removedVars) && InputDataSource != null)
            {
                // Converts the macro string into variable names through the base-class helper,
                // using the node helper and the current node.
                string[] removedVarList = MacroStringToVariableNameArray(removedVars, DataMinerHelper, CurrentNode);
                RemoveVars(removedVarList);
            }
        }
        #endregion
    }
}
