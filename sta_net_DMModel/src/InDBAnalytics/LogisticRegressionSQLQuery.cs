/*
 * Generates T-SQL statements that fit a logistic regression inside the database, using
 * bracket-quoted identifiers and nvarchar casts. The constructor first rewrites the parent node
 * query so that selected columns are cast to float. DesignMatrixQuery lists the distinct codes of
 * each categorical variable. CreateLogisticRegressionTable returns one batch that creates the work
 * table and fills it with a 0/1 response, raw predictors and 1/-1/0 coded columns, keeping only
 * complete, selected rows. EstimateLogisticParameters reads the linear predictor in YPred, which
 * Predict writes, and replaces it with a working response and a weight. All methods share
 * TableName and the YPred, YWt and YAsContDepName columns, so the table must exist before either
 * update runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using STATISTICA;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class LogisticRegressionSQLQuery : SQLQueryBase, ILogisticRegressionQuery
    {
        /// <summary>
        /// Passes two lists to CastSelectedColumnsToFloat: the continuous names, and the
        /// categorical names merged with the weight variable; the weight variable is included only
        /// when it is set and is not already continuous.
        /// </summary>
        public LogisticRegressionSQLQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters):base(pInputData,pParameters)
        {
            ParentNodeQuery = CastSelectedColumnsToFloat(ParentNodeQuery, Parameters.getContVarNamesUsingMeasureTypes(), MergeArrays(Parameters.WeightVariableName != null && !Parameters.getContVarNamesUsingMeasureTypes().Contains(Parameters.WeightVariableName) ? new string[] { Parameters.WeightVariableName } : null,Parameters.getCatVarNamesUsingMeasureTypes()));
        }

        /// <summary>
        /// Builds one SELECT DISTINCT per categorical variable and joins them with union all. Each
        /// returns every distinct code cast to nvarchar(MaxTextVarLen) next to the variable name as
        /// a literal. An empty categorical list yields an empty string.
        /// </summary>
        public string DesignMatrixQuery(int MaxTextVarLen)
        {
            string DesignMaatryQueryTemplate = "SELECT Distinct cast({0} as nvarchar({1})) as ColCode, '{2}' as ColName {3}";

            string UnionAll = Environment.NewLine + "union all" + Environment.NewLine;
            StringBuilder result = new StringBuilder();
            int i = 0;
            foreach (string p in Parameters.getCatVarNamesUsingMeasureTypes())
            {
                // A name containing a space is wrapped in double quotes in ColName; the Trim('"')
                // calls in CreateLogisticRegressionTable strip them again when the design matrix
                // is read back.
                string cName = (p.Contains(" ") ? string.Format("\"{0}\"", p) : p);
                // Single quotes in the name are doubled so the ColName literal stays valid SQL.
                result.Append((i > 0 ? UnionAll : string.Empty) + string.Format(DesignMaatryQueryTemplate, QuoteIdentifier(p), MaxTextVarLen, cName.Replace("'", "''"),
                    string.Format(QueryBuildingBlocks.m_From, m_ParentNodeQuery,TempTableName())));
                i++;
            }
            return result.ToString();
        }

        /// <summary>
        /// Returns a single string holding both the CREATE TABLE and the INSERT ... SELECT. Raw
        /// predictors come first: with 2 remaining raw predictors and 3 design-matrix rows, the raw
        /// values go to X1 and X2 and the coded columns to X3, X4 and X5. Each design-matrix row
        /// gives the predictor name in column 1, the code mapped to 1 in column 2 and the code
        /// mapped to -1 in column 3; any other value becomes 0.
        /// </summary>
        public List<string> CreateLogisticRegressionTable(Spreadsheet InputSSOneCase, Spreadsheet Targetvarlevels,Spreadsheet DesignMatrixss, 
            string[] ZeroVarianceContPreds, string[] SelectedDependentCodes, List<string[]> SelectedPredictorsCodes)

        {
            StringBuilder result = new StringBuilder();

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

            // SecondVariableList supplies the predictors coded through the design matrix and
            // filtered by SelectedPredictorsCodes; ThirdVariableList supplies the predictors
            // copied as raw values.
            string[] allContPreds = Parameters.SecondVariableList;
            string[] contPreds = Parameters.ThirdVariableList;

            // Zero-variance predictors are dropped before numbering, so they get no column and no
            // NOT NULL filter, and the coded columns start right after the remaining ones.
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

            // The response's column type decides whether its target level is compared as a quoted
            // string or through ValueLiteral.
            VariableType YVarType = InputSSOneCase.get_Variable(InputSSOneCase.VariableNumber(Parameters.FirstVariableList[0])).ColumnType;

            for (int r = 1; r <= DesignMatrixss.NumberOfCases; r++)
            {
                string nname = "X" + (NumContPreds + r).ToString();
                XNames.Append(nname + " float NULL,");

                ICaseXNames.Append(nname);
                string PredVarName = QuoteIdentifier(DesignMatrixss.get_Text(r, 1).Trim(new char[] { '"' }));

                XsICaseExpression.Append("case " + PredVarName + " ");
                // The when/then branches are added only for predictors listed in
                // SecondVariableList. Predictors of type vtMeasurements are compared with quoted
                // codes; others go through ValueLiteral, so numeric codes stay unquoted.
                if (allContPreds.Contains(DesignMatrixss.get_Text(r, 1).Trim('"')))
                {
                    if (InputSSOneCase.get_Variable(InputSSOneCase.VariableNumber(DesignMatrixss.get_Text(r, 1).Trim('"'))).ColumnType == VariableType.vtMeasurements)
                    {
                        XsICaseExpression.Append("when '" + DesignMatrixss.get_Text(r, 2).Replace("'", "''") + "' then 1 when '" + DesignMatrixss.get_Text(r, 3).Replace("'", "''") + "' then -1 else 0 end");
                    }
                    else
                    {
                        XsICaseExpression.Append("when " + ValueLiteral(DesignMatrixss.get_Text(r, 2)) + " then 1 when " + ValueLiteral(DesignMatrixss.get_Text(r, 3)) + " then -1 else 0 end");
                    }
                }
                // Commas go only between entries, so neither list ends with a separator.
                if (r < DesignMatrixss.NumberOfCases)
                {
                    ICaseXNames.Append(",");

                    XsICaseExpression.Append(",");
                }
            }
            result.Append(CreateTable() + YAsContDepName + " float NULL,");


            // The response becomes 1 when it equals the first row of Targetvarlevels and 0
            // otherwise. The trailing comma lets the predictor list follow directly.
            if (YVarType == VariableType.vtMeasurements)
            {
                SelectYExpression.Append("Case " + QuoteIdentifier(Parameters.FirstVariableList[0].Trim(new char[] { '"' })) + " when '" + Targetvarlevels.get_Text((int)1, 1).Replace("'", "''") + "' then 1 else 0 end, ");
            }
            else
            {
                SelectYExpression.Append("Case " + QuoteIdentifier(Parameters.FirstVariableList[0].Trim(new char[] { '"' })) + " when " + ValueLiteral(Targetvarlevels.get_Text((int)1, (int)1)) + " then 1 else 0 end,");
            }


            if (contPreds != null && contPreds.Length > 0)
            {
                i = 1;
                for (; i <= contPreds.Length; i++)
                {
                    result.Append("X" + i.ToString() + " float NULL,");

                    NormlXs.Append("X" + i.ToString());

                    XsList.Append(QuoteIdentifier(contPreds[i - 1]));

                    if (i < contPreds.Length)
                    {
                        NormlXs.Append(",");

                        XsList.Append(",");
                    }
                }
            }
            // YPred and YWt default to 0, so every inserted row starts with a zero linear
            // predictor.
            result.Append(XNames.ToString() + YPred + " float default 0," + YWt + " float default 0," + "primary key (id))" + Environment.NewLine);

            // The INSERT and SELECT lists depend on which predictor groups are non-empty. Both
            // lists are built in the same order, so X1..Xn line up with the raw columns and the
            // later X columns line up with the CASE expressions.
            if (contPreds != null && contPreds.Length > 0 && allContPreds != null && allContPreds.Length > 0)
            {
                result.Append(m_InsertInto + TableName + "(" + YContDepName + NormlXs.ToString() + (ICaseXNames.Length > 0 ? "," + ICaseXNames.ToString() : string.Empty) + ")" + Environment.NewLine);

                result.Append(QueryBuildingBlocks.m_Select + SelectYExpression.ToString() + XsList.ToString() + (XsICaseExpression.Length > 0 ? "," + XsICaseExpression.ToString() : string.Empty) + " " + String.Format(QueryBuildingBlocks.m_From, GetParentNodeQuery(),TempTableName()));
            }
            else if (contPreds != null && contPreds.Length > 0 && allContPreds != null && allContPreds.Length == 0)
            {
                result.Append(m_InsertInto + TableName + "(" + YContDepName + NormlXs.ToString() + ")" + Environment.NewLine);

                result.Append(QueryBuildingBlocks.m_Select + SelectYExpression.ToString() + XsList.ToString() + " " + String.Format(QueryBuildingBlocks.m_From, GetParentNodeQuery(),TempTableName()));
            }
            else if (contPreds != null && contPreds.Length == 0 && allContPreds != null && allContPreds.Length > 0)
            {
                result.Append(m_InsertInto + TableName + "(" + YContDepName + ICaseXNames.ToString() + ")" + Environment.NewLine);

                result.Append(QueryBuildingBlocks.m_Select + SelectYExpression.ToString() + XsICaseExpression.ToString() + " " + String.Format(QueryBuildingBlocks.m_From, GetParentNodeQuery(),TempTableName()));
            }
            // Only rows with a known response and known raw predictors are inserted.
            WhereClause.Append(" WHERE (" + QuoteIdentifier(Parameters.FirstVariableList[0].Trim(new char[] { '"' })) + " is not null) ");

            if(contPreds != null &&  contPreds.Length> 0)
            {
                i = 1;
                for (; i <= contPreds.Length; i++)
                {
                    WhereClause.Append(" AND (" + QuoteIdentifier(contPreds[i - 1]) + " is not null) ");
                }
            }

            // The response is limited to the two chosen codes only when exactly two are given;
            // unlike the target level above, these codes are always quoted.
            if (SelectedDependentCodes != null && SelectedDependentCodes.Length == 2)
            {
                InClause.Append(" AND (" + QuoteIdentifier(Parameters.FirstVariableList[0].Trim(new char[] { '"' })) + " In (");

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


            // SelectedPredictorsCodes is indexed in step with SecondVariableList: entry i-1 holds
            // the allowed codes of predictor i, which also gets its own NOT NULL test. The comma
            // after the last code is removed before the list is closed.
            if (allContPreds != null && allContPreds.Length > 0)
            {
                i = 1;
                for (; i <= allContPreds.Length; i++)
                {
                    WhereClause.Append(" AND (" + QuoteIdentifier(allContPreds[i - 1]) + " is not null) ");

                    InClause.Append(" AND (" + QuoteIdentifier(allContPreds[i - 1]) + " In (");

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
            
            // WHERE must come first, because every IN condition begins with AND.
            result.Append(WhereClause.ToString());

            result.Append(InClause.ToString());
            return new List<string> { result.ToString() };
        }

        /// <summary>
        /// Builds one batch that makes a single reweighting pass over every row, using variable
        /// assignments in the UPDATE's SET list; {0} is YPred (the linear predictor eta), {1} is
        /// YWt and {2} is the 0/1 response y. For each row it computes p = 1/(1+exp(-eta)), the
        /// weight w = p(1-p) floored at 1E-15 and the working response eta + (y-p)/w. It then
        /// stores the working response in YPred and w in YWt.
        /// </summary>
        public override List<string> EstimateLogisticParameters()
        {
            StringBuilder LogisticParamsQueryTemplate = new StringBuilder();

            LogisticParamsQueryTemplate.Append(String.Format("declare @score1 float{0}",Environment.NewLine));
            LogisticParamsQueryTemplate.Append(String.Format("declare @derivative1 float{0}",Environment.NewLine));
            LogisticParamsQueryTemplate.Append(String.Format("declare @result1 float{0}",Environment.NewLine));
            LogisticParamsQueryTemplate.Append(String.Format("declare @dSep float{0}",Environment.NewLine));
            LogisticParamsQueryTemplate.Append(String.Format("declare @dProb float{0}",Environment.NewLine));
            LogisticParamsQueryTemplate.Append(String.Format("declare @n bigint set @n=0{0}",Environment.NewLine));
            LogisticParamsQueryTemplate.Append(String.Format("declare @m_iCSep bigint set @m_iCSep=0{0}",Environment.NewLine));
            LogisticParamsQueryTemplate.Append(String.Format("declare @m_iQSep bigint set @m_iQSep=0{0}",Environment.NewLine));

            // The ±709.7 cut-offs keep exp from overflowing a double, setting p directly to 1 or
            // 0. 0.5*(a+1E-15+|a-1E-15|) equals max(a, 1E-15): a = 0.25 gives 0.25 and a = 0 gives
            // 1E-15, so @result1 never divides by zero. @dSep = -(2y-1)*eta makes @dProb the
            // fitted probability of the observed class; for y = 1 and eta = 3 this is about 0.953,
            // which is counted in m_iQSep. Rows above 0.99 go to m_iCSep.
            LogisticParamsQueryTemplate.Append(
                "update " + TableName + 
                " set @score1= case when {0}>709.7 then 1 when {0}<-709.7 then 0 else (1.0/(1.0+exp(-{0}))) end," +"@derivative1=0.5*(@score1*(1.0-@score1)+1E-15+ABS(@score1*(1.0-@score1)-1E-15)), " +"@result1={0}+(({2}-@score1)/@derivative1), " +"@dSep=-(2.0*{2}-1.0)*{0}, " +"@dProb=case when (-100.0 > @dSep) then 1.0 when (100.0 < @dSep) then 0.0 else 1.0/(1.0+exp(@dSep)) end, {0}=@result1," +"{1}=@derivative1" +
                ",@n=@n+1" +
                ",@m_iCSep=case when (@dProb>0.99) then @m_iCSep+1 else @m_iCSep end" +
               ",@m_iQSep=case when (@dProb>0.95) and (@dProb<=0.99) then @m_iQSep+1 else @m_iQSep end " + Environment.NewLine);

            // The counters are read only after the UPDATE has passed over every row, so they
            // summarise the whole table.
            LogisticParamsQueryTemplate.Append("select @n as n, @m_iCSep as m_iCSep, @m_iQSep as m_iQSep");

            // The arguments fill {0}, {1} and {2} in the order YPred, YWt, YAsContDepName.
            return new List<string>() { String.Format(LogisticParamsQueryTemplate.ToString(), YPred, YWt,YAsContDepName) };
            
        }

        /// <summary>
        /// Sets YPred to the intercept plus each coefficient times its column. Element 0 of
        /// coeffArray is the intercept, and element c-1 pairs with PredNamesCombined[c-2, 1]. So
        /// [0.5, 2, -1] gives (0.5+(2)*[a]+(-1)*[b]), where a and b are rows 0 and 1. The elements
        /// must be boxed doubles for the casts to work.
        /// </summary>
        public string Predict(string[,] PredNamesCombined, Array coeffArray)
        {
            string Expression = string.Empty;
            Expression = "update " + TableName + " set " + YPred + "=(";

            // Invariant formatting keeps '.' as the decimal point in any culture, so the generated
            // SQL always parses.
            Expression = Expression + ((double)coeffArray.GetValue(0)).ToString(CultureInfo.InvariantCulture.NumberFormat);
            for (int c = 2; c <= coeffArray.GetUpperBound(0) + 1; c++)
            {
                Expression = Expression + "+(" + ((double)coeffArray.GetValue(c - 1)).ToString(CultureInfo.InvariantCulture.NumberFormat) + ")*" + QuoteIdentifier(PredNamesCombined[c - 2, 1]);
            }
            Expression = Expression + ")";
            return Expression;
        }

        /// <summary>
        /// Returns null when no table name has been assigned.
        /// </summary>
        public string DropTable()
        {
            if (TableName == null) return TableName;
            return "DROP TABLE " + TableName;
        }

        /// <summary>
        /// Wraps the name in brackets and doubles any ], so a]b becomes [a]]b].
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Text that parses as a finite number in the invariant culture is emitted unchanged.
        /// Anything else, including NaN or Infinity, becomes a quoted string with single quotes
        /// doubled: 3.5 stays 3.5, and it's becomes 'it''s'.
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
