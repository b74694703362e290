/*
 * Builds the MySQL statement text for an in-database lasso regression. It produces a temporary
 * table that holds the response, the continuous predictors and 0/1 indicator columns. It also
 * produces queries for the weighted means, norms and cross-products used to standardize the data,
 * and a scoring query for a fitted linear model. The constructor fixes the temp table name and
 * rewrites the inherited parent query so that the chosen columns are cast to float, and every
 * later query reads from that query or that table. Several statements carry bracketed tokens such
 * as [nCases], [v0] or [vv1] that are not filled here, so callers must run the returned lists in
 * order and substitute earlier results into later statements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using STATISTICA;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class LassoRegressionMySQLQuery : MySQLQueryBase, ILassoRegressionQuery
    {
        /// <summary>
        /// The weight variable joins the cast list only when it is set and is not already one of
        /// the continuous columns, so it is never listed twice; otherwise null is passed as the
        /// first array to MergeArrays.
        /// </summary>
        public LassoRegressionMySQLQuery(global::STATISTICA.InputDescriptor pInputData, IInDBViewModelParameter pParameters)
            : base(pInputData, pParameters)
        {
            // Fixed once per instance and shared by the drop, create, insert and weight-scaling
            // statements.
            TableName = TempTableName();
            ParentNodeQuery = CastSelectedColumnsToFloat(ParentNodeQuery, Parameters.getContVarNamesUsingMeasureTypes(),
                MergeArrays(Parameters.WeightVariableName != null && !Parameters.getContVarNamesUsingMeasureTypes().Contains(Parameters.WeightVariableName) ? new string[] { Parameters.WeightVariableName } : null, Parameters.getCatVarNamesUsingMeasureTypes()));
        }

        #region --- Common Methods ---

        public string DropTableQuery()
        {
            return "DROP TABLE " + TableName;
        }

        /// <summary>
        /// Lists the distinct levels of every categorical variable as (colcode, colname) rows, with
        /// each code cast to char(MaxTextVarLen), combined by UNION ALL into a single statement.
        /// </summary>
        public List<string> DesignMatrixQuery(int MaxTextVarLen)
        {
            List<string> Query = new List<string>();
            string sPart = @"SELECT Distinct cast(`{0}` as char({1})) as colcode, '{0}' as colname {2}";
            StringBuilder SB = new StringBuilder();
            string Union = Environment.NewLine + "UNION ALL" + Environment.NewLine;
            int count = 1;
            foreach (string var in Parameters.getCatVarNamesUsingMeasureTypes())
            {
                // Names containing a space have LDelimiter characters stripped from both ends,
                // because the name is wrapped in backticks below; other names are used as given.
                string sVar = (var.Contains(" ") ? var.Trim(LDelimiter) : var);
                if (1 == count)
                {
                    // Each branch gets its own derived-table alias (T1, T2, ...), and rows where
                    // that variable is null are excluded so that null never appears as a level.
                    SB.Append(string.Format(sPart, sVar, MaxTextVarLen, string.Format(QueryBuildingBlocks.m_From, m_ParentNodeQuery, "T" + count.ToString() + " WHERE `" + sVar + "` IS NOT NULL")));
                }
                else
                {
                    SB.Append(Union + string.Format(sPart, sVar, MaxTextVarLen, string.Format(QueryBuildingBlocks.m_From, m_ParentNodeQuery, "T" + count.ToString() + " WHERE `" + sVar + "` IS NOT NULL")));
                }
                count++;
            }
            // The list always holds exactly one string, and it is empty when there are no
            // categorical variables.
            Query.Add(SB.ToString());
            return Query;
        }

        /// <summary>
        /// Returns three statements in order: drop the temp table if it exists, create it, then
        /// insert the filtered rows. Design-matrix rows are 1-based, with column 1 holding a
        /// variable name and column 2 a code; ContPredNames[i-1,1] names the indicator column for
        /// row i.
        /// </summary>
        public List<string> WriteDesignMatrixtoTempTableQuery(Spreadsheet ssDesignMatrix, string[,] ContPredNames, string[] sDepCodes, List<string[]> SelectedPredictorsCodes)
        {
            string[] vPredictors = Parameters.Specifications.ThirdVariableList.
                Select(sVar => sVar.Trim(LDelimiter)).ToArray();
            string[] vCatPredictors = Parameters.Specifications.SecondVariableList.
                Select(sVar => sVar.Trim(LDelimiter)).ToArray();
            string sDep = Parameters.Specifications.FirstVariableList[0].Trim(LDelimiter);
            List<string> Query = new List<string>();
            // The resulting column order is id, Y, X1..Xn, one indicator column per design-matrix
            // row, then the weight column Y_w and, for a categorical response, Y_r, Y_v and Y_q.
            StringBuilder SB1 = new StringBuilder(String.Format("CREATE TABLE {0} (`id` bigint UNSIGNED AUTO_INCREMENT PRIMARY KEY, Y double NULL,", TableName));
            StringBuilder SB6 = new StringBuilder();
            StringBuilder SB7 = new StringBuilder();
            StringBuilder SB8 = new StringBuilder();
            StringBuilder SB9 = new StringBuilder();
            StringBuilder SB10 = new StringBuilder();

            #region --- Create and populate Temp table ---
          
            Query.Add("DROP TABLE IF EXISTS " + TableName);

            if (null != vCatPredictors && vCatPredictors.Length > 0)
            {
                // Each design-matrix row becomes one double column and one CASE expression that
                // yields 1 when the row's variable equals the row's code.
                for (int i = 1; i <= ssDesignMatrix.NumberOfCases; i++)
                {
                    SB8.Append(ContPredNames[i - 1, 1] + " double NULL,");

                    SB9.Append(ContPredNames[i - 1, 1]);

                    SB10.Append("CASE `" + ssDesignMatrix.get_Text(i, 1).Trim(LDelimiter) + "` ");

                    if (vCatPredictors.Contains(ssDesignMatrix.get_Text(i, 1).Trim(LDelimiter)))
                    {
                        // Single quotes are doubled so that codes stay valid literals, for example
                        // O'Neil becomes 'O''Neil'.
                        SB10.Append("WHEN '" + ssDesignMatrix.get_Text(i, 2).Replace("'", "''") + "' THEN 1 ELSE 0 END");
                    }


                    // Commas are added only between entries, so neither list ends with a trailing
                    // comma.
                    if (i < ssDesignMatrix.NumberOfCases)
                    {
                        SB9.Append(",");
                        SB10.Append(",");
                    }
                }
            }
            
            string SBY = "Y,";
            string SBQ;
            // A categorical response is coded 1 when it equals sDepCodes[0] and 0 otherwise; a
            // continuous response is copied as is.
            if (Parameters.FirstVariableMeasureType == MeasurementType.Categorical)
            {
                SBQ = "Case `" + sDep + "` WHEN '" + sDepCodes[0].Replace("'", "''") + "' THEN 1 ELSE 0 END,";

            }
            else
            {
                SBQ = "`" + sDep + "`, ";
            }

            if (null != vPredictors && vPredictors.Length > 0)
            {
                for (int i = 1; i <= vPredictors.Length; i++)
                {
                    // Continuous predictors are renamed by position, and SB7 keeps the source
                    // names in the same order so the INSERT and SELECT lists line up. For
                    // predictors Age and Income, SB6 is "X1,X2" and SB7 is "`Age`,`Income`".
                    SB1.Append("X" + i.ToString() + " double NULL,");
                    SB6.Append("X" + i.ToString());
                    SB7.Append("`" + vPredictors[i - 1] + "`");
                    if (i < vPredictors.Length)
                    {
                        SB6.Append(",");
                        SB7.Append(",");
                    }
                }
            }

            if (Parameters.FirstVariableMeasureType == MeasurementType.Categorical)
            {
                // Y_w defaults to 1, so every inserted row starts with unit weight.
                SB1.Append(SB8.ToString() + "Y_w double default 1, Y_r double default 0, Y_v double default 0, Y_q double default 0);" + Environment.NewLine);
            }
            else
            {
                SB1.Append(SB8.ToString() + "Y_w double default 1);" + Environment.NewLine);
            }

            Query.Add(SB1.ToString());
            SB1.Clear();

            // The branch is chosen by which predictor kinds are present, and the indicator lists
            // are prefixed with a comma only when they are non-empty.
            if (null != vPredictors && vPredictors.Length > 0 && null != vCatPredictors && vCatPredictors.Length > 0)
            {
                SB1.Append("INSERT INTO " + TableName + "(" + SBY + SB6.ToString() + (!string.IsNullOrEmpty(SB9.ToString()) ? "," + SB9.ToString() : SB9.ToString()) + ")" + Environment.NewLine);
                SB1.Append("SELECT " + SBQ + SB7.ToString() + (!string.IsNullOrEmpty(SB10.ToString()) ? "," + SB10.ToString() : SB10.ToString()) + " " +
                    String.Format("FROM ({0}){1}", ParentNodeQuery, TempTableName()));
            }
            else if (null != vPredictors && vPredictors.Length > 0 && (null == vCatPredictors || 0 == vCatPredictors.Length))
            {
                SB1.Append("INSERT INTO " + TableName + "(" + SBY + SB6.ToString() + ")" + Environment.NewLine);
                SB1.Append("SELECT " + SBQ + SB7.ToString() + " " +
                    String.Format("FROM ({0}){1}", ParentNodeQuery, TempTableName()));
            }
            else if ((null == vPredictors || 0 == vPredictors.Length) && null != vCatPredictors && vCatPredictors.Length > 0)
            {
                SB1.Append("INSERT INTO " + TableName + "(" + SBY + SB9.ToString() + ")" + Environment.NewLine);
                SB1.Append("SELECT " + SBQ + SB10.ToString() + " " +
                    String.Format("FROM ({0}){1}", ParentNodeQuery, TempTableName()));
            }

            StringBuilder SBCodes = new StringBuilder();
            // A row is kept only if the response and every predictor of either kind are non-null.
            StringBuilder SBFilter = new StringBuilder(" WHERE (`" + sDep + "` is not null) ");
            if (null != vPredictors && vPredictors.Length > 0)
            {
                for (int i = 1; i <= vPredictors.Length; i++)
                {
                    SBFilter.Append(" AND (`" + vPredictors[i - 1] + "` is not null) ");
                }
            }

            // With exactly two response codes, rows are limited to those two values, and the last
            // comma is removed before the list is closed.
            if (Parameters.FirstVariableMeasureType == MeasurementType.Categorical &&
                null != sDepCodes && sDepCodes.Length == 2)
            {
                SBCodes.Append(" AND (`" + sDep + "` In (");
                for (int i = 0; i < 2; i++)
                {
                    SBCodes.Append("'" + (sDepCodes[i] ?? string.Empty).Replace("'", "''") + "',");
                }
                SBCodes.Length = SBCodes.Length - 1;
                SBCodes.Append("))");
            }

            if (null != vCatPredictors && vCatPredictors.Length > 0)
            {
                for (int i = 1; i <= vCatPredictors.Length; i++)
                {
                    SBFilter.Append(" AND (`" + vCatPredictors[i - 1] + "` is not null) ");
                }
            }

            // The filter is appended after the FROM clause already held in SB1.
            Query.Add(SB1.Append(SBFilter.ToString() + SBCodes.ToString()).ToString());

            #endregion

            return Query;
        }

        #endregion

        #region --- Linear Queries ---

        /// <summary>
        /// The first statement totals the weights, and the second divides each weight by the [v]
        /// token. If the caller replaces [v] with that total, the weights then sum to 1.
        /// </summary>
        public override List<string> ScaleWeightQuery()
        {
            return new List<string>()
            {
                "SELECT SUM(Y_w) FROM " + TableName,
                "UPDATE " + TableName + " SET Y_w=Y_w/[v]"
            };
        }

        /// <summary>
        /// Requires at least one continuous predictor, because the last predictor is always read as
        /// vPredictors[nPredictors - 1]. Returns three statements when an intercept is fitted and
        /// two when it is not.
        /// </summary>
        public List<string> MakeLassoLinearStandardizationQuery(bool bIntercept)
        {
            int nPredictors = Parameters.Specifications.ThirdVariablesCount;
            // Phi formatted with "F" in the invariant culture gives "1.00", so each weight term
            // reads (1.00/[nCases]).
            double Phi = 1.0;

            string sDep = Parameters.Specifications.FirstVariableString.Trim(LDelimiter);
            string[] vPredictors = Parameters.Specifications.ThirdVariableList.
                Select(sVar => sVar.Trim(LDelimiter)).ToArray();


            List<string> Query = new List<string>();

            #region --- Calculate the weighted mean and variance of desponse and continuoues predictors ---
            StringBuilder SB1 = new StringBuilder();
            // Starts with the parent query and its closing parenthesis, so every use of it is
            // preceded by "FROM (".
            StringBuilder SBWhere = new StringBuilder(m_ParentNodeQuery + ")" + TempTableName() + " WHERE (`" + sDep + "` is not null)");


            if (null != vPredictors && vPredictors.Length > 0)
            {
                for (int i = 1; i <= nPredictors; i++)
                {
                    SBWhere.Append(" AND (`" + vPredictors[i - 1] + "` is not null) ");
                }
            }

            // The first statement yields the means of the response and of each predictor. They
            // fill [v0] for the response and [vi] for predictor i in the next statement.
            if (bIntercept) // Calculate weighted mean
            {
                SB1.Append("SELECT " + string.Format("SUM(({0}/[nCases])*`{1}`), ", Phi.ToString("F", System.Globalization.CultureInfo.InvariantCulture), sDep));


                // The loop stops before the last predictor, which is appended separately without a
                // trailing comma and followed by the FROM clause.
                for (int i = 1; i < nPredictors; i++)
                {
                    SB1.Append(string.Format("SUM(({0}/[nCases])*`{1}`), ", Phi.ToString("F", System.Globalization.CultureInfo.InvariantCulture), vPredictors[i - 1]));
                }

                SB1.Append(string.Format("SUM(({0}/[nCases])*`{1}`) FROM (", Phi.ToString("F", System.Globalization.CultureInfo.InvariantCulture), vPredictors[nPredictors - 1]) + SBWhere.ToString());
                Query.Add(SB1.ToString());
                SB1.Clear();

                // The second statement yields the norm of each centered, scaled column. These
                // norms fill [vv0] for the response and [vvi] for the predictors in the third
                // statement.
                SB1.Append("SELECT SQRT(SUM(Y*Y)), ");
                for (int i = 1; i < nPredictors; i++)
                {
                    SB1.Append(String.Format("SQRT(SUM(X{0}*X{0})), ", i));
                }

                SB1.Append(String.Format("SQRT(SUM(X{0}*X{0})) FROM ", nPredictors));


                StringBuilder SBSubZ = new StringBuilder();

                // Each column becomes sqrt(1/n)*(x - mean), so its sum of squares is the
                // population variance and the SQRT in the outer select gives the standard
                // deviation.
                SBSubZ.Append(string.Format("(SELECT SQRT(({0}/[nCases]))*(`{1}`-([v0])) as Y, ", Phi.ToString("F", System.Globalization.CultureInfo.InvariantCulture), sDep));

                for (int i = 1; i < nPredictors; i++)
                {
                    SBSubZ.Append(string.Format("SQRT(({0}/[nCases]))*(`{1}`-([v{2}])) as X{2}, ", Phi.ToString("F", System.Globalization.CultureInfo.InvariantCulture), vPredictors[i - 1], i));
                }

                SBSubZ.Append(string.Format("SQRT(({0}/[nCases]))*(`{1}`-([v{2}])) as X{2} FROM (", Phi.ToString("F", System.Globalization.CultureInfo.InvariantCulture), vPredictors[nPredictors - 1], nPredictors) + SBWhere.ToString() + ")" + TempTableName());


                Query.Add(SB1.ToString() + SBSubZ.ToString());
                SB1.Clear();

                // The third statement yields the response-to-predictor cross-products first, then
                // one term for each predictor pair with i<j. With 3 predictors, that is 3 terms
                // plus the pairs 1-2, 1-3 and 2-3, giving 6 columns.
                SB1.Append("SELECT ");


                for (int i = 1; i < nPredictors; i++)
                {
                    SB1.Append(String.Format("SUM((Y/([vv0]))*(X{0}/([vv{0}]))), ", i));
                }
                SB1.Append(String.Format("SUM((Y/([vv0]))*(X{0}/([vv{0}]))),", nPredictors));

                for (int i = 1; i <= nPredictors; i++)
                {
                    for (int j = i + 1; j <= nPredictors; j++)
                        SB1.Append(String.Format("SUM((X{0}/[vv{0}])*(X{1}/[vv{1}])),", i, j));

                }
                // Removes the trailing comma left by the last appended term.
                SB1.Length = SB1.Length - 1;

                SB1.Append(" FROM " + SBSubZ.ToString());
                Query.Add(SB1.ToString());
                SB1.Clear();
            }
            else // no intercept
            {
                // Without an intercept the columns are scaled by sqrt(1/n) but not centered.
                StringBuilder SBSubZ = new StringBuilder("(SELECT " + String.Format("SQRT({0}/[nCases])*`{1}` AS Y, ", Phi.ToString("F", System.Globalization.CultureInfo.InvariantCulture), sDep));

                for (int i = 1; i < nPredictors; i++)
                {
                    SBSubZ.Append(string.Format("SQRT({0}/[nCases])*`{1}` AS X{2}, ", Phi.ToString("F", System.Globalization.CultureInfo.InvariantCulture), vPredictors[i - 1], i));
                }

                SBSubZ.Append(string.Format("SQRT({0}/[nCases])*`{1}` AS X{2} FROM (", Phi.ToString("F", System.Globalization.CultureInfo.InvariantCulture), vPredictors[nPredictors - 1], nPredictors) + SBWhere.ToString() + ")" + TempTableName());

                // The first statement yields squared means for the response and each predictor,
                // then the sums of squares of the scaled columns. For y = 1,2,3,4 and nCases = 4:
                // SUM(SQRT(1/4)*Y) = 10/4 = 2.5, squared 6.25; SUM(Y*Y) = 30/4 = 7.5.
                SB1.Append("SELECT " + String.Format("POWER(SUM(SQRT(({0}/[nCases]))*Y),2.0), ", Phi.ToString("F", System.Globalization.CultureInfo.InvariantCulture)));

                for (int i = 1; i <= nPredictors; i++)
                {
                    SB1.Append(String.Format("POWER(SUM(SQRT(({0}/[nCases]))*X{1}),2.0), ", Phi.ToString("F", System.Globalization.CultureInfo.InvariantCulture), i));
                }

                SB1.Append("SUM(Y*Y), ");
                for (int i = 1; i < nPredictors; i++)
                {
                    SB1.Append(String.Format("SUM(X{0}*X{0}), ", i));
                }

                SB1.Append(String.Format("SUM(X{0}*X{0}) FROM ", nPredictors) + SBSubZ.ToString());

                Query.Add(SB1.ToString());
                SB1.Clear();

                // The second statement has the same layout as the intercept case's third
                // statement, with the [vv] tokens to be filled by the caller.
                SB1.Append("SELECT ");

                for (int i = 1; i < nPredictors; i++)
                {
                    SB1.Append(String.Format("SUM((Y/([vv0]))*(X{0}/([vv{0}]))), ", i));
                }
                SB1.Append(String.Format("SUM((Y/([vv0]))*(X{0}/([vv{0}]))),", nPredictors));

                for (int i = 1; i <= nPredictors; i++)
                {
                    for (int j = i + 1; j <= nPredictors; j++)
                        SB1.Append(String.Format("SUM((X{0}/[vv{0}])*(X{1}/[vv{1}])),", i, j));

                }
                SB1.Length = SB1.Length - 1;

                SB1.Append(" FROM " + SBSubZ.ToString());
                Query.Add(SB1.ToString());
                SB1.Clear();
            }



            #endregion


            return Query;
        }

        /// <summary>
        /// Builds a query returning the observed response and the fitted value of model iModel for
        /// each complete row. vPredictors[iModel, i] is a zero-based index into the continuous
        /// predictor list, and vCoefficients[iModel, i] is its coefficient.
        /// </summary>
        public override string ModelPredictionsQueryLinear(int iModel, int nVars, List<int> vVars, int[,] vPredictors, List<double> vIntercept, double[,] vCoefficients)
        {
            string[] vPredNames = Parameters.Specifications.ThirdVariableList.
                Select(sVar => sVar.Trim(LDelimiter)).ToArray();
            string sDep = Parameters.Specifications.FirstVariableString.Trim(LDelimiter);
            // "G" in the invariant culture keeps a dot as the decimal separator whatever the
            // machine's locale.
            StringBuilder SB1 = new StringBuilder("select `" + sDep + "`, " + vIntercept[iModel].ToString("G", System.Globalization.CultureInfo.InvariantCulture));
            StringBuilder SBWhere = new StringBuilder(m_ParentNodeQuery + ")" + TempTableName() + " WHERE (`" + sDep + "` is not null) ");

            if (null != vPredNames && vPredNames.Length > 0)
            {
                for (int i = 1; i <= vPredNames.Length; i++)
                {
                    SBWhere.Append(" AND (`" + vPredNames[i - 1] + "` is not null) ");
                }
            }

            // When nVars is 0 only the intercept is selected; otherwise vVars[iModel] terms are
            // added.
            if (nVars != 0)
            {
                for (int i = 0; i < vVars[iModel]; i++)
                {
                    // The parentheses keep negative coefficients valid. With intercept 2.5 and Age
                    // at -0.3, the result is "select `Y`, 2.5 + `Age`*(-0.3) from (...".
                    SB1.Append(" + `" + vPredNames[vPredictors[iModel, i]] + "`*(" + vCoefficients[iModel, i].ToString("G", System.Globalization.CultureInfo.InvariantCulture) + ")");
                }
                
            }

            SB1.Append(" from (" + SBWhere.ToString());

            return SB1.ToString();
        }

        #endregion

        #region --- Helper methods ---

        /// <summary>
        /// Both helpers strip LDelimiter characters from both ends of the name.
        /// </summary>
        private string TrimDelimiter(string sVar)
        {
            return sVar.Trim(LDelimiter);
        }

        private string StripDelimiter(string sVar)
        {
            return sVar.Trim(LDelimiter);
        }

        #endregion
    }
}
