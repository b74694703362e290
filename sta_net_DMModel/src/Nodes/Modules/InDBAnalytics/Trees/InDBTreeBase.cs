/*
 * Grows a classification or regression tree over data that stays in the database: every node split
 * is judged from a cross-tab that SQL computes, not from rows loaded locally. ExecuteModelBase
 * drives the run. It picks a dialect-specific query engine and captures the variable lists into
 * VariablesInfo. It gathers category codes into code sheets and a grouped variable string,
 * computes interval boundaries for continuous predictors, and configures and runs the trees
 * analysis on a root cross-tab. GrowTree then recurses through GrowBranchOneLevel. There the tree
 * engine decides each split, and the subclass's GetCrossTabSpreadsheet returns each child's
 * cross-tab for an accumulated WHERE clause. Queries and VariablesInfoTemporary are set once per
 * run and must exist before any query-building or growing method is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.Model.InDBAnalytics;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.InDBAnalytics.QueryBuilder.Trees.Chaid;
using AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.InDBAnalytics.QueryBuilder;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.InDBAnalytics.QueryBuilder.Trees;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.InDBAnalytics.QueryBuilder.Trees.Chaid;
using AlreRen.DataMinerNodes.ViewModel;
using STABasicStatistics;
using BasDescriptiveStatistics = STABasicStatistics.BasDescriptiveStatistics;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.InDBAnalytics.Trees;
using AlreRen.DataMinerNodes.Model.InDBAnalytics;
using STAITrees;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.InDBAnalytics.Trees;
using AlreRen.DataMinerNodes.Model.Support;
using STATISTICA;
using STATISTICADataMiner;


namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.InDBAnalytics.Trees
{
    /// <summary>
    /// Subclasses supply the specification and result objects and the per-node cross-tab query. The
    /// base class keeps the query engine and the variable snapshot that every step of one execution
    /// shares.
    /// </summary>
    public abstract class InDBTreeBase
    {
        /// <summary>
        /// The model is reached through as-casts, both as ModelBase (for Parameters and workspace
        /// settings) and as DataMinerModelBase (for resolving variable names to indexes).
        /// </summary>
        protected IInDBTree _Model;
        /// <summary>
        /// Stays null until InitQueriesEngine runs inside ExecuteModelBase. The percentile SQL, the
        /// union text and the column delimiters used in WHERE clauses all come from this object.
        /// </summary>
        private IChaidQueries m_Queries;
        /// <summary>
        /// Rebuilt on every ExecuteModelBase call. GrowBranchOneLevel uses its categorical
        /// predictor list to decide whether a split condition is an equality test or a range test.
        /// </summary>
        protected InDBTreeBase.VariablesInfo m_viVariablesInfoTemporary;
        public abstract ItreesCHAIDSpecification Specifications { get; }
        public abstract ItreesCRTResults Results { get; }
        protected IChaidQueries Queries
        {
            get { return m_Queries; }
        }
        protected InDBTreeBase.VariablesInfo VariablesInfoTemporary
        {
            get { return m_viVariablesInfoTemporary; }
        }
        /// <summary>
        /// Only stores the model. No query engine or variable snapshot exists until
        /// ExecuteModelBase runs, so the protected helpers cannot be used before then.
        /// </summary>
        public InDBTreeBase(IInDBTree model)
        {			
            _Model = model;
        }

        /// <summary>
        /// Chooses the query builder from the database type recorded on the input, and hands each
        /// builder the same descriptor and model. Any other database type throws
        /// NotImplementedException before a single query is built.
        /// </summary>
        private void InitQueriesEngine(InputDescriptor pInputdata)
        {
            switch (pInputdata.get_InDBAnalyticsInfo().get_InDBQueryHelper().DatabaseType)
            {
                case DatabaseType.SQL:
                    m_Queries = new ChaidSQLQuery(pInputdata, _Model as ModelBase);
                    break;
                case DatabaseType.HIVE:
                    m_Queries = new ChaidHiveQuery(pInputdata, _Model as ModelBase);
                    break;
                case DatabaseType.Oracle:
                    m_Queries = new ChaidOracleQuery(pInputdata, _Model as ModelBase);
                    break;
                case DatabaseType.Teradata:
                    m_Queries = new ChaidTeradataQuery(pInputdata, _Model as ModelBase);
                    break;
                case DatabaseType.MySQL:
                    m_Queries = new ChaidMySQLQuery(pInputdata, _Model as ModelBase);
                    break;
                default: throw new NotImplementedException();
            }
        }
        /// <summary>
        /// Casts the model's parameters to the data-mining view model. The percentile builders read
        /// the interval count from it, and the output step reads the requested output document
        /// type.
        /// </summary>
        protected AlreRen.DataMinerNodes.ViewModel.DataMiningViewModelMainBase Parameters
        {
            get { return (_Model as ModelBase).Parameters as  AlreRen.DataMinerNodes.ViewModel.DataMiningViewModelMainBase; }
        }

        /// <summary>
        /// Returns null when the name does not resolve to a variable or it has no codes.
        /// </summary>
        public string[] CodesForVariable(DataMinerModelBase dmb, IDMNodeHelper pDataMinerHelper, DataMinerNode pThisNode, 
            string varname, string codes)
        {
            // Stays null if the lookup throws, in which case the method returns null at once
            // instead of passing the exception on.
            int[] varnames = null;
            try
            {
                // The name is wrapped in double quotes, so a name that contains spaces is resolved
                // as a single variable. For example, my var becomes "my var".
                varnames = dmb.VariablesStringToIntegerArray(string.Format("\"{0}\"", varname));
            }
            catch
            {
                return null;
            }
            if (varnames != null && varnames.Length > 0)
            {
                // Only the first resolved index is used, and the codes text is passed through
                // unchanged. A result that is not a string array also ends up as null through the
                // as-cast below.
                var values = ModelBase.VariableCodesToArray(pDataMinerHelper, pThisNode, 1, varnames[0], codes);
                if (values == null)
                    return null;
                return  values as string[];
            }
            return null;
        }

        /// <summary>
        /// Fetches the distinct value labels for all listed variables in a single call. Progress
        /// display is turned off for the call and the caller's flags are restored afterwards.
        /// pvLabels is null when the call fails or no variables resolve.
        /// </summary>
        private static void CodesForVariables(DataMinerModelBase dmb, IDMNodeHelper pDataMinerHelper, DataMinerNode pThisNode, 
            string[] varname, string[] codes, out object pvLabels)
        {
            int[] varnames = null;

            // Builds one space-separated list of quoted names, so that one lookup resolves all of
            // them in order. For example, {"a","b c"} gives "\"a\" \"b c\" ".
            string sVars = "";
            foreach (var str in varname)            
                sVars = sVars + string.Format("\"{0}\" ", str);

            varnames = dmb.VariablesStringToIntegerArray(sVars);
            if (varnames != null && varnames.Length > 0)
            {
                Object pvaluesData = null;
                int pRowCount = 0;
                double punMissingValCnt = 0;
                double punMaxLabelLen = 0;
                // The current flags are saved before the do-not-warn flag is OR-ed in. Every other
                // flag is left as it was for the duration of the call.
                DMNodeHelperStateFlags nState = pDataMinerHelper.StateFlags;
                pDataMinerHelper.StateFlags |= DMNodeHelperStateFlags.scDMDoNotWarnBeforeQuery;
                // A return status of 0 is the only success case. The labels come back in the same
                // order as varnames, and ExecuteModelBase depends on that order when it indexes
                // into them.
                int nRetStatus =
                            pDataMinerHelper.GetInputDatasetUniqueValues(
                              pThisNode,
                              1,
                              (DMUniqueValuesOptions)24,
                              varnames,
                              10000000,
                              999999999.0,
                              out pvaluesData,
                              out pvLabels,
                              out pRowCount,
                              out punMissingValCnt,
                              out punMaxLabelLen);
                pDataMinerHelper.StateFlags = nState;
                if (nRetStatus == 0)
                    return;
            }
            // Reached when no variable resolves or the status is nonzero, so the caller sees null
            // and not a partial result.
            pvLabels = null;
        }

		/// <summary>
		/// Splits per-variable code selections on '|'. Non-empty input must give exactly
		/// iExpectedLenght parts; null or empty input gives null.
		/// </summary>
		public string[] CodesStringAfterSplitting(string val, int iExpectedLenght = 0)
		{
			// For example, "a|b" with iExpectedLenght 2 gives ["a","b"], while the same text with
			// 3 throws. Empty codes between separators are kept as empty strings.
			string[] sCodes = null;
			if (!string.IsNullOrEmpty(val))
			{
				sCodes = val.Split('|');
				if (sCodes.Length != iExpectedLenght)
					throw new Exception("Code selection failed. Check if codes are selected for all variables.");
			}
			return sCodes;
		}
        /// <summary>
        /// Builds a SELECT that concatenates noOfIntervals percentile expressions into one
        /// bracketed list, e.g. 4 intervals give the 0.25, 0.5, 0.75 and 1 percentiles joined by
        /// the list separator. Hive uses a single percentile call instead.
        /// </summary>
        private string PercentileBoundaryQuery(
            string tablename, 
            string svar,
            AlreRen.DataMinerNodes.ViewModel.DataMiningViewModelMainBase parameters)
        {
            // Hive takes every fraction in one percentile call, so the concatenated form built
            // below is skipped entirely.
            if (m_Queries is ChaidHiveQuery)
                return PercentileBoundaryHiveQuery(tablename, svar, parameters);

            // The result is one text column built by string concatenation. With 4 intervals and a
            // comma list separator it is '['+P(0.25)+','+P(0.5)+','+P(0.75)+','+P(1)+']', where
            // each P is one percentile expression.
            StringBuilder qp = new  StringBuilder("Select ");
            StringBuilder fromclause = new StringBuilder();

            string table = null;
            // The interval count is read here from QuickSpecifications. Other methods in this
            // class read the same setting from ClassificaitonSpecifications.
            int noOfIntervals =
                (parameters.QuickSpecifications as AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TreeSpecifications).InDatabaseAnalyticsSpecificationsObject.IntervalComputationSpecificationsObject.NumberofIntervalsForContinuousVariables;
            qp.Append("'['+");
            // The alias sub1 is passed both to each percentile expression and to the FROM
            // template, so both refer to the same derived table.
            table = "sub1";

            for (int ii = 1; ii <= noOfIntervals; ii++)
            {
                // The separator is inserted only between expressions, so the first fraction has
                // none in front of it. The list separator comes from the current culture, which is
                // the same one RemoveDuplicates later splits on.
                if (ii > 1)
                    qp.Append(string.Format("+'{0}'+",
                        System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator));
                // Fractions are formatted with the invariant culture, so the SQL always gets a dot
                // as the decimal mark (for example 0.25), whatever the local culture.
                qp.Append(string.Format(Queries.Query_Percentile_SingleLevel,
                        svar,
                        string.Format(
                            System.Globalization.CultureInfo.InvariantCulture, "{0:G}",
                            (double)ii / noOfIntervals),
							table)); 
            }
            // The column is aliased with the variable name in brackets, which closes the bracketed
            // list and names the result column.
            qp.Append("+']' as [" + svar + "] ");
            // The FROM template receives the variable, the wrapped source query and the alias, in
            // that order.
            fromclause.AppendFormat(Queries.Query_Percentile_From, svar, tablename, table);
            qp.Append(" From ");
            qp.Append(fromclause);
            return qp.ToString();
        }
        private string PercentileBoundaryHiveQuery(string tablename, string svar, AlreRen.DataMinerNodes.ViewModel.DataMiningViewModelMainBase parameters)
        {
            // Reads the same interval count setting as the non-Hive builder.
            int noOfIntervals =
                (parameters.QuickSpecifications as AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TreeSpecifications).InDatabaseAnalyticsSpecificationsObject.IntervalComputationSpecificationsObject.NumberofIntervalsForContinuousVariables;

            string percentile= "";
            for(int ii = 1; ii <= noOfIntervals; ii++)
            {
                if(ii > 1)
                    percentile += ",";
                // Hive takes a comma list of fractions, e.g. 4 gives
                // "0.25000,0.50000,0.75000,0.9999999999999". The last one stays just below 1.
                percentile += (ii == noOfIntervals) ? "0.9999999999999" : ((double)ii /noOfIntervals).ToString("0.00000");
            }
            // Here the template's second placeholder receives the comma list of fractions and the
            // third receives the source table. The non-Hive builder fills these places with a
            // single fraction and the alias.
            return string.Format(Queries.Query_Percentile_SingleLevel,
                svar,
                percentile,
                tablename
                );
        }

        /// <summary>
        /// Runs one percentile query per variable, either as separate queries (Accumulate) or as a
        /// single query joined with UNION ALL. Returns null unless exactly one row per variable
        /// comes back; each row's first column holds that variable's list.
        /// </summary>
        private string[] PercentileBoundariesActualUsingSort(InputDescriptor pInputData, string[] svariables, 
            AlreRen.DataMinerNodes.ViewModel.DataMiningViewModelMainBase parameters)
        {
            // The input query is wrapped as a derived table so that the percentile SQL can select
            // from it like a table.
            string tablename = $" ({pInputData.get_InDBAnalyticsInfo().Query}) temptable";

            // Exactly one of these two is created. Accumulate mode keeps one query per variable,
            // and every other mode builds a single UNION ALL text.
            string[] queries = null;
            StringBuilder allqueries = null;
            if((Queries as QueryBase).QueryRunningOption == EnumQueryRunningOptions.Accumulate)
                queries = new string[svariables.Length];
            else
                allqueries = new System.Text.StringBuilder();
            for (int ii = 0; ii < svariables.Length; ii++)
            {
                if(queries != null)
                    queries[ii] = PercentileBoundaryQuery(tablename, svariables[ii], parameters);
                else if(allqueries != null)
                {
                    // The union keyword goes only between queries, so the first query is appended
                    // without it.
                    if (allqueries.Length > 0)
                        allqueries.Append(Queries.UnionAll);
                    allqueries.Append (PercentileBoundaryQuery(tablename, svariables[ii], parameters));
                }
                else throw new NotImplementedException();
            }

            // Accumulated queries run as a batch into a DataTable-style result. The union text
            // runs as one query. Both report progress under the same interval-computation message.
            object queryexeresults = queries != null ? 
                pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQueries(ExecuteQueriesOptions.DataTable, queries, Resource.ID_MSG_PROGRESSBAR_CHAID_COMPUTINGINTERVALS)
                : allqueries != null ? pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(allqueries.ToString(), true, 0, Resource.ID_MSG_PROGRESSBAR_CHAID_COMPUTINGINTERVALS)
                : null;
            if(queryexeresults != null)
            {
                // Row ii of the result is paired with variable ii-1. The spreadsheet rows are
                // 1-based, while the array is 0-based.
                if((queryexeresults as Spreadsheet).NumberOfCases == svariables.Length)
                {
                    var pp = new string[svariables.Length];
                    for (var ii = 1; ii <= svariables.Length; ii++)
                    {
                        pp[ii - 1] = (queryexeresults as Spreadsheet).get_Text(ii, 1);
                    }        
                    return pp;
                }
            }
            return null;
        }

        /// <summary>
        /// Wraps the parameters and variable names in CDummyBasicStats, so the
        /// descriptive-statistics query builder sees exactly these variables. It runs one SQL
        /// statement per generated query and returns their combined sheet. The column offsets used
        /// by the callers depend on the order of stats.
        /// </summary>
        private Spreadsheet BasicStatsSpreadsheet(InputDescriptor pInputData, AlreRen.DataMinerNodes.ViewModel.DataMiningViewModelMainBase parameters,
    string[] svariables, List<SimpleStatType> stats)
        {
            DescriptiveStatsQuery dsq = new DescriptiveStatsQuery();
            var bs = dsq.CreateClass(pInputData, new CDummyBasicStats(parameters, svariables));
            var sqls = (bs as IDescriptiveStatsQuery).SimpleStatsNoMDDeletion(stats);
            return pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQueries(ExecuteQueriesOptions.MultipleColumnsMultipleRow,
                sqls.ToArray(), Resource.ID_MSG_PROGRESSBAR_CHAID_COMPUTINGDESCRIPTIVES) as Spreadsheet;
        }

        /// <summary>
        /// Column layout of the stats sheet: each variable takes stats.Count columns in the order
        /// Count, Min, Max, so its min is at ii*3+2 and its max at ii*3+3.
        /// </summary>
        private string[] PercentileBoundariesUsingMinMax(InputDescriptor pInputData, string[] svariables,
            AlreRen.DataMinerNodes.ViewModel.DataMiningViewModelMainBase parameters)
        {
            // Changing the order or length of this list moves every offset read below.
            List<SimpleStatType> stats = new List<SimpleStatType>() { SimpleStatType.Count, SimpleStatType.Min, SimpleStatType.Max };
            var sstats = BasicStatsSpreadsheet(pInputData, parameters, svariables, stats);
            var boundaries = new string[svariables.Length];
            for (var ii = 0; ii < svariables.Length; ii++)
            {
                // For example, with stats.Count of 3, the second variable (ii=1) reads its min
                // from column 5 and its max from column 6.
                boundaries[ii] = BoundariesFromMinMax(
                    parameters.ClassificaitonSpecifications.
                          InDatabaseAnalyticsSpecificationsObject.IntervalComputationSpecificationsObject.NumberofIntervalsForContinuousVariables,
                    sstats.get_Value(1, ii * stats.Count + 2),
                    sstats.get_Value(1, ii * stats.Count + 3));
            }
            return boundaries;
        }

        /// <summary>
        /// Fits a Johnson distribution from the four moments and takes its quantiles at k/n for k =
        /// 1..n-1, then appends max as the last bound. If any quantile is NaN, the whole list falls
        /// back to equal-width bins from min to max.
        /// </summary>
        private string BoundariesFromJohnsonDistribution(int inofintervals, double mean, double stddev, double skewness, double kurtosis, double max, double min)
        {
            // These are outputs of the fit. The distribution type and its four parameters are then
            // passed unchanged to every quantile call below.
            int type = -1; double ksi = 0;
            double lanbda = 0;
            double gamma = 0;
            double delta = 0;

            SupportFunctions.f_FitJohnsonFromMoments(mean, stddev, skewness, kurtosis, ref type, ref ksi, ref lanbda, ref gamma, ref delta);
            var boundaries = "[";
            // With 4 intervals, the quantiles are taken at 0.25, 0.5 and 0.75. The fourth bound is
            // the observed max, not a fitted value.
            for (int ii = 0; ii < inofintervals - 1; ii++)
            { 
                var boundary =SupportFunctions.f_vJohnson((double)(ii + 1) / inofintervals, type, ksi, lanbda, gamma, delta);
                if (double.IsNaN(boundary))
                {
                    // A single NaN discards the quantiles already collected and returns the
                    // equal-width list instead, so one list never mixes the two methods.
                    return BoundariesFromMinMax(inofintervals, min, max);
                }
                // Numbers are written with default formatting, which follows the current culture,
                // and are joined by that culture's list separator.
                boundaries +=string.Format("{0}{1}", boundary, System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator);
            }
            boundaries += max.ToString();
            boundaries += "]";
            return boundaries;
        }

        /// <summary>
        /// Stats per variable: Count, Min, Max, Avg, Stdev, Skewness, Kurtosis, so Avg is at offset
        /// +4 through Kurtosis at +7 and Min at +2. Variables that fail are collected and reported
        /// together in one exception.
        /// </summary>
        private string[] PercentileBoundariesActualUsingNonNormalApproximation(InputDescriptor pInputData, string[] svariables, 
            AlreRen.DataMinerNodes.ViewModel.DataMiningViewModelMainBase parameters)
        {
            List<SimpleStatType> stats = new List<SimpleStatType>() { SimpleStatType.Count, SimpleStatType.Min, SimpleStatType.Max, SimpleStatType.Avg, SimpleStatType.Stdev, SimpleStatType.Skewness, SimpleStatType.Kurtosis };
            var sstats = BasicStatsSpreadsheet(pInputData, parameters, svariables, stats);
            var boundaries = new string[svariables.Length];
            // Stays null until the first failure. Concatenating onto a null string treats it as
            // empty, so two failures for x and y give "x\ny\n".
            string failedvars = null;
            for (var ii = 0; ii < svariables.Length; ii++)
            {
                try
                {
                    // The arguments follow the callee's parameter order: mean, standard deviation,
                    // skewness and kurtosis, then max at offset 3 before min at offset 2.
                    boundaries[ii] = BoundariesFromJohnsonDistribution(
                        parameters.ClassificaitonSpecifications.
                              InDatabaseAnalyticsSpecificationsObject.IntervalComputationSpecificationsObject.NumberofIntervalsForContinuousVariables,
                        sstats.get_Value(1, ii * stats.Count + 4),
                        sstats.get_Value(1, ii * stats.Count + 5),
                        sstats.get_Value(1, ii * stats.Count + 6),
                        sstats.get_Value(1, ii * stats.Count + 7),
                        sstats.get_Value(1, ii * stats.Count + 3),
                        sstats.get_Value(1, ii * stats.Count + 2)
                        );
                }catch(Exception )
                {
                    failedvars += string.Concat(svariables[ii], "\n");
                }
            }
            // All variables are tried before any error is raised. A single exception then names
            // every variable whose fit threw.
            if(failedvars != null)
            {
                throw new Exception(string.Format("{0}\n{1}",
                    ErrorMessages.ERROR_FAILED_FIT_JOHNSON_DISTRIBUTION, failedvars ));
            }
            return boundaries;
        }

        /// <summary>
        /// Draws a random sample in the database, then lets the local descriptive-statistics
        /// analysis compute the interval cut points. The finally block backs out of the dialog or
        /// closes the analysis so that no analysis is left open.
        /// </summary>
        private string[] PercentileBoundariesActualUsingSampling(InputDescriptor pInputData, string[] svariables, 
            AlreRen.DataMinerNodes.ViewModel.DataMiningViewModelMainBase parameters)
        {
            DataManagementQuery dataManager = new DataManagementQuery();
            var dsq = dataManager.CreateClass(pInputData, new CDummyBasicStats(parameters, svariables));
            var dsa = (dsq as IDataManagementQuery).RandomSampleSimpleNumberOfCases(parameters.ClassificaitonSpecifications.InDatabaseAnalyticsSpecificationsObject.IntervalComputationSpecificationsObject.NumberofSamples);
            Spreadsheet sample = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(dsa, true, 0, Resource.ID_MSG_PROGRESSBAR_CHAID_COMPUTINGINTERVALS) as Spreadsheet;
            // A sample that is not a spreadsheet skips all the analysis work, and the method ends
            // by returning null.
            if (sample != null)
            {
                Analysis percentan = null;
                try
                {
                    // The statistics choice is set on the startup dialog before Run. After Run the
                    // dialog is treated as the descriptive-statistics options.
                    percentan = sample.Application.Analysis(AnalysisIdentifier.AnIdDescriptive, sample) ;
                    (percentan.Dialog as BasStartup).Statistics = BasicStatisticsConstants.basStatDescriptive;
                    percentan.Run();
                    BasDescriptiveStatistics descriptiveStatistics = (BasDescriptiveStatistics)percentan.Dialog;
                    // All sample columns are analysed. Summary row ii is assumed to belong to
                    // svariables[ii-1].
                    descriptiveStatistics.set_Variables("*");
                    // Only the outputs whose columns are read below are switched on. Mean and
                    // standard deviation are turned off, while valid N, min and max, and the
                    // user-defined percentile intervals are turned on.
                    descriptiveStatistics.PairwiseDeletionOfMD = 1;
                    descriptiveStatistics.ValidN = 1;
                    descriptiveStatistics.Mean = 0;
                    descriptiveStatistics.StandardDeviation = 0;
                    descriptiveStatistics.MinimumMaximum = 1;
                    descriptiveStatistics.UserDefinedPercentiles = 1;
                    descriptiveStatistics.Intervals = 1;
                    descriptiveStatistics.NumberOfIntervals = parameters.ClassificaitonSpecifications.InDatabaseAnalyticsSpecificationsObject.IntervalComputationSpecificationsObject.NumberofIntervalsForContinuousVariables;
                    StaDocuments sds = (StaDocuments)descriptiveStatistics.Summary;
                    if (sds != null && sds.Count > 0)
                    {
                        // The document collection is 1-based, and its first entry is the summary
                        // sheet.
                        Spreadsheet spr = (Spreadsheet)sds[1];
                        sds = null; ;
                        // Fewer summary rows than variables means some variable got no intervals.
                        if (spr.NumberOfCases < svariables.Length)
                            throw new Exception("Failed to compute intervals for all continuous variables");
                        string[] boundaries = new string[svariables.Length];
                        for (var ii = 1; ii <= spr.NumberOfCases; ii++)
                        {
                            // Each list has NumberOfIntervals - 1 cut points followed by the max.
                            // For example, with 4 intervals it reads columns 4, 5 and 6, then
                            // column 3.
                            boundaries[ii - 1] = "[";
                            for (var jj = 0; jj < parameters.ClassificaitonSpecifications.InDatabaseAnalyticsSpecificationsObject.IntervalComputationSpecificationsObject.NumberofIntervalsForContinuousVariables - 1; jj++)
                            {
                                // Interval cut points are read from column 4 onward, and the max
                                // from column 3 closes each list.
                                boundaries[ii - 1] += string.Format("{0}{1}", spr.get_Value(ii, jj + 4), System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator);
                            }
                            boundaries[ii - 1] += spr.get_Value(ii, 3).ToString();
                            boundaries[ii - 1] += "]";
                        }
                        return boundaries;
                    }
                }
                catch(Exception e)
                {
                    // Only the message is carried into the new exception. The finally block below
                    // still runs before the exception leaves the method.
                    throw new Exception(e.Message);
                }
                finally
                {
                    // The two checks run in sequence. If the analysis is still on the descriptive
                    // dialog, GoBack is called first, and then, if the dialog is now the startup
                    // one, the analysis is closed.
                    if (percentan != null)
                    {
                        if ((percentan.Dialog) is BasDescriptiveStatistics)
                            percentan.GoBack();
                        if ((percentan.Dialog) is BasStartup)
                            percentan.Close();
                    }
                }
            }
            // Reached when the sample query returns no spreadsheet or the summary has no
            // documents. PercentileBoundaries turns this null into an exception.
            return null;
        }

        /// <summary>
        /// Equal-width cut points plus max, e.g. n=4, min 0, max 8 gives "[2,4,6,8]". Items are
        /// joined by the culture list separator that RemoveDuplicates splits on.
        /// </summary>
        private string BoundariesFromMinMax(int inofintervals, double min, double max)
        {
            var boundaries = "[";
            // With one interval or fewer the loop does not run, and the result is just "[max]".
            for (var ii = 0; ii < inofintervals - 1;ii++)
            {
                // The step is (max-min)/n. For example, n=3, min 0 and max 9 give the cut points 3
                // and 6, so the result is "[3,6,9]" with a comma separator.
                boundaries += string.Format("{0}{1}", min + (max - min)/inofintervals *(ii+1),
                    System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator);
            }
            boundaries += max.ToString();
            boundaries += "]";
            return boundaries;
        }
        /// <summary>
        /// Returns one boundary string per continuous variable, using the configured method, with
        /// repeated cut points removed. Returns null for a null or empty variable list.
        /// </summary>
        public string[] PercentileBoundaries(InputDescriptor pInputData, string[] svariables, AlreRen.DataMinerNodes.ViewModel.DataMiningViewModelMainBase parameters)
        {
            // Callers with no continuous predictors get null back, and no query is run.
            if (svariables == null || svariables.Length == 0)
                return null;
            string[] boundaries = null;
            
            // Exact runs percentile SQL in the database. Non-normal approximation fits a Johnson
            // curve to the database moments. Fast approximation samples rows and computes
            // intervals locally.
            switch (parameters.ClassificaitonSpecifications.InDatabaseAnalyticsSpecificationsObject.IntervalComputationSpecificationsObject.IntervalsComputationalMethod)
            {
                case IntervalsComputationalMethodType.scExact:
                    boundaries = PercentileBoundariesActualUsingSort(pInputData, svariables, parameters);
                    break;
                case IntervalsComputationalMethodType.scNonNormalApproximation:
                    boundaries = PercentileBoundariesActualUsingNonNormalApproximation(pInputData, svariables, parameters);
                    break;
                case IntervalsComputationalMethodType.scFastApproximation:
                    boundaries = PercentileBoundariesActualUsingSampling(pInputData, svariables, parameters);
                    break;
                default:
                    throw new NotImplementedException();
            }
            if (boundaries == null)
                throw new Exception("Failed to compute intervals for all continuous variables");
            //remove the duplicates in each boundry list x1 | x2 | ...
            for(var ii = 0; ii< boundaries.Length; ii++)
            {
                // After this step every entry is space-separated. That is the form
                // PercentileBoundaries(string) parses and the form handed to
                // GetCrossTabSpreadsheet.
                boundaries[ii] = RemoveDuplicates(boundaries[ii]);
            }
            return boundaries;
        }

        /// <summary>
        /// Selects the rows whose first column equals varname and returns their column-2 text, or
        /// null if there are none.
        /// </summary>
        public string[] Codes(Spreadsheet spr, string varname)
        {
            if (spr == null)
                return null;
            // Filters on column 1 equal to the name and reads codes from column 2. This matches
            // the two-column code sheets that ExecuteModelBase fills with the variable name and
            // then the code.
            var subset = (spr as _Spreadsheet).get_Subset("*", string.Format("V1=\"{0}\"",varname), "", "", "");
            if(subset == null || subset.NumberOfCases <= 0)
                return null;
            string[] codes = new string[subset.NumberOfCases];
            for(var i = 1; i <= subset.NumberOfCases; i++)
            {
                codes[i - 1] = subset.get_Text(i, 2);
            }
            subset = null;
            return codes;
        }

        /// <summary>
        /// Parses the space-separated output of RemoveDuplicates. A token that does not parse, such
        /// as an empty one, becomes 0.
        /// </summary>
        public double[] PercentileBoundaries(string sIn)
        {
            // For example, "1 5 " becomes "1 5" and then {1, 5}. Split never returns null for a
            // string, so the null check does not trigger.
            sIn = sIn.Replace('[', ' ').Replace(']', ' ').Trim();
            var boundaries =  sIn.Split(new char[] { ' ' });
            if (boundaries == null || boundaries.Length == 0)
                return null;

            var pBoundaries = new double[boundaries.Length];
            for (var i=0; i<boundaries.Length; i++)
            {
                // TryParse with no culture argument uses the current culture. That is the same
                // culture whose separators and number formatting were used when the lists were
                // written.
                double.TryParse(boundaries[i], out pBoundaries[i]);
            }
            return pBoundaries;
        }

        /// <summary>
        /// Turns "[a&lt;sep&gt;b&lt;sep&gt;b]" into "a b " (space-separated, trailing space),
        /// splitting on the current culture's list separator. Repeated cut points occur when many
        /// rows share a value, e.g. "[1,1,5]" becomes "1 5 ". Returns null for null or empty input.
        /// </summary>
        public string RemoveDuplicates(string sIn)
        {
            if (string.IsNullOrEmpty(sIn))
                return null;
            // Brackets become spaces and are trimmed, so "[1;1;5]" under a semicolon separator
            // becomes "1;1;5" before it is split.
            sIn = sIn.Replace('[', ' ').Replace(']', ' ').Trim();
            var boundaries = sIn.Split(new string[]{System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator}, StringSplitOptions.None);
            List<string> listboundaries = new List<string>();
            foreach(string boundary in boundaries)
            {
                // Duplicates are found by exact text, so "1" and "1.0" both stay. The first
                // occurrence keeps its position.
                if (!listboundaries.Contains(boundary))
                    listboundaries.Add(boundary);
            }
            string boundlist = "";
            foreach (string boundary in listboundaries)
            {
                boundlist += boundary + " ";
            }
            return boundlist;
        }
        public string whereClauseForContinuousVariable(string variablename, string interval)
        {
            string whereclause = "";
            // Expects interval text of the form "(low,high]". The '(' and ']' are stripped and the
            // text is split on ','; fewer than two parts gives null.
            string[] ranges = interval.Replace('(', ' ').Replace(']', ' ').Trim().Split(new char[]{','});
            if(ranges == null || ranges.Length < 2)
                return null;
            // An "Infy" bound marks an open end. Lower open gives col <= high, upper open gives
            // col > low, otherwise low < col <= high, which matches the half-open "(low,high]"
            // form.
            if (ranges[0].Contains("Infy"))
                whereclause = string.Format(" {2}{0}{3}<={1} ", variablename, ranges[1], (Queries as QueryBase).LDelimiter, (Queries as QueryBase).RDelimiter);
            else if (ranges[1].Contains("Infy"))
                whereclause = string.Format(" {2}{0}{3}>{1} ", variablename, ranges[0], (Queries as QueryBase).LDelimiter, (Queries as QueryBase).RDelimiter);
            else
                whereclause = string.Format(" {3}{0}{4}>{1} and {3}{0}{4}<={2} ", variablename, ranges[0], ranges[1], (Queries as QueryBase).LDelimiter, (Queries as QueryBase).RDelimiter);
            return whereclause;
        }
        /// <summary>
        /// Grows the tree depth-first: one level is split at nodeid, then each child is grown
        /// recursively with its own accumulated WHERE clause and cross-tab. Recursion depth follows
        /// tree depth.
        /// </summary>
        public void GrowTree(
            ref InputDescriptor pInputData,
            ref Spreadsheet ssDepCodes,
            ref Spreadsheet ssCatPredCodes,
            ref string[] sPercentileBoundaries,
            StringBuilder whereclausein,
            int nodeid,
            Spreadsheet ssCrossTab,
            ref ITreesResults pResults)
        {
            // The ref arguments are passed unchanged to every level, so all nodes share the same
            // code sheets, boundaries and results object.
            Dictionary<int, CrossTabWhereClause> childnodes = null;
            GrowBranchOneLevel(
                 ref pInputData,
                 ref ssDepCodes,
                 ref ssCatPredCodes,
                 ref sPercentileBoundaries,
                 whereclausein,
                 nodeid,
                 ssCrossTab,
                 ref pResults, 
                 out childnodes);
            if(childnodes != null)
            {
                // Children are grown one after another, each subtree finished before the next
                // sibling starts, using the clause and cross-tab stored by GrowBranchOneLevel.
                foreach(var child in childnodes)
                {
                    GrowTree(
                        ref pInputData,
                        ref ssDepCodes,
                        ref ssCatPredCodes,
                        ref sPercentileBoundaries,
                        child.Value.m_sbWhere,
                        child.Key,
                        child.Value.m_ssCrossTab,
                        ref pResults);
                }
            }
        }
        /// <summary>
        /// Pairs a child's accumulated WHERE clause with the cross-tab computed under it, so that
        /// GrowTree can recurse without querying again.
        /// </summary>
        public class CrossTabWhereClause
        {
            public Spreadsheet m_ssCrossTab;
            public StringBuilder m_sbWhere;
        }
        /// <summary>
        /// Splits one node. On return childnodes is null when the node is not split, otherwise it
        /// maps each child id to its filter and cross-tab.
        /// </summary>
        private void GrowBranchOneLevel(
            ref InputDescriptor pInputData,
            ref Spreadsheet ssDepCodes,
            ref Spreadsheet ssCatPredCodes,
            ref string[] sPercentileBoundaries,
            StringBuilder whereclausein,
            int nodeid,
            Spreadsheet ssCrossTab,
            ref ITreesResults pResults, 
            out Dictionary<int, CrossTabWhereClause> childnodes)
        {
            childnodes = null;
            // Boxed because the engine takes the cross-tab by ref object. Everything after the
            // call reads ssCrossTab and ignores whatever the engine leaves in crossTabObject.
            object crossTabObject = ssCrossTab;
            // CanGrowNode decides from the node's cross-tab whether to split and how many children
            // to create; zero or fewer ends this branch.
            int numnodes = pResults.CanGrowNode(nodeid, ref crossTabObject);
            if (numnodes <= 0)
                return;
            List<int> childnodesid = new List<int>();

			double Dependent;
            // Column 1 holds the node id of each row. For example, for parent 1, non-missing
            // values 2, 2, 3, 1 give the child ids [2, 3] in first-seen order.
            for (var i = 1; i <= ssCrossTab.NumberOfCases; i++)
            {
                // Rows with missing data in column 1 belong to no child and are skipped both here
                // and when building the clauses.
                if (!ssCrossTab.get_MissingData(i, 1))
                {
                    Dependent = ssCrossTab.get_Value(i, 1);
                    // Ids are compared as doubles against nodeid but stored truncated to int.
                    if (Dependent != nodeid && !childnodesid.Contains((int)Dependent))
                        childnodesid.Add((int)Dependent);
                }
            }

            // The tree engine's count of children must equal the distinct non-missing node ids
            // found in column 1 of the cross-tab, excluding the parent's own id; otherwise the
            // WHERE clauses could not be matched to the children being grown.
            if (numnodes != childnodesid.Count)
                throw new Exception("number of nodes not matching");
            // Children are processed in the order they were first seen in the cross-tab, so child
            // i always uses childnodesid[i] for both its clause and its cross-tab.
            for (var i = 0; i < numnodes; i++)
            {
                int kk = 0;
                StringBuilder sb = new StringBuilder();
                if (whereclausein != null)
                {
                    // A parent clause of three characters or fewer is treated as absent, so the
                    // root's null clause and near-empty clauses never leave a dangling " and ".
                    if (whereclausein.Length > 3)
                    {
                        sb.Append(whereclausein);
                        sb.Append(" and ");
                    }
                }
                // The condition list is always wrapped in parentheses. For example, a parent
                // clause P gives "P and ( c1 Or c2 ) ", so the OR never binds with the parent's
                // conditions.
                sb.Append(" (");
                // Builds the child's WHERE clause as the parent's clause AND an OR-list of this
                // child's category or interval conditions, so each child query filters only the
                // rows that reach that child from the root.
                for (var j = 1; j <= ssCrossTab.NumberOfCases; j++)
                {                    
                    if (!ssCrossTab.get_MissingData(j, 1) && ssCrossTab.get_Value(j, 1) == childnodesid[i])
                    {
                        // Column 3 names the predictor behind this row, and column 4 holds either
                        // its category text or its interval text.
                        string mgrname = ssCrossTab.get_Text(j, 3);
                        // The count is tested before the list, so a snapshot with no categorical
                        // predictors never calls Contains on its list. Any name not in that list
                        // is treated as continuous.
                        if (VariablesInfoTemporary.SecondVariablesCount > 0 && VariablesInfoTemporary.SecondVariableList.Contains(mgrname))//in case of categrorical predictorss
                        {
                            // Categorical condition: quoted column = 'value'. Single quotes in the
                            // value are doubled so the value stays inside the SQL string literal.
                            sb.Append(string.Format(" {0} {3}{1}{4}{5}'{2}' ", 
                                kk > 0 ? " Or " : "", mgrname, ssCrossTab.get_Text(j,4)?.Replace("'", "''"), (Queries as QueryBase).LDelimiter, (Queries as QueryBase).RDelimiter,
                                (Queries as QueryBase).EqualForStringComparison));
                        }
                        else // in case of continous predictors
                        {
                            // Continuous condition: the interval text in column 4 is turned into a
                            // range test by whereClauseForContinuousVariable; a null result adds
                            // no text between the OR separators.
                            sb.Append(string.Format(" {0} {1} ",
                                kk > 0 ? " or " : "",
                                whereClauseForContinuousVariable(mgrname, ssCrossTab.get_Text(j, 4))));
                        }
                        // Counts the conditions already written, so that only the first condition
                        // in the group is written without a leading Or.
                        kk++;
                    }
                }
                sb.Append(") ");

                // Created on the first child only, so a node whose loop adds nothing keeps
                // childnodes as null.
                if (childnodes == null)
                    childnodes = new Dictionary<int, CrossTabWhereClause>();
                // The child's own id and its full accumulated clause are passed, so the subclass
                // queries only the rows that reach this child.
                var csp = GetCrossTabSpreadsheet(
                               pInputData,
                               ssDepCodes,
                               ssCatPredCodes,
                               sPercentileBoundaries,
                               childnodesid[i],
                               sb.ToString());

                // Each child stores its own WHERE clause and cross-tab so that GrowTree can
                // recurse into it with the right filter.
                childnodes.Add(childnodesid[i], new CrossTabWhereClause() { m_sbWhere = sb, m_ssCrossTab = csp });

                // GrowNode is given the child's cross-tab; the cross-tab query has to run before
                // the engine registers the child node.
                crossTabObject = csp;
                pResults.GrowNode(nodeid, childnodesid[i], ref crossTabObject);
            }
        }

        /// <summary>
        /// The where clause is null for the root and otherwise holds the accumulated text from
        /// GrowBranchOneLevel. The boundaries are the space-separated lists returned by
        /// PercentileBoundaries and can be null when there are no continuous predictors.
        /// </summary>
        protected abstract Spreadsheet GetCrossTabSpreadsheet(InputDescriptor pInputData, 
            Spreadsheet ssDepCodes, Spreadsheet ssCatcodes, string[] sThirdVarListPercentileBoundaries,
		    int nodeid, string whereclause);

        /// <summary>
        /// Appends the rows of s below the rows of outspr, copying text or numeric values column by
        /// column. Assumes outspr has at least as many columns as s.
        /// </summary>
        internal void AppendSpreadsheets(Spreadsheet outspr, Spreadsheet s)
        {
            // New rows start after the current last row, so copied row ii of s lands at row
            // numofcases + ii.
            var numofcases = outspr.NumberOfCases;
            outspr.AddCases(numofcases, s.NumberOfCases);
            for (var ii = 1; ii <= s.NumberOfCases; ii++)
            {
                for (var jj = 1; jj <= s.NumberOfVariables; jj++)
                {
                    // Each value is copied according to s's column type. Text columns go over as
                    // text, and every other column goes over as its numeric value.
                    outspr.set_Value(numofcases + ii, jj,
                        s.get_VariableType(jj) == VariableType.vtText ? s.get_Text(ii, jj) : (object)s.get_Value(ii, jj));
                }
            }
        }
        /// <summary>
        /// Variable lists and counts come either from the input descriptor, captured once in the
        /// constructor, or live from the specifications when no previous selection is used. Codes
        /// are always null in the first case.
        /// </summary>
        public class VariablesInfo
        {
            /// <summary>
            /// Set once by the constructor. Every getter below checks UsePreviousVariableSelection
            /// on it on each call.
            /// </summary>
            AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications Specifications{ get; set;}
            private string[] firstvars = null;
            private string[] secondvars = null;
            private string[] thirdvars = null;
            /// <summary>
            /// The counts are taken from the captured arrays, with 0 when the string did not
            /// resolve to an array.
            /// </summary>
            private int firstvarcount;
            private int secondvarcount;
            private int thirdvarcount;
            private string firstvarstring = null;
            private string secondvarstring;
            private string thridvarstring;

            /// <summary>
            /// With previous selection the list captured in the constructor is returned. Otherwise
            /// the specification's current list is read live on every access.
            /// </summary>
            public string[] FirstVariableList
            {
                get
                {
                    if (Specifications.UsePreviousVariableSelection)
                        return firstvars;
                    return Specifications.FirstVariableList;
                }
            }
            public string[] SecondVariableList
            {
                get
                {
                    if(Specifications.UsePreviousVariableSelection)
                        return secondvars;
                    return Specifications.SecondVariableList;
                }
            }
            public string[] ThirdVariableList
            {
                get
                {
                    if(Specifications.UsePreviousVariableSelection)
                        return thirdvars;
                    return Specifications.ThirdVariableList;
                }
            }
            public int FirstVariablesCount
            {
                get
                {
                    if(Specifications.UsePreviousVariableSelection)
                        return firstvarcount;

                    return Specifications.FirstVariablesCount;
                }
            }
            public int SecondVariablesCount
            {
                get
                {
                    if(Specifications.UsePreviousVariableSelection)
                        return secondvarcount;

                    return Specifications.SecondVariablesCount;
                }
            }
            public int ThirdVariablesCount
            {
                get
                {
                    if(Specifications.UsePreviousVariableSelection)
                        return thirdvarcount;

                    return Specifications.ThirdVariablesCount;
                }
            }
            /// <summary>
            /// With previous selection no codes are ever returned, so ExecuteModelBase falls back
            /// to the unique-value labels read from the data.
            /// </summary>
            public string SecondVariableCode
            {
                get
                {
                    if(Specifications.UsePreviousVariableSelection)
                        return null;
                    return Specifications.SecondVariableCode;
                }
            }
            public string FirstVariableCode
            {
                get
                {
                    if(Specifications.UsePreviousVariableSelection)
                        return null;
                    return Specifications.FirstVariableCode;
                }
            }

            private string[] VariablesFromString(ModelBase modelbase, string vars)
            {
                return modelbase.VariablesStringToArray(vars);
            }
            /// <summary>
            /// Only when previous selection is on does the constructor capture lists. The
            /// dependents come from the categorical or the continuous descriptor string depending
            /// on the analysis type, and the predictors come from the descriptor's categorical and
            /// continuous strings.
            /// </summary>
            internal VariablesInfo(ModelBase modelbase, InputDescriptor pInputData, AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications sSpecifications)
            {
                Specifications = sSpecifications;
                if (Specifications.UsePreviousVariableSelection)
                {
                    firstvarstring = Specifications.IsClassificationAnalysis ? pInputData.CategoricalDependentVariablesString :
                        pInputData.ContinuousDependentVariablesString;
                    firstvars = VariablesFromString(modelbase, firstvarstring);
                    firstvarcount = firstvars != null ? firstvars.Length : 0;

                    secondvarstring = pInputData.CategoricalPredictorsString;
                    secondvars = VariablesFromString(modelbase, pInputData.CategoricalPredictorsString);
                    secondvarcount = secondvars != null ? secondvars.Length : 0;

                    thridvarstring = pInputData.ContinuousPredictorsString;
                    thirdvars = VariablesFromString(modelbase, pInputData.ContinuousPredictorsString);
                    thirdvarcount = thirdvars != null ? thirdvars.Length : 0;
                }
            }
        }

        /// <summary>
        /// A minimal model that gives the query builders the parameters together with a fixed
        /// variable list. It has no editing support, and asking for new parameters or an edit
        /// throws.
        /// </summary>
        private class CDummyBasicStats: ModelBase, IInDBViewModelParameter
        {
            string[] m_Variables;
            public CDummyBasicStats(AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase parameters,
                string[] variables)
            {
                m_Variables = variables;
                _Parameters = parameters;
            }
            /// <summary>
            /// Both lookups return the same names, so the builder works on exactly the given
            /// variables whichever list it asks for.
            /// </summary>
            public override string[] getContVarNamesUsingMeasureTypes()
            {
                return m_Variables;
            }

            public override string[] getVariablesList()
            {
                return m_Variables;
            }

            public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
            {
                get { throw new NotImplementedException(); }
            }
     
            protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
            {
                throw new NotImplementedException();
            }        
        }
        
        /// <summary>
        /// Runs only for exactly one input descriptor. Resolves codes, computes intervals, sets up
        /// the trees analysis, grows it from the root cross-tab, and then adds the chosen outputs.
        /// </summary>
        public void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode,
            	object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
		{
            // Stays null unless predictor importance is the requested output document type.
            ppOutputData = null;
			 var viewmodel= (_Model as ModelBase);
			  // The workspace settings are set here and cleared with null as the method's last
			  // statement. That clearing also runs when the input is not a single-element array.
			  viewmodel.SetDataMinerworkspaceParameters(
				  new DataMinerworkspaceParameters() { DataMinerHelper = DataMiner, NodePtr = pThisNode });
            // BaseType is System.Array for any array type, so this accepts every array and rejects
            // anything else.
            if (inputDescriptorArray != null && inputDescriptorArray.GetType().BaseType == typeof(Array))
            {
                InputDescriptor pInputData = null;
                if ((inputDescriptorArray as Array).Length == 1)
                {
                    // The single descriptor is read at the array's lower bound, so arrays that are
                    // not zero-based work as well.
                    pInputData = ((InputDescriptor)(inputDescriptorArray as Array).GetValue((inputDescriptorArray as Array).GetLowerBound(0))).Clone();
                    // The query engine and the variable snapshot are created before anything else,
                    // because the code, percentile, WHERE-clause and cross-tab steps below all
                    // read them.
                    InitQueriesEngine(pInputData);
                    var specificationsBase = (AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Specifications;
                    m_viVariablesInfoTemporary = new VariablesInfo(_Model as ModelBase, pInputData, specificationsBase);
                    var ssCrossTabCatPredCodes = new Spreadsheet();
                    // Columns are laid out as dependents, then categorical predictors, then
                    // continuous ones; id numbers them 1-based in that same order.
                    ssCrossTabCatPredCodes.SetSize(1, VariablesInfoTemporary.FirstVariablesCount +
                        VariablesInfoTemporary.SecondVariablesCount + VariablesInfoTemporary.ThirdVariablesCount);
                    //get all the codes 

					string[] varIn;
					// Classification reads labels for the dependents followed by the categorical
					// predictors. Union drops repeated names and keeps first-seen order.
					// Regression reads labels for the categorical predictors only.
					if (specificationsBase.IsClassificationAnalysis)
						varIn = VariablesInfoTemporary.SecondVariablesCount == 0 ?
						 VariablesInfoTemporary.FirstVariableList :
						VariablesInfoTemporary.FirstVariableList.Union(VariablesInfoTemporary.SecondVariableList).ToArray();
					else
					    varIn = VariablesInfoTemporary.SecondVariableList;
					
					// Stays null when there are no variables to label. It is indexed below only
					// when no user codes are given.
					object labels = null;
					if (varIn != null && varIn.Length > 0)
					{
					    CodesForVariables(_Model as DataMinerModelBase,
									 DataMiner, pThisNode,
									 varIn,
									 null, out labels);
					}
					varIn = null;
                    int id = 1;
                    // Builds the grouped variable string for the trees dialog. For example, one
                    // dependent, two categorical and one continuous variable give "1  | 2 3  | 4
                    // | ".
                    string codename = "";
					string attachedlabels = "";
                    // The dependent code sheet exists only for classification. Regression passes
                    // null for it to the cross-tab queries.
                    var ssCrossTabDepVarCodes = specificationsBase.IsClassificationAnalysis ? 
						pThisNode.Application.Spreadsheets.New(Type.Missing) as Spreadsheet : null;
                    foreach (string varname in VariablesInfoTemporary.FirstVariableList)
                    {
                        codename = codename + id.ToString() + " ";
                        // The variable name is assigned at position id of the data sheet, and id
                        // moves to the next column.
                        ssCrossTabCatPredCodes[id++] = varname;
						if (specificationsBase.IsClassificationAnalysis)
						{
							string[] codes = null;
							// Codes specified by the user take priority. Labels from the data are
							// used only when no code text is set.
							if (!string.IsNullOrEmpty(VariablesInfoTemporary.FirstVariableCode))
							{
							    codes = CodesForVariable(_Model as DataMinerModelBase,
									 DataMiner, pThisNode, varname,
									 VariablesInfoTemporary.FirstVariableCode);
							}
							else
							{
							    // In the labels list the dependents come first, so index id-2 is
							    // the current dependent (id has already been incremented).
							    codes = SupportFunctions.ConvertToStringArray((labels as List<object>)[id - 2]);
							}

							if (codes != null)
							{
								// The sheet gets one row per code, with the variable name in
								// column 1 and the code in column 2. That is the layout Codes()
								// filters on.
								ssCrossTabDepVarCodes.SetSize(codes.Length, 2);
								// Category codes are labelled from 101 upward.
								var kk = 101;
								var jj = 1;
								foreach (var code in codes)
								{
									// Column id-1 is the current dependent, because id was already
									// incremented. For example, codes "a" and "b" on column 1 get
									// the labels 101 and 102.
									ssCrossTabCatPredCodes.SetTextLabel(id - 1, (double)kk++, code, "");
									// Each code is collected quoted and space-separated. The
									// result is handed to the trees dialog as its response codes.
									attachedlabels += string.Format("\"{0}\" ", code);
									ssCrossTabDepVarCodes.set_Value(jj, 1, varname);
									ssCrossTabDepVarCodes.set_Value(jj++, 2, code);
								}
								// Only the first dependent that has codes is used.
								break;
							}
						}
					}
					// The " | " separators split the variable list into dependent, categorical and
					// continuous groups.
					codename += " | ";

                    StringBuilder catprecodestring = new StringBuilder();
                    var ssCrossTabDepVarCatPreCodes = pThisNode.Application.Spreadsheets.New(Type.Missing) as Spreadsheet;
                    if (VariablesInfoTemporary.SecondVariablesCount > 0)
                    {
                        // Each predictor gets its own '|'-separated code part, and the number of
                        // parts must equal the number of predictors, or an exception stops the
                        // run.
                        var secondvarcodes = CodesStringAfterSplitting(VariablesInfoTemporary.SecondVariableCode, VariablesInfoTemporary.SecondVariablesCount);
                        int colid = 1;
                        for(var jj = 0; jj < VariablesInfoTemporary.SecondVariablesCount; jj ++)
                        {
                            codename = codename + id.ToString() + " ";
                            ssCrossTabCatPredCodes[id++] = VariablesInfoTemporary.SecondVariableList[jj];
                            string[] codes = null;
                            if ( secondvarcodes != null && !string.IsNullOrEmpty(secondvarcodes[jj]))
                            {
                                codes = CodesForVariable(_Model as DataMinerModelBase,
                                     DataMiner, pThisNode, VariablesInfoTemporary.SecondVariableList[jj],
                                     secondvarcodes[jj]);
                            }
                            else
                            {
                                // In classification the labels list holds the dependent ahead of
                                // the predictors, hence offset 2; otherwise it holds predictors
                                // only, hence offset 3 to undo the dependent column.
                                codes = SupportFunctions.ConvertToStringArray((labels as List<object>)[id - 
                                    (specificationsBase.IsClassificationAnalysis ? 2 : 3)]);
                            }

                            // A categorical predictor for which no codes can be found stops
                            // execution with an exception.
                            if(codes == null)
                            {
                                throw new System.NullReferenceException();
                            }

                            // The first predictor sizes the sheet and each later predictor appends
                            // rows. For example, predictors with 3 and then 2 codes give 5 rows in
                            // total.
                            if(jj == 0)
                            {
                                ssCrossTabDepVarCatPreCodes.SetSize(codes.Length, 2);
                            }
                            else
                            {
                                ssCrossTabDepVarCatPreCodes.AddCases(ssCrossTabDepVarCatPreCodes.NumberOfCases, codes.Length);
                            }
                            // Labelling restarts at 101 for each predictor, so every predictor's
                            // codes run 101, 102 and so on in its own column.
                            var kk = 101;
                            foreach (var code in codes)
                            {
                                ssCrossTabCatPredCodes.SetTextLabel(id-1, (double)kk++, code, "");
                                catprecodestring.Append(string.Format("\"{0}\" ", code));
                                // colid runs on across all predictors, so each code takes its own
                                // row in the combined sheet.
                                ssCrossTabDepVarCatPreCodes.set_Value(colid, 1, VariablesInfoTemporary.SecondVariableList[jj]);
                                ssCrossTabDepVarCatPreCodes.set_Value(colid++, 2, code);
                            }
                            // Code groups follow the predictor order and end with " | ". For
                            // example, "\"a\" \"b\"  | \"c\"  | " describes two predictors.
                            catprecodestring.Append(" | ");
                        }
                    }
                    codename += " | ";

                    if (VariablesInfoTemporary.ThirdVariablesCount > 0)
                    {
                        foreach (string varname in VariablesInfoTemporary.ThirdVariableList)
                        {
                            codename = codename + id.ToString() + " ";
                            ssCrossTabCatPredCodes[id++] = varname;
                        }
                    }
                    codename += " | ";

                    // Null when there are no continuous predictors, and that null is passed on to
                    // every cross-tab call.
                    var pSPrecentile = PercentileBoundaries(pInputData,
                        VariablesInfoTemporary.ThirdVariableList, Parameters);
                    // The analysis runs on the code sheet. The first Run applies the startup
                    // choices, with TreeAnalysis 0 for classification and 1 otherwise, and moves
                    // on to the specification dialog.
                    Analysis treesvruns = pThisNode.Application.Analysis(AnalysisIdentifier.AnIdTrees, (object)ssCrossTabCatPredCodes);
                    (treesvruns.Dialog as ITreesStartup).PredictionMethod = 1;
                    (treesvruns.Dialog as ITreesStartup).TreeAnalysis = specificationsBase.IsClassificationAnalysis ? 0: 1;
                    treesvruns.Run();
                    ppOutputData = null;
                    // Without a dependent in the descriptor or in the specifications, no tree is
                    // grown and only an error message is shown.
                    if (pInputData.ContinuousDependentVariablesString.Length > 0 ||
                      pInputData.CategoricalDependentVariablesString.Length > 0 ||
                      specificationsBase.FirstVariableString != null)
                    {
                        ITreesSpecification trspecs = (ITreesSpecification)treesvruns.Dialog;
                        trspecs.set_Variables(codename);
                        // Factor and response codes are set only when they were collected. An
                        // empty string leaves the dialog's own setting in place.
                        if (catprecodestring.Length > 0)
                            trspecs.set_FactorCodes(catprecodestring.ToString());
                        if (!string.IsNullOrEmpty(attachedlabels))
                            trspecs.set_ResponseCodes(attachedlabels);
                        var minnotostop = (int)Specifications.MinimumNToStop;
                        // The stop size is clamped to at least 1.
                        if (minnotostop <= 0)
                            minnotostop = 1;
                        trspecs.MinimumNToStop = minnotostop;
                        trspecs.MinimumChildNodeSizeToStop = Specifications.MinimumChildNodeSizeToStop;
                        trspecs.MaximumNumberOfNodes = Specifications.MaximumNumberOfNodes;
                        trspecs.MaximumNumberOfLevelsInTree = Specifications.MaximumNumberOfLevelsInTree;
                        trspecs.ProbabilityForMerging = Specifications.ProbabilityForMerging;
                        trspecs.ProbabilityForSplitting = Specifications.ProbabilityForSplitting;

                        // Misclassification costs apply only to classification. User-defined costs
                        // are normalized against the dependent name and its codes before they are
                        // handed over.
                        if (specificationsBase.IsClassificationAnalysis)
                        {
                            if (((TreeSpecifications)Specifications).EqualMisclassificationCost)
                            {
                                trspecs.EqualMisclassificationCost = 1;
                            }
                            else
                            {
                                trspecs.EqualMisclassificationCost = 0;
                            }
                            if (((TreeSpecifications)Specifications).UseUserDefinedMisclassificationCost)
                            {
                                trspecs.UseUserDefinedMisclassificationCost = 1;
                                var misclassCost = ((TreeSpecifications)Specifications).UserDefinedMisclassificationCost;
                                 var normalizedCost = (_Model as ModelBase).NormalizeMisclassificationCostStr(specificationsBase.FirstVariableString,
                                     specificationsBase.FirstVariableCode, misclassCost, false);
                                trspecs.set_UserDefinedMisclassificationCost(normalizedCost);
                            }
                        }
                        // V-fold cross-validation is always turned off for these trees.
                        trspecs.UseVFoldCrossValidation = 0;
                        if (Specifications.BonferroniAdjustment)
                        {
                            trspecs.BonferroniAdjustment = 1;
                        }
                        else
                        {
                            trspecs.BonferroniAdjustment = 0;
                        }
                        if (Specifications.SplittingMergedCategories)
                        {
                            trspecs.SplittingMergedCategories = 1;
                        }
                        else
                        {
                            trspecs.SplittingMergedCategories = 0;
                        }
                        // The automatic-intervals option is set only when the specifications or
                        // the descriptor name continuous predictors.
                        if (specificationsBase.ThirdVariableString != null || pInputData.ContinuousPredictorsString.Length > 0)
                        {
                            if (Specifications.AutomaticIntervalsForContinuousPredictorsInEachNode)
                            {
                                trspecs.AutomaticIntervalsForContinuousPredictorsInEachNode = 1;
                            }
                            else
                            {
                                trspecs.AutomaticIntervalsForContinuousPredictorsInEachNode = 0;
                            }
                        }
                        int id_struct_node = 1;
                        // The root's cross-tab is run with a null where clause, so it covers every
                        // row of the input query.
                        var csp = GetCrossTabSpreadsheet(
                          pInputData,
                          ssCrossTabDepVarCodes,
                          ssCrossTabDepVarCatPreCodes,
                          pSPrecentile, id_struct_node,
                              null);
                        object cspObject = csp;
                        // The root node (id 1) gets the unfiltered cross-tab before the second Run
                        // builds the results.
                        trspecs.CrossTabForNode(id_struct_node, ref cspObject);
                        treesvruns.Run();
                        ITreesResults ppResults = (ITreesResults)treesvruns.Dialog;
                        if (specificationsBase.IsClassificationAnalysis)
                        {
                            // For classification, the average-profit gain outputs are both set to
                            // 1.
                            ppResults.AverageProfitForGain = 1;
                            ppResults.ProfitForComputingAverageProfit = 1;
                        }
                        // Growing starts at node 1 with no parent clause, using the root cross-tab
                        // computed above. The engine records each child through GrowNode during
                        // the recursion.
                        ppResults.NodeId = 1;
                        GrowTree(
                             ref pInputData,
                             ref ssCrossTabDepVarCodes,
                             ref ssCrossTabDepVarCatPreCodes,
                             ref pSPrecentile,
                             null,
                             1,
                             csp,
                             ref ppResults);

                        var resultsBase = (AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results)Results;
                        // Output documents are added only when their result flag is set, and
                        // always in this fixed order.
                        if (resultsBase.Summary)
                            pResultsDocs.Add(ppResults.Summary);
                        if (Results.TreeLayout)
                            pResultsDocs.Add(ppResults.TreeLayoutGraph);
                        if (Results.ScrollableTree)
                            pResultsDocs.Add(ppResults.ScrollableTreeGraph);
                        if (resultsBase.TreeStructures)
                            pResultsDocs.Add(ppResults.TreeStructure);
                        if (Results.TerminalNodes)
                            pResultsDocs.Add(ppResults.TerminalNodes);
                        // The importance sheet is fetched when it is to be shown or passed
                        // downstream. Both uses take it from the same instance.
                        if (resultsBase.PredictorImportance || Parameters.OutputDocumentType == AlreRen.DataMinerNodes.ViewModel.DataMiningOutputDocumentTypes.scPredictorImportance)
                        {
                            var spreadsheet = ppResults.SpreadsheetOfImportanceOfPredictors;
                            if(Parameters.OutputDocumentType == AlreRen.DataMinerNodes.ViewModel.DataMiningOutputDocumentTypes.scPredictorImportance)
                                ppOutputData = ModelBase.GenerateDownstreamDoc(spreadsheet);
                            if (resultsBase.PredictorImportance)
                            {
                                pResultsDocs.Add(spreadsheet);
                            }
                            spreadsheet = null;
                        }
                        if(Results.ImportanceGraph)
                            pResultsDocs.Add(ppResults.GraphOfImportanceOfPredictors);
                        if (resultsBase.PMML)
                            pResultsDocs.Add(ppResults.CodeGeneratorPMML);
                        if (resultsBase.CPP)
                            pResultsDocs.Add(ppResults.CodeGeneratorCLang);
                        if (resultsBase.CSharp)
                            pResultsDocs.Add(ppResults.CodeGeneratorCSharp);
                        if (resultsBase.Java)
                            pResultsDocs.Add(ppResults.CodeGeneratorJava);
                        if (resultsBase.JavaMapReduce)
                            pResultsDocs.Add(ppResults.CodeGeneratorJavaMapReduce);
                        if (resultsBase.SAS)
                            pResultsDocs.Add(ppResults.CodeGeneratorSAS);
                        if (resultsBase.SQLCSharp)
                            pResultsDocs.Add(ppResults.CodeGeneratorSQL);
                        if (resultsBase.SVB)
                            pResultsDocs.Add(ppResults.CodeGeneratorSVB);
                        if (resultsBase.UDF)
                            pResultsDocs.Add(ppResults.CodeGeneratorUDF);
                        if (resultsBase.TeraData)
                            pResultsDocs.Add(ppResults.CodeGeneratorTeradata);
                        if (resultsBase.Rules)
                            pResultsDocs.Add(ppResults.CodeGeneratorRules);
                        if (Results.TreeBrower)
                            pResultsDocs.Add(ppResults.TreeBrowser);

                        //if we dont need to compute the importance of variables for in database feature 
                        if (pThisNode.ParametersObject is AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.InDBAnalytics.InDBFeatureSelection == false)
                        {
                            // Except for feature-selection nodes, the PMML generator output is
                            // read whether or not PMML was requested. The full text of its first
                            // report becomes a PMML node.
                            var pmmldsw = ((ppResults.CodeGeneratorPMML as global::STATISTICA.StaDocuments)[1] as Report);
                            {
                                pmmldsw.SelectAll();
                                object pmmlstring = pmmldsw.SelectionText;
                                DataMinerModelBase.CreatePMMLNode(DataMiner,
                                    pThisNode,
                                    ref pmmlstring, null, true);
                            }
                        }
                        // Forces collection so that released COM document references get
                        // finalized.
                        System.GC.Collect();
                        System.GC.WaitForPendingFinalizers();
                    }
                    else
                    {
                        ModelBase.ShowErrorMessage(ErrorMessages.ERROR_NODEPVAR_SELECTED);
                    }
                    // The analysis is closed whether or not a tree was grown. KeepAlive keeps the
                    // reference reachable until after Close has run.
                    if (treesvruns != null)
                        treesvruns.Close();
                    System.GC.KeepAlive(treesvruns);
                }
            }
			(_Model as ModelBase).SetDataMinerworkspaceParameters(null);
		}
    }
}
