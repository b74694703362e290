/*
 * Generates Oracle SQL text for an in-database lasso regression, plus a small factory that picks
 * the query class for each database kind. The constructor fixes one quoted temporary table name
 * and rewrites the parent query so the chosen columns are cast to float. All later statements read
 * that rewritten query or that table. DesignMatrixQuery lists the categorical levels.
 * WriteDesignMatrixtoTempTableQuery then creates and fills the table, and the logistic, deviance
 * and standardization queries read it. DropTableQuery removes it. Several statements contain
 * bracketed placeholders such as [nCases], [v0] and [vv0], which this class leaves unfilled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using STATISTICA;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class LassoRegressionOracleQuery : OracleQueryBase, ILassoRegressionQuery, IDataValidationQuery, IIBase
    {
        public LassoRegressionOracleQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters) : base(pInputData, pParameters)
        {
            // The name is wrapped in double quotes so Oracle keeps it exactly as generated. It is
            // made once per instance, so the create, insert, update, select and drop statements
            // below all refer to the same table.
            TableName = "\"" + QueryBase.TempTableName() + "\"";
            // The weight variable joins the categorical names in the cast call only when it is not
            // already among the continuous names. Otherwise the array passed on is null.
            string[] input = (Parameters.WeightVariableName != null && !Parameters.getContVarNamesUsingMeasureTypes().Contains(Parameters.WeightVariableName))
                ? new string[] { Parameters.WeightVariableName }
                : null;
            // Replaces the inherited parent query with the rewritten one. Every later FROM clause
            // in this class wraps this value.
            ParentNodeQuery = this.CastSelectedColumnsToFloat(this.ParentNodeQuery, Parameters.getContVarNamesUsingMeasureTypes(), QueryBase.MergeArrays(input, Parameters.getCatVarNamesUsingMeasureTypes()));
        }

        public string DropTableQuery()
        {
            // PURGE makes Oracle drop the table without keeping it in the recycle bin.
            return "DROP TABLE " + this.TableName + " PURGE";
        }

        /// <summary>
        /// Builds one SELECT per categorical predictor that returns each distinct non-null value,
        /// cast to nvarchar2 of length MaxTextVarLen, with the variable name beside it. The SELECTs
        /// are joined by UNION ALL into a single string, so the returned list always holds exactly
        /// one element. With no categorical predictors that element is an empty string.
        /// </summary>
        public List<string> DesignMatrixQuery(int MaxTextVarLen)
        {
            List<string> Queries = new List<string>();

            string baseQuery = "SELECT " + ParallelHint + " Distinct cast(\"{0}\" as nvarchar2({1})) as colcode, '{0}' as colname {2}";
            StringBuilder query = new StringBuilder();
            string Sep = Environment.NewLine + "UNION ALL" + Environment.NewLine;

            int counter = 1;
            foreach (string s in Parameters.getCatVarNamesUsingMeasureTypes())
            {
                // Names containing a space lose their surrounding double quotes, because baseQuery
                // adds its own quotes around the column. Other names are used as given.
                string current = s.Contains(" ") ? s.Trim(new char[] { '\"' }) : s;
                // Only the first SELECT is written without a leading UNION ALL. The counter gives
                // each subquery its own alias: T1, T2 and so on.
                if (counter == 1)
                {
                    query.Append(String.Format(baseQuery, current,MaxTextVarLen,
                        String.Format(QueryBuildingBlocks.m_From, m_ParentNodeQuery,
                        "T" + counter + " WHERE \"" + current + "\" IS NOT NULL")));
                }
                else
                {
                    query.Append(Sep + String.Format(baseQuery, current, MaxTextVarLen,
                        String.Format(QueryBuildingBlocks.m_From, m_ParentNodeQuery,
                        "T" + counter + " WHERE \"" + current + "\" IS NOT NULL")));
                }
                counter++;

            }
            Queries.Add(query.ToString());

            return Queries;
        }

        /// <summary>
        /// Returns two statements in order: the CREATE TABLE, then an INSERT ... SELECT that fills
        /// it. Each row i of ssDesignMatrix names a categorical variable in column 1 and a level in
        /// column 2. ContPredNames[i-1,1] supplies the matching indicator column name, and
        /// sDepCodes[0] is the dependent code that maps to Y = 1.
        /// </summary>
        public List<string> WriteDesignMatrixtoTempTableQuery(Spreadsheet ssDesignMatrix, string[,] ContPredNames, string[] sDepCodes, List<string[]> SelectedPredictorsCodes)
        {
            string[] IremBraces = Parameters.Specifications.ThirdVariableList.Select(sVar => sVar.Trim(new char[] { '\"' })).ToArray();
            string[] AllCatPreds = Parameters.Specifications.SecondVariableList.Select(sVar => sVar.Trim(new char[] { '\"' })).ToArray();
            string sDepBrace = Parameters.Specifications.FirstVariableList[0].Trim(new char[] { '\"' });
            List<string> Queries = new List<string>();

            var query = new StringBuilder(String.Format("CREATE TABLE {0} (Y float NULL,", TableName));
            var xColumns = new StringBuilder();
            var xValues = new StringBuilder();
            var zColumns = new StringBuilder();
            var zValues = new StringBuilder();
            var zWhen = new StringBuilder();

            //Add columns of TableName
            if (AllCatPreds != null && AllCatPreds.Length > 0)
            {
                // Spreadsheet cases are 1-based, while ContPredNames is 0-based, hence the i - 1.
                for (int i = 1; i <= ssDesignMatrix.NumberOfCases; i++)
                {
                    //AND [Cat2] = 'RED'
                    zColumns.Append(ContPredNames[i - 1, 1] + " float NULL,");
                    zValues.Append(ContPredNames[i - 1, 1]);
                    zWhen.Append("CASE WHEN ");
                    if (AllCatPreds.Contains(ssDesignMatrix.get_Text(i, 1).Trim('"')))
                    {
                        // The indicator is 1 when the variable matches the level and 0 otherwise.
                        // Single quotes in the level are doubled for SQL, so a level O'Neil
                        // becomes 'O''Neil'.
                        zWhen.Append("\"" + ssDesignMatrix.get_Text(i, 1).Trim('"') + "\" LIKE '" + ssDesignMatrix.get_Text(i, 2).Replace("'", "''") + "' THEN 1 ELSE 0 END");
                    }
                    // Commas go only between entries, which keeps these lists free of a trailing
                    // comma when they are spliced into the column and SELECT lists.
                    if (i < ssDesignMatrix.NumberOfCases)
                    {
                        zValues.Append(",");
                        zWhen.Append(",");
                    }
                }
            }
            var yString = "Y,";
            string yValue;
            // A categorical dependent becomes a 0/1 target that is 1 for the first code. A
            // continuous dependent is copied as it is. Both forms end with a comma because the X
            // values follow.
            if (Parameters.FirstVariableMeasureType == MeasurementType.CategoricalCode)
            {
                yValue = "CASE WHEN \"" + sDepBrace + "\" LIKE '" + sDepCodes[0].Replace("'", "''") + "' THEN 1 ELSE 0 END,";
            }
            else
            {
                yValue = "\"" + sDepBrace + "\", ";
            }

            if (IremBraces != null && IremBraces.Length > 0)
            {
                // Continuous predictors are stored as X1..Xn in the order of ThirdVariableList.
                // The standardization and prediction queries rely on that same order.
                for (var i = 1; i <= IremBraces.Length; i++)
                {
                    query.Append("X" + i + " float NULL,");
                    xColumns.Append("X" + i);
                    xValues.Append("\"" + IremBraces[i - 1] + "\"");
                    if (i < IremBraces.Length)
                    {
                        xColumns.Append(",");
                        xValues.Append(",");
                    }
                }
            }
            // A categorical dependent needs the extra working columns Y_r, Y_v and Y_q, which
            // InitializeLogisticQuery and DevianceQuery use. Y_w defaults to 1, so every row
            // starts with unit weight.
            if (Parameters.FirstVariableMeasureType == MeasurementType.CategoricalCode)
            {
                query.Append(zColumns.ToString() + "Y_w float default 1, Y_r float default 0, Y_v float default 0, Y_q float default 0)" + Environment.NewLine);
            }
            else
            {
                query.Append(zColumns.ToString() + "Y_w float default 1)" + Environment.NewLine);
            }
            Queries.Add(query.ToString());
            query.Clear();


            //Insert data into that table

            if (IremBraces != null && IremBraces.Length > 0 && AllCatPreds != null && AllCatPreds.Length > 0)
            {
                // The three branches cover the case with both continuous and categorical
                // predictors, the case with only continuous ones, and the case with only
                // categorical ones. Each pairs the column list with a SELECT list in the same
                // order.
                query.Append("INSERT INTO " + TableName + "(" + yString + xColumns.ToString() + (!String.IsNullOrEmpty(zValues.ToString()) ? "," + zValues.ToString() : zValues.ToString()) + ")" + Environment.NewLine);
                query.Append("SELECT " + yValue + xValues.ToString() + (!String.IsNullOrEmpty(zWhen.ToString()) ? "," + zWhen.ToString() : zWhen.ToString()) + " "
                        + string.Format("FROM ({0}){1}", ParentNodeQuery, QueryBase.TempTableName()));
            }
            else if (IremBraces != null && IremBraces.Length > 0 && AllCatPreds != null && AllCatPreds.Length == 0)
            {
                query.Append("INSERT INTO " + TableName + "(" + yString + xColumns.ToString() + ")" + Environment.NewLine);
                query.Append("SELECT " + yValue + xValues.ToString() + " " + string.Format("FROM ({0}){1}", ParentNodeQuery, QueryBase.TempTableName()));
            }
            else if (IremBraces != null && IremBraces.Length == 0 && AllCatPreds != null && AllCatPreds.Length > 0)
            {
                query.Append("INSERT INTO " + TableName + "(" + yString + zValues.ToString() + ")" + Environment.NewLine);
                query.Append("SELECT " + yValue + zWhen.ToString() + " " + string.Format("FROM ({0}){1}", ParentNodeQuery, QueryBase.TempTableName()));
            }


            //Remove cases with missing values in the design matrix
            var qWhere = new StringBuilder();
            // Cases are kept only when the dependent and every predictor are non-null. The filter
            // is appended to the INSERT built above.
            var good = new StringBuilder(" WHERE (\"" + sDepBrace + "\" is not null) ");

            if (IremBraces != null && IremBraces.Length > 0)
            {
                for (var i = 1; i <= IremBraces.Length; i++)
                {
                    good.Append(" AND (\"" + IremBraces[i - 1] + "\" is not null) ");
                }
            }

            // For a two-code categorical dependent, rows are also limited to those two codes. With
            // codes A and B this adds AND ("Y" In ('A','B')).
            if (Parameters.FirstVariableMeasureType == MeasurementType.CategoricalCode && sDepCodes != null && sDepCodes.Length == 2)
            {
                qWhere.Append(" AND (\"" + sDepBrace + "\" In (");
                for (var i = 0; i < 2; i++)
                {
                    qWhere.Append("'" + sDepCodes[i]?.Replace("'", "''") + "',");
                }
                // Drops the comma left after the second code.
                qWhere.Length--;
                qWhere.Append("))");
            }

            if (AllCatPreds != null && AllCatPreds.Length > 0)
            {
                for (var i = 1; i <= AllCatPreds.Length; i++)
                {
                    good.Append(" AND (\"" + AllCatPreds[i - 1] + "\" is not null) ");
                }
            }


            // The insert, its null filter and the optional code filter together form the second
            // statement.
            Queries.Add(query.Append(good.ToString() + qWhere.ToString()).ToString());
            return Queries;
        }

        /// <summary>
        /// Returns three statements. The first sums the target, only when an intercept is fitted,
        /// and the weighted Y·ln Y / (1−Y)·ln(1−Y) term. The second fills the working columns. The
        /// third counts rows and sums them.
        /// </summary>
        public override List<string> InitializeLogisticQuery(bool bIntercept)
        {
            var Queries = new List<string>();
            var query = new StringBuilder();

            if (bIntercept)
            {
                // The CASE evaluates LN only on a positive argument. For 0/1 targets each row adds
                // 0: Y = 1 gives 1·ln 1 and Y = 0 gives 1·ln 1.
                query.Append(("SELECT SUM(Y*Y_w), " + "SUM(CASE WHEN Y>0 THEN (Y_w*Y*LN(Y)) WHEN Y<1 THEN (Y_w*(1-Y)*LN(1-Y)) END) FROM " + TableName) + Environment.NewLine);
            }
            else
            {
                query.Append(("SELECT SUM(CASE WHEN Y>0 THEN (Y_w*Y*LN(Y)) WHEN Y<1 THEN (Y_w*(1-Y)*LN(1-Y)) END) FROM " + TableName) + Environment.NewLine);
            }
            Queries.Add(query.ToString());

            query.Clear();

            query.Append(("UPDATE " + TableName) + Environment.NewLine);
            // Sets Y_v, Y_r and Y_q from Y_w, Y and the names xmz and q0 exactly as written. This
            // class does not define those names.
            query.Append("SET" + Environment.NewLine + "Y_v=Y_w*xmz, Y_r=Y_w*(Y-q0), Y_q=q0" + Environment.NewLine);
            Queries.Add(query.ToString());
            query.Clear();

            query.Append(("SELECT COUNT(Y), SUM(Y_v), SUM(Y_r) FROM " + TableName));
            Queries.Add(query.ToString());
            query.Clear();
            return Queries;
        }

        /// <summary>
        /// Computes the weighted binomial deviance from the stored probabilities in Y_q. Y_q is
        /// clamped to [1E-09, 0.999999999] before LN, so a Y_q of 0 is treated as 1E-09 and neither
        /// logarithm sees 0.
        /// </summary>
        public override string DevianceQuery()
        {
            return "SELECT SUM(-Y_w*(Y*LN((CASE WHEN 1E-09>Y_q THEN 1E-09  ELSE (CASE WHEN Y_q<0.999999999 THEN Y_q ELSE 0.999999999 END) END)) +"
                        + " (1-Y)*LN( 1-(CASE WHEN 1E-09>Y_q THEN 1E-09  ELSE (CASE WHEN Y_q<0.999999999 THEN Y_q ELSE 0.999999999 END) END)))) FROM " + TableName;
        }

        /// <summary>
        /// The last attribute is indexed at nAtrributes - 1, so at least one continuous predictor
        /// is required. fWeightSum is fixed at 1, so each weight factor is written as
        /// 1.00/[nCases], and the invariant culture keeps the decimal point a dot. With an
        /// intercept the method returns three queries: means, then norms of the centred values,
        /// then correlations. Without an intercept it returns two: squared means with sums of
        /// squares, then correlations.
        /// </summary>
        public List<string> MakeLassoLinearStandardizationQuery(bool bIntercept)
        {
            int nAtrributes = Parameters.Specifications.ThirdVariablesCount;
            double fWeightSum = 1;
            String DepBrace = (Parameters.Specifications.FirstVariableString.Trim(new char[] { '\"' })); //the str version of Y
            String[] IremBraces = Parameters.Specifications.ThirdVariableList.Select(sVar => sVar.Trim(new char[] { '\"' })).ToArray();
            List<string> myQueries = new List<string>();
            var query = new StringBuilder();

            // This text starts with the parent query and its closing parenthesis, so each caller
            // appends it directly after "FROM (".
            var where = new StringBuilder(m_ParentNodeQuery + ")" + QueryBase.TempTableName() + " WHERE (\"" + DepBrace + "\" is not null)");

            if (IremBraces != null && IremBraces.Length > 0)
            {
                for (var i = 1; i <= nAtrributes; i++)
                {
                    where.Append(" AND (\"" + IremBraces[i - 1] + "\" is not null) ");
                }
            }

            if (bIntercept)
            {
                // Each sum of (1.00/[nCases])·column is the column mean, which the next queries
                // read back as [v0] for Y and [vi] for Xi.
                query.Append("SELECT " + ParallelHint + string.Format("SUM(({0}/[nCases])*\"{1}\"), ", fWeightSum.ToString("F", CultureInfo.InvariantCulture), DepBrace));
                for (var i = 1; i < nAtrributes; i++)
                {
                    query.Append(string.Format("SUM(({0}/[nCases])*\"{1}\"), ", fWeightSum.ToString("F", CultureInfo.InvariantCulture), IremBraces[i - 1]));
                }
                query.Append(string.Format("SUM(({0}/[nCases])*\"{1}\") FROM (", fWeightSum.ToString("F", CultureInfo.InvariantCulture), IremBraces[nAtrributes - 1]) + where.ToString());
                myQueries.Add(query.ToString());
                query.Clear();

                // Summing the squares of the values centred and scaled by sqrt(1/n) gives the
                // population standard deviation. For values 1 and 3 (n = 2, mean 2), each term is
                // ±sqrt(0.5), the squares sum to 1, and the square root is 1.
                query.Append("SELECT " + ParallelHint + "SQRT(SUM(Y*Y)), ");
                for (var i = 1; i < nAtrributes; i++)
                {
                    query.Append(string.Format("SQRT(SUM(X{0}*X{0})), ", i));
                }
                query.Append(string.Format("SQRT(SUM(X{0}*X{0})) FROM ", nAtrributes));

                var query2 = new StringBuilder();

                query2.Append(string.Format("(SELECT " + ParallelHint + "SQRT(({0}/[nCases]))*(\"{1}\"-([v0])) as Y, ", fWeightSum.ToString("F", CultureInfo.InvariantCulture), DepBrace));
                for (var i = 1; i < nAtrributes; i++)
                {
                    query2.Append(string.Format("SQRT(({0}/[nCases]))*(\"{1}\"-([v{2}])) as X{2}, ", fWeightSum.ToString("F", CultureInfo.InvariantCulture), IremBraces[i - 1], i));
                }
                query2.Append(string.Format("SQRT(({0}/[nCases]))*(\"{1}\"-([v{2}])) as X{2} FROM (", fWeightSum.ToString("F", CultureInfo.InvariantCulture), IremBraces[nAtrributes - 1], nAtrributes) + where.ToString() + ")" + QueryBase.TempTableName());
                // query2 is kept as an inline subquery, so the correlation query below can reuse
                // the same centred and scaled columns.
                myQueries.Add(query.ToString() + query2.ToString());
                query.Clear();

                // Divides each column by its norm placeholder [vv0] or [vvi], then sums the
                // products: first Y with every X, then every pair Xi, Xj with i < j. For three
                // predictors that is 3 + 3 sums.
                query.Append("SELECT " + ParallelHint);
                for (var i = 1; i < nAtrributes; i++)
                {
                    query.Append(string.Format("SUM((Y/([vv0]))*(X{0}/([vv{0}]))), ", i));
                }
                query.Append(string.Format("SUM((Y/([vv0]))*(X{0}/([vv{0}]))),", nAtrributes));

                for (var i = 1; i <= nAtrributes; i++)
                {
                    for (var j = i + 1; j <= nAtrributes; j++)
                    {
                        query.Append(string.Format("SUM((X{0}/[vv{0}])*(X{1}/[vv{1}])),", i, j));
                    }
                }
                // Removes the single trailing comma. When there is one predictor, the pair loop
                // adds nothing and this strips the comma after the Y–X1 term.
                query.Length--;
                query.Append(" FROM " + query2.ToString());
                myQueries.Add(query.ToString());
                query.Clear();

            }
            else
            {
                // Without an intercept the columns are scaled by sqrt(1/n) but not centred.
                var query2 = new StringBuilder("(SELECT " + ParallelHint + string.Format("SQRT({0}/[nCases])*\"{1}\" AS Y, ", fWeightSum.ToString("F", CultureInfo.InvariantCulture), DepBrace));
                for (var i = 1; i < nAtrributes; i++)
                {
                    query2.Append(string.Format("SQRT({0}/[nCases])*\"{1}\" AS X{2}, ", fWeightSum.ToString("F", CultureInfo.InvariantCulture), IremBraces[i - 1], i));
                }
                query2.Append(string.Format("SQRT({0}/[nCases])*\"{1}\" AS X{2} FROM (", fWeightSum.ToString("F", CultureInfo.InvariantCulture), IremBraces[nAtrributes - 1], nAtrributes) + where.ToString() + ")" + QueryBase.TempTableName());

                // Y here already carries a sqrt(1/n) factor, so squaring SUM(sqrt(1/n)·Y) gives
                // the squared mean, and SUM(Y*Y) gives the mean of squares. For values 1 and 3
                // these are 4 and 5.
                query.Append("SELECT " + ParallelHint + string.Format("POWER(SUM(SQRT(({0}/[nCases]))*Y),2.0), ", fWeightSum.ToString("F", CultureInfo.InvariantCulture)));
                for (var i = 1; i <= nAtrributes; i++)
                {
                    query.Append(string.Format("POWER(SUM(SQRT(({0}/[nCases]))*X{1}),2.0), ", fWeightSum.ToString("F", CultureInfo.InvariantCulture), i));
                }
                query.Append("SUM(Y*Y), ");
                for (var i = 1; i < nAtrributes; i++)
                {
                    query.Append(string.Format("SUM(X{0}*X{0}), ", i));
                }
                query.Append(string.Format("SUM(X{0}*X{0}) FROM ", nAtrributes) + query2.ToString());

                myQueries.Add(query.ToString());
                query.Clear();

                query.Append("SELECT " + ParallelHint);
                for (var i = 1; i < nAtrributes; i++)
                {
                    query.Append(string.Format("SUM((Y/([vv0]))*(X{0}/([vv{0}]))), ", i));
                }
                query.Append(string.Format("SUM((Y/([vv0]))*(X{0}/([vv{0}]))),", nAtrributes));

                for (var i = 1; i <= nAtrributes; i++)
                {
                    for (var j = i + 1; j <= nAtrributes; j++)
                    {
                        query.Append(string.Format("SUM((X{0}/[vv{0}])*(X{1}/[vv{1}])),", i, j));
                    }
                }
                query.Length--;
                query.Append(" FROM " + query2.ToString());
                myQueries.Add(query.ToString());
                query.Clear();
            }
            return myQueries;
        }

        /// <summary>
        /// Builds a SELECT that returns the dependent and the prediction of model iModel: its
        /// intercept plus each selected column times its coefficient. vPredictors[iModel, i]
        /// indexes into ThirdVariableList. With intercept 2 and a single predictor A with
        /// coefficient -0.5 this gives select "Y", 2 + "A"*(-0.5) from (...). When nVars is 0, only
        /// the intercept is emitted.
        /// </summary>
        public override string ModelPredictionsQueryLinear(int iModel, int nVars, List<int> vVars, int[,] vPredictors, List<double> vIntercept, double[,] vCoefficients)
        {
            string[] IremBraces = Parameters.Specifications.ThirdVariableList.Select(sVar => sVar.Trim(new char[] { '\"' })).ToArray();
            string DepBrace = Parameters.Specifications.FirstVariableString.Trim(new char[] { '\"' });

            var query = new StringBuilder("select \"" + DepBrace + "\", " + vIntercept[iModel].ToString("G", CultureInfo.InvariantCulture));
            var where = new StringBuilder(m_ParentNodeQuery + ")" + QueryBase.TempTableName() + " WHERE (\"" + DepBrace + "\" is not null) ");
            if (IremBraces != null && IremBraces.Length > 0)
            {
                for (var i = 1; i <= IremBraces.Length; i++)
                {
                    where.Append(" AND (\"" + IremBraces[i - 1] + "\" is not null) ");
                }
            }

            if (nVars != 0)
            {
                for (var i = 0; i < vVars[iModel]; i++)
                {
                    query.Append(" + \"" + IremBraces[vPredictors[iModel, i]] + "\"*(" + vCoefficients[iModel, i].ToString("G", CultureInfo.InvariantCulture) + ")");
                }
            }
            query.Append(" from (" + where.ToString());
            return query.ToString();
        }
    }

    /// <summary>
    /// Maps each database kind to the query class that generates its lasso SQL. Four kinds
    /// (unknown, Access, StaOLEDB and Apache Spark) throw NotImplementedException instead of
    /// returning a type.
    /// </summary>
    public class LassoRegressionQuery : QueryDatabaseCreator
    {
        public override Type DBUnknownClassType
        {
            get
            {
                throw new NotImplementedException();
            }
        }
        public override Type SQLServerClassType
        {
            get { return typeof(LassoRegressionSQLQuery); }
        }
        public override Type OracleClassType
        {
            get { return typeof(LassoRegressionOracleQuery); }
        }
        public override Type MySQLClassType
        {
            get { return typeof(LassoRegressionMySQLQuery); }
        }
        public override Type TeradataClassType
        {
            get { return typeof(LassoRegressionTeradataQuery); }
        }
        public override Type AccessClassType
        {
            get
            {
                throw new NotImplementedException();
            }
        }
        public override Type HiveClassType
        {
            get { return typeof(LassoRegressionHiveQuery); }
        }
        public override Type StaOLEDBClassType
        {
            get
            {
                throw new NotImplementedException();
            }
        }
        public override Type ApacheSparkClassType
        {
            get
            {
                throw new NotImplementedException();
            }
        }
    }
}
