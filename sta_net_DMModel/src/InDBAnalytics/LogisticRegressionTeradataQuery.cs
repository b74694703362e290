/*
 * Generates Teradata statements that fit a logistic regression inside the database, using
 * double-quoted identifiers and VARCHAR casts. The constructor casts selected columns of the
 * parent query to float. DesignMatrixQuery lists the distinct codes of each categorical variable.
 * CreateLogisticRegressionTable returns two separate statements: a CREATE TABLE, then an INSERT
 * ... SELECT that fills the table with a 0/1 response, raw predictors and 1/-1/0 coded columns.
 * CreateTable assigns TableName on its first call, and Predict and DropTable both use that name,
 * so the table statement must be built first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using STATISTICA;
using System.Data;
using System.Globalization;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class LogisticRegressionTeradataQuery : TeradataQueryBase, ILogisticRegressionQuery
    {
        public LogisticRegressionTeradataQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters) : base(pInputData, pParameters)
        {
            // Casts the continuous names to float; the second list holds the categorical names
            // plus the weight variable, included only when it is set and not already continuous.
            ParentNodeQuery = CastSelectedColumnsToFloat(ParentNodeQuery, Parameters.getContVarNamesUsingMeasureTypes(), MergeArrays(Parameters.WeightVariableName != null && !Parameters.getContVarNamesUsingMeasureTypes().Contains(Parameters.WeightVariableName) ? new string[] { Parameters.WeightVariableName } : null, Parameters.getCatVarNamesUsingMeasureTypes()));
        }

        /// <summary>
        /// Assigns TableName only while it is still null, so repeated calls reuse one name. The
        /// returned text opens a CREATE TABLE with an identity id starting at 1 and leaves the
        /// column list open for the caller to extend.
        /// </summary>
        public string CreateTable()
        {
            if (TableName == null)
            {
                TableName = QueryBase.TempTableName();
            }
            return string.Format("CREATE TABLE {0} (\"id\" BIGINT GENERATED ALWAYS AS IDENTITY (START WITH 1 INCREMENT BY 1 MINVALUE 1 NO CYCLE),", TableName);
        }
        /// <summary>
        /// Emits one SELECT DISTINCT per categorical variable, joined by UNION ALL. Both ColCode
        /// and ColName are cast to VARCHAR(MaxTextVarLen), so every branch returns the same column
        /// types. An empty list yields an empty string.
        /// </summary>
        public string DesignMatrixQuery(int MaxTextVarLen)
        {
            string DesignMaatryQueryTemplate = "SELECT DISTINCT CAST({0} AS VARCHAR({1})) AS ColCode, CAST('{2}' AS VARCHAR({1})) AS ColName {3}";

            string UnionAll = Environment.NewLine + "UNION ALL" + Environment.NewLine;
            StringBuilder result = new StringBuilder();
            int i = 0;
            foreach (string p in Parameters.getCatVarNamesUsingMeasureTypes())
            {
                // A name containing a space gets double quotes in ColName, which the design-matrix
                // reader strips with Trim('"'). Single quotes are then doubled for the literal.
                string cName = (p.Contains(" ") ? string.Format("\"{0}\"", p) : p);
                result.Append((i > 0 ? UnionAll : string.Empty) + string.Format(DesignMaatryQueryTemplate, QuoteIdentifier(p), MaxTextVarLen, cName.Replace("'", "''"),
                    string.Format(QueryBuildingBlocks.m_From, m_ParentNodeQuery,TempTableName())));
                i++;
            }
            return result.ToString();
        }

        /// <summary>
        /// Returns a list: index 0 creates the table and index 1 fills it. Raw predictors take
        /// X1..Xn and the coded columns follow, so 2 raw predictors and 3 design-matrix rows give
        /// X1, X2 and X3..X5. Design-matrix column 1 is the predictor name, column 2 the code
        /// mapped to 1 and column 3 the code mapped to -1.
        /// </summary>
        public List<string> CreateLogisticRegressionTable(Spreadsheet InputSSOneCase, Spreadsheet Targetvarlevels, Spreadsheet DesignMatrixss,
            string[] ZeroVarianceContPreds, string[] SelectedDependentCodes, List<string[]> SelectedPredictorsCodes)

        {
            List<string> result = new List<string>();
            StringBuilder LogisticParamsQueryTemplate = new StringBuilder();
            
            string YContDepName = YAsContDepName + ",";

            StringBuilder SelectYExpression = new StringBuilder();

            StringBuilder NormlXs = new StringBuilder();

            StringBuilder XsList = new StringBuilder();


            StringBuilder XNames = new StringBuilder();


            StringBuilder ICaseXNames = new StringBuilder();


            StringBuilder XsICaseExpression = new StringBuilder();

            StringBuilder WhereClause = new StringBuilder();

            StringBuilder InClause = new StringBuilder();

            int i = 0;

            string[] allContPreds = Parameters.SecondVariableList;
            string[] contPreds = Parameters.ThirdVariableList;

            // Zero-variance predictors are removed before numbering, so they get no column and no
            // NOT NULL test.
            if (ZeroVarianceContPreds != null)
            {
                foreach (string ss in ZeroVarianceContPreds)
                {
                    contPreds = contPreds.Where(w => w != ss).ToArray();
                }
            }

            long NumContPreds = 0;
            if (contPreds != null && contPreds.Length > 0)
            {
                NumContPreds = contPreds.Length;
            }

            // The response's column type decides whether its target level is quoted or passed
            // through ValueLiteral.
            VariableType YVarType = InputSSOneCase.get_Variable((int)InputSSOneCase.VariableNumber(Parameters.FirstVariableList[0])).ColumnType;

            for (int r = 1; r <= DesignMatrixss.NumberOfCases; r++)
            {
                string nname = "X" + (NumContPreds + r).ToString();
                XNames.Append(nname + " FLOAT NULL,");

                ICaseXNames.Append(nname);
                
                string PredVarName = QuoteIdentifier(DesignMatrixss.get_Text(r, 1).Trim(new char[] { '"' }));

                // Uses the CASE WHEN col = value form, so the column is repeated in the second
                // WHEN. Predictors not listed in SecondVariableList get no branches.
                XsICaseExpression.Append("CASE WHEN " + PredVarName);
                if (allContPreds.Contains(DesignMatrixss.get_Text(r, 1).Trim('"')))
                {
                    if (InputSSOneCase.get_Variable(InputSSOneCase.VariableNumber(DesignMatrixss.get_Text(r, 1).Trim('"'))).ColumnType == VariableType.vtMeasurements)
                    {
                        XsICaseExpression.Append(" = '" + DesignMatrixss.get_Text(r, 2).Replace("'", "''") + "' THEN 1 WHEN " + PredVarName +" = '" + DesignMatrixss.get_Text(r, 3).Replace("'", "''") + "' THEN -1 ELSE 0 END");                        
                    }
                    else
                    {
                        XsICaseExpression.Append(" = " + ValueLiteral(DesignMatrixss.get_Text(r, 2)) + " THEN 1 WHEN " + PredVarName + " = " + ValueLiteral(DesignMatrixss.get_Text(r, 3)) + " THEN -1 ELSE 0 END");
                    }
                }
                if (r < DesignMatrixss.NumberOfCases)
                {
                    ICaseXNames.Append(",");

                    XsICaseExpression.Append(",");
                }
            }
            // CreateTable is called here, before any INSERT text, because it assigns the TableName
            // used below.
            LogisticParamsQueryTemplate.Append(CreateTable() + YAsContDepName + " FLOAT NULL,");


            // The response becomes 1 only when it equals the first row of Targetvarlevels.
            if (YVarType == VariableType.vtMeasurements)
            {
                SelectYExpression.Append("CASE WHEN " + QuoteIdentifier(Parameters.FirstVariableList[0].Trim(new char[] { '"' })) + " = '" + Targetvarlevels.get_Text((int)1, 1).Replace("'", "''") + "' THEN 1 ELSE 0 END, ");
            }
            else
            {
                SelectYExpression.Append("CASE WHEN " + QuoteIdentifier(Parameters.FirstVariableList[0].Trim(new char[] { '"' })) + " = " + ValueLiteral(Targetvarlevels.get_Text((int)1, (int)1)) + " THEN 1 ELSE 0 END,");
            }


            if (contPreds != null && contPreds.Length > 0)
            {
                i = 1;
                for (; i <= contPreds.Length; i++)
                {
                    LogisticParamsQueryTemplate.Append("X" + i.ToString() + " FLOAT NULL,");

                    NormlXs.Append("X" + i.ToString());

                    XsList.Append(QuoteIdentifier(contPreds[i - 1]));

                    if (i < contPreds.Length)
                    {
                        NormlXs.Append(",");

                        XsList.Append(",");
                    }
                }
            }
            // Besides the response, predictors, YPred and YWt, the table has score1, derivative1,
            // dSep, dProb, n, m_iCSep and m_iQSep columns, all defaulting to 0; id is the unique
            // primary index.
            LogisticParamsQueryTemplate.Append(XNames.ToString() + YPred + " FLOAT DEFAULT 0," + YWt + " FLOAT DEFAULT 0, score1 FLOAT DEFAULT 0, derivative1 FLOAT DEFAULT 0, dSep FLOAT DEFAULT 0, dProb FLOAT DEFAULT 0, n BIGINT DEFAULT 0, m_iCSep BIGINT DEFAULT 0, m_iQSep BIGINT DEFAULT 0) UNIQUE PRIMARY INDEX (id);");


            result.Add(LogisticParamsQueryTemplate.ToString());

            StringBuilder createTable =new StringBuilder();

            // The INSERT and SELECT lists depend on which predictor groups are non-empty. Both are
            // built in the same order, so each X column lines up with its expression.
            if (contPreds != null && contPreds.Length > 0 && allContPreds != null && allContPreds.Length > 0)
            {
                createTable.Append(m_InsertInto + TableName + "(" + YContDepName + NormlXs.ToString() + (ICaseXNames.Length > 0 ? "," + ICaseXNames.ToString() : string.Empty) + ") ");

                createTable.Append(QueryBuildingBlocks.m_Select + SelectYExpression.ToString() + XsList.ToString() + (XsICaseExpression.Length > 0 ? "," + XsICaseExpression.ToString() : string.Empty) + " " + String.Format(QueryBuildingBlocks.m_From, GetParentNodeQuery(),TempTableName()));
            }
            else if (contPreds != null && contPreds.Length > 0 && allContPreds != null && allContPreds.Length == 0)
            {
                createTable.Append(m_InsertInto + TableName + "(" + YContDepName + NormlXs.ToString() + ") ");

                createTable.Append(QueryBuildingBlocks.m_Select + SelectYExpression.ToString() + XsList.ToString() + " " + String.Format(QueryBuildingBlocks.m_From, GetParentNodeQuery(), TempTableName()));
            }
            else if (contPreds != null && contPreds.Length == 0 && allContPreds != null && allContPreds.Length > 0)
            {
                createTable.Append(m_InsertInto + TableName + "(" + YContDepName + ICaseXNames.ToString() + ") ");

                createTable.Append(QueryBuildingBlocks.m_Select + SelectYExpression.ToString() + XsICaseExpression.ToString() + " " + String.Format(QueryBuildingBlocks.m_From, GetParentNodeQuery(),TempTableName()));
            }
            // Only rows with a known response and known raw predictors are inserted.
            WhereClause.Append(" WHERE (" + QuoteIdentifier(Parameters.FirstVariableList[0].Trim(new char[] { '"' })) + " IS NOT NULL) ");

            if (contPreds != null && contPreds.Length > 0)
            {
                i = 1;
                for (; i <= contPreds.Length; i++)
                {
                    WhereClause.Append(" AND (" + QuoteIdentifier(contPreds[i - 1]) + " IS NOT NULL) ");
                }
            }

            // The response is restricted to the two given codes only when exactly two are
            // supplied, and the codes are always quoted.
            if (SelectedDependentCodes != null && SelectedDependentCodes.Length == 2)
            {
                InClause.Append(" AND (" + QuoteIdentifier(Parameters.FirstVariableList[0].Trim(new char[] { '"' })) + " IN (");

                for (int k = 0; k < 2; k++)
                {
                    InClause.Append("'" + SelectedDependentCodes[k].Replace("'", "''") + "',");
                }
                if (InClause.ToString().EndsWith(","))
                {
                    InClause.Length = InClause.Length - 1;
                }
                InClause.Append("))");
            }


            // Entry i-1 of SelectedPredictorsCodes holds the allowed codes of predictor i in
            // SecondVariableList. The comma after the last code is removed before the list is
            // closed.
            if (allContPreds != null && allContPreds.Length > 0)
            {
                i = 1;
                for (; i <= allContPreds.Length; i++)
                {
                    WhereClause.Append(" AND (" + QuoteIdentifier(allContPreds[i - 1]) + " IS NOT NULL) ");

                    InClause.Append(" AND (" + QuoteIdentifier(allContPreds[i - 1]) + " IN (");

                    for (int k = 0; k < SelectedPredictorsCodes[i - 1].Length; k++)
                    {
                        InClause.Append("'" + SelectedPredictorsCodes[i - 1][k].Replace("'", "''") + "',");
                    }
                    if (InClause.ToString().EndsWith(","))
                    {
                        InClause.Length = InClause.Length - 1;
                    }
                    InClause.Append("))");
                }
            }

            // WHERE goes first, because each IN condition starts with AND.
            createTable.Append(WhereClause.ToString());
            createTable.Append(InClause.ToString());

            result.Add(createTable.ToString());

            return result;
        }

        /// <summary>
        /// Sets YPred to coefficient 0 plus each later coefficient times PredNamesCombined[c-2, 1].
        /// So [0.5, 2, -1] gives (0.5+(2)*"a"+(-1)*"b"). The elements must be boxed doubles.
        /// </summary>
        public string Predict(string[,] PredNamesCombined, Array coeffArray)
        {
            string Expression = string.Empty;
            Expression = "UPDATE " + TableName + " SET " + YPred + "=(";

            // Invariant formatting keeps '.' as the decimal point whatever the culture.
            Expression = Expression + ((double)coeffArray.GetValue(0)).ToString(CultureInfo.InvariantCulture.NumberFormat);
            for (int c = 2; c <= coeffArray.GetUpperBound(0) + 1; c++)
            {
                Expression = Expression + "+(" + ((double)coeffArray.GetValue(c - 1)).ToString(CultureInfo.InvariantCulture.NumberFormat) + ")*" + QuoteIdentifier(PredNamesCombined[c - 2, 1]);
            }
            Expression = Expression + ")";
            return Expression;
        }

        /// <summary>
        /// Returns null when CreateTable has never assigned a name.
        /// </summary>
        public string DropTable()
        {
            if (TableName == null) return TableName;
            return "DROP TABLE " + TableName;
        }

        /// <summary>
        /// Wraps the name in double quotes and doubles any embedded double quote.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Finite numbers in the invariant culture are emitted unchanged; all other text is
        /// single-quoted with single quotes doubled, so it's becomes 'it''s'.
        /// </summary>
        private static string ValueLiteral(string text)
        {
            double d;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d) && !double.IsNaN(d) && !double.IsInfinity(d))
            {
                return text;
            }
            return "'" + text.Replace("'", "''") + "'";
        }
    }
}
