/*
 * Supplies MySQL correlation-matrix queries. The constructor rewrites the parent query through
 * CastSelectedColumnsToFloat, and CorrXYWithWtsQueryBlock turns one variable pair into a
 * correlation expression for a select list.
 */
using STATISTICA;
using System;
using System.Linq;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class CorrelationMatrixMySQLQuery : MySQLQueryBase, ICorrelationMatrixQuery, IDataValidationQuery, IIBase
    {

        public CorrelationMatrixMySQLQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters)
            : base(pInputData, pParameters)
        {
            // The weight goes in as a one-element extra array only when it is set and not already
            // among the continuous variables, so it is never listed twice; otherwise null goes in.
            base.ParentNodeQuery = CastSelectedColumnsToFloat(ParentNodeQuery, Parameters.getContVarNamesUsingMeasureTypes(),
                Parameters.WeightVariableName != null ?
                !(Parameters.getContVarNamesUsingMeasureTypes().Contains(
                        Parameters.WeightVariableName)) ? new string[] { Parameters.WeightVariableName } : null : null); 
        }

        public override string CorrXYWithWtsQueryBlock(string Xvar, string Yvar, string ShortvarNameX, string ShortvarNameY, string Wtvar)
        {
            string QueryBlock = String.Empty;
            // This is Pearson r with n written as SUM(1.0): (nΣyx − ΣyΣx)/sqrt((nΣy² − (Σy)²)(nΣx²
            // − (Σx)²)). Here {0} is Yvar and {1} is Xvar, and the alias is r_ followed by both
            // short names.
            string CMQ = DelimitIdentifiers("(SUM(1.0)*SUM([{0}]*[{1}]) - SUM([{0}])*SUM([{1}]))/sqrt((SUM(1.0)*SUM([{0}]*[{0}])-SUM([{0}])*SUM([{0}]))*(SUM(1.0)*SUM([{1}]*[{1}])-SUM([{1}])*SUM([{1}]))) as [r_{2}{3}]");
            // Each row counts ROUND(weight, 0) times, so a weight of 2.4 counts a row twice and
            // 0.3 drops it. A null or empty Wtvar selects the unweighted form instead.
            string CMQWw = DelimitIdentifiers("(SUM(ROUND([{4}],0))*SUM(ROUND([{4}],0)*[{0}]*[{1}]) - SUM(ROUND([{4}],0)*[{0}])*SUM(ROUND([{4}],0)*[{1}]))/sqrt((SUM(ROUND([{4}],0))*SUM(ROUND([{4}],0)*[{0}]*[{0}])-SUM(ROUND([{4}],0)*[{0}])*SUM(ROUND([{4}],0)*[{0}]))*(SUM(ROUND([{4}],0))*SUM(ROUND([{4}],0)*[{1}]*[{1}])-SUM(ROUND([{4}],0)*[{1}])*SUM(ROUND([{4}],0)*[{1}]))) as [r_{2}{3}]");
            if (!string.IsNullOrEmpty(Wtvar))
            {
                QueryBlock += String.Format(CMQWw, Yvar, Xvar, ShortvarNameX, ShortvarNameY, Wtvar);
            }
            else
            {
                QueryBlock += String.Format(CMQ, Yvar, Xvar, ShortvarNameX, ShortvarNameY);
            }
            // Every block ends in a comma, so blocks appended back to back form one select list.
            QueryBlock += m_CommaSeparator.ToString();

            return QueryBlock;
        }

    }
}
