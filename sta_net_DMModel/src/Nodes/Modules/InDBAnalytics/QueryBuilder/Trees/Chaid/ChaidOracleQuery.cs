/*
 * Oracle forms of the CHAID query templates: identifiers in double quotes, nvarchar2 casts,
 * VARIANCE, and like in place of = for text comparisons, which EqualForStringComparison also
 * reports. Percentiles use a row-numbered derived table and return text through TO_NCHAR.
 */
using AlreRen.DataMinerNodes.Model.InDBAnalytics;
using STATISTICA;

namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.InDBAnalytics.QueryBuilder.Trees.Chaid
{
    public class ChaidOracleQuery : OracleQueryBase, IChaidQueries
    {
        public string Query_Max_Char_Lenght
        {
            get
            {
                // Matches by column name alone across every table in ALL_TAB_COLUMNS, so
                // same-named columns in other tables count too.
                return "SELECT max(CHAR_LENGTH) as maxlen FROM ALL_TAB_COLUMNS Where COLUMN_NAME in ({0})";
            }
        }

        public string Query_Distinct_Codes
        {
            get
            {
                return "SELECT '{0}' as VarName, cast(Codes as nvarchar2({1})) as Codes from (Select distinct \"{0}\" As Codes FROM {2}) sub1 ";
            }
        }

        public string Query_Percentile_SingleLevel
        {
            get
            {
                // The largest value among rows numbered up to totalrows times {1}, with other rows
                // giving the minimum; if no row qualifies, the result is the minimum.
                return "TO_NCHAR(MAX(CASE WHEN {2}.rownum <= {2}.totalrows * {1} THEN {2}.\"{0}\" ELSE {2}.\"MIN {0}\" END))";
            }
        }

        public string Query_Percentile_From
        {
            get
            {
                // Double quotes make "{0}" match the column name exactly, case included.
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
                // VARIANCE is the sample variance and gives 0 for a single row, so such a cell's
                // Variance is 0.
                return "SELECT {0} as NodeId, '{1}' as Var1, '{2}' as Var2, '{4}' as Var2_Level, " +
                "{7} as Var2_Type, Sum(1) as CaseCount, Avg(\"{1}\") as Mean, VARIANCE(\"{1}\") * (Sum(1) - 1) as Variance, Min(\"{1}\") as Minimum, Max(\"{1}\") as Maximum " +
                "FROM {5} " +
                "where  " +
                "(\"{2}\"='{4}') {6}";
            }
        }

        public string Query_CrossTab_ContinuosPredictor_Regression
        {
            get
            {
                return "SELECT {0} as NodeId, '{1}' as Var1, '{2}' as Var2, '{4}' as Var2_Level, " +
                "{8} as Var2_Type, Sum(1) as CaseCount, Avg(\"{1}\") as Mean, VARIANCE(\"{1}\") * (Sum(1) - 1) as Variance, Min(\"{1}\") as Minimum, Max(\"{1}\") as Maximum " +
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
                // With like, a level holding % or _ matches as a pattern; other levels compare as
                // plain equality.
                return "SELECT {0} as NodeId, '{1}' as Var1, '{2}' as Var2," +
                "'{3}' as Var1_Level, '{4}' as Var2_Level, " +
                "{7} as Var2_Type, Sum(1) as CaseCount " +
                "FROM {5} " +
                "where " +
                "(\"{1}\" like '{3}' AND \"{2}\" like '{4}') {6}";
            }
        }

        public string Query_CrossTab_ContinuosPredictor_Classification
        {
            get
            {
                return "SELECT {0} as NodeId, '{1}' as Var1, '{2}' as Var2," +
                "'{3}' as Var1_Level, '{4}' as Var2_Level, " +
                "{8} as Var2_Type, Sum(1) as CaseCount " +
                "FROM {5} " +
                "where  " +
                "(\"{1}\" like '{3}' AND {7}) {6} ";
            }
        }

        public string MaxValueForInfinity
        {
            get
            {
                // Writes float.MaxValue, not double, in G exponent form, removes any spaces, and
                // converts it back in SQL with to_number and an EEEE mask.
                return string.Format(System.Globalization.CultureInfo.InvariantCulture, "to_number(replace('{0:G}',' ',''),'9.99999999999999999999EEEE')", float.MaxValue);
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

        public ChaidOracleQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters) :
           base(pInputData, pParameters)
        { }
    }
}
