/*
 * Builds Oracle statement text for an in-database logistic regression with the same steps as the
 * MySQL builder. It uses double-quoted identifiers, nvarchar2, FLOAT and NUMBER columns, and
 * ParallelHint in the level query. The constructor rewrites ParentNodeQuery first.
 * DesignMatrixQuery lists categorical levels, CreateLogisticRegressionTable returns the statements
 * that drop, create, mark parallel and fill the working table, and Predict writes the linear score
 * into YPred.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using static System.Globalization.CultureInfo;
using static System.Linq.Enumerable;
using static STATISTICA.VariableType;
using _Spreadsheet = STATISTICA._Spreadsheet;
using InputDescriptor = STATISTICA.InputDescriptor;
using Spreadsheet = STATISTICA.Spreadsheet;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class LogisticRegressionOracleQuery : OracleQueryBase, ILogisticRegressionQuery
    {
        public LogisticRegressionOracleQuery(InputDescriptor pInputData,
            IInDBViewModelParameter pParameters) : base(pInputData, pParameters)
        {
            // The weight variable is added to the categorical list passed to
            // CastSelectedColumnsToFloat only when it is set and not already a continuous
            // variable.
            ParentNodeQuery = CastSelectedColumnsToFloat(ParentNodeQuery,
                                    Parameters.getContVarNamesUsingMeasureTypes(),
                                    MergeArrays(Parameters.WeightVariableName != null && !Parameters.getContVarNamesUsingMeasureTypes().Contains(Parameters.WeightVariableName) ? new[] { Parameters.WeightVariableName } : null,
                                                Parameters.getCatVarNamesUsingMeasureTypes()));
        }

        /// <summary>
        /// Returns one SELECT DISTINCT per categorical variable, joined by UNION ALL, pairing each
        /// level cast to nvarchar2(MaxTextVarLen) with the variable name as a literal; with
        /// variables A and B it is the A select, UNION ALL, then the B select.
        /// </summary>
        public string DesignMatrixQuery(int MaxTextVarLen)
        {
            // ParallelHint is spliced between SELECT and DISTINCT with no spaces added around it.
            string commonSelect = "SELECT" + ParallelHint + "DISTINCT CAST(\"{0}\" as nvarchar2({1})) as ColCode, '{2}' as ColName {3}";
            string uUnionAll = " UNION ALL ";

            var allCatWithDistinctLevels = new StringBuilder();

            int i = 0;
            foreach (var catVarName in Parameters.getCatVarNamesUsingMeasureTypes())
            {
                // Names containing a space are wrapped in double quotes inside the single-quoted
                // literal, so the quotes become part of the ColName value.
                string name = catVarName.Contains(" ") ? string.Format("\"{0}\"", catVarName) : catVarName;
                allCatWithDistinctLevels.Append((i > 0 ? uUnionAll : string.Empty) +
                    string.Format(commonSelect, catVarName, MaxTextVarLen, name, string.Format(QueryBuildingBlocks.m_From, m_ParentNodeQuery, QueryBase.TempTableName())));
                i++;
            }

            return allCatWithDistinctLevels.ToString();
        }

        /// <summary>
        /// Returns four statements to run in order: drop if exists, CREATE TABLE, ALTER TABLE ...
        /// PARALLEL, then INSERT ... SELECT from the parent query with its WHERE and code filters.
        /// SelectedPredictorsCodes needs one code array per SecondVarList entry, in the same order.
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
            // Removing zero-variance continuous predictors here shrinks both the X1..Xk block and
            // the IS NOT NULL filters.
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
                // Design-matrix columns are numbered after the continuous ones: one continuous
                // predictor and two design rows give X1, then X2 and X3.
                DMOffset = ThirdVarList.Length;
            }
            var varType = InputSSOneCase.get_Variable(InputSSOneCase.VariableNumber(Parameters.FirstVariableList[0])).ColumnType;
            for (int j = 1; j <= DesignMatrixss.NumberOfCases; j++)
            {
                string XCol = ("X" + (DMOffset + j));

                design_matrix.Append(XCol + " FLOAT NULL,");

                indpVarsName.Append(XCol);

                // Surrounding double quotes are trimmed from the column 1 name before it is
                // re-quoted, so quoted and bare names give the same identifier and the same
                // SecondVarList lookup.
                string LhsName = "\"" + (DesignMatrixss.get_Text(j, 1).Trim('"')) + "\"";

                UpdateQueryDMInfo.Append("CASE WHEN " + LhsName);

                // Only variables in SecondVarList get the level comparisons appended after CASE
                // WHEN.
                if (SecondVarList.Contains(DesignMatrixss.get_Text(j, 1).Trim('"')))
                {
                    if (InputSSOneCase.get_Variable(InputSSOneCase.VariableNumber(DesignMatrixss.get_Text(j, 1).Trim('"'))).ColumnType == 
                        Text)
                    {
                        // Text levels: column 2 maps to 1 and column 3 maps to -1, both
                        // compared using '='.
                        UpdateQueryDMInfo.Append(" = '" + DesignMatrixss.get_Text(j, 2).Replace("'", "''") + "' THEN 1 WHEN " + LhsName +
                                                 " = '" + DesignMatrixss.get_Text(j, 3).Replace("'", "''") + "' THEN -1 ELSE 0 END");
                    }
                    else
                    {
                        // Numeric levels are compared with '=' and go in as the spreadsheet text,
                        // unquoted.
                        UpdateQueryDMInfo.Append(" = " + DesignMatrixss.get_Text(j, 2) + " THEN 1 WHEN " + LhsName + " = " + DesignMatrixss.get_Text(j, 3) + " THEN -1 ELSE 0 END");
                    }
                }

                // Commas go only between entries; the INSERT branches add the comma that joins
                // this list to the continuous predictors.
                if (j < DesignMatrixss.NumberOfCases)
                {
                    indpVarsName.Append(",");
                    UpdateQueryDMInfo.Append (",");
                }
            }

            queries.Add(DropTableIfExists());

            // The column order here (target, continuous X's, design-matrix X's) is the order that
            // the INSERT column list and the SELECT must follow.
            sb.Append(CreateTable() + YAsContDepName + " FLOAT NULL,");

            // The target column gets 1 where the dependent variable matches the first level in
            // Targetvarlevels and 0 elsewhere; text levels use LIKE on a quoted value, and numeric
            // ones use '='.
            if (varType == Text)
            {
                target.Append("CASE WHEN \"" + Parameters.FirstVariableList[0].Trim('"') + 
                                  "\" LIKE '" + Targetvarlevels.get_Text(1, 1).Replace("'", "''") + 
                                  "' THEN 1 ELSE 0 END, ");
            }
            else
            {
                target.Append("CASE WHEN \"" + Parameters.FirstVariableList[0].Trim('"') + 
                                  "\" = " + Targetvarlevels.get_Text(1, 1) + " THEN 1 ELSE 0 END,");
            }

            if (ThirdVarList != null && ThirdVarList.Length != 0)
            {
                for (i = 1; i <= ThirdVarList.Length; i++)
                {
                    sb.Append("X" + i + " FLOAT NULL,");

                    TableIndpVars.Append("X" + i);

                    indpVars.Append("\"" + ThirdVarList[i - 1] + "\"");
                    if (i < ThirdVarList.Length)
                    {
                        TableIndpVars.Append(",");
                        indpVars.Append(",");
                    }
                }
            }

            // YPred, YWt and the work columns default to 0, since no INSERT branch lists them.
            sb.Append(design_matrix.ToString() + YPred + " FLOAT DEFAULT 0," + YWt + " FLOAT DEFAULT 0, score1 FLOAT DEFAULT 0, derivative1 FLOAT DEFAULT 0, dSep FLOAT DEFAULT 0, dProb FLOAT DEFAULT 0, n NUMBER DEFAULT 0, m_iCSep NUMBER DEFAULT 0, m_iQSep NUMBER DEFAULT 0)");

            queries.Add(sb.ToString());

            // Sets the table's parallel attribute before the INSERT that follows it in the list.
            queries.Add("ALTER TABLE " + TableName + " PARALLEL");

            sb = new StringBuilder();

            // Each branch pairs its column list with a SELECT in the same order; the design-matrix
            // part is added only when SecondVarList has entries.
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

            // Excludes rows whose target or any remaining continuous predictor is null;
            // categorical predictors are added to this filter below.
            whereClause.Append(" WHERE (\"" + Parameters.FirstVariableList[0].Trim('"') + "\" IS NOT NULL) ");
            if (ThirdVarList != null && ThirdVarList.Length != 0)
            {
                for (i = 1; i <= ThirdVarList.Length; i++)
                {
                    whereClause.Append(" AND (\"" + ThirdVarList[i - 1] + "\" IS NOT NULL) ");
                }
            }

            // Rows are limited to the two selected dependent codes only when exactly two are
            // supplied; each code is single-quoted with embedded quotes doubled, regardless of
            // column type.
            if (SelectedDependentCodes != null && SelectedDependentCodes.Length == 2)
            {
                whereClauseWithCodes.Append(" AND (\"" + Parameters.FirstVariableList[0].Trim('"') + "\" IN (");

                for (int j = 0; j < 2; j++)
                {
                    whereClauseWithCodes.Append("'" + SelectedDependentCodes[j].Replace("'", "''") + "',");                 
                }
                // Trims the last comma the loop left, so codes a and b yield AND ("Y" IN
                // ('a','b')) for a target named Y.
                if (whereClauseWithCodes.ToString().EndsWith(",")) 
                    whereClauseWithCodes.Length = whereClauseWithCodes.Length - 1;
                whereClauseWithCodes.Append("))");
            }
            if (SecondVarList != null && SecondVarList.Length != 0)
            {
                for (i = 1; i <= SecondVarList.Length; i++)
                {
                    whereClause.Append(" AND (\"" + SecondVarList[i - 1] + "\" IS NOT NULL) ");
                    whereClauseWithCodes.Append(" AND (\"" + SecondVarList[i - 1] + "\" IN (");
                    // The codes for SecondVarList[i - 1] come from SelectedPredictorsCodes[i - 1].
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
        /// Builds an UPDATE setting YPred to the intercept coeffArray[0] plus each coefficient c
        /// from 1 times the column named at PredNamesCombined[c - 1, 1]. For 0.5, 1.2 and -3 with
        /// names X1 and X2, the value is (0.5+(1.2)*"X1"+(-3)*"X2"). Every element must unbox as
        /// double.
        /// </summary>
        public string Predict(string[,] PredNamesCombined, System.Array coeffArray)
        {
            string strSQL = string.Empty;
            strSQL = "UPDATE " + TableName + " SET " +YPred+"=(";
            // InvariantCulture keeps the decimal point as '.' whatever the machine culture.
            strSQL += ((double)coeffArray.GetValue(0)).ToString(CultureInfo.InvariantCulture.NumberFormat);

            for (int i = 2; i <= (coeffArray.GetUpperBound(0) + 1); i++)
            {
                strSQL = strSQL + "+(" + ((double)coeffArray.GetValue(i - 1)).ToString(CultureInfo.InvariantCulture.NumberFormat) + ")*\"" + PredNamesCombined[i - 2, 1] + "\"";
            }
            strSQL = strSQL + ")";

            return strSQL;
        }

        /// <summary>
        /// Returns null when no table name is set; PURGE drops the table without keeping it in the
        /// recycle bin.
        /// </summary>
        public string DropTable() =>
            TableName == null ? TableName : string.Format("DROP TABLE {0} PURGE", TableName);
    }
}
