/*
 * Implements an in-database descriptive statistics node for the Data Miner host: it edits its
 * settings in a dialog, builds SQL through a query object, runs the queries against the input's
 * database and lays the results out as one spreadsheet row per selected variable. ExecuteModelBase
 * drives the run: it builds a blank output spreadsheet, fills the simple-statistic columns from
 * one or two query passes, appends percentile columns, and then moves the median column. Every
 * step reads the same Parameters.Specifications, so the column counts and orders it reports must
 * agree with the query results. Hive results use a different percentile layout and have their own
 * parser.
 */
using STATISTICA;
namespace AlreRen.DataMinerNodes.Model
{
   using AlreRen.DataMinerNodes.Model.InDBAnalytics;
   using STATISTICA;
   using AlreRen.DataMinerNodes.Model.Support;
   using AlreRen.DataMinerNodes.View;
   using AlreRen.DataMinerNodes.View.Nodes.Modules.InDBAnalytics.DescriptiveStatistics;
   using AlreRen.DataMinerNodes.ViewModel;
   using System;
   using System.Collections.Generic;
   using System.Runtime.InteropServices;
   using System.Windows;
   using System.Windows.Interop;

   /// <summary>
   /// Class provides access to STATISTICA Data Miner
   /// </summary>
    [ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [Guid("c9e2a389-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public class InDBDescriptiveStatistics : BasicStatsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IInDBDescriptiveStatistics
    {
        /// <summary>
        /// Gets or sets the parameters of outside DM node.
        /// </summary>
        /// <value>The outside DM node parameters.</value>
        private ViewModel.InDBDescriptiveStatistics Parameters
        {
            get
            {
                // The base class stores settings untyped, so this cast throws InvalidCastException
                // if _Parameters holds any other view-model type.
                return (ViewModel.InDBDescriptiveStatistics)base._Parameters;
            }
            set
            {
                base._Parameters = value;
            }
        }


        #region IDMNode Members
        

        /// <summary>Global ID (CLSID) for node</summary>
        /// <value>The CLSID.</value>
        public string CLSID
        {
            // Returns the same identifier as the Guid attribute on the class, wrapped in braces.
            get { return "{c9e2a389-3d45-11d4-9ff4-00c04fa0d540}"; }
        }
        public override ViewModelMainBase NewParameters
        {
            // Returns a new, unshared settings object on every read.
            get
            {
                return new AlreRen.DataMinerNodes.ViewModel.InDBDescriptiveStatistics();
            }
        }
        public override bool IsInDBNode()
        {
            // Marks the node as computing inside the database rather than on local data.
            return true;
        }

        public override bool HasOutputQuery
        {
            // The node produces spreadsheets and no query for later nodes to extend.
            get { return false; }
        }

        /// <summary>When this node will be called</summary>
        /// <value>Node type</value>
        public STATISTICADataMiner.DMNodeType NodeType
        {
            get { return STATISTICADataMiner.DMNodeType.scDMAnalysisNode; }
        }

        public override int GetMaxNumberOfInputs(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode)
        {
            // The node reads only its first input; ExecuteModelBase also handles just the
            // single-input case.
            return 1;
        }

        /// <summary>Node types</summary>
        /// <value>The type of the node.</value>
        /// <returns>Node placement.</returns>
        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; }
        }
        #endregion

        #region methods

        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // Needs a host helper, a node pointer and at least one connected input. Otherwise the
            // user sees the structure error and nothing changes.
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                ViewModel.InDBDescriptivesSpecs pParameters = (ViewModel.InDBDescriptivesSpecs)e.Parameters;
                bool bInPosition = false;
                // Input indexes here are 1-based, so this reads the first input's variable layout;
                // the position flag is not used afterwards.
                InputSpreadsheet inputSS = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bInPosition);
                if (inputSS != null)
                {
                    int cInputSSvars = inputSS.NumberOfVariables;
                    // Passed by ref and seeded with the current selection so the dialog opens with
                    // it, and it is overwritten with the user's new choice.
                    object varObject = pParameters.FirstVariableString;

                    // The dialog is owned by the window that contains the sender, so sender must
                    // be a FrameworkElement hosted in a Window.
                    IntPtr handle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                    // The call returns true only when the user confirms the dialog; on cancel the
                    // stored selection and display stay unchanged.
                    if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)handle, FLAGFOR_VARIABLE_DIALOG,
                        null, Resource.ID_VARIABLESELECTION_TITLE2,
                        Resource.ID_SELECTVARIABLES, 2, 1, cInputSSvars, ref varObject))
                    {
                        // Display state is reset before the new selection string is stored, and
                        // only on a confirmed selection.
                        pParameters.ResetDisplayOnVariableSelection();
                        pParameters.FirstVariableString = varObject as string;
                    }
                }
                else
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
            else
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        
        /// <summary>
        /// Handler for the select-all command: e must be a ViewModelEventArgs whose Parameters is
        /// an InDBDescriptivesSpecs, otherwise the casts throw. It turns on all twelve statistic
        /// flags, including the summary output flag.
        /// </summary>
        public void Parameters_event_SelectAllStats(object sender, System.EventArgs e)
        {
            ViewModel.Descriptives.DescriptivesSpecifications pParameters = (ViewModel.Descriptives.DescriptivesSpecifications)(ViewModel.InDBDescriptivesSpecs)((ViewModel.ViewModelEventArgs)e).Parameters;
            pParameters.ValidN = true;
            pParameters.Mean = true;
            pParameters.Sum = true;
            pParameters.Median = true;
            pParameters.STDV = true;
            pParameters.Variance = true;
            pParameters.Skewness = true;
            pParameters.Kurtosis = true;
            pParameters.MinMax = true;
            pParameters.LowerUpperQuartiles = true;
            pParameters.PercentileBoundaries = true;
            pParameters.SummaryStatistics = true;
        }

        public void Parameters_event_ResetToDefault(object sender, System.EventArgs e)
        {
            ((ViewModel.InDBDescriptivesSpecs)((ViewModel.ViewModelEventArgs)e).Parameters).InDBStatFlags = new ViewModel.Descriptives.Statistics();
        }

        /// <summary>
        /// Builds the simple (non-percentile) statistics to request, in a fixed order that
        /// BreakDownSpreadsheetResultsIntoRows also relies on. MinMax adds two entries, Min then
        /// Max, and median and percentiles are never included. Example: Mean and MinMax selected
        /// gives [Avg, Min, Max]. Null Parameters gives an empty list.
        /// </summary>
        public List<SimpleStatType> GetSimpleStatsList()
        {
            List<SimpleStatType> ssList = new List<SimpleStatType>();
            if (Parameters != null)
            {
                if (Parameters.Specifications.ValidN)
                    ssList.Add(SimpleStatType.Count);
                if (Parameters.Specifications.Mean)
                    ssList.Add(SimpleStatType.Avg);
                if (Parameters.Specifications.Sum)
                    ssList.Add(SimpleStatType.Sum);
                if (Parameters.Specifications.STDV)
                    ssList.Add(SimpleStatType.Stdev);
                if (Parameters.Specifications.Variance)
                    ssList.Add(SimpleStatType.Variance);
                if (Parameters.Specifications.Skewness)
                    ssList.Add(SimpleStatType.Skewness);
                if (Parameters.Specifications.Kurtosis)
                    ssList.Add(SimpleStatType.Kurtosis);
                if (Parameters.Specifications.MinMax)
                {
                    ssList.Add(SimpleStatType.Min);
                    ssList.Add(SimpleStatType.Max);
                }
            }
            return ssList;
        }

        public Spreadsheet CreateBlankOutputSpreadsheet(string Header1, string Header2)
        {
            // One output row per selected variable, in the order the selection string lists them.
            string[] vars = this.VariablesStringToArray(Parameters.Specifications.FirstVariableString);
            Spreadsheet ss = (Spreadsheet)new SpreadsheetClass();
            // Sized with one row per variable and one column per selected statistic. Column
            // headers are written later by the result-copying methods.
            ss.SetSize(vars.Length, Parameters.Specifications.SelectedStats());
            for (int i = 0; i < vars.Length; i++)
                ss.set_CaseName(i + 1, vars[i]);

            // set SS header 
            ss.Header.Value = Header1;
            // set SS info
            ss.InfoBox.Value = String.Format(Header2, System.Environment.NewLine, System.Environment.NewLine, Environment.NewLine);
            // Places the info text at the top of the info box.
            ss.InfoBox.VerticalAlignment = VerticalAlignments.vaTOP;

            return ss;
        }

        /// <summary>
        /// Copies the one-pass results in pOnePassResults and the two-pass skewness/kurtosis results in pTwoPassResults into
        /// pRowWiseOutput, one row per selected variable. pOnePassResults and pTwoPassResults each hold a single row in which every
        /// variable's statistics are laid out one after another, so the read cursors iCount and
        /// iCount2 keep advancing across output rows and are never reset.
        /// </summary>
        public void BreakDownSpreadsheetResultsIntoRows(Spreadsheet pOnePassResults, Spreadsheet pTwoPassResults, Spreadsheet pRowWiseOutput)
        {
            //have this sorted the same way the output SS was filled in
            string[] vars = this.VariablesStringToArray(Parameters.Specifications.FirstVariableString);

            int iVar = 0;
            int iVarID;  // iVarID is 1-based
            int iCount = 1;
            int iCount2 = 1;
            // The output cases must be in the same order as the variables in FirstVariableString,
            // because the flat pOnePassResults/pTwoPassResults rows are consumed strictly in sequence. With 2 variables and
            // 3 one-pass stats, row 1 reads pOnePassResults columns 1 to 3 and row 2 reads columns 4 to 6.
            for (iVarID = 0; iVarID < pRowWiseOutput.NumberOfCases; iVarID++)
            {
                // iVar is declared outside the loop because after the inner loop it holds the
                // count of one-pass stats. The pTwoPassResults columns are then placed directly after those
                // columns.
                iVar = 0;

                // Reads one value per one-pass statistic for this variable from the flat result
                // row. iCount moves on by one per read, so row 2 starts where row 1 stopped.
                for (; iVar < Parameters.Specifications.SelectedSimpleStatsComputedInOnePass; iVar++)
                {
                    // Column names are written only while filling the first row. The name is the
                    // part of the pOnePassResults column name after its last underscore, looked up as a
                    // resource name, and the rest of the column's rows reuse it.
                    if (iVarID == 0)
                        pRowWiseOutput[iVar + 1] = InDBSupportFunctions.GetResourceName(pOnePassResults[iVar + 1].Substring(pOnePassResults[iVar + 1].LastIndexOf('_') + 1));
                    // Columns that came back as text or carry text labels are copied as text; all
                    // others are copied as numbers.
                    if (pOnePassResults.get_VariableType(iVar + 1) == VariableType.vtTEXT || pOnePassResults.get_NumberOfTextLabels(iVar + 1) > 0)
                        pRowWiseOutput.set_Value(iVarID + 1, iVar + 1, pOnePassResults.get_Text(1, iCount++));
                    else
                        pRowWiseOutput.set_Value(iVarID + 1, iVar + 1, pOnePassResults.get_Value(1, iCount++));
                }

                // pTwoPassResults is null when skewness and kurtosis are not computed in a separate pass. In
                // that case only the one-pass columns are filled.
                if (pTwoPassResults != null)
                {
                    // ixT is the 1-based column offset within pTwoPassResults and also the offset after the
                    // one-pass columns in pRowWiseOutput. Skewness always comes before kurtosis when both are
                    // selected.
                    int ixT = 1;
                    // Skewness is checked before kurtosis, matching the order in which the
                    // two-pass result row holds each variable's values.
                    if (GetSimpleStatsList().Contains(SimpleStatType.Skewness))
                    {
                        if (iVarID == 0)
                            pRowWiseOutput[iVar + ixT] = InDBSupportFunctions.GetResourceName(pTwoPassResults[ixT].Substring(pTwoPassResults[ixT].LastIndexOf('_') + 1));
                        // iCount2 is the shared cursor through the two-pass row. Each variable
                        // uses one or two cells, depending on which of the two statistics are
                        // selected.
                        pRowWiseOutput.set_Value(iVarID + 1, iVar + ixT, pTwoPassResults.get_Value(1, iCount2++));
                        ixT++;
                    }
                    if (GetSimpleStatsList().Contains(SimpleStatType.Kurtosis))
                    {
                        if (iVarID == 0)
                            pRowWiseOutput[iVar + ixT] = InDBSupportFunctions.GetResourceName(pTwoPassResults[ixT].Substring(pTwoPassResults[ixT].LastIndexOf('_') + 1));
                        pRowWiseOutput.set_Value(iVarID + 1, iVar + ixT, pTwoPassResults.get_Value(1, iCount2++));
                    }
                }
            }
        }

        //this function is needed to hive off some of the previously built SQL results
        //reason: variable names cannot contain a slash '/', but Hive queries return percentile names containing a slash
        public void HivePercentiles(Spreadsheet pPercentilesSS, Spreadsheet pRowWiseOutput)
        {
            // Parses Hive percentile results, where each pPercentilesSS column belongs to one
            // variable and row 1 holds a bracketed, comma-separated list of values. Percentile
            // columns in pRowWiseOutput start right after the simple-statistic columns, in the
            // order median, lower and upper quartile, then boundaries. The result list must follow
            // that same order.
            int simpleStatCols2Skip = Parameters.Specifications.SelectedSimpleStats();
            int iaddPercentile = simpleStatCols2Skip;
            bool bfoundPreviousPercentiles = false;
            // Column names are compared with output case names without regard to case, so a column
            // named "AGE" fills the row named "Age".
            for (int i = 0; i < pPercentilesSS.NumberOfVariables; i++)
            {
                for (int j = 0; j < pRowWiseOutput.NumberOfCases; j++)
                {
                    if (pRowWiseOutput.get_CaseName(j + 1).ToUpper() == pPercentilesSS[i + 1].ToUpper())
                    {
                        // Example: "[1.5,2,3.25]" becomes the strings "1.5", "2" and "3.25".
                        string[] percentileStries = pPercentilesSS.get_Text(1, i + 1).Replace("[", "").Replace("]", "").Split(',');
                        double[] percentilesStr2 = new double[percentileStries.Length];

                        int iIndexCount = 0;
                        foreach (string stringrep in percentileStries)
                        {
                            double val;
                            // An entry that fails to parse leaves 0 in its slot, but the index
                            // still advances, so later values keep their positions.
                            if (double.TryParse(stringrep, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out val))
                            {
                                percentilesStr2[iIndexCount] = double.Parse(stringrep, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            iIndexCount++;
                        }

                        // The 1-based offset past the simple-statistic columns. Arguments are
                        // evaluated left to right, so the pre-increment sets the column before the
                        // array is indexed. With 3 simple columns, median and quartiles, columns
                        // 4, 5 and 6 get values 0, 1 and 2.
                        int percentileVarAdder = 0;
                        if (percentilesStr2 != null)
                        {
                            if (Parameters.Specifications.Median)
                            {
                                // Column headers are written only before the first outer pass
                                // ends. iaddPercentile advances only then, so headers and values
                                // use the same columns.
                                if (!bfoundPreviousPercentiles)
                                    pRowWiseOutput[++iaddPercentile] = Resource.INDBDESCRIPTIVES_MEDIAN;
                                pRowWiseOutput.set_Value(j + 1, simpleStatCols2Skip + ++percentileVarAdder, percentilesStr2[percentileVarAdder - 1]);
                            }
                            if (Parameters.Specifications.LowerUpperQuartiles)
                            {
                                if (!bfoundPreviousPercentiles)
                                {
                                    pRowWiseOutput[++iaddPercentile] = Resource.INDBDESCRIPTIVES_LOWERQUARTILE;
                                    pRowWiseOutput[++iaddPercentile] = Resource.INDBDESCRIPTIVES_UPPERQUARTILE;
                                }
                                pRowWiseOutput.set_Value(j + 1, simpleStatCols2Skip + ++percentileVarAdder, percentilesStr2[percentileVarAdder - 1]);
                                pRowWiseOutput.set_Value(j + 1, simpleStatCols2Skip + ++percentileVarAdder, percentilesStr2[percentileVarAdder - 1]);
                            }
                            if (Parameters.Specifications.PercentileBoundaries)
                            {
                                // Each case below consumes values in the order the boundaries were
                                // requested. TwoBoundaries always uses two values.
                                switch (Parameters.Specifications.PercentileBoundariesType)
                                {
                                    case ViewModel.PercentileOptions.TwoBoundaries:
                                        if (!bfoundPreviousPercentiles)
                                        {
                                            // The label shows the percentile with five decimals.
                                            // For example, 25 becomes "25.00000", placed after a
                                            // line break by the resource format.
                                            pRowWiseOutput[++iaddPercentile] = string.Format(Resource.INDBDESCRIPTIVES_PERCENTILE, Environment.NewLine, string.Format("{0:0.00000}", Parameters.Specifications.FirstPercentile));
                                            pRowWiseOutput[++iaddPercentile] = string.Format(Resource.INDBDESCRIPTIVES_PERCENTILE, Environment.NewLine, string.Format("{0:0.00000}", Parameters.Specifications.SecondPercentile));
                                        }
                                        pRowWiseOutput.set_Value(j + 1, simpleStatCols2Skip + ++percentileVarAdder, percentilesStr2[percentileVarAdder - 1]);
                                        pRowWiseOutput.set_Value(j + 1, simpleStatCols2Skip + ++percentileVarAdder, percentilesStr2[percentileVarAdder - 1]); break;
                                    case ViewModel.PercentileOptions.ListOfBoundaries:
                                        //process each percentile here in the list
                                        foreach (string pStr in Parameters.Specifications.PercentileBoundaryList.Split(' '))
                                        {
                                            if (pStr != string.Empty)
                                            {
                                                double pDbl;
                                                if (double.TryParse(pStr, out pDbl))
                                                {
                                                    if (!bfoundPreviousPercentiles)
                                                        pRowWiseOutput[++iaddPercentile] = string.Format(Resource.INDBDESCRIPTIVES_PERCENTILE, Environment.NewLine, string.Format("{0:0.00000}", pDbl));
                                                    pRowWiseOutput.set_Value(j + 1, simpleStatCols2Skip + ++percentileVarAdder, percentilesStr2[percentileVarAdder - 1]);
                                                }
                                            }
                                        }
                                        break;
                                    case ViewModel.PercentileOptions.Intervals:
                                        // Fewer than two intervals adds no columns. For 5
                                        // intervals the size is 20, so k = 1 to 4 gives 20, 40, 60
                                        // and 80; 100 is excluded by the loop test.
                                        if (Parameters.Specifications.PercentileIntervals >= 2)
                                        {
                                            double pIntervalSize = 100.0 / Parameters.Specifications.PercentileIntervals;
                                            for (int k = 1; (pIntervalSize * k) < 100; k++)
                                            {
                                                if (!bfoundPreviousPercentiles)
                                                    pRowWiseOutput[++iaddPercentile] = string.Format(Resource.INDBDESCRIPTIVES_PERCENTILE, Environment.NewLine, string.Format("{0:0.00000}", (pIntervalSize * k)));
                                                pRowWiseOutput.set_Value(j + 1, simpleStatCols2Skip + ++percentileVarAdder, percentilesStr2[percentileVarAdder - 1]);
                                            }
                                        }
                                        break;

                                }
                            }
                        }
                    }
                }

                // Set after the first percentile column is processed, whether or not it matched a
                // row. From then on only values are written.
                bfoundPreviousPercentiles = true;

            }
        }

        //this function is needed to hive off some of the previously built SQL results
        public void Percentiles(Spreadsheet pPercentilesSS, Spreadsheet pRowWiseOutput)
        {
            // Same column layout and order as HivePercentiles, but each pPercentilesSS row is one
            // variable. Column 2 holds the variable name and column 1 a plain comma-separated list
            // of values without brackets.
            int simpleStatCols2Skip = Parameters.Specifications.SelectedSimpleStats();
            int iaddPercentile = simpleStatCols2Skip;
            bool bfoundPreviousPercentiles = false;
            for (int i = 0; i < pPercentilesSS.NumberOfCases; i++)
            {
                for (int j = 0; j < pRowWiseOutput.NumberOfCases; j++)
                {
                    // Unlike the Hive path, the name comparison is exact and case-sensitive.
                    if (pRowWiseOutput.get_CaseName(j + 1) == pPercentilesSS.get_Text(i + 1, 2))
                    {
                        // Example: "10,20.5" yields the values 10 and 20.5, parsed with the
                        // invariant culture below.
                        string[] percentileStries = pPercentilesSS.get_Text(i + 1, 1).Split(',');
                        double[] percentilesStr2 = new double[percentileStries.Length];

                        int iIndexCount = 0;
                        foreach (string stringrep in percentileStries)
                        {
                            double val;
                            if (double.TryParse(stringrep, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out val))
                            {
                                percentilesStr2[iIndexCount] = double.Parse(stringrep, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            iIndexCount++;
                        }

                        int percentileVarAdder = 0;
                        if (percentilesStr2 != null)
                        {
                            // Median takes the first percentile value, so it lands first among the
                            // percentile columns; ExecuteModelBase moves it later.
                            if (Parameters.Specifications.Median)
                            {
                                if (!bfoundPreviousPercentiles)
                                    pRowWiseOutput[++iaddPercentile] = Resource.INDBDESCRIPTIVES_MEDIAN;
                                pRowWiseOutput.set_Value(j + 1, simpleStatCols2Skip + ++percentileVarAdder, percentilesStr2[percentileVarAdder - 1]);
                            }
                            // The lower quartile is read before the upper one, so the result list
                            // must hold them in that order.
                            if (Parameters.Specifications.LowerUpperQuartiles)
                            {
                                if (!bfoundPreviousPercentiles)
                                {
                                    pRowWiseOutput[++iaddPercentile] = Resource.INDBDESCRIPTIVES_LOWERQUARTILE;
                                    pRowWiseOutput[++iaddPercentile] = Resource.INDBDESCRIPTIVES_UPPERQUARTILE;
                                }
                                pRowWiseOutput.set_Value(j + 1, simpleStatCols2Skip + ++percentileVarAdder, percentilesStr2[percentileVarAdder - 1]);
                                pRowWiseOutput.set_Value(j + 1, simpleStatCols2Skip + ++percentileVarAdder, percentilesStr2[percentileVarAdder - 1]);
                            }
                            if (Parameters.Specifications.PercentileBoundaries)
                            {
                                switch (Parameters.Specifications.PercentileBoundariesType)
                                {
                                    case ViewModel.PercentileOptions.TwoBoundaries:
                                        if (!bfoundPreviousPercentiles)
                                        {
                                            pRowWiseOutput[++iaddPercentile] = string.Format(Resource.INDBDESCRIPTIVES_PERCENTILE, Environment.NewLine, string.Format("{0:0.00000}", Parameters.Specifications.FirstPercentile));
                                            pRowWiseOutput[++iaddPercentile] = string.Format(Resource.INDBDESCRIPTIVES_PERCENTILE, Environment.NewLine, string.Format("{0:0.00000}", Parameters.Specifications.SecondPercentile));
                                        }
                                        pRowWiseOutput.set_Value(j + 1, simpleStatCols2Skip + ++percentileVarAdder, percentilesStr2[percentileVarAdder - 1]);
                                        pRowWiseOutput.set_Value(j + 1, simpleStatCols2Skip + ++percentileVarAdder, percentilesStr2[percentileVarAdder - 1]); break;
                                    case ViewModel.PercentileOptions.ListOfBoundaries:
                                        //process each percentile here in the list
                                        foreach (string pStr in Parameters.Specifications.PercentileBoundaryList.Split(' '))
                                        {
                                            if (pStr != string.Empty)
                                            {
                                                double pDbl;
                                                if (double.TryParse(pStr, out pDbl))
                                                {
                                                    if (!bfoundPreviousPercentiles)
                                                        pRowWiseOutput[++iaddPercentile] = string.Format(Resource.INDBDESCRIPTIVES_PERCENTILE, Environment.NewLine, string.Format("{0:0.00000}", pDbl));
                                                    pRowWiseOutput.set_Value(j + 1, simpleStatCols2Skip + ++percentileVarAdder, percentilesStr2[percentileVarAdder - 1]);
                                                }
                                            }
                                        }
                                        break;
                                    case ViewModel.PercentileOptions.Intervals:
                                        // Same interval rule as the Hive path: for 4 intervals,
                                        // columns for 25, 50 and 75 are added.
                                        if (Parameters.Specifications.PercentileIntervals >= 2)
                                        {
                                            double pIntervalSize = 100.0 / Parameters.Specifications.PercentileIntervals;
                                            for (int k = 1; (pIntervalSize * k) < 100; k++)
                                            {
                                                if (!bfoundPreviousPercentiles)
                                                    pRowWiseOutput[++iaddPercentile] = string.Format(Resource.INDBDESCRIPTIVES_PERCENTILE, Environment.NewLine, string.Format("{0:0.00000}", (pIntervalSize * k)));
                                                pRowWiseOutput.set_Value(j + 1, simpleStatCols2Skip + ++percentileVarAdder, percentilesStr2[percentileVarAdder - 1]);
                                            }
                                        }
                                        break;

                                }
                            }
                        }
                    }
                }

                // Ends header writing after the first result row, whether or not that row matched
                // an output row.
                bfoundPreviousPercentiles = true;

            }
        }

        /// <summary>
        /// Check whether the selected variables are text or datetime type ones, which are not valid inputs for this method
        /// </summary>
        private void CheckForTextorDateTimeVariables()
        {
            // Runs only with a host helper, a node pointer, an input and settings; otherwise the
            // user sees the structure error.
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0 && Parameters != null)
            {
                bool bInPosition = false;
                InputSpreadsheet inputSS = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bInPosition);
                if (inputSS != null)
                {
                    // Converts the stored selection into variable numbers and passes them with the
                    // input layout to the shared text/datetime check.
                    int[] selectedVarsIDs = this.VariablesStringToIntegerArray(Parameters.Specifications.FirstVariableString);
                    InDBSupportFunctions.ErrorOnTextorDateTimeVariables(inputSS, selectedVarsIDs);
                }
                else
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
            else
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Called by the DataMiner Recipe window so that node parameters can be set/changed
        /// </summary>
        /// <param name="bChangesMade">true - if node setting/parameters changed</param>
        /// <param name="bOutputDatasetChanged">true if node output data changed</param>
        /// <returns>void.</returns>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both outputs stay false unless the user accepts the dialog.
            bChangesMade = false;
            bOutputDatasetChanged = false;
            ViewModel.InDBDescriptiveStatistics parameters = new AlreRen.DataMinerNodes.ViewModel.InDBDescriptiveStatistics();
            if (Parameters != null)
            {
                // The dialog edits a copy, so cancelling leaves the stored settings unchanged.
                // Without stored settings it starts from new defaults.
                parameters = (AlreRen.DataMinerNodes.ViewModel.InDBDescriptiveStatistics)Parameters.CreateCopy();
            }

            // Connects the copy's commands to this node before the dialog opens, so its buttons
            // reach this node's handlers.
            parameters.WireCommands(this);

            AlreRen.DataMinerNodes.View.Nodes.Modules.InDBAnalytics.DescriptiveStatistics.Module page = new Module();
            page.DataContext = parameters;

            // The dialog is owned by the host's parent window. A null or false result counts as
            // cancel.
            bool? dialogResult = page.ShowDialog(this.HWNDParent, this);
            if (dialogResult.HasValue && dialogResult.Value)
            {
                // Takes back whatever object the dialog ends with as its data context, and reports
                // both settings and output as changed.
                Parameters = (ViewModel.InDBDescriptiveStatistics)page.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }


        /// <summary>
        /// Runs the node: it checks for a single array input and a non-empty variable selection,
        /// then validates variable types. It then runs the simple-statistic queries, the optional
        /// two-pass skewness/kurtosis queries and the percentile query, merges them into one
        /// row-per-variable spreadsheet, and publishes it as a result, a downstream document, or
        /// both.
        /// </summary>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // Check whether we got an input data set on which to operate.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                // We didn't get an input data set.
                ppOutputData = null;
                // A missing or non-array input ends the run with no output.
                return;
            }

            InputDescriptor inDescriptorOld = null;
            // Only exactly one input is processed. Any other count ends without output or error.
            if (((System.Array)inputDescriptorArray).Length == 1)
            {
                // Works on a clone of the first element, found through the array's lower bound so
                // non-zero-based COM arrays also work.
                inDescriptorOld = (InputDescriptor)((InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0))).Clone(Type.Missing, 0);

                if (string.IsNullOrEmpty(Parameters.Specifications.FirstVariableString))
                {
                    // No selected variables fails the run with E_FAIL.
                    throw new COMException(ErrorMessages.VARIABLES_NOT_SELECTED, ComExceptionCodes.E_FAIL);
                }
                // Runs before any query is built, so a text or datetime selection goes through the
                // type check first.
                CheckForTextorDateTimeVariables();
                // One query builder serves all the queries below, built from the cloned input and
                // this node's settings.
                IDescriptiveStatsQuery inDBNode = new DescriptiveStatsQuery().CreateClass(inDescriptorOld, this) as IDescriptiveStatsQuery;
                // With no statistics selected the run produces nothing.
                if (Parameters.Specifications.SelectedStats() > 0)
                {
                    // The spreadsheet is built when it is shown as a result, sent downstream, or
                    // both.
                    if (Parameters.Specifications.SummaryStatistics || Parameters.OutputDocumentType == DescriptiveStatisticsOutputDocumentTypes.scSummaryDescriptives)
                    {
                        Spreadsheet outputSS = CreateBlankOutputSpreadsheet(Resource.INDBDESCRIPTIVES_TITLE, Resource.INDBDESCRIPTIVES_CASETITLE);
                        if (Parameters.Specifications.SelectedSimpleStats() > 0)
                        {
                            // Skipped (null) when no simple statistic is computed in one pass.
                            // BreakDownSpreadsheetResultsIntoRows then never reads it, because its
                            // loop runs zero times.
                            Spreadsheet rowWiseOutput1 = Parameters.Specifications.SelectedSimpleStatsComputedInOnePass == 0 ? null : inDescriptorOld.get_InDBAnalyticsInfo(true).get_InDBQueryHelper(true).ExecuteQueries(ExecuteQueriesOptions.ciExpectRowsBackAsSS, inDBNode.SimpleStats(GetSimpleStatsList()).ToArray(), Resource.INDBPROGRESSBARCOMPUTINGDESCRIPTIVES) as Spreadsheet;
                            Spreadsheet rowWiseOutput2 = null;
                            // The two-pass path first gets counts, means and standard deviations,
                            // then passes them to the skewness/kurtosis query. Its result stays
                            // null if neither statistic is selected.
                            if (Parameters.Specifications.ComputeSkewnessAndKurtosisInTwoPasses())
                            {
                                if (Parameters.Specifications.Skewness || Parameters.Specifications.Kurtosis)
                                {
                                    Spreadsheet pCMSD = inDescriptorOld.get_InDBAnalyticsInfo(true).get_InDBQueryHelper(true).ExecuteQueries(ExecuteQueriesOptions.ciExpectRowsBackAsSS, inDBNode.CountsMeansStdDevs().ToArray(), Resource.INDBPROGRESSBARCOMPUTINGDESCRIPTIVES) as Spreadsheet;
                                    rowWiseOutput2 = inDescriptorOld.get_InDBAnalyticsInfo(true).get_InDBQueryHelper(true).ExecuteQueries(ExecuteQueriesOptions.ciExpectRowsBackAsSS, inDBNode.SkewnessOrKurtosis(pCMSD, Parameters.Specifications.Skewness, Parameters.Specifications.Kurtosis).ToArray(), Resource.INDBPROGRESSBARCOMPUTINGDESCRIPTIVES) as Spreadsheet;
                                    pCMSD = null;
                                }
                            }
                            // Must run before the percentile step, which writes only after the
                            // simple-statistic columns.
                            BreakDownSpreadsheetResultsIntoRows(rowWiseOutput1, rowWiseOutput2, outputSS);
                            rowWiseOutput1 = null;
                            rowWiseOutput2 = null;
                        }

                        if (Parameters.Specifications.SelectedPercentileStats() > 0)
                        {
                            // The result layout depends on the database. Hadoop returns one column
                            // per variable with bracketed lists, so it needs the Hive parser.
                            Spreadsheet SS = inDescriptorOld.get_InDBAnalyticsInfo(true).get_InDBQueryHelper(true).ExecuteQueries(ExecuteQueriesOptions.ciExpectRowsBackAsSS, inDBNode.Percentiles(Parameters.Specifications.SelectedPercentileBoundaryValues()).ToArray(), Resource.INDBPROGRESSBARCOMPUTINGPERCENTILES) as Spreadsheet;
                            if (inDescriptorOld.get_InDBAnalyticsInfo(true).get_InDBQueryHelper(true).DatabaseType == global::STATISTICA.DatabaseType.ciDB4Hadoop)
                            {
                                HivePercentiles(SS, outputSS);
                            }
                            else
                            {
                                Percentiles(SS, outputSS);
                            }
                            SS = null;
                        }

                        // The percentile steps place the median first after the simple statistics.
                        // It is then found by its header text and moved to the column given by
                        // GetMedianColumnID.
                        if (Parameters.Specifications.Median)
                        {
                            int medianID = outputSS.VariableNumber(Resource.INDBDESCRIPTIVES_MEDIAN);
                            outputSS.MoveVariables(medianID, medianID, Parameters.Specifications.GetMedianColumnID());
                        }

                        // Fits row and column sizes only for the copy shown to the user, and adds
                        // it to the result documents.
                        if (Parameters.Specifications.SummaryStatistics)
                        {
                            outputSS.AutoFitCase();
                            outputSS.AutoFitVariables(true, true, false);
                            pResultsDocs.Add(outputSS);
                        }

                        if (Parameters.OutputDocumentType == DescriptiveStatisticsOutputDocumentTypes.scSummaryDescriptives)
                        {
                            // Sends the same spreadsheet to later nodes when the summary output
                            // type is chosen, even if it is not shown as a result.
                            ppOutputData = ModelBase.GenerateDownstreamDoc(outputSS);
                        }
                        outputSS = null;
                    }
                }
            }
        }

        #endregion


    }
}
