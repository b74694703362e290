using STATISTICA;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlreRen.DataMinerNodes.Model
{
    namespace InDBAnalytics
    {
        /// <summary>
        /// Builds the SQL for an in-database logistic regression. The parameter table must exist
        /// before its update queries run.
        /// </summary>
        public interface ILogisticRegressionQuery : InDBAnalytics.IDataValidationQuery
        {
            string GetParentNodeQuery();
            string DesignMatrixQuery(int MaxTextVarLen);
            /// <summary>
            /// Get the linear regression coefficients
            /// </summary>
            /// <param name="InputSSOneCase">Not the actual data spreadsheet, the spreadsheet with just the first case for the column permutation screen</param>
            /// <param name="Targetvarlevels">Is the target variable dichotomous? If so get the values</param>
            /// <param name="DesignMatrixss">Design Matrix spreadsheet to get the names</param>
            /// <param name="ZeroVarianceContPreds">List of variables with zero variance that are dropped</param>
            /// <param name="SelectedDependentCodes"> Dependent Variable Name</param>
            /// <param name="SelectedPredictorsCodes">Independents</param>
            /// <returns></returns>
            List<string> CreateLogisticRegressionTable(
                Spreadsheet InputSSOneCase,
                Spreadsheet Targetvarlevels,
                Spreadsheet DesignMatrixss,
                string[] ZeroVarianceContPreds,
                string[] SelectedDependentCodes,
                List<string[]> SelectedPredictorsCodes);

            /// <summary>
            /// Creates the query storage table to hold the regression parameters
            /// </summary>
            /// <param name="PredNamesCombined"> Regression predictor names (See DesiginMatrixQuery)</param>
            /// <returns></returns>
            List<string> CreateLogisticParameters(string[,] PredNamesCombined);

            /// <summary>
            /// Prepares queries for regression parameters. Each element in the list of lists represents a chunk of queries.
            /// The first chunk holds the first query which inserts 0-s into the parameters table
            /// The following chunks hold a group queries (of size 10, hardcoded) that update parameters
            /// When using native mode (GenericSQL=false), the queries of any particular chunk are concatenated together with ';' separators prior to running
            /// They are to be run in sequential order
            /// </summary>
            /// <param name="PredNamesCombined"> Regression terms requiring computing the parameters for</param>
            /// <returns>A list containing the queries to run, broken up into processable chunks</returns>
            List<string>[] CreateLogisticParametersQueries(string[,] PredNamesCombined);
            /// <summary>
            /// Estimate the parameters for logistic regression using a the Newton-Raphson algorithm.
            /// This runs the queries created in CreateLogisticParametersQueries untill the convergence maxmimum is reached.
            /// Calls the function LogisticConverged when the queries are completed to tell if convergence is reached and to stop the loop when necessary.
            /// This is separate because Oracle cannot return result tables from inside functions. So we must stay within the node framework to execute and return the coefficient table.
            /// </summary>
            /// <returns>An error message to print if necessary</returns>
            List<string> EstimateLogisticParameters();
            /// <summary>
            /// Withhold back cases predictions
            /// The predict query for the select statement. Removes the 1/(1 + exp(..))
            /// </summary>
            /// <param name="PredNamesCombined">Combined names of predictors &amp; multi-factor's interactions </param>
            /// <param name="coeffArray">Array of the individual fitted coefficients</param>
            /// <returns></returns>
            string Predict(string[,] PredNamesCombined, System.Array coeffArray);
            /// <summary>
            /// Drop the logistic table since its no longer needed
            /// </summary>
            /// <returns>SQL Drop query</returns>
            string DropTable();
        }
    }
}
