/*
 * Generates the T-SQL text for an in-database lasso regression, linear and logistic, as strings
 * that the caller runs. The constructor fixes the work-table name and wraps the parent query so
 * that chosen columns are cast to float. DesignMatrixQuery lists the distinct codes of each
 * categorical variable, and WriteDesignMatrixtoTempTableQuery uses a spreadsheet of such codes to
 * create and fill the work table with Y, predictor columns, indicator columns and weight and
 * working columns. The logistic queries set and then update Y_q, Y_v and Y_r in that table, while
 * the linear queries standardize over the parent query directly and ModelPredictionsQueryLinear
 * scores a fitted model.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Linq;
using STATISTICA;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class LassoRegressionSQLQuery : SQLQueryBase, ILassoRegressionQuery
    {
        public LassoRegressionSQLQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters) : base(pInputData, pParameters)
        {
            // TableName is fixed once here. Later calls to TempTableName() in this class appear
            // only as derived-table aliases after "FROM (...)", never as the work table.
            TableName = TempTableName();
            // The parent query is replaced by one that casts the continuous variables to float.
            // The weight variable goes into the second list only when it is set and is not already
            // continuous, and it is merged there with the categorical names.
            ParentNodeQuery = CastSelectedColumnsToFloat(ParentNodeQuery,
                Parameters.getContVarNamesUsingMeasureTypes(),
                MergeArrays(
                    (Parameters.WeightVariableName != null)
                        ? (!Parameters.getContVarNamesUsingMeasureTypes().Contains(Parameters.WeightVariableName))
                            ? new string[1] {Parameters.WeightVariableName}
                            : (null)
                        : (null),
                    Parameters.getCatVarNamesUsingMeasureTypes()));
        }
        /// <summary>
        /// Drops the work table named in the constructor, so run it only after the last query that
        /// reads that table.
        /// </summary>
        public string DropTableQuery()
        {
            return "DROP TABLE " + TableName;
        }
        /// <summary>
        /// Builds one statement listing every distinct non-null value of each categorical variable
        /// as colcode (cast to nvarchar(MaxTextVarLen)), with the variable name as colname, joining
        /// the per-variable SELECTs by UNION ALL. The list always holds exactly one string, and
        /// that string is empty when there are no categorical variables.
        /// </summary>
        public List<string> DesignMatrixQuery(int MaxTextVarLen)
        {
            List<string> query = new List<string>();
            string cQueryTemplate = @"SELECT Distinct cast([{0}] as nvarchar({1})) as colcode, '{0}' as colname {2}";
            StringBuilder sQuery = new StringBuilder();
            string separator = "\r\n" + "UNION ALL" + "\r\n";
            int nVariablesCount = 1;
            foreach (string sVarName in Parameters.getCatVarNamesUsingMeasureTypes())
            {
                // Names containing a space have surrounding double quotes stripped so they can sit
                // inside square brackets; other names are used as given.
                string sVarCheckedName = (sVarName.Contains(" ")) ? sVarName.Trim(new char[] { '"' }) : sVarName;
                // Only the first SELECT omits the UNION ALL separator. Each subquery gets its own
                // alias (T1, T2, ...) from nVariablesCount, so the aliases stay distinct.
                if (1 == nVariablesCount)
                {
                    sQuery.Append(
                        string.Format(
                            cQueryTemplate,
                            sVarCheckedName,
                            MaxTextVarLen,
                            string.Format(
                                QueryBuildingBlocks.m_From,
                                m_ParentNodeQuery,
                                "T" + nVariablesCount.ToString() + " WHERE [" + sVarCheckedName + "] IS NOT NULL")));
                }
                else
                {
                    sQuery.Append(
                        separator +
                        string.Format(
                            cQueryTemplate,
                            sVarCheckedName,
                            MaxTextVarLen,
                            string.Format(QueryBuildingBlocks.m_From
                            , m_ParentNodeQuery,
                              "T" + nVariablesCount.ToString() + " WHERE [" + sVarCheckedName + "] IS NOT NULL")));
                }
                nVariablesCount++;
            }
            query.Add(sQuery.ToString());
            return query;
        }
        /// <summary>
        /// Builds one batch that drops and recreates the work table and then fills it. The columns
        /// are id, Y, X1..Xk for the ThirdVariableList columns copied unchanged, one indicator
        /// column per design-matrix row named by ContPredNames[i-1,1], and Y_w (default 1); a
        /// categorical dependent adds Y_r, Y_v and Y_q.
        /// </summary>
        public List<string> WriteDesignMatrixtoTempTableQuery(Spreadsheet ssDesignMatrix, string[,] ContPredNames, string[] sDepCodes, List<string[]> SelectedPredictorsCodes)
        {
            /*
             Inserts data results to Temporary table print ssDesignMatrix
            Input data:
            ParentNodeQuery - Query of parent node
            TableName - Name of temporary table for storing data      
             */
            string[] sCatPreds = Parameters.Specifications.ThirdVariableList.Select<string, string>(sVar => sVar.Trim(new char[] { '"' })).ToArray();
            // Names are trimmed of double quotes because they are later wrapped in square
            // brackets.
            string[] sContPreds = Parameters.Specifications.SecondVariableList.Select<string, string>(sVar => sVar.Trim(new char[] { '"' })).ToArray();
            string sDepVar = Parameters.Specifications.FirstVariableList[0].Trim(new char[] { '"' });
            List<string> query = new List<string>();
            StringBuilder sQuery = new StringBuilder(
                string.Format(@"IF OBJECT_ID ('{0}') IS NOT NULL DROP TABLE {0}" + "\r\n" +
                              "CREATE TABLE {0} " +
                              "([id] bigint not null identity(1,1), Y float NULL,"
                    , TableName));
            StringBuilder sQueryColumnNames = new StringBuilder();
            StringBuilder sQuerySourceColumnNames = new StringBuilder();
            StringBuilder sQueryContAlterations = new StringBuilder();
            StringBuilder sQueryCatNames = new StringBuilder();
            StringBuilder sQueryCatAlterations = new StringBuilder();

            // Each row i of ssDesignMatrix yields one float column in the CREATE list, its name in
            // the INSERT list and a CASE expression in the SELECT list. All three are built in the
            // same order, so the INSERT and SELECT columns line up.
            if (sContPreds != null && sContPreds.Length != 0)
            {
                for (int i = 1; i <= ssDesignMatrix.NumberOfCases; ++i)
                {
                    sQueryContAlterations.Append(ContPredNames[i - 1, 1] + " float NULL,");
                    sQueryCatNames.Append(ContPredNames[i - 1, 1]);
                    // Example: a row with "Color" in column 1 and "Red" in column 2 gives CASE
                    // [Color] WHEN 'Red' THEN 1 ELSE 0 END. The WHEN clause is written only when
                    // the column-1 name is among the SecondVariableList names, and single quotes
                    // in the code are doubled for the SQL literal.
                    sQueryCatAlterations.Append("CASE [" + ssDesignMatrix.get_Text(i, 1).Trim(new char[] { '"' }) + "] ");
                    if (sContPreds.Contains(ssDesignMatrix.get_Text(i, 1).Trim(new char[] { '"' })))
                    {
                        sQueryCatAlterations.Append("WHEN '" + ssDesignMatrix.get_Text(i, 2).Replace("'", "''") + "' THEN 1" + " ELSE 0 END");
                    }
                    // Commas go only between entries, so these lists end without a separator.
                    if (i < ssDesignMatrix.NumberOfCases)
                    {
                        sQueryCatNames.Append(",");
                        sQueryCatAlterations.Append(",");
                    }
                }
            }
            string sQuerySourceColumns = "Y,";
            string sAlteredColumn;
            // A categorical dependent becomes a 0/1 target that is 1 where it equals sDepCodes[0];
            // for example, codes {"Yes","No"} give CASE [dep] WHEN 'Yes' THEN 1 ELSE 0 END. A
            // continuous dependent is copied as it is.
            if (Parameters.FirstVariableMeasureType == MeasurementType.Categorical)
            {
                sAlteredColumn = "Case [" + Parameters.FirstVariableList[0].Trim(new char[] { '"' }) +
                                 "] WHEN '" + sDepCodes[0].Replace("'", "''") +
                                 "' THEN 1 ELSE 0 END,";
            }
            else
            {
                sAlteredColumn = "[" + Parameters.FirstVariableList[0].Trim(new char[] { '"' }) + "], ";
            }
            // X columns are numbered from 1 in ThirdVariableList order. The X{i} references in
            // this class's dot-product, logistic and prediction queries use this numbering.
            if (sCatPreds != null && sCatPreds.Length != 0)
            {
                for (int i = 1; i <= sCatPreds.Length; ++i)
                {
                    sQuery.Append("X" + i.ToString() + " float NULL,");
                    sQueryColumnNames.Append("X" + i.ToString());
                    sQuerySourceColumnNames.Append("[" + sCatPreds[i - 1] + "]");
                    if (i < sCatPreds.Length)
                    {
                        sQueryColumnNames.Append(",");
                        sQuerySourceColumnNames.Append(",");
                    }
                }
            }
            // Only a categorical dependent gets Y_r, Y_v and Y_q, the working columns that
            // InitializeLogisticQuery and LogisticPredictionQuery update. Y_w defaults to 1 in
            // both cases, and the indicator columns are declared just before it.
            if (Parameters.FirstVariableMeasureType == MeasurementType.Categorical)
            {
                sQuery.Append(sQueryContAlterations.ToString() + "Y_w float default 1, " + "Y_r float default 0, " + "Y_v float default 0, " + "Y_q float default 0," + "primary key (id))" + "\r\n");
            }
            else
            {
                sQuery.Append(sQueryContAlterations.ToString() + "Y_w float default 1," + "primary key (id))" + "\r\n");
            }
            // Three branches cover which predictor lists are non-empty. The optional leading comma
            // keeps the INSERT and SELECT lists valid when the indicator part is empty, and each
            // SELECT reads FROM (ParentNodeQuery) under a temporary-name alias.
            if (sCatPreds != null && sCatPreds.Length != 0 && sContPreds != null && sContPreds.Length != 0)
            {
                sQuery.Append("INSERT INTO " + TableName + "(" + sQuerySourceColumns +
                              sQueryColumnNames.ToString() +
                              (!string.IsNullOrEmpty(sQueryCatNames.ToString())
                                  ? "," + sQueryCatNames.ToString()
                                  : sQueryCatNames.ToString()) +
                              ")" + "\r\n");
                sQuery.Append("SELECT " + sAlteredColumn +
                              sQuerySourceColumnNames.ToString() +
                              (!string.IsNullOrEmpty(sQueryCatAlterations.ToString())
                                  ? "," + sQueryCatAlterations.ToString()
                                  : sQueryCatAlterations.ToString()) + " " +
                              string.Format("FROM ({0}){1}", ParentNodeQuery, TempTableName())
                );
            }
            else if (sCatPreds != null && sCatPreds.Length != 0 && sContPreds != null && sContPreds.Length == 0)
            {
                sQuery.Append("INSERT INTO " + TableName + "(" + sQuerySourceColumns +
                              sQueryColumnNames.ToString() +
                              ")" + "\r\n");
                sQuery.Append("SELECT " + sAlteredColumn +
                              sQuerySourceColumnNames.ToString() + " " +
                              string.Format("FROM ({0}){1}", ParentNodeQuery, TempTableName())
                );
            }
            else if (sCatPreds != null && sCatPreds.Length == 0 && sContPreds != null && sContPreds.Length != 0)
            {
                sQuery.Append("INSERT INTO " + TableName + "(" + sQuerySourceColumns +
                              sQueryCatNames.ToString() +
                              ")" + "\r\n");
                sQuery.Append("SELECT " + sAlteredColumn +
                              sQueryCatAlterations.ToString() + " " +
                              string.Format("FROM ({0}){1}", ParentNodeQuery, TempTableName())
                );
            }
            StringBuilder sQueryWhereDependentVar = new StringBuilder();
            // Rows are kept only where the dependent and every column of both predictor lists are
            // non-null, so the table holds complete cases only.
            StringBuilder sQueryWhereIndependentVars = new StringBuilder(" WHERE ([" + Parameters.FirstVariableList[0].Trim(new char[] { '"' }) + "] is not null) ");
            if (sCatPreds != null && sCatPreds.Length != 0)
            {
                for (int i = 1; i <= sCatPreds.Length; ++i)
                {
                    sQueryWhereIndependentVars.Append(" AND ([" + sCatPreds[i - 1] + "] is not null) ");
                }
            }
            if (Parameters.FirstVariableMeasureType == MeasurementType.Categorical)
            {
                // With exactly two dependent codes, rows are also limited to those two values, and
                // the trailing comma is cut before closing the list. For example, {"A","B"} gives
                // AND ([dep] In ('A','B')). A null code is written as an empty string literal.
                if (sDepCodes != null && sDepCodes.Length == 2)
                {
                    sQueryWhereDependentVar.Append(" AND ([" + Parameters.FirstVariableList[0].Trim(new char[] { '"' }) + "] In (");
                    for (int i = 0; i < 2; ++i)
                    {
                        sQueryWhereDependentVar.Append("'" + (sDepCodes[i] ?? string.Empty).Replace("'", "''") + "',");
                    }
                    sQueryWhereDependentVar.Length = sQueryWhereDependentVar.Length - 1;
                    sQueryWhereDependentVar.Append("))");
                }
            }
            if (sContPreds != null && sContPreds.Length != 0)
            {
                for (int i = 1; i <= sContPreds.Length; ++i)
                {
                    sQueryWhereIndependentVars.Append(" AND ([" + sContPreds[i - 1] + "] is not null) ");
                }
            }
            query.Add(
                sQuery.Append(sQueryWhereIndependentVars.ToString() + sQueryWhereDependentVar.ToString()).ToString());
            return query;
        }
        /// <summary>
        /// Returns SUM(Xj*Xk) for every pair j&lt;k of the first nVars X columns of the work table,
        /// spread across SELECTs of at most NColsPerSelectQuery terms each.
        /// </summary>
        public override List<string> DotProductsofPredictorsQuery(int nVars)
        {
            List<string> query = new List<string>();
            StringBuilder sQuery = new StringBuilder("SELECT ");
            int j, iVars = 0;
            for (j = 1; j < nVars; ++j)
            {
                for (int k = j + 1; k <= nVars; ++k)
                {
                    ++iVars;
                    sQuery.Append(string.Format("SUM(X{0}*X{1}), ", j, k));
                    // The expression is zero exactly when iVars is a multiple of
                    // NColsPerSelectQuery, which closes the current SELECT. For example, 4
                    // variables (6 pairs) with a batch size of 4 give pairs 1–4 in the first query
                    // and the remaining two in a second.
                    if (iVars - NColsPerSelectQuery * Math.Ceiling(iVars / Convert.ToDouble(NColsPerSelectQuery)) == 0)
                    {
                        // Removes the ", " left after the last SUM term.
                        sQuery.Length = sQuery.Length - 2;
                        query.Add(sQuery.Append(string.Format(" FROM {0}", TableName)).ToString());
                        sQuery = new StringBuilder("SELECT ");
                    }
                }
            }
            // A final partial batch is emitted only when it holds terms. With fewer than two
            // variables no pairs exist, so the list is empty.
            if (sQuery.ToString().CompareTo("SELECT ") != 0)
            {
                sQuery.Length = sQuery.Length - 2;
                query.Add(sQuery.Append(string.Format(" FROM {0}", TableName)).ToString());
            }
            return query;
        }
        public override List<string> InitializeLogisticQuery(bool bIntercept)
        {
            List<string> query = new List<string>();
            StringBuilder sQuery = new StringBuilder("DECLARE" + "\r\n");
            if (bIntercept)
            {
                sQuery.Append(@"@q0 float, @xmz float, @dScaledDev float" + "\r\n");
                sQuery.Append("SELECT" + "\r\n");
                // With an intercept, @q0 is the weighted sum of Y and @xmz = @q0*(1-@q0); for
                // example, @q0 = 0.3 gives @xmz = 0.21.
                sQuery.Append("@q0 = SUM(Y*Y_w), " + "\r\n");
                // For 0/1 targets both CASE branches are zero: Y=1 gives 1*log(1), and Y=0 falls
                // to the second branch, giving (1-0)*log(1). The Y>0 branch is checked first.
                sQuery.Append("@dScaledDev = SUM(CASE WHEN Y>0.0 THEN (Y_w*Y*log(Y)) WHEN Y<1.0 THEN (Y_w*(1.0-Y)*log(1.0-Y)) END)"
                              + "\r\n" + " FROM " + TableName + "\r\n");
                sQuery.Append(@"SET" + "\r\n" + "@xmz = @q0*(1.0-@q0)" + "\r\n");
                sQuery.Append(@"UPDATE " + TableName + "\r\n");
                // Each row gets Y_v = Y_w*@xmz as its working weight and Y_r = Y_w*(Y-@q0) as its
                // residual, and every Y_q is set to @q0.
                sQuery.Append(@"SET" + "\r\n" + "Y_v=Y_w*@xmz, Y_r=Y_w*(Y-@q0), Y_q=@q0" + "\r\n");
                sQuery.Append(@"SELECT COUNT(Y), SUM(Y_v), SUM(Y_r), @q0, @xmz, (@dScaledDev + log(@q0/(1.0-@q0))*@q0 + log(1.0 - @q0)) FROM " + TableName);
            }
            else
            {
                sQuery.Append(@"@q0 float, @xmz float, @dScaledDev float" + "\r\n");
                // Without an intercept the start is fixed at probability 0.5, so @xmz is 0.5*0.5 =
                // 0.25 and log(@q0/(1-@q0)) in the final SELECT is 0.
                sQuery.Append(@"SET @q0=0.5;" + "\r\n" + "SET @xmz = 0.25;" + "\r\n");
                sQuery.Append(@"SELECT" + "\r\n");
                sQuery.Append("@dScaledDev = SUM(CASE WHEN Y>0.0 THEN (Y_w*Y*log(Y)) WHEN Y<1.0 THEN (Y_w*(1.0-Y)*log(1.0-Y)) END)" + "\r\n" + " FROM " + TableName + "\r\n");
                sQuery.Append(@"UPDATE " + TableName + "\r\n");
                sQuery.Append(@"SET" + "\r\n" + "Y_v=Y_w*@xmz, Y_r=Y_w*(Y-@q0), Y_q=@q0" + "\r\n");
                sQuery.Append("SELECT COUNT(Y), SUM(Y_v), SUM(Y_r), @q0, @xmz, (@dScaledDev + log(@q0/(1.0-@q0))*@q0 + log(1.0 - @q0)) FROM " + TableName);
            }
            query.Add(sQuery.ToString());
            return query;
        }
        public override List<string> LogisticPredictionQuery(double fmin, double fmax, double vmin, int nVars, List<int> vVars, List<double> vCoeffs)
        {
            List<string> query = new List<string>();
            // The intercept is the last element of vCoeffs. Numbers are printed with "G" and
            // invariant culture, so the decimal point is always '.'. For example, vVars {0,2},
            // vCoeffs {0.5,-1,2,0.1} and nVars 2 give "0.1+ X1*(0.5)+ X3*(2)".
            string CombinedLinearFunction = vCoeffs[vCoeffs.Count - 1].ToString("G", CultureInfo.InvariantCulture);
            if (nVars == 0)
            {
                // With no selected variables the expression is the intercept plus a zero term in
                // X1.
                CombinedLinearFunction += " + 0*X1";
            }
            else
            {
                for (int i = 0; i < nVars; ++i)
                {
                    CombinedLinearFunction += "+ X" + (vVars[i] + 1).ToString() + "*(" + vCoeffs[vVars[i]].ToString("G", CultureInfo.InvariantCulture) + ")";
                }
            }
            // The linear predictor f is clamped: below @fmin the probability is 0, above @fmax it
            // is 1, and otherwise it is 1/(1+exp(-f)), with f's text repeated three times in the
            // CASE. When SUM(Y_v) is not above @vmin, Y_r keeps its previous values.
            query.Add("DECLARE @fmin float SET @fmin=" + fmin.ToString("G", CultureInfo.InvariantCulture) + "\r\n"
                      + "DECLARE @fmax float SET @fmax=" + fmax.ToString("G", CultureInfo.InvariantCulture) + "\r\n"
                      + "DECLARE @vmin float SET @vmin=" + vmin.ToString("G", CultureInfo.InvariantCulture) + "\r\n"
                      + "DECLARE @xmax float" + "\r\n"
                      + "UPDATE " + TableName
                      + " SET Y_q = (CASE WHEN (" + CombinedLinearFunction + ")<@fmin THEN 0 WHEN (" + CombinedLinearFunction + ")>@fmax THEN 1 ELSE " + " 1.0 / (1 + exp(-(" + CombinedLinearFunction + "))) END)" + "\r\n"
                      + "UPDATE " + TableName + " SET Y_v = Y_w*Y_q*(1.0-Y_q)" + "\r\n"
                      + "SET @xmax=(SELECT SUM(Y_v) FROM " + TableName + ")" + "\r\n"
                      + "UPDATE " + TableName + " SET Y_r = (CASE WHEN @xmax>@vmin THEN Y_w*(Y-Y_q) ELSE Y_r END)" + "\r\n"
                      + "SELECT @xmax, SUM(Y_r) FROM " + TableName);
            return query;
        }
        /// <summary>
        /// Builds the linear-lasso queries over the parent query. With an intercept, the first
        /// element returns means and the second the root sums of squares of the centered, scaled
        /// columns; without one, a single element returns squared means and means of squares. The
        /// remaining elements return scaled cross-products of Y with each X and of each X pair. The
        /// bracketed tokens [nCases], [v0..] and [vv0..] are never filled here and must be
        /// substituted before running. nVars must be at least 1, because the last variable is read
        /// at index nVars-1.
        /// </summary>
        public List<string> MakeLassoLinearStandardizationQuery(bool bIntercept)
        {
            int nVars = Parameters.Specifications.ThirdVariablesCount;
            double dWhereVars = 1.0;
            string sDepVar = Parameters.Specifications.FirstVariableString.Trim(new char[] { '"' });
            string[] sIndVars = Parameters.Specifications.ThirdVariableList.Select<string, string>(sVar => sVar.Trim(new char[] { '"' })).ToArray();
            List<string> query = new List<string>();
            StringBuilder sQueryMacro = new StringBuilder();
            StringBuilder sQueryStand = new StringBuilder();
            // The opening parenthesis is not here: each use appends this text after "FROM (", so
            // the parent query becomes a derived table aliased by TempTableName() and limited to
            // rows with no nulls in the dependent or the ThirdVariableList columns.
            StringBuilder sQuerySource = new StringBuilder(m_ParentNodeQuery + ")" + TempTableName() + " WHERE ([" + sDepVar + "] is not null)");
            if (sIndVars != null && sIndVars.Length != 0)
            {
                for (int i = 1; i <= nVars; ++i)
                {
                    sQuerySource.Append(" AND ([" + sIndVars[i - 1] + "] is not null) ");
                }
            }
            if (bIntercept)
            {
                // Each mean is SUM((1.00/n)*x); dWhereVars is 1.0 and is printed with "F" as
                // "1.00", so [nCases] must be replaced by a float-valued count to avoid integer
                // division.
                sQueryMacro.Append("SELECT " + string.Format("SUM(({0}/[nCases])*[{1}]), ", dWhereVars.ToString("F", CultureInfo.InvariantCulture), sDepVar));
                // Loops run to nVars-1 and the last term is written separately without ", ", so
                // the SELECT list ends cleanly before FROM; the same pattern repeats below.
                for (int i = 1; i < nVars; ++i)
                {
                    sQueryMacro.Append(string.Format("SUM(({0}/[nCases])*[{1}]), ", dWhereVars.ToString("F", CultureInfo.InvariantCulture), sIndVars[i - 1]));
                }
                sQueryMacro.Append(string.Format("SUM(({0}/[nCases])*[{1}]) FROM (", dWhereVars.ToString("F", CultureInfo.InvariantCulture), sIndVars[nVars - 1]) + sQuerySource.ToString());
                query.Add(sQueryMacro.ToString());
                sQueryMacro.Clear();
                sQueryMacro.Append("SELECT SQRT(SUM(Y*Y)), ");
                for (int i = 1; i < nVars; ++i)
                {
                    sQueryMacro.Append(string.Format("SQRT(SUM(X{0}*X{0})), ", i));
                }
                sQueryMacro.Append(string.Format("SQRT(SUM(X{0}*X{0})) FROM ", nVars));
                // Each column is centered by its [v{i}] token and scaled by SQRT(1/n). If [v{i}]
                // holds the mean, SUM(X*X) is the population variance; for example, values 1 and 3
                // with mean 2 and n=2 give ±0.707, whose squares sum to 1.
                sQueryStand.Append("(SELECT " + string.Format("SQRT(({0}/[nCases]))*([{1}]-([v0])) as Y, ", dWhereVars.ToString("F", CultureInfo.InvariantCulture), sDepVar));
                for (int i = 1; i < nVars; ++i)
                {
                    sQueryStand.Append(string.Format("SQRT(({0}/[nCases]))*([{1}]-([v{2}])) as X{2}, ", dWhereVars.ToString("F", CultureInfo.InvariantCulture), sIndVars[i - 1], i));
                }
                sQueryStand.Append(string.Format("SQRT(({0}/[nCases]))*([{1}]-([v{2}])) as X{2} FROM (", dWhereVars.ToString("F", CultureInfo.InvariantCulture), sIndVars[nVars - 1], nVars) + sQuerySource.ToString() + ")" + TempTableName());
                query.Add(sQueryMacro.ToString() + sQueryStand.ToString());
                sQueryMacro.Clear();
            }
            else
            {
                // Without an intercept the columns are only scaled by SQRT(1/n), not centered.
                // They keep the names Y and X1..Xn, so the cross-product queries below serve both
                // cases.
                sQueryStand = new StringBuilder("(SELECT " + string.Format("SQRT({0}/[nCases])*[{1}] AS Y, ", dWhereVars.ToString("F", CultureInfo.InvariantCulture), sDepVar));
                for (int i = 1; i < nVars; ++i)
                {
                    sQueryStand.Append(string.Format("SQRT({0}/[nCases])*[{1}] AS X{2}, ", dWhereVars.ToString("F", CultureInfo.InvariantCulture), sIndVars[i - 1], i));
                }
                sQueryStand.Append(string.Format("SQRT({0}/[nCases])*[{1}] AS X{2} FROM (", dWhereVars.ToString("F", CultureInfo.InvariantCulture), sIndVars[nVars - 1], nVars) + sQuerySource.ToString() + ")" + TempTableName());
                // Each term inside POWER(SUM(SQRT(1/n)*X),2) is (1/n)*x, so the result is the
                // squared mean of the raw column, while SUM(X*X) is its mean of squares. For
                // example, values 1 and 3 give 4 and 5, whose difference is the variance, 1.
                sQueryMacro.Append("SELECT " + string.Format("POWER(SUM(SQRT(({0}/[nCases]))*Y),2.0), ", dWhereVars.ToString("F", CultureInfo.InvariantCulture)));
                for (int i = 1; i <= nVars; ++i)
                {
                    sQueryMacro.Append(string.Format("POWER(SUM(SQRT(({0}/[nCases]))*X{1}),2.0), ", dWhereVars.ToString("F", CultureInfo.InvariantCulture), i));
                }
                sQueryMacro.Append("SUM(Y*Y), ");
                for (int i = 1; i < nVars; ++i)
                {
                    sQueryMacro.Append(string.Format("SUM(X{0}*X{0}), ", i));
                }
                sQueryMacro.Append(string.Format("SUM(X{0}*X{0}) FROM ", nVars) + sQueryStand.ToString());
                query.Add(sQueryMacro.ToString());
                sQueryMacro.Clear();
            }
            sQueryMacro.Append("SELECT ");
            // Above 80 variables, the n Y·X terms and n(n-1)/2 X·X terms are split into SELECTs of
            // NColsPerSelectQuery terms. The count runs across both loops, so one batch may mix
            // both kinds; otherwise all terms go into one SELECT. For example, n=3 gives 3+3 = 6
            // terms.
            if (nVars > 80)
            {
                int iVars = 0;
                for (int i = 1; i <= nVars; ++i)
                {
                    ++iVars;
                    // Both factors are divided by their [vv] tokens. With those tokens set to the
                    // column norms returned above, each sum is the cross-product of unit-norm
                    // columns.
                    sQueryMacro.Append(string.Format("SUM((Y/([vv0]))*(X{0}/([vv{0}]))), ", i));
                    if (iVars - NColsPerSelectQuery * Math.Ceiling(iVars / Convert.ToDouble(NColsPerSelectQuery)) == 0)
                    {
                        sQueryMacro.Length = sQueryMacro.Length - 2;
                        sQueryMacro.Append(" FROM " + sQueryStand.ToString());
                        query.Add(sQueryMacro.ToString());
                        sQueryMacro = new StringBuilder("SELECT ");
                    }
                }
                for (int i = 1; i < nVars; ++i)
                {
                    for (int j = i + 1; j <= nVars; ++j)
                    {
                        ++iVars;
                        sQueryMacro.Append(string.Format("SUM((X{0}/[vv{0}])*(X{1}/[vv{1}])), ", i, j));
                        if (iVars - NColsPerSelectQuery * Math.Ceiling(iVars / Convert.ToDouble(NColsPerSelectQuery)) == 0)
                        {
                            sQueryMacro.Length = sQueryMacro.Length - 2;
                            sQueryMacro.Append(" FROM " + sQueryStand.ToString());
                            query.Add(sQueryMacro.ToString());
                            sQueryMacro = new StringBuilder("SELECT ");
                        }
                    }
                }
                // The trailing partial batch is finished and added only when it holds terms; when
                // the count divides evenly the builder was just reset to "SELECT ".
                if (sQueryMacro.ToString().CompareTo("SELECT ") != 0)
                {
                    sQueryMacro.Length = sQueryMacro.Length - 2;
                    sQueryMacro.Append(" FROM " + sQueryStand.ToString());
                    query.Add(sQueryMacro.ToString());
                }
            }
            else
            {
                // Here every term, including the last, carries a trailing comma, and the trim
                // after the loops removes the final one.
                for (int i = 1; i < nVars; ++i)
                {
                    sQueryMacro.Append(string.Format("SUM((Y/([vv0]))*(X{0}/([vv{0}]))), ", i));
                }
                sQueryMacro.Append(string.Format("SUM((Y/([vv0]))*(X{0}/([vv{0}]))),", nVars));
                // The i loop runs to nVars, but for i = nVars the inner loop is empty, so only
                // pairs with i<j are written.
                for (int i = 1; i <= nVars; ++i)
                {
                    for (int j = i + 1; j <= nVars; ++j)
                    {
                        sQueryMacro.Append(string.Format("SUM((X{0}/[vv{0}])*(X{1}/[vv{1}])),", i, j));
                    }
                }
                sQueryMacro.Length = sQueryMacro.Length - 1;
                sQueryMacro.Append(" FROM " + sQueryStand.ToString());
                query.Add(sQueryMacro.ToString());
            }
            sQueryMacro.Clear();
            return query;
        }
        /// <summary>
        /// Builds a SELECT returning the dependent and model iModel's prediction: its intercept
        /// plus each of its vVars[iModel] coefficients times the ThirdVariableList column indexed
        /// by vPredictors[iModel, i], over complete-case rows. For example, intercept 2, predictor
        /// index 1 with coefficient 0.5 and list [A, B] give "select [dep], 2 + [B]*(0.5)".
        /// </summary>
        public override string ModelPredictionsQueryLinear(int iModel, int nVars, List<int> vVars, int[,] vPredictors, List<double> vIntercept, double[,] vCoefficients)
        {
            double dWhereVars = 1.0;
            string[] sIndVars = Parameters.Specifications.ThirdVariableList.Select<string, string>(sVar => sVar.Trim(new char[] { '"' })).ToArray();
            string sDepVar = Parameters.Specifications.FirstVariableString.Trim(new char[] { '"' });
            StringBuilder sQueryReg = new StringBuilder("select [" + sDepVar + "], " + vIntercept[iModel].ToString("G", CultureInfo.InvariantCulture));
            StringBuilder sQuerySource = new StringBuilder(m_ParentNodeQuery + ")" + TempTableName() + " WHERE ([" + sDepVar + "] is not null) ");
            if (sIndVars != null)
            {
                for (int i = 1; i <= sIndVars.Length; ++i)
                {
                    sQuerySource.Append(" AND ([" + sIndVars[i - 1] + "] is not null) ");
                }
            }
            // When nVars is 0 no terms are added, so the prediction is the intercept alone.
            if (nVars != 0)
            {
                for (int i = 0; i < vVars[iModel]; ++i)
                {
                    sQueryReg.Append(" + [" + sIndVars[vPredictors[iModel, i]] + "]*(" + vCoefficients[iModel, i].ToString("G", CultureInfo.InvariantCulture) + ")");
                }
            }
            // The SELECT ends with "from (", and the source text supplies the closing parenthesis,
            // the alias and the WHERE clause.
            sQueryReg.Append(" from (" + sQuerySource.ToString());
            return sQueryReg.ToString();
        }
    }
}
