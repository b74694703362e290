/*
 * Supplies SQL Server correlation-matrix queries. The constructor rewrites the parent query with
 * CastSelectedColumnsToFloat, and CorrXYWithWtsQueryBlock emits one Pearson correlation column per
 * variable pair, optionally weighted.
 */
using STATISTICA;
using System;
using System.Linq;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class CorrelationMatrixSQLQuery : SQLQueryBase, ICorrelationMatrixQuery, IDataValidationQuery, IIBase
    {
        public CorrelationMatrixSQLQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters) 
            : base(pInputData, pParameters)
        {
            // The extra cast list holds only the weight variable, and only when it is set and not
            // among the continuous variables; otherwise it is null, so no column is cast twice.
            base.ParentNodeQuery = CastSelectedColumnsToFloat(ParentNodeQuery, Parameters.getContVarNamesUsingMeasureTypes(),
                Parameters.WeightVariableName != null ?
                !(Parameters.getContVarNamesUsingMeasureTypes().Contains(
                        Parameters.WeightVariableName)) ? new string[] { Parameters.WeightVariableName } : null : null);  }




        public override string CorrXYWithWtsQueryBlock(string Xvar, string Yvar, string ShortvarNameX, string ShortvarNameY, string Wtvar)
        {
            string QueryBlock = String.Empty;
            // The unweighted form is (nΣyx − ΣyΣx)/sqrt((nΣy² − (Σy)²)(nΣx² − (Σx)²)) with n =
            // SUM(1.0). The result column is named r_ followed by the short X name and the short Y
            // name.
            string CMQ = DelimitIdentifiers("(SUM(1.0)*SUM([{0}]*[{1}]) - SUM([{0}])*SUM([{1}]))/sqrt((SUM(1.0)*SUM([{0}]*[{0}])-SUM([{0}])*SUM([{0}]))*(SUM(1.0)*SUM([{1}]*[{1}])-SUM([{1}])*SUM([{1}]))) as [r_{2}{3}]");
            // Each weight is rounded to a whole frequency before summing, for example 2.4 counts
            // the row twice. This form is used whenever Wtvar is non-empty.
            string CMQWw = DelimitIdentifiers("(SUM(ROUND([{4}],0))*SUM(ROUND([{4}],0)*[{0}]*[{1}]) - SUM(ROUND([{4}],0)*[{0}])*SUM(ROUND([{4}],0)*[{1}]))/sqrt((SUM(ROUND([{4}],0))*SUM(ROUND([{4}],0)*[{0}]*[{0}])-SUM(ROUND([{4}],0)*[{0}])*SUM(ROUND([{4}],0)*[{0}]))*(SUM(ROUND([{4}],0))*SUM(ROUND([{4}],0)*[{1}]*[{1}])-SUM(ROUND([{4}],0)*[{1}])*SUM(ROUND([{4}],0)*[{1}]))) as [r_{2}{3}]");
            if (!string.IsNullOrEmpty(Wtvar))
            {
                QueryBlock += String.Format(CMQWw, Yvar, Xvar, ShortvarNameX, ShortvarNameY, Wtvar);
            }
            else
            {
                QueryBlock += String.Format(CMQ, Yvar, Xvar, ShortvarNameX, ShortvarNameY);
            }
            // The trailing comma lets consecutive blocks be concatenated into a select list.
            QueryBlock += m_CommaSeparator.ToString();

            return QueryBlock;
        }

    }
}
