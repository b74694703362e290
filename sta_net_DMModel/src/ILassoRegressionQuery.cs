/*
 * Declares the builders of the query text for a lasso regression run in linear, logistic and Cox
 * variants. Each member returns one query string or a list of them, built from the design matrix,
 * counts of variables, predictor indices and coefficient values it is given. The interface extends
 * IDataValidationQuery, so an implementer must also supply that interface's members.
 */
using System.Collections.Generic;

namespace AlreRen.DataMinerNodes.Model
{
    namespace InDBAnalytics
    {
        /// <summary>
        /// Passed to the standardization, X·Y dot product, Y update and gradient builders to choose
        /// which variant of the query they produce.
        /// </summary>
        public enum LassoAnalysisType
        {
            scLinear,
            scLogistic,
            scCox
        }

        public interface ILassoRegressionQuery : InDBAnalytics.IDataValidationQuery
        {
            string GetParentNodeQuery();
            string DropTableQuery();
            List<string> DesignMatrixQuery(int MaxTextVarLen);
            /// <summary>
            /// sDepCodes and SelectedPredictorsCodes default to null, so a caller may leave them
            /// out. ContPredNames is a two-dimensional array of names.
            /// </summary>
            List<string> WriteDesignMatrixtoTempTableQuery(global::STATISTICA.Spreadsheet ssDesignMatrix, string[,] ContPredNames, string[] sDepCodes = null, List<string[]> SelectedPredictorsCodes = null);
            List<string> ScaleWeightQuery();
            List<string> StandardizationQuery(LassoAnalysisType scAnalysisType, bool bIntercept, int nVars);
            List<string> DotProductsofPredictorsQuery(int nVars);
            string DotProductXYQuery(LassoAnalysisType scAnalysisType, int iPredictor);
            List<string> UpdateYQuery(LassoAnalysisType scAnalysisType, int iPredictor, double dVal);
            string GradientQuery(LassoAnalysisType scAnalysisType, int nVars, List<int> vIn);
            string LogisticXVQuery(bool flag, int nVars, List<int> vIn);
            List<string> InitializeLogisticQuery(bool bIntercept);
            string DevianceQuery();
            List<string> LogisticPredictionQuery(double fmin, double fmax, double vmin, int nVars, List<int> vVars, List<double> vCoeffs);
            /// <summary>
            /// Takes intercepts as a list and predictors and coefficients as two-dimensional
            /// arrays, together with a model index iModel. ModelPredictionsQueryLinear has exactly
            /// the same parameter list.
            /// </summary>
            string ModelPredictionsQuery(int iModel, int nVars, List<int> vVars, int[,] vPredictors, List<double> vIntercept, double[,] vCoefficients);
            List<string> MakeLassoLinearStandardizationQuery(bool bIntercept);
            string ModelPredictionsQueryLinear(int iModel, int nVars, List<int> vVars, int[,] vPredictors, List<double> vIntercept, double[,] vCoefficients);

        }
    }
}
