using AlreRen.DataMinerNodes.Model.InDBAnalytics;

namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.InDBAnalytics.QueryBuilder.Trees.Chaid
{
   /// <summary>
   /// Supplies the SQL text templates that build a CHAID tree inside the database.
   /// </summary>
   public interface IChaidQueries
   {
      /// <summary>
      /// Get maximum character lenght of categorical predictors. This returns count of distinct lenght per each column.
      /// </summary>
      string Query_Max_Char_Lenght { get; }

      /// <summary>
      /// Get distinct codes forthe dependent and predictors for chaid. The names of all tables can be found on parameters queries.
      /// </summary>
      string Query_Distinct_Codes { get; }

      /// <summary>
      /// Get Percentile on single level.
      /// </summary>
      string Query_Percentile_SingleLevel { get; }

      /// <summary>
      /// Get percentile on subsequent levels.
      /// </summary>
      string Query_Percentile_From { get; }

      /// <summary>
      /// Combine unique temp tables.
      /// </summary>
      string UnionAll { get; }

      /// <summary>
      /// Get crosstab for categorical dependent and predictors for regression tree.
      /// </summary>
      string Query_CrossTab_CategoricalPredictor_Regression { get; }

      /// <summary>
      /// Get crosstab for continuous or single level predictors for regression tree.
      /// </summary>
      string Query_CrossTab_ContinuosPredictor_Regression { get; }

      /// <summary>
      /// Get crosstab for categorical dependent and predictors for classification tree.
      /// </summary>
      string Query_CrossTab_CategoricalPredictor_Classification { get; }

      /// <summary>
      /// Get crosstab for continuous or single level predictors for classification tree.
      /// </summary>
      string Query_CrossTab_ContinuosPredictor_Classification { get; }

      /// <summary>
      /// Maximum value PERCENT_RANK can get.
      /// </summary>
      string MaxValueForInfinity { get; }

      /// <summary>
      /// Accumulate joins the sub-queries into one statement; otherwise each runs on its own.
      /// </summary>
      EnumQueryRunningOptions QueryRunningOption { get; }

      /// <summary>
      /// Identifier delimiters of the database dialect.
      /// </summary>
      char LDelimiter { get; }
      char RDelimiter { get; }
   }
}
