/*
 * Builds Teradata SQL text for descriptive statistics over the continuous columns of a parent node
 * query. The constructor first wraps the parent query so that those columns, and the weight column
 * when one is set, pass through a float cast. Both query builders then read from that wrapped
 * query. SimpleStats returns one aggregate query with a column for each variable and statistic.
 * Percentiles returns one UNION with a row per variable, and that row holds all requested
 * percentiles in a single text column. Both methods alias variables as v1, v2, ... in the order of
 * the continuous name list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;

using AInCount = System.Globalization.CultureInfo;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class DescriptiveStatsTeradataQuery : TeradataQueryBase, IDescriptiveStatsQuery, IIBase
    {
        public DescriptiveStatsTeradataQuery(global::STATISTICA.InputDescriptor pInputData, IInDBViewModelParameter pParameters) :
            base(pInputData, pParameters)
        {
            // The weight column is passed as an extra column only when it is set and is not
            // already a continuous column, so the wrapped select never lists it twice.
            ParentNodeQuery = CastSelectedColumnsToFloat(ParentNodeQuery, Parameters.getContVarNamesUsingMeasureTypes(),
                Parameters.WeightVariableName != null && !Parameters.getContVarNamesUsingMeasureTypes().Contains(Parameters.WeightVariableName) ? new String[] { Parameters.WeightVariableName } : null);
        }

        public override List<string> SimpleStats(List<SimpleStatType> SelectedSimpleStats)
        {
            StringBuilder strStats = new StringBuilder(QueryBuildingBlocks.m_Select);
            StringBuilder strSelect = new StringBuilder(QueryBuildingBlocks.m_Select);
            StringBuilder strWhere = new StringBuilder(QueryBuildingBlocks.m_Where);

            // Duplicate statistic types are removed so that no output alias such as v1_Avg is
            // generated twice.
            SelectedSimpleStats = SelectedSimpleStats.Distinct().ToList();

            int ID = 1;

            foreach (string ContVarName in Parameters.getContVarNamesUsingMeasureTypes())
            {
                string ShortVarName = "v" + ID.ToString();
                foreach (SimpleStatType statType in SelectedSimpleStats)
                {
                    strStats.Append(QueryTemplate(statType, ContVarName, ShortVarName));
                    // The outer select picks the aliases back out. For example, continuous columns
                    // a and b with Avg and Max give v1_Avg, v1_Max, v2_Avg and v2_Max.
                    strSelect.Append(String.Format(DelimitIdentifiers("[{0}_{1}]{2}"), ShortVarName, Enum.GetName(typeof(SimpleStatType), statType),
                        QueryBuildingBlocks.m_CommaSeparator));
                }
                // The not-null clauses of all variables are combined, so every statistic is
                // computed only over rows that are complete in every continuous column.
                strWhere.Append(VarNotNullClause(ContVarName));
                ID++;
            }

            StringBuilder strQuery = new StringBuilder(strSelect.ToString().TrimEnd(QueryBuildingBlocks.m_CommaSeparator));
            strQuery.Append(String.Format(QueryBuildingBlocks.m_From,
                BuildQueryWithParentNodeQuery(strStats, strWhere, m_ParentNodeQuery).ToString(), TempTableName()));

            return new List<string> { strQuery.ToString() };
        }

        public List<string> Percentiles(List<double> PercentileBoundaries)
        {
            StringBuilder ListOfQueriesToBeExecuted = new StringBuilder();

            StringBuilder strWhere1 = new StringBuilder();
            // Every variable uses the same row filter. A row with a null in any continuous column
            // is left out of all percentiles, so each variable is ranked over the same rows.
            foreach (string ContVarName in Parameters.getContVarNamesUsingMeasureTypes())
            {
                strWhere1.Append(VarNotNullClause(ContVarName));
            }

            // The longest name sets the VARCHAR width of VarName so that all UNION branches share
            // one column type. First throws when the name list is empty.
            int SizeOfVarName = Parameters.getContVarNamesUsingMeasureTypes().OrderByDescending(s => s.Length).First().Length;

            int Counter = 0;
            foreach (string ContVarName in Parameters.getContVarNamesUsingMeasureTypes())
            {
                ListOfQueriesToBeExecuted.Append(QueryBuildingBlocks.m_Select);
                string newSubTableName = String.Format("sub{0}", Counter.ToString());
                string ShortVarName = "v" + (Counter + 1).ToString();

                for (int i = 0; i < PercentileBoundaries.Count; i++)
                {
                    // The invariant culture keeps a dot as the decimal mark, so the number stays
                    // valid SQL and cannot be confused with a comma separator.
                    string PctValStr = PercentileBoundaries[i].ToString(AInCount.InvariantCulture.NumberFormat);
                    // With k = Round(RowCount*p), the bound 0.5*(k+1+|k-1|) equals max(k,1). MAX
                    // then returns the value at that rank in ascending order, and rows past the
                    // bound contribute the -1.79E+308 floor. For example, RowCount 10 and p 0.3
                    // give k 3, bound 3, and so the third smallest value; p 0 gives bound 1, the
                    // minimum.
                    ListOfQueriesToBeExecuted.Append(String.Format(DelimitIdentifiers("to_char(ROUND(MAX(CASE WHEN {0}.rownum <= 0.5*(Round({0}.RowCount*{1},0)+1+ABS(Round({0}.RowCount*{2},0)-1)) THEN {3}.[{4}] ELSE -1.79E+308 END),6))"),
                            newSubTableName, PctValStr, PctValStr, newSubTableName, ContVarName));

                    if (i < PercentileBoundaries.Count - 1)
                    {
                        // Consecutive percentiles are joined with the separator through ||, giving
                        // one text value per variable.
                        ListOfQueriesToBeExecuted.Append(String.Format(" || '{0}' || ", QueryBuildingBlocks.m_CommaSeparator));
                    }
                }

                // The inner derived table numbers the filtered rows by ascending value with
                // ROW_NUMBER. A scalar subquery over the same filtered parent query attaches the
                // total row count.
                ListOfQueriesToBeExecuted.Append(String.Format(DelimitIdentifiers(" as [{7}_percentiles], cast('{0}' as VARCHAR({6})) [VarName] FROM (SELECT ROW_NUMBER() OVER (ORDER BY [{0}]) as rownum, [{0}], (SELECT COUNT(*) FROM ({1}) {2} WHERE {3}) AS RowCount FROM ({1}){4} WHERE {3}){5} "),
                    ContVarName, m_ParentNodeQuery, "subTab1" + Counter.ToString(), strWhere1.ToString().TrimEnd(m_AndSeparator.ToCharArray()),
                    "subTab2" + Counter.ToString(), newSubTableName, SizeOfVarName, ShortVarName));

                // UNION goes only between branches, never after the last one.
                if (Counter < Parameters.getContVarNamesUsingMeasureTypes().Length - 1)
                {
                    ListOfQueriesToBeExecuted.Append(Environment.NewLine + "union" + Environment.NewLine);
                }
                Counter++;
            }

            return new List<string> { ListOfQueriesToBeExecuted.ToString() };
        }
    }
}
