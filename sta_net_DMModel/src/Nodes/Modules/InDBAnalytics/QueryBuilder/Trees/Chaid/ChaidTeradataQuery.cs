/*
 * Teradata forms of the CHAID query templates, with double-quoted identifiers. Every literal is
 * cast to VARCHAR(500) and every type value and statistic to FLOAT, so rows joined by UNION ALL
 * share the same column types and widths. The minimum and maximum are named MinValue and MaxValue.
 * Text comparisons use like, as EqualForStringComparison also reports.
 */
using AlreRen.DataMinerNodes.Model.InDBAnalytics;
using AlreRen.DataMinerNodes.Model.Support;
using STATISTICA;

namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.InDBAnalytics.QueryBuilder.Trees.Chaid
{
    public class ChaidTeradataQuery : TeradataQueryBase, IChaidQueries
    {
        public string Query_Max_Char_Lenght
        {
            get
            {
                return "SELECT max(Character_maximum_length) as maxlen FROM INFORMATION_SCHEMA.COLUMNS Where COLUMN_NAME in ({0})";
            }
        }

        public string Query_Distinct_Codes
        {
            get
            {
                // Distinct values of "{0}" cast to nvarchar({1}) and tagged with the column name.
                return "SELECT '{0}' as VarName, cast(Codes as nvarchar({1})) as Codes from (Select distinct \"{0}\" As Codes FROM {2}) sub1 ";
            }
        }

        public string Query_Percentile_SingleLevel
        {
            get
            {
                // Largest value among rows numbered up to totalrows times {1}, with the rest
                // falling back to the minimum; with 8 rows and 0.75 that is rows 1 to 6, giving
                // the sixth smallest.
                return "cast(MAX(CASE WHEN {2}.rownum <= {2}.totalrows * {1} THEN {2}.\"{0}\" ELSE {2}.\"MIN {0}\" END) as nvarchar)";
            }
        }

        public string Query_Percentile_From
        {
            get
            {
                // Alias {2} must be the same one passed to Query_Percentile_SingleLevel.
                return "(SELECT ROW_NUMBER() OVER (ORDER BY \"{0}\") as rownum,(Select COUNT(*) FROM {1}  ) As totalrows,\"{0}\",(SELECT MIN(\"{0}\") as \"MIN {0}\" " +
                        "from {1} ) as \"MIN {0}\" FROM {1}) {2}";
            }
        }

        public string UnionAll
        {
            get
            {
                return " UNION ALL ";
            }
        }

        public string Query_CrossTab_CategoricalPredictor_Regression
        {
            get
            {
                // VAR_SAMP times (n - 1) is the sum of squared deviations, e.g. 2, 4, 6 gives 4 *
                // 2 = 8.
                return "SELECT {0} as NodeId, CAST('{1}' as VARCHAR(500)) as Var1, CAST('{2}' as VARCHAR(500)) as Var2, CAST('{4}' as VARCHAR(500)) as Var2_Level, " +
                "CAST({7} AS FLOAT) as Var2_Type, Sum(1) as CaseCount, CAST (Avg(\"{1}\") AS FLOAT) as Mean, " +
                "CAST(VAR_SAMP(\"{1}\") * (Sum(1) - 1) AS FLOAT) as Variance, CAST(Min(\"{1}\") AS FLOAT) as MinValue, CAST(Max(\"{1}\") AS FLOAT) as MaxValue " +
                "FROM {5} " +
                "where  " +
                "(\"{2}\"='{4}') {6}";
            }
        }

        public string Query_CrossTab_ContinuosPredictor_Regression
        {
            get
            {
                // {7} is the whole predictor condition; the type value moves to {8}.
                return "SELECT {0} as NodeId, CAST('{1}' as VARCHAR(500)) as Var1, CAST('{2}' as VARCHAR(500)) as Var2, CAST('{4}' as VARCHAR(500)) as Var2_Level, " +
                "CAST({8} AS FLOAT) as Var2_Type, Sum(1) as CaseCount, CAST (Avg(\"{1}\") AS FLOAT) as Mean, " +
                "CAST(VAR_SAMP(\"{1}\") * (Sum(1) - 1) AS FLOAT) as Variance, CAST(Min(\"{1}\") AS FLOAT) as MinValue, CAST(Max(\"{1}\") AS FLOAT) as MaxValue " +
                "FROM {5} " +
                "where  " +
                "{7} " +
                "{6}";
            }
        }

        public string Query_CrossTab_CategoricalPredictor_Classification
        {
            get
            {
                // like compares both levels, so % or _ in a level value act as wildcards.
                return "SELECT {0} as NodeId, CAST('{1}' as VARCHAR(500)) as Var1, CAST('{2}' as VARCHAR(500)) as Var2, " +
                "CAST('{3}' as VARCHAR(500)) as Var1_Level, CAST('{4}' as VARCHAR(500)) as Var2_Level, " +
                "CAST({7} AS FLOAT) as Var2_Type, Sum(1) as CaseCount " +
                "FROM {5} " +
                "where " +
                "(\"{1}\" like '{3}' AND \"{2}\" like '{4}') {6}";
            }
        }

        public string Query_CrossTab_ContinuosPredictor_Classification
        {
            get
            {
                return "SELECT {0} as NodeId, CAST('{1}' as VARCHAR(500)) as Var1, CAST('{2}' as VARCHAR(500)) as Var2, " +
                "CAST('{3}' as VARCHAR(500)) as Var1_Level, CAST('{4}' as VARCHAR(500)) as Var2_Level, " +
                "CAST({8} AS FLOAT) as Var2_Type, Sum(1) as CaseCount " +
                "FROM {5} " +
                "where  " +
                "(\"{1}\" like '{3}' AND {7}) {6} ";
            }
        }

        public string MaxValueForInfinity
        {
            get
            {
                // float.MaxValue in G form with invariant culture, written as a bare numeric
                // literal.
                return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:G}", float.MaxValue);
            }
        }

        public override string EqualForStringComparison
        {
            get
            {
                // Text equality in these templates is done with like.
                return " like ";
            }
        }

        public ChaidTeradataQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters) :
           base(pInputData, pParameters)
        { }
    }
}
