/*
 * Builds MySQL statement text for a logistic regression run inside the database: a UNION ALL query
 * listing each categorical variable's distinct levels, the drop, create and INSERT ... SELECT
 * statements for a working table, and an UPDATE that writes a linear score from fitted
 * coefficients. The constructor rewrites ParentNodeQuery before any of these statements is built.
 * Rows of a design-matrix spreadsheet become CASE columns in the working table. Predict multiplies
 * table columns, named by its caller, by the coefficients.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using static System.Globalization.CultureInfo;
using static System.Linq.Enumerable;
using _Spreadsheet = STATISTICA._Spreadsheet;
using InputDescriptor = STATISTICA.InputDescriptor;
using Spreadsheet = STATISTICA.Spreadsheet;
using VariableType = STATISTICA.VariableType;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class LogisticRegressionMySQLQuery : MySQLQueryBase, ILogisticRegressionQuery
    {
        public LogisticRegressionMySQLQuery(InputDescriptor pInputData,
            IInDBViewModelParameter pParameters) : base(pInputData, pParameters)
        {
            // Replaces ParentNodeQuery with the output of CastSelectedColumnsToFloat. It passes
            // the continuous variables, plus a second list of the categorical variables and the
            // weight variable; the weight joins that list only when it is set and not already
            // continuous.
            ParentNodeQuery = CastSelectedColumnsToFloat(ParentNodeQuery,
                                    Parameters.getContVarNamesUsingMeasureTypes(),
                                    MergeArrays(Parameters.WeightVariableName != null && !Parameters.getContVarNamesUsingMeasureTypes().Contains(Parameters.WeightVariableName) ? new[] { Parameters.WeightVariableName } : null,
                                                Parameters.getCatVarNamesUsingMeasureTypes()));
        }

        /// <summary>
        /// Joins one SELECT DISTINCT per categorical variable with UNION ALL, each row pairing a
        /// level cast to CHAR(MaxTextVarLen) with the variable name as a literal; with no
        /// categorical variables it returns an empty string.
        /// </summary>
        public string DesignMatrixQuery(int MaxTextVarLen)
        {
            var commonSelect = @"SELECT DISTINCT CAST(`{0}` as CHAR({1})) as ColCode, '{2}' as ColName {3}";
            var uUnionAll = " UNION ALL ";

            var allCatWithDistinctLevels = new StringBuilder();

            int i = 0;
            foreach (var catVarName in Parameters.getCatVarNamesUsingMeasureTypes())
            {
                // A name with a space gets backticks, and since it sits inside the quoted ColName
                // literal, those backticks become part of the returned name value.
                string name = catVarName.Contains(" ") ? string.Format("`{0}`", catVarName) : catVarName;
                allCatWithDistinctLevels.Append((i > 0 ? uUnionAll : string.Empty) +
                    string.Format(commonSelect, catVarName, MaxTextVarLen, name, string.Format(QueryBuildingBlocks.m_From, m_ParentNodeQuery, QueryBase.TempTableName())));
                i++;
            }

            return allCatWithDistinctLevels.ToString();
        }

        /// <summary>
        /// Returns, in run order, the drop-if-exists, the CREATE TABLE and the INSERT ... SELECT
        /// for the working table. Columns are the 0/1 target, continuous predictors X1..Xk,
        /// design-matrix columns from X(k+1), then YPred, YWt and work columns that default to 0
        /// because the INSERT never lists them.
        /// </summary>
        public List<string> CreateLogisticRegressionTable(Spreadsheet InputSSOneCase, Spreadsheet Targetvarlevels, Spreadsheet DesignMatrixss, string[] ZeroVarianceContPreds,
            string[] SelectedDependentCodes, List<string[]> SelectedPredictorsCodes)
        {
            var queries = new List<string>();

            var sb = new StringBuilder();
            var TableData = YAsContDepName + ",";
            var target = new StringBuilder();

            var TableIndpVars = new StringBuilder();
            var indpVars = new StringBuilder();
            var indpVarsName = new StringBuilder();

            var design_matrix = new StringBuilder();
            var UpdateQueryDMInfo = new StringBuilder();

            var whereClause = new StringBuilder();
            var whereClauseWithCodes = new StringBuilder();

            int i = 0;
            var SecondVarList = Parameters.SecondVariableList;
            var ThirdVarList = Parameters.ThirdVariableList;
            // Zero-variance continuous predictors are dropped here, so they get no X column, no
            // SELECT entry and no IS NOT NULL filter.
            if (ZeroVarianceContPreds != null)
            {
                foreach (var s in ZeroVarianceContPreds)
                    ThirdVarList = ThirdVarList.Where(w => w != s).ToArray();
            }

            //if there is a continous variable used as a predictor
            //adds more dimensions to the design matrix, hence adding its length to Xs
            long DMOffset = 0;
            if (ThirdVarList != null && ThirdVarList.Length != 0)
            {
                // With predictors A and B left, DMOffset is 2, so a three-row design matrix gives
                // X3, X4 and X5.
                DMOffset = ThirdVarList.Length;
            }
            var varType = InputSSOneCase.get_Variable(InputSSOneCase.VariableNumber(Parameters.FirstVariableList[0])).ColumnType;
            for (int j = 1; j <= DesignMatrixss.NumberOfCases; j++)
            {
                string XCol = ("X" + (DMOffset + j));

                design_matrix.Append(XCol + " DOUBLE NULL,");

                indpVarsName.Append(XCol);

                // Column 1 of a design-matrix row names the variable, column 2 holds the level
                // coded 1 and column 3 the level coded -1; other values get 0.
                string LhsName ="`" + (DesignMatrixss.get_Text(j, 1).Trim(LDelimiter)) + "`";

                UpdateQueryDMInfo.Append("CASE WHEN " + LhsName);

                // The comparison is appended only when the row's variable is in SecondVarList.
                if (SecondVarList.Contains(DesignMatrixss.get_Text(j, 1).Trim(LDelimiter)))
                {
                if (InputSSOneCase.get_Variable(InputSSOneCase.VariableNumber(DesignMatrixss.get_Text(j, 1).Trim(LDelimiter))).ColumnType == 
                    VariableType.Text)
                    {
                        // Text levels are quoted with embedded single quotes doubled; the numeric
                        // branch inserts the level text unquoted.
                        UpdateQueryDMInfo.Append(" = '" + DesignMatrixss.get_Text(j, 2).Replace("'", "''") + "' THEN 1 WHEN " + LhsName +
                                                 " = '" + DesignMatrixss.get_Text(j, 3).Replace("'", "''") + "' THEN -1 ELSE 0 END");
                    }
                    else
                    {
                        UpdateQueryDMInfo.Append(" = " + DesignMatrixss.get_Text(j, 2) + " THEN 1 WHEN " + LhsName + " = " + DesignMatrixss.get_Text(j, 3) + " THEN -1 ELSE 0 END");
                    }
                }

                // Commas go only between entries, so both lists end without one; the INSERT
                // branches add the joining comma.
                if (j < DesignMatrixss.NumberOfCases)
                {
                    indpVarsName.Append(",");
                    UpdateQueryDMInfo.Append (",");
                }
            }

            queries.Add(DropTableIfExists());

            sb.Append(CreateTable() + YAsContDepName + " DOUBLE NULL,");

            if (varType == VariableType.Text)
            {
                // The target is 1 where the dependent variable matches the first cell of
                // Targetvarlevels, else 0; the trailing comma is there because the predictor list
                // follows it in the SELECT.
                target.Append("CASE WHEN `" + Parameters.FirstVariableList[0].Trim(LDelimiter) + "` LIKE '" + Targetvarlevels.get_Text(1, 1).Replace("'", "''") + "' THEN 1 ELSE 0 END, ");
            }
            else
            {
                target.Append("CASE WHEN `" + Parameters.FirstVariableList[0].Trim(LDelimiter) + "` LIKE " + Targetvarlevels.get_Text(1, 1) + " THEN 1 ELSE 0 END,");
            }

            if (ThirdVarList != null && ThirdVarList.Length != 0)
            {
                for (i = 1; i <= ThirdVarList.Length; i++)
                {
                    sb.Append("X" + i + " DOUBLE NULL,");

                    TableIndpVars.Append("X" + i);

                    indpVars.Append("`" + ThirdVarList[i - 1] + "`");
                    if (i < ThirdVarList.Length)
                    {
                        TableIndpVars.Append(",");
                        indpVars.Append(",");
                    }
                }
            }

            sb.Append(design_matrix.ToString() + YPred + " DOUBLE DEFAULT 0," + YWt + " DOUBLE DEFAULT 0, score1 DOUBLE DEFAULT 0, derivative1 DOUBLE DEFAULT 0, dSep DOUBLE DEFAULT 0, dProb DOUBLE DEFAULT 0, n BIGINT DEFAULT 0, m_iCSep BIGINT DEFAULT 0, m_iQSep BIGINT DEFAULT 0)");

            queries.Add(sb.ToString());

            sb = new StringBuilder();

            // The branches handle continuous plus categorical predictors, continuous only, and
            // categorical only; in each, the INSERT column list and the SELECT list keep the same
            // order.
            if (ThirdVarList != null && ThirdVarList.Length != 0 && SecondVarList != null && SecondVarList.Length != 0)
                {
                sb.Append(m_InsertInto + TableName + "(" + TableData + TableIndpVars.ToString() + (indpVarsName.Length > 0 ? "," + indpVarsName.ToString() : string.Empty) + ") ");

                sb.Append(QueryBuildingBlocks.m_Select + target.ToString() + indpVars.ToString() + (UpdateQueryDMInfo.Length > 0 ? "," + UpdateQueryDMInfo.ToString() : string.Empty) + " " + 
                    string.Format(QueryBuildingBlocks.m_From, GetParentNodeQuery(), QueryBase.TempTableName()));
            }
            else if (ThirdVarList != null && ThirdVarList.Length != 0 && SecondVarList != null && SecondVarList.Length == 0)
            {
                sb.Append(m_InsertInto + TableName + "(" + TableData + TableIndpVars.ToString() + ") ");

                sb.Append(QueryBuildingBlocks.m_Select + target.ToString() + indpVars.ToString() + " " + 
                    string.Format(QueryBuildingBlocks.m_From, GetParentNodeQuery(), QueryBase.TempTableName()));
                }
            else if (ThirdVarList != null && ThirdVarList.Length == 0 && SecondVarList != null && SecondVarList.Length != 0)
                {
                sb.Append(m_InsertInto + TableName + "(" + TableData + indpVarsName.ToString() + ") ");

                sb.Append(QueryBuildingBlocks.m_Select + target.ToString() + UpdateQueryDMInfo.ToString() + " " + 
                    string.Format(QueryBuildingBlocks.m_From, GetParentNodeQuery(), QueryBase.TempTableName()));
                }

            // Rows with a null target or a null remaining continuous predictor are excluded;
            // categorical predictors get the same filter further down.
            whereClause.Append(" WHERE (`" + Parameters.FirstVariableList[0].Trim(LDelimiter) + "` IS NOT NULL) ");
            if (ThirdVarList != null && ThirdVarList.Length != 0)
            {
                for (i = 1; i <= ThirdVarList.Length; i++)
                {
                    whereClause.Append(" AND (`" + ThirdVarList[i - 1] + "` IS NOT NULL) ");
                }
            }

            // Rows are limited to the dependent codes only when exactly two codes are given; the
            // codes are written as quoted strings whatever the column type.
            if (SelectedDependentCodes != null && SelectedDependentCodes.Length == 2)
            {
                whereClauseWithCodes.Append(" AND (`" + Parameters.FirstVariableList[0].Trim(LDelimiter) + "` IN (");

                for (int j = 0; j < 2; j++)
                {
                    whereClauseWithCodes.Append("'" + SelectedDependentCodes[j].Replace("'", "''") + "',");
                }
                // Removes the loop's trailing comma, so codes a and b give AND (`Y` IN ('a','b'))
                // for a target named Y.
                if (whereClauseWithCodes.ToString().EndsWith(","))
                    whereClauseWithCodes.Length = whereClauseWithCodes.Length - 1;
                whereClauseWithCodes.Append("))");
            }
            if (SecondVarList != null && SecondVarList.Length != 0)
            {
                for (i = 1; i <= SecondVarList.Length; i++)
                {
                    whereClause.Append(" AND (`" + SecondVarList[i - 1] + "` IS NOT NULL) ");
                    whereClauseWithCodes.Append(" AND (`" + SecondVarList[i - 1] + "` IN (");
                    // SelectedPredictorsCodes[i - 1] lists the allowed codes for SecondVarList[i -
                    // 1], so the two must line up by index.
                    for (int j = 0; j < SelectedPredictorsCodes[i - 1].Length; j++)
                    {
                        whereClauseWithCodes.Append("'" + SelectedPredictorsCodes[i - 1][j].Replace("'", "''") + "',");
                    }
                    if (whereClauseWithCodes.ToString().EndsWith(","))
                        whereClauseWithCodes.Length = whereClauseWithCodes.Length - 1;
                    whereClauseWithCodes.Append("))");
                }
            }

            sb.Append(whereClause.ToString());
            sb.Append(whereClauseWithCodes.ToString());

            queries.Add(sb.ToString());

            return queries;
        }

        /// <summary>
        /// Sets YPred to coeffArray[0] plus, for each index c from 1, coefficient c times the
        /// column named at PredNamesCombined[c - 1, 1]. Coefficients 0.5, 1.2 and -3 with names X1
        /// and X2 give =(0.5+(1.2)*`X1`+(-3)*`X2`). Each element must be a boxed double or the cast
        /// throws.
        /// </summary>
        public string Predict(string[,] PredNamesCombined, System.Array coeffArray)
        {
            string strSQL = string.Empty;
            strSQL = "UPDATE " + TableName + " SET " + YPred +"=(";
            // Invariant formatting keeps '.' as the decimal separator under any culture, and the
            // parentheses around each coefficient keep negative values valid in the sum.
            strSQL += ((double)coeffArray.GetValue(0)).ToString(CultureInfo.InvariantCulture.NumberFormat);

            for (int i = 2; i <= (coeffArray.GetUpperBound(0) + 1); i++)
            {
                strSQL = strSQL + "+(" + ((double)coeffArray.GetValue(i - 1)).ToString(CultureInfo.InvariantCulture.NumberFormat) + ")*`" + PredNamesCombined[i - 2, 1] + "`";
            }
            strSQL = strSQL + ")";

            return strSQL;
        }

        /// <summary>
        /// Returns null when no table name is set, otherwise a plain DROP TABLE without an
        /// existence check.
        /// </summary>
        public string DropTable() =>
            TableName == null ? TableName : string.Format("DROP TABLE {0}", TableName);
    }
}
