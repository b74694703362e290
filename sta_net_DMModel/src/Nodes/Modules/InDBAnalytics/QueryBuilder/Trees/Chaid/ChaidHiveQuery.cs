/*
 * Hive forms of the CHAID query templates: composite format strings whose numbered placeholders
 * the caller fills, with columns quoted in backticks. Percentiles come from one percentile_approx
 * call, and Query_Percentile_From throws NotSupportedException. The classification crosstabs are
 * single Sum(CASE ...) column expressions aliased v{0} rather than whole SELECTs, and
 * QueryRunningOption reports Accumulate.
 */
using AlreRen.DataMinerNodes.Model.InDBAnalytics;
using STATISTICA;

namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.InDBAnalytics.QueryBuilder.Trees.Chaid
{

    public class ChaidHiveQuery : HiveQueryBase, IChaidQueries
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
                // {0} is both the VarName literal and the backticked column, {1} the varchar
                // length, {2} the table source.
                return "SELECT '{0}' as VarName, cast(Codes as varchar({1})) as Codes from (Select distinct `{0}` As Codes FROM {2}) sub1 ";
            }
        }

        public string Query_Percentile_SingleLevel
        {
            get
            {
                // {1} lists the fractions, so 0.25, 0.5, 0.75 gives an array of three approximate
                // percentiles of column {0} over {2}.
                return "Select percentile_approx(`{0}`, array({1})) from {2}";
            }
        }

        public string Query_Percentile_From
        {
            get
            {
                throw new System.NotSupportedException();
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
                // Var_Samp times (n - 1) is the sum of squared deviations from the mean: values 1,
                // 2, 3 give 1 * 2 = 2. {3} is not used, and {6} follows the predictor-level
                // condition.
                return "SELECT {0} as NodeId, '{1}' as Var1, '{2}' as Var2, '{4}' as Var2_Level, " +
                "{7} as Var2_Type, Sum(1) as CaseCount, Avg(`{1}`) as Mean, Var_Samp(`{1}`) * (Sum(1) - 1) as Variance, Min(`{1}`) as Minimum, Max(`{1}`) as Maximum " +
                "FROM {5} " +
                "where  " +
                "(`{2}`='{4}') {6}";
            }
        }

        public string Query_CrossTab_ContinuosPredictor_Regression
        {
            get
            {
                // {7} is the whole predictor condition and the type value moves to {8}.
                return "SELECT {0} as NodeId, '{1}' as Var1, '{2}' as Var2, '{4}' as Var2_Level, " +
                "{8} as Var2_Type, Sum(1) as CaseCount, Avg(`{1}`) as Mean, Var_Samp(`{1}`) * (Sum(1) - 1) as Variance, Min(`{1}`) as Minimum, Max(`{1}`) as Maximum " +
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
                return "Sum(Case When(`{1}`='{3}' AND `{2}`='{4}') then 1 else 0 end) as v{0}";
            }
        }

        public string Query_CrossTab_ContinuosPredictor_Classification
        {
            get
            {
                // As above, but {2} is a complete condition, not a column.
                return "Sum(Case When(`{1}`='{3}' AND {2}) then 1 else 0 end) as v{0}";
            }
        }

        public string MaxValueForInfinity
        {
            get
            {
                return System.Double.MaxValue.ToString("r", System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public override EnumQueryRunningOptions QueryRunningOption
        {
            get
            {
                return EnumQueryRunningOptions.Accumulate;
            }
        }

        public ChaidHiveQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters) :
           base(pInputData, pParameters)
        { }
    }
}
