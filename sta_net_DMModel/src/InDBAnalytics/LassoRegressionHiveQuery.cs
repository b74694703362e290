/*
 * Builds the Hive SQL text used to fit and score a linear model inside the database. The
 * constructor picks one temporary table name that later queries share, and rewrites the parent
 * query with float casts. DesignMatrixQuery lists the levels of each categorical predictor. The
 * caller's spreadsheet of those levels then drives WriteDesignMatrixtoTempTableQuery, which
 * creates and fills that table with the response Y, continuous columns X1..Xn, 0/1 dummy columns
 * and a weight Y_w. ScaleWeightQuery and DotProductsofPredictorsQuery read that table, while the
 * standardization and prediction queries read the parent query directly. Several queries carry
 * bracketed tokens such as [nCases], [v0] or [vv1], which the caller must replace with results of
 * earlier queries, so each returned list is a sequence of steps run in order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using STATISTICA;
using InputDescriptor = STATISTICA.InputDescriptor;
namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class LassoRegressionHiveQuery : HiveQueryBase, ILassoRegressionQuery, IDataValidationQuery, IIBase
    {
        public LassoRegressionHiveQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters) : base(pInputData, pParameters)
        {
            TableName = QueryBase.TempTableName();
            // The weight variable joins the categorical names only when it is set and is not
            // already a continuous variable, so it never appears in both lists passed to the cast.
            var mergeCatAndWeight = QueryBase.MergeArrays(
                        Parameters.WeightVariableName != null && !Parameters.getContVarNamesUsingMeasureTypes().Contains(Parameters.WeightVariableName) ?
                        new[] { Parameters.WeightVariableName } : null, Parameters.getCatVarNamesUsingMeasureTypes());
            ParentNodeQuery = CastSelectedColumnsToFloat(ParentNodeQuery, Parameters.getContVarNamesUsingMeasureTypes(), mergeCatAndWeight);
        }

        public String DropTableQuery()
        {
            return "DROP TABLE IF EXISTS " + TableName;
        }
        /// <summary>
        /// Returns one query per categorical predictor, so no categorical predictors gives an empty
        /// list. Each query yields that column's distinct values, cast to text of at most
        /// MaxTextVarLen characters, as ColCode, with the bare column name repeated as ColName.
        /// </summary>
        public List<String> DesignMatrixQuery(int MaxTextVarLen)
        {
            List<String> res = new List<string>(); String sTmpl = "SELECT DISTINCT CAST(`{0}` as VARCHAR({1})) as ColCode, '{2}' as ColName {3}";

            foreach (string catVar in Parameters.getCatVarNamesUsingMeasureTypes())
            {
                // A name containing a space is stripped of the delimiter character before being
                // wrapped in backticks; other names are used as given.
                string bezBrakova = catVar.Contains(" ") ? catVar.Trim(LDelimiter) : catVar;
                // The IS NOT NULL filter keeps a missing value from being reported as a level.
                string se = String.Format(QueryBuildingBlocks.m_From, m_ParentNodeQuery, TempTableName() + " WHERE `" + bezBrakova + "` IS NOT NULL");
                res.Add(String.Format(sTmpl, bezBrakova, MaxTextVarLen, bezBrakova, se));
            }

            return res;
        }

        /// <summary>
        /// Returns three statements to run in order: drop, create, insert. ssDesignMatrix rows hold
        /// a variable name in column 1 and a level in column 2, and ContPredNames[row-1, 1] names
        /// the matching dummy column, so both need at least NumberOfCases rows. For a categorical
        /// response, sDepCodes[0] is the level coded 1.
        /// </summary>
        public List<String> WriteDesignMatrixtoTempTableQuery(Spreadsheet ssDesignMatrix, String[,] ContPredNames, String[] sDepCodes, List<String[]> SelectedPredictorsCodes)
        {

            var contvars = Parameters.getContVarNamesUsingMeasureTypes().Select(v => v.Trim(LDelimiter)).ToArray(); ;

            String[] catvars = Parameters.Specifications.SecondVariableList.Select(sVar => sVar.Trim(LDelimiter)).ToArray();
            String depvar = Parameters.Specifications.FirstVariableList[0].Trim(LDelimiter);

            List<String> queries = new List<string>();
            // Column order is Y, X1..Xc, the dummy columns, Y_w, and for a categorical response
            // also Y_r, Y_v and Y_q. The INSERT's SELECT list is positional, so it must follow
            // this same order.
            StringBuilder sb = new StringBuilder($"CREATE TABLE {TableName} (Y DOUBLE,");
            StringBuilder sbX = new StringBuilder();
            StringBuilder sbVarsinOrder = new StringBuilder();
            StringBuilder sbVarsReordered = new StringBuilder();
            StringBuilder sbValuesElements = new StringBuilder();
            StringBuilder sbDummyValues = new StringBuilder();

            queries.Add("DROP TABLE IF EXISTS " + TableName);

            string sYVar;

            if (catvars != null)
            {
                // Spreadsheet rows and columns are 1-based, while ContPredNames is 0-based, hence
                // iLevel - 1.
                for (int iLevel = 1; iLevel <= ssDesignMatrix.NumberOfCases; iLevel++)
                {
                    sbValuesElements.Append($"{ContPredNames[iLevel - 1, 1]} DOUBLE,");
                    sbVarsinOrder.Append(ContPredNames[iLevel - 1, 1]);
                    sbDummyValues.Append($"CASE `{ssDesignMatrix.get_Text(iLevel, 1).Trim(LDelimiter)}` ");
                    if (catvars.Contains(ssDesignMatrix.get_Text(iLevel, 1).Trim(LDelimiter)))
                    {
                        // Single quotes are doubled so a level containing an apostrophe stays a
                        // valid literal, e.g. it's becomes 'it''s'.
                        sbDummyValues.Append($"WHEN '{ssDesignMatrix.get_Text(iLevel, 2).Replace("'", "''")}' THEN 1 ELSE 0 END");
                    }
                    if (iLevel < ssDesignMatrix.NumberOfCases)
                    {
                        sbVarsinOrder.Append(",");
                        sbDummyValues.Append(",");
                    }
                }
            }

            if (Parameters.FirstVariableMeasureType == MeasurementType.mtCategorical)
            {
                // A categorical response becomes 1 for sDepCodes[0] and 0 for anything else. The
                // row filter built further down keeps only the two codes when exactly two are
                // given.
                sYVar = $"Case `{depvar}` WHEN '{sDepCodes[0].Replace("'", "''")}' THEN 1 ELSE 0 END,";
            }
            else
            {
                sYVar = $"`{depvar}`, ";
            }

            if (contvars != null)
            {
                for (int i = 1; i <= contvars.Length; i++)
                {
                    sb.Append($"X{i} DOUBLE,");
                    sbX.Append($"X{i}");
                    sbVarsReordered.Append($"`{contvars[i- 1]}`");
                    if (i < contvars.Length)
                    {
                        sbX.Append(",");
                        sbVarsReordered.Append(",");
                    }
                }
            }

            if (Parameters.FirstVariableMeasureType == MeasurementType.mtCategorical)
            {
                // Constant tail of every inserted row: Y_w starts at 1, and for a categorical
                // response Y_r, Y_v and Y_q start at 0.
                sbDummyValues.Append(", 1, 0, 0, 0 ");
                sb.Append($"{ sbValuesElements.ToString()}Y_w DOUBLE, Y_r DOUBLE, Y_v DOUBLE, Y_q DOUBLE)" + Environment.NewLine);
            }
            else
            {
                sbDummyValues.Append(", 1 ");
                sb.Append($"{ sbValuesElements.ToString()}Y_w DOUBLE)" + Environment.NewLine);

            }
            // Hive accepts UPDATE only on transactional ORC tables, and older releases also
            // require bucketing; the UPDATE issued by ScaleWeightQuery depends on these settings.
            sb.Append($"CLUSTERED BY (`Y`) into 3 buckets" + Environment.NewLine);
            sb.Append($"STORED AS ORC TBLPROPERTIES('transactional'='true')" + Environment.NewLine);
            queries.Add(sb.ToString());
            sb.Clear();
            // Branches on which predictor lists are non-empty. With dummies present, sbDummyValues
            // already ends with the constant tail. Continuous-only writes the tail inline because
            // there are no dummy expressions.
            if (contvars != null && contvars.Length != 0 && catvars != null && catvars.Length != 0)
            {
                sb.Append($"INSERT INTO TABLE {TableName}" + Environment.NewLine);
                sb.Append($"SELECT { sYVar}{sbVarsReordered.ToString()}" +
                          $"{(!String.IsNullOrEmpty(sbDummyValues.ToString()) ? "," + sbDummyValues.ToString() : sbDummyValues.ToString())}" +
                          $"FROM ({ParentNodeQuery}){QueryBase.TempTableName()}");
            }
            else if (contvars != null && contvars.Length != 0 && catvars != null && catvars.Length == 0)
            {
                sb.Append($"INSERT INTO TABLE {TableName}" + Environment.NewLine);
                if (Parameters.FirstVariableMeasureType == MeasurementType.mtCategorical)
                {
                    sb.Append($"SELECT { sYVar}{sbVarsReordered.ToString()}" + $", 1, 0, 0, 0 FROM ({ParentNodeQuery}){QueryBase.TempTableName()}");

                }
                else
                {
                    sb.Append($"SELECT {sYVar }{sbVarsReordered.ToString()}" + $", 1 FROM ({ParentNodeQuery}){QueryBase.TempTableName()}");
                }
            }
            else if (contvars != null && contvars.Length == 0 && catvars != null && catvars.Length != 0)
            {
                sb.Append($"INSERT INTO TABLE {TableName}" + Environment.NewLine);
                sb.Append($"SELECT {sYVar }{sbDummyValues.ToString()}" + $"FROM ({ParentNodeQuery}){QueryBase.TempTableName()}");


            }
            StringBuilder sb2 = new StringBuilder();
            // Hive's CONCAT returns NULL when any argument is NULL, so a single IS NOT NULL test
            // drops every row with a missing response or predictor.
            StringBuilder sb3 = new StringBuilder($" WHERE CONCAT (`{depvar}`, ");

            if (contvars != null && contvars.Length != 0)
            {
                for (int i = 1; i <= contvars.Length; i++)
                {
                    sb3.Append($"`{contvars[i - 1]}`, ");
                }
            }

            // With exactly two response codes, rows are also limited to those two. A 0 in Y
            // therefore always means the second code.
            if (Parameters.FirstVariableMeasureType == MeasurementType.mtCategorical && sDepCodes != null && sDepCodes.Length == 2) {
                sb2.Append($" AND (`{depvar}` In (");
                for (int i = 0; i < 2; i++)
                {
                    sb2.Append($"'{sDepCodes[i].Replace("'", "''")}',");
                }
                // Removes the comma left after the last code.
                sb2.Length -= 1;
                sb2.Append("))");
            }

            if (catvars != null && catvars.Length != 0)
            {
                for (int i = 1; i <= catvars.Length; i++)
                {
                    sb3.Append($"`{catvars[i - 1]}`, ");
                }
            }

            // Removes the ", " left after the last column name before closing the CONCAT.
            sb3.Length -= 2;

            sb3.Append(") IS NOT NULL");

            // The filter is appended directly after the insert's FROM clause, so it applies to the
            // rows being inserted.
            queries.Add(sb.Append(sb3.ToString() + sb2.ToString()).ToString());

            return queries;

        }

        /// <summary>
        /// The first query returns the total weight. The second divides every Y_w by the token [v],
        /// which the caller must replace before running it. Using the sum from the first query as
        /// the divisor makes the weights add up to 1.
        /// </summary>
        public override List<String> ScaleWeightQuery()
        {
            List<String> res = new List<string>();
            res.Add("SELECT SUM(Y_w) FROM " + TableName);
            res.Add("UPDATE " + TableName + " SET Y_w=Y_w/[v]");
            return res;
        }
        /// <summary>
        /// Emits SUM(Xj*Xt) for every pair j &lt; t, which gives nVars*(nVars-1)/2 sums, split into
        /// SELECTs of NColsPerSelectQuery columns each. For example, with nVars = 4 and 3 columns
        /// per query, the six pairs (1,2), (1,3), (1,4), (2,3), (2,4), (3,4) form two queries.
        /// </summary>
        public override List<String> DotProductsofPredictorsQuery(int nVars)
        {
            List<String> queries = new List<string>();
            StringBuilder sb = new StringBuilder("SELECT ");
            int j = 1;
            int k = 0;
            while (j < nVars)
            {
                for (int t = j + 1; t <= nVars; t++)
                {
                    k++;
                    sb.Append(string.Format("SUM(X{0}*X{1}), ", j, t));
                    // True exactly when k is a multiple of NColsPerSelectQuery. With 3 per query,
                    // k = 3 gives 3 - 3*1 = 0 and closes a query, while k = 4 gives 4 - 3*2 = -2
                    // and continues.
                    if (k - NColsPerSelectQuery * Math.Ceiling(k / Convert.ToDouble(NColsPerSelectQuery)) == 0)
                    {
                        sb.Length -= 2;
                        queries.Add(sb.Append(string.Format(" FROM {0}", TableName)).ToString());
                        sb = new StringBuilder("SELECT ");
                    }
                }
                j++;
            }
            // Flushes a partly filled batch. When nVars is below 2 no pair exists and the list
            // stays empty.
            if (sb.ToString().CompareTo("SELECT ") != 0)
            {
                sb.Length -= 2;
                queries.Add(sb.Append(string.Format(" FROM {0}", TableName)).ToString());
            }
            return queries;
        }

        /// <summary>
        /// Needs k of at least 1 and at least k names in ThirdVariableList, because the last column
        /// is always written from sVars[k - 1].
        /// </summary>
        public List<String> MakeLassoLinearStandardizationQuery(bool bIntercept)
        {
            int k = Parameters.Specifications.ThirdVariablesCount;
            // Formatted with "F" in the invariant culture, v1 appears in the SQL as 1.00
            // regardless of locale.
            double v1 = 1;
            string YColName = Parameters.Specifications.FirstVariableString.Trim(LDelimiter);
            string[] sVars = Parameters.Specifications.ThirdVariableList.Select(sVar => sVar.Trim(LDelimiter)).ToArray();
            List<String> queries = new List<string>();
            StringBuilder sb = new StringBuilder();

            // fromwhere starts with the parent query and a closing parenthesis, so every use puts
            // "FROM (" in front of it.
            var fromwhere = m_ParentNodeQuery + ")" + TempTableName() + " WHERE CONCAT (`" + YColName + "`, ";

            if (sVars != null && sVars.Length != 0)
            {
                for (int th = 1; th <= k; th++)
                {
                    fromwhere += "`" + sVars[th - 1] + "`, ";
                }
                fromwhere = fromwhere.Substring(0, fromwhere.Length - 2);
                fromwhere += ") IS NOT NULL";
            }

            if (bIntercept)
            {
                // Query 1 returns column means, Y first and then each predictor. Query 2 refers to
                // these as [v0] for Y and [vj] for predictor j, matching this order.
                sb.Append("SELECT " + string.Format("SUM(({0}/[nCases])*`{1}`), ", v1.ToString("F", CultureInfo.InvariantCulture), YColName));
                for (int j = 1; j < k; j++)
                {
                    sb.Append(string.Format("SUM(({0}/[nCases])*`{1}`), ", v1.ToString("F", CultureInfo.InvariantCulture), sVars[j - 1]));
                }
                sb.Append(string.Format("SUM(({0}/[nCases])*`{1}`) FROM (", v1.ToString("F", CultureInfo.InvariantCulture), sVars[k - 1]) + fromwhere);
                queries.Add(sb.ToString());
                sb.Clear();

                // Query 2 computes standard deviations. Each value is centered on its mean and
                // scaled by sqrt(1/n), so SQRT(SUM(..)) is the population SD. For example, y = 1,
                // 2, 3, 4 with n = 4: the mean is 2.5, the squared deviations sum to 5, 5/4 =
                // 1.25, and the SD is about 1.118.
                sb.Append("SELECT SQRT(SUM(Y*Y)), ");
                for (int j = 1; j < k; j++)
                {
                    sb.Append(string.Format("SQRT(SUM(X{0}*X{0})), ", j));
                }
                sb.Append(string.Format("SQRT(SUM(X{0}*X{0})) FROM ", k));

                StringBuilder selectStat = new StringBuilder();
                selectStat.Append(string.Format("(SELECT SQRT(({0}/[nCases]))*(`{1}`-([v0])) as Y, ", v1.ToString("F", CultureInfo.InvariantCulture), YColName));
                for (int j = 1; j < k; j++)
                {
                    selectStat.Append(string.Format("SQRT(({0}/[nCases]))*(`{1}`-([v{2}])) as X{2}, ", v1.ToString("F", CultureInfo.InvariantCulture), sVars[j - 1], j));
                }
                selectStat.Append(string.Format("SQRT(({0}/[nCases]))*(`{1}`-([v{2}])) as X{2} FROM (", v1.ToString("F", CultureInfo.InvariantCulture), sVars[k - 1], k) + fromwhere + ")" + TempTableName());
                queries.Add(sb.ToString() + selectStat.ToString());
                sb.Clear();

                // Query 3 divides the centered, scaled values by their SDs ([vv0] for Y, [vvj] for
                // Xj). This makes each sum a Pearson correlation: Y with each predictor first,
                // then each predictor pair j < th. It reuses selectStat, so the [v] tokens must
                // also be filled in here.
                sb.Append("SELECT ");
                for (int j = 1; j < k; j++)
                {
                    sb.Append(string.Format("SUM((Y/([vv0]))*(X{0}/([vv{0}]))), ", j));
                }
                sb.Append(string.Format("SUM((Y/([vv0]))*(X{0}/([vv{0}]))),", k));
                for (int j = 1; j <= k; j++)
                {
                    for (int th = j + 1; th <= k; th++)
                    {
                        sb.Append(string.Format("SUM((X{0}/[vv{0}])*(X{1}/[vv{1}])),", j, th));
                    }
                }
                // Removes the comma after the last correlation term.
                sb.Length -= 1;
                sb.Append(" FROM " + selectStat.ToString());
                queries.Add(sb.ToString());
                sb.Clear();
            }
            else
            {
                // Without an intercept, values are scaled by sqrt(1/n) but not centered.
                StringBuilder selectStat = new StringBuilder("(SELECT " + string.Format("SQRT({0}/[nCases])*`{1}` AS Y, ", v1.ToString("F", CultureInfo.InvariantCulture), YColName));
                for (int j = 1; j < k; j++)
                {
                    selectStat.Append(string.Format("SQRT({0}/[nCases])*`{1}` AS X{2}, ", v1.ToString("F", CultureInfo.InvariantCulture), sVars[j - 1], j));
                }
                selectStat.Append(string.Format("SQRT({0}/[nCases])*`{1}` AS X{2} FROM (", v1.ToString("F", CultureInfo.InvariantCulture), sVars[k - 1], k) + fromwhere + ")" + TempTableName());

                // Y already carries a factor of sqrt(1/n), so multiplying by it again gives y/n.
                // The sum is then the mean, squared here, and SUM(Y*Y) is the mean of squares. For
                // y = 1, 2, 3, 4 these are 6.25 and 7.5.
                sb.Append("SELECT " + string.Format("POWER(SUM(SQRT(({0}/[nCases]))*Y),2.0), ", v1.ToString("F", CultureInfo.InvariantCulture)));
                for (int j = 1; j <= k; j++)
                {
                    sb.Append(string.Format("POWER(SUM(SQRT(({0}/[nCases]))*X{1}),2.0), ", v1.ToString("F", CultureInfo.InvariantCulture), j));
                }
                sb.Append("SUM(Y*Y), ");
                for (int j = 1; j < k; j++)
                {
                    sb.Append(string.Format("SUM(X{0}*X{0}), ", j));
                }
                sb.Append(string.Format("SUM(X{0}*X{0}) FROM ", k) + selectStat.ToString());
                queries.Add(sb.ToString());
                sb.Clear();
                // Second query: the same correlation-style sums as the intercept case, computed on
                // uncentered values with the [vv] tokens filled in from the first query.
                sb.Append("SELECT ");
                for (int j = 1; j < k; j++)
                {
                    sb.Append(string.Format("SUM((Y/([vv0]))*(X{0}/([vv{0}]))), ", j));
                }
                sb.Append(string.Format("SUM((Y/([vv0]))*(X{0}/([vv{0}]))),", k));
                for (int j = 1; j <= k; j++)
                {
                    for (int th = j + 1; th <= k; th++)
                    {
                        sb.Append(string.Format("SUM((X{0}/[vv{0}])*(X{1}/[vv{1}])),", j, th));
                    }
                }
                sb.Length -= 1;
                sb.Append(" FROM " + selectStat.ToString());
                queries.Add(sb.ToString());
                sb.Clear();
            }
            return queries;
        }

        /// <summary>
        /// Builds one SELECT returning the actual response and the prediction of model iModel. The
        /// prediction is the intercept plus coefficient times column for each active predictor, and
        /// only rows with no missing values in the response or the first nVars predictors are
        /// scored.
        /// </summary>
        public override string ModelPredictionsQueryLinear(int iModel, int nVars, List<int> vVars, int[,] vPredictors,
                                          List<Double> vIntercept, Double[,] vCoefficients)
        {
            string[] sVars = Parameters.Specifications.ThirdVariableList.Select(sVar => sVar.Trim(LDelimiter)).ToArray();
            string YColName = Parameters.Specifications.FirstVariableString.Trim(LDelimiter);
            // "G" formatting in the invariant culture writes the decimal separator as a point
            // whatever the machine locale.
            StringBuilder sb1 = new StringBuilder("select `" + YColName + "`, " + vIntercept[iModel].ToString("G", CultureInfo.InvariantCulture));
            StringBuilder whereStatement = new StringBuilder(m_ParentNodeQuery + ")" + TempTableName() + " WHERE CONCAT (`" + YColName + "`, ");

            if (sVars != null && sVars.Length != 0)
            {
                for (int l = 1; l <= nVars; l++)
                {
                    whereStatement.Append("`" + sVars[l - 1] + "`, ");
                }
                whereStatement.Length -= 2;
                whereStatement.Append(") IS NOT NULL");
            }
            if (nVars != 0)
            {
                // vVars[iModel] is the number of active terms. vPredictors[iModel, s] is a 0-based
                // index into sVars, and its coefficient sits at the same position in
                // vCoefficients.
                for (int statParamIndex = 0; statParamIndex < vVars[iModel]; statParamIndex++)
                {
                    // The coefficient is parenthesized so a negative value such as -0.25 gives
                    // `x`*(-0.25) rather than a doubled operator.
                    sb1.Append(" + `" + sVars[vPredictors[iModel, statParamIndex]] + "`*(" + vCoefficients[iModel, statParamIndex].ToString("G", CultureInfo.InvariantCulture) + ")");
                }
            }

            // The prediction expression is left without an alias, so it comes back as the second,
            // unnamed column after the actual response.
            sb1.Append(" from (" + whereStatement.ToString());
            return sb1.ToString();
        }
    }

}
