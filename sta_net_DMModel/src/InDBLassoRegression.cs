/*
 * Fits lasso, ridge and elastic-net paths for linear or binary logistic regression by sending
 * generated SQL through an ILassoRegressionQuery, so only column summaries, cross products and
 * coefficients are held in memory. ExecuteModelBase takes one of two routes. RunLinearLasso reads
 * means, scales and cross products straight from the source query. Otherwise CreateDesignMatrix
 * writes a dummy-coded table, and RunLasso standardizes it and runs the covariance-update, naive
 * or Newton solver. The m_ fields carry state between these steps, and each solver fills one row
 * per lambda up to m_iLambdaSteps. The back-transformed rows then feed the result sheets, graphs,
 * predictions and PMML.
 */
using Window = System.Windows.Window;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using STATISTICADataMiner;
using STATISTICA;
using System.Windows.Interop;
using System.Globalization;
using SolteNor;
using AlreRen.DataMinerNodes.Model.InDBAnalytics;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression;
using System.Windows;
using System.Text;
using System.Xml;


namespace AlreRen.DataMinerNodes.Model
{
	/// <summary>
	/// COM-registered node whose fields hold one run's state. ExecuteModelBase resets m_iVars and
	/// creates pLassoRegression for each run, and InitializeParameters resets the solver counters.
	/// Most lists are rebuilt by whichever method fills them first, so the order of calls in
	/// ExecuteModelBase matters: standardization, then InitializeParameters, then a solver, then
	/// the back-transform and the output methods.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), ComVisible(true), Guid("c9e2a3a4-3d45-11d4-9ff4-00c04fa0d540")]
	public class InDBLassoRegression : DataMinerModelBase, IModelUnitTesting, IDMNode, ILassoRegressionModel
    {
		// The node's single input, 1 as in the other in-database nodes.
		private enum _input { hi = 1 }

		#region Wrapper method
		/// <summary>
		/// Native flag set to 1 before the batched LassoRegressionHiveQuery loops in
		/// DotProductMatrix and CreateDesignMatrix, and set back to 0 in their finally blocks, so
		/// it is cleared even when a batch throws.
		/// </summary>
		[DllImport("stl_util.dll", CallingConvention = CallingConvention.StdCall)]
		public static extern void _RunningInOptimizedRulesMode(int flag);
		#endregion

         #region Properties
        /// <summary>
        /// Typed view of the base-class _Parameters. Every Specifications and Results read in this
        /// class goes through this cast, which throws InvalidCastException if another view-model
        /// type was stored.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.InDBLassoRegression Parameters
        {
            get
            {
                return (AlreRen.DataMinerNodes.ViewModel.InDBLassoRegression)_Parameters;
            }
            set
            {
                _Parameters = value;
            }
		}
		#endregion

		#region Data members

		//temporary table name
		const string strColName = "colname";
		const string strColCode = "colcode";
		/// <summary>
		/// Statements that create the design-matrix table. CreateDesignMatrix keeps them after
		/// running them so that ExecuteModelBase can drop and recreate the table before computing
		/// predictions; on the RunLinearLasso path the list stays null.
		/// </summary>
		List<string> TmpTableQuery = null;
		
		//members used for writing SQL code for indb environment
		bool m_bDropTable; //Used for the design matrix temp table
		
		/// <summary>
		/// Number of design columns. CreateDesignMatrix leaves it one higher than the predictor
		/// count, and StandardizeLinear or StandardizeLogistic decrements it before any list or
		/// matrix is sized from it; RunLinearLasso sets the exact count directly.
		/// </summary>
		int m_iVars;
		/// <summary>
		/// Case count taken from the first column of the variance query, or from the logistic
		/// initialization query, and printed in the summary header.
		/// </summary>
		int m_iCases;

		string m_sError = string.Empty;
		/// <summary>
		/// The two response codes of a logistic fit. The first is named as the modeled level in
		/// every header, and both are written as the PMML target values.
		/// </summary>
		string m_sDepCode = string.Empty;
		string m_sDepCode2 = string.Empty;

		//Lasso Algorithmic parameters
		int m_iVarsInModel;
		/// <summary>
		/// Coordinate sweeps counted across all lambdas; each solver returns as soon as this passes
		/// NumberOfIterations.
		/// </summary>
		int m_iCurrentIteration;
		/// <summary>
		/// Index of the last stored lambda step. Result loops run from 0 through this value
		/// inclusive, so a path with one step has m_iLambdaSteps 0.
		/// </summary>
		int m_iLambdaSteps;

		//Lasso Algorithmic parameters and not used to create spreadsheets
		double m_dYM;
		/// <summary>
		/// Response scale used to turn lambda and the coefficients back into original units;
		/// logistic fits fix it at 1.
		/// </summary>
		double m_dYS;
		/// <summary>
		/// Current lambda in standardized units. It is carried across steps because every step
		/// after the second multiplies the previous value by the shift.
		/// </summary>
		double m_dLambda;
		/// <summary>
		/// Running fit gain of the linear solvers; each accepted coordinate change adds to it.
		/// </summary>
		double m_dRsqd;
		/// <summary>
		/// Number of continuous predictors. Design indices below this value are continuous columns,
		/// and indices at or above it are dummy columns of categorical predictors.
		/// </summary>
		int m_iContVars;

		//Lasso Algorithmic matrices
		List<string> m_sPredNames;
		List<string> m_sPredCodes;

		/// <summary>
		/// Design index of each variable in the order it entered the active set: slot s holds the
		/// (s+1)-th entrant.
		/// </summary>
		List<int> m_vIA;
		List<int> m_vVarsSequence;
		List<int> m_iDfSequence;

		/// <summary>
		/// For each categorical predictor, the 1-based first and last design columns of its dummy
		/// block. CreateDesignMatrix builds these lists, and GeneratePMMLCode uses them to map a
		/// selected column back to its predictor.
		/// </summary>
		List<int> m_vCatIndexesIn;
		List<int> m_vCatIndexesOut;
		/// <summary>
		/// Number of levels, and so of dummy columns, in each block, kept in the same order as the
		/// two index lists above.
		/// </summary>
		List<int> m_vCatLevels;

		/// <summary>
		/// Two coefficient bounds per variable: slot 2j is the lower bound, applied with Math.Max,
		/// and slot 2j+1 the upper bound, applied with Math.Min.
		/// </summary>
		List<double> m_vLimits;
		/// <summary>
		/// Current standardized coefficients of the linear solvers, indexed by design column.
		/// </summary>
		List<double> m_vA;
		/// <summary>
		/// Read only by CoVarianceUpdateMethod. It first holds the active coefficients before an
		/// active-set pass and then their change over that pass.
		/// </summary>
		List<double> m_vDA;
		List<double> m_vLambdaSequence;
		List<double> m_vInterceptSequence;
		List<double> m_vRsqdSequence;

		/// <summary>
		/// Column means from standardization, indexed by design column; the intercept
		/// back-transform reads them.
		/// </summary>
		List<double> m_vXM;
		/// <summary>
		/// Curvature of each column, used as the divisor in every coordinate update.
		/// </summary>
		List<double> m_vXV;
		/// <summary>
		/// Column scales, indexed by design column once the response entry has been removed.
		/// </summary>
		List<double> m_vXS;
		/// <summary>
		/// Gradient of each column. It starts as the weights row from standardization and is kept
		/// current as coefficients change.
		/// </summary>
		List<double> m_vG;
		/// <summary>
		/// Penalty factor of each column, normalized by InitializeParameters2 so that the factors
		/// sum to m_iVars.
		/// </summary>
		List<double> m_vPenalties;
		/// <summary>
		/// For each lambda row, the design indices of the active set in entry order; column m here
		/// pairs with column m of m_vCoefficients.
		/// </summary>
		int[,] m_vPredictorsSeq;
		double[,] m_vCoefficients;

		/// <summary>
		/// Symmetric cross-product matrix of the standardized columns, with m_vXV on the diagonal.
		/// CoVarianceUpdateMethod builds it only when the field is null, so RunLinearLasso fills it
		/// beforehand; both callers set it back to null after solving so that the next run rebuilds
		/// it.
		/// </summary>
		double[,] dParResids;

		//Categorical predictor levels of the design matrix
		private char[] DelimitersToTrim = new char[] { '\"', '`' };
		/// <summary>
		/// One row per dummy column: [0] the level code, [1] X followed by the column's 1-based
		/// design index, and [2] the predictor name with quotes and backticks trimmed.
		/// </summary>
		string [,] ContPredNames2;

		#endregion

		#region Initialization
		/// <summary>
		/// Query builder for the connected database, created for each run in ExecuteModelBase. Its
		/// concrete type also selects batching (LassoRegressionHiveQuery) and the reciprocal case
		/// count (LassoRegressionTeradataQuery).
		/// </summary>
		ILassoRegressionQuery pLassoRegression = null;
        
		//GUID MUST match the CLSID GUID used in the registration file. 
		public string CLSID { get { return "{c9e2a3a4-3d45-11d4-9ff4-00c04fa0d540}"; } }
        
		//Make sure the right parameteres are mapped over
		public override ViewModelMainBase NewParameters
		{
			get { return new AlreRen.DataMinerNodes.ViewModel.InDBLassoRegression(); }
		}

		#endregion

		#region Analysis functions
	
		/// <summary>
		/// Returns |a| with the sign of b, where a b of zero counts as positive: sign(3, -0.2) is
		/// -3 and sign(-3, 0) is 3. The solvers use it to give a soft-thresholded magnitude the
		/// sign of z.
		/// </summary>
		private double sign(double a, double b)
		{
			return b >= 0 ? Math.Abs(a) : -Math.Abs(a);
		}

		/// <summary>
		/// Resets the solver counters and lambda, then sizes all per-lambda storage. It has to run
		/// after standardization, because InitializeParameters2 reads the decremented m_iVars as
		/// well as m_vXS and m_dYS.
		/// </summary>
		private void InitializeParameters()
		{
			m_iVarsInModel = 0;
			m_iCurrentIteration = 0;
			m_iLambdaSteps = 0;

			m_dLambda = 0.0;
			m_dRsqd = 0.0;
			InitializeParameters2();
		}

		/// <summary>
		/// Builds the penalty factors, the coefficient bounds and the per-lambda arrays. Penalties
		/// are clipped at 0 and scaled to sum to m_iVars, so factors 1 and 3 with two variables
		/// become 0.5 and 1.5. In the two matrices, rows are lambda steps and columns are positions
		/// in entry order.
		/// </summary>
		private void InitializeParameters2()
		{

			try
			{
				// A user list is used only when it has more than one entry; otherwise every
				// predictor gets a penalty of 1. The loops below index it up to m_iVars, so a user
				// list shorter than that is filled up with penalties of 1.
				if (Parameters.Specifications.UserDefinedPenaltyValues != null
					&& Parameters.Specifications.UserDefinedPenaltyValues.Length > 1)
				{
					m_vPenalties = Parameters.Specifications.UserDefinedPenaltyValues.ToList<double>();
					while (m_vPenalties.Count < m_iVars)
					{
						m_vPenalties.Add(1.0);
					}
				}
				else
				{
					m_vPenalties = new List<double>(Enumerable.Repeat<double>(1.0, m_iVars));
				}

				// dMaxPenalty collects the sum of the clipped penalties; dividing m_iVars by this
				// sum is what makes the scaled factors add up to m_iVars.
				double dMaxPenalty = 0.0;
				for (int i = 0; i < m_iVars; i++)
				{
					if (0.0 > m_vPenalties[i])
					{
						m_vPenalties[i] = 0.0;
					}

					dMaxPenalty += m_vPenalties[i];
				}

				for (int i = 0; i < m_iVars; i++)
				{
					m_vPenalties[i] *= ((double)m_iVars) / dMaxPenalty;
				}

				m_vIA = new List<int>(Enumerable.Repeat<int>(0, m_iVars));
				m_vA = new List<double>(Enumerable.Repeat<double>(0.0, m_iVars));
				m_vDA = new List<double>(Enumerable.Repeat<double>(0.0, m_iVars));

				//Taken as unrestricted for now
				m_vLimits = new List<double>(Enumerable.Repeat<double>(9.9e35 / m_dYS, 2 * m_iVars));

				// In m_vLimits[i++] *= Math.Pow(-1, i) the index is read before the increment but
				// the power after it, so slot 2j is multiplied by -1 and slot 2j+1 by +1. With
				// m_dYS 2 and m_vXS[j] 4 the pair becomes [-1.98e36, 1.98e36].
				for (int i = 0, j = 0; i < m_vLimits.Count; )
				{
					m_vLimits[i++] *= Math.Pow(-1, i) * m_vXS[j]; //change in eta_j wrt eta_i
					m_vLimits[i++] *= Math.Pow(-1, i) * m_vXS[j]; //change in eta_j wrt eta_i
					j++;
				}
				//Numeric vector storing the degrees of freedom for each lambda
				m_iDfSequence = new List<int>(Enumerable.Repeat<int>(0, Parameters.Specifications.NumberOfLambdas));
				//Integer vector storing the number of variables in the active set at each step, length nlam
				m_vVarsSequence = new List<int>(Enumerable.Repeat<int>(0, Parameters.Specifications.NumberOfLambdas));
				//Numeric vector storing the Lambda value at each step	
				m_vLambdaSequence = new List<double>(Enumerable.Repeat<double>(0.0, Parameters.Specifications.NumberOfLambdas));
				//Numeric vector storing the intercept value at each step, length nlam
				m_vInterceptSequence = new List<double>(Enumerable.Repeat<double>(0.0, Parameters.Specifications.NumberOfLambdas));
				//Numeric vector storing the R^2 at each step
				m_vRsqdSequence = new List<double>(Enumerable.Repeat<double>(0.0, Parameters.Specifications.NumberOfLambdas));
				//Stores indices of variables occuring in selected predictors
				m_vPredictorsSeq = new int[Parameters.Specifications.NumberOfLambdas, m_iVars];
				//Stores regression coefficients at each step, matrix ordered by column
				m_vCoefficients = new double[Parameters.Specifications.NumberOfLambdas, m_iVars];
			}
			catch
			{
				// Any failure in this block, including an index past the end of m_vXS, is reported
				// as the out-of-memory message.
				throw new Exception(ErrorMessages.ERROR_OUTOFMEMORY) ;
			}
		}

		/// <summary>
		/// Standardizes the design table in the database and pulls the summaries back. The
		/// statements from StandardizationQuery run in order, and numbers read from one result row
		/// are written into placeholders of a later statement before that statement runs. With an
		/// intercept, means and then scales are read, response first, and the weights row becomes
		/// m_vG. Without one, each column's scale is the square root of one query's value minus
		/// another's, the response scale is the first entry, and m_vXV is 1 plus the first value
		/// over the squared scale.
		/// </summary>
		private void StandardizeLinear(InputDescriptor pInputData)
		{
			// m_iVars will come in as number of predictor columns + 1
			m_iVars--;

			try
			{

				// Both branches read sCov[0] through sCov[4] by index, so StandardizationQuery
				// must return at least five statements.
				List<string> sCov = pLassoRegression.StandardizationQuery(LassoAnalysisType.scLinear, Parameters.Specifications.IncludeIntercept, m_iVars);

				Spreadsheet outputmeans = null, outputvariance = null, outputWts = null;
				if (Parameters.Specifications.IncludeIntercept)
				{
					try
					{
						string query = sCov[0];
						outputmeans = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, true, 0, Resource.ID_LASSO_STANDARDIZEMATRIX) as Spreadsheet; //GetColumnMeans
						m_dYM = outputmeans.get_Value(1, 1);
						// Invariant "G" formatting always uses a point as the decimal separator,
						// so 2.5 is written as 2.5 even where the current culture would write 2,5.
						sCov[1] = sCov[1].Replace("[vy]", m_dYM.ToString("G", CultureInfo.InvariantCulture));
						// Column 1 is the response, so predictor k (1-based) is read from column
						// k+1 and replaces [vk]. Because of the closing bracket, [v1] never
						// matches inside [v10].
						for (int i = 2; i <= m_iVars + 1; ++i)
						{
							m_vXM.Add(outputmeans.get_Value(1, i));
							sCov[1] = sCov[1].Replace(string.Format("[v{0}]", i - 1), m_vXM[i - 2].ToString("G", CultureInfo.InvariantCulture));
						}
						query = sCov[1];
						pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, false, 0, Resource.ID_LASSO_STANDARDIZEMATRIX); // Temporary table - centerMatrix

						query = sCov[2];
						outputvariance = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, true, 0, Resource.ID_LASSO_STANDARDIZEMATRIX) as Spreadsheet;
						m_dYS = outputvariance.get_Value(1, 1);
						sCov[3] = sCov[3].Replace("[vy]", m_dYS.ToString("G", CultureInfo.InvariantCulture));

						for (int i = 2; i <= m_iVars + 1; ++i)
						{
							m_vXS.Add(outputvariance.get_Value(1, i));
							// A zero scale is written into the statement as 1.0 so the scaling
							// statement never divides by zero, while m_vXS itself keeps the 0.
							if (0.0 != m_vXS[i - 2])
							{
								sCov[3] = sCov[3].Replace(string.Format("[v{0}]", i - 1), m_vXS[i - 2].ToString("G", CultureInfo.InvariantCulture));
							}
							else
							{
								sCov[3] = sCov[3].Replace(string.Format("[v{0}]", i - 1), "1.0");
							}
						}
						query = sCov[3];
						pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, false, 0, Resource.ID_LASSO_STANDARDIZEMATRIX); // Temporary table - scaleMatrix

						//Compute weights after scaling the columns
						query = sCov[4];
						outputWts = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, true, 0, Resource.ID_LASSO_STANDARDIZEMATRIX) as Spreadsheet;
						for (int i = 1; i <= m_iVars; ++i)
						{
							m_vG.Add(outputWts.get_Value(1, i));
						}

					}
					catch
					{
						throw;
					}
					finally
					{
						// Runs on success and on failure, so the COM spreadsheets are released
						// either way.
						Marshal.FinalReleaseComObject(outputmeans);
						Marshal.FinalReleaseComObject(outputvariance);
						Marshal.FinalReleaseComObject(outputWts);
						outputmeans = null;
						outputvariance = null;
						outputWts = null;
					}

					// In this branch every column has been centered and scaled, and every diagonal
					// entry used by the solvers is set to 1.
					m_vXV = new List<double>(Enumerable.Repeat<double>(1.0, m_iVars));
				}
				else
				{
					m_vXV = new List<double>();

					try
					{
						List<double> outputsum = new List<double>();
						string query = sCov[0];
						pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, false, 0, Resource.ID_LASSO_STANDARDIZEMATRIX); // Temporary table - centerMatrix squared

						query = sCov[1];
						outputmeans = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, true, 0, Resource.ID_LASSO_STANDARDIZEMATRIX) as Spreadsheet;
						// outputsum holds m_iVars+1 values with the response first, so list index
						// k belongs to predictor k.
						for (int i = 1; i <= m_iVars + 1; ++i)
						{
							outputsum.Add(outputmeans.get_Value(1, i));
						}
						query = sCov[2];
						outputvariance = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, true, 0, Resource.ID_LASSO_STANDARDIZEMATRIX) as Spreadsheet;
						for (int i = 1; i <= m_iVars + 1; ++i)
						{
							m_vXS.Add(Math.Sqrt(outputvariance.get_Value(1, i) - outputsum[i - 1]));
						}
						// Here m_vXS still starts with the response entry. The response scale is
						// therefore entry 0, and predictor k uses m_vXS[k], one place later than
						// in the intercept branch.
						m_dYS = m_vXS[0];
						sCov[3] = sCov[3].Replace("[vy]", m_dYS.ToString("G", CultureInfo.InvariantCulture));
						for (int i = 2; i <= m_iVars + 1; ++i)
						{
							if (0.0 != m_vXS[i - 1])
							{
								sCov[3] = sCov[3].Replace(string.Format("[v{0}]", i - 1), m_vXS[i - 1].ToString("G", CultureInfo.InvariantCulture));
							}
							else
							{
								sCov[3] = sCov[3].Replace(string.Format("[v{0}]", i - 1), "1.0");
							}

						}
						query = sCov[3];
						pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, false, 0, Resource.ID_LASSO_STANDARDIZEMATRIX); // Temporary table - scaleMatrix

						//Compute weights after scaling the columns
						query = sCov[4];
						outputWts = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, true, 0, Resource.ID_LASSO_STANDARDIZEMATRIX) as Spreadsheet;
						for (int i = 1; i <= m_iVars; ++i)
						{
							// Example: a first value of 2 and a scale of 2 give 1 + 2/4 = 1.5.
							// Under NaiveMethod the weights are stored as absolute values, and
							// that method's strong-rule tests compare them directly against
							// thresholds.
							m_vXV.Add(1.0 + outputsum[i] / (m_vXS[i] * m_vXS[i]));
							if (Parameters.Specifications.NaiveMethod)
							{
								m_vG.Add(Math.Abs((double)outputWts.get_Value(1, i)));
							}
							else
							{
								m_vG.Add(outputWts.get_Value(1, i));
							}
						}
						//These are the original column standard deviations of X
						m_vXS.RemoveAt(0);
					}
					catch
					{
						throw;
					}
					finally
					{
						Marshal.FinalReleaseComObject(outputmeans);
						Marshal.FinalReleaseComObject(outputvariance);
						Marshal.FinalReleaseComObject(outputWts);
						outputmeans = null;
						outputvariance = null;
						outputWts = null;
					}
				}
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// The logistic version never centers the response: m_dYS is fixed at 1. Without an
		/// intercept only scaling is applied, using the first query's values as the scales.
		/// </summary>
		private void StandardizeLogistic(InputDescriptor pInputData)
		{
			m_iVars--;
			// Starts at zero; NewtonsMethod writes the curvatures here under either Newton option.
			m_vXV = new List<double>(Enumerable.Repeat<double>(0.0, m_iVars));
			try
			{
				List<string> cov = pLassoRegression.StandardizationQuery(LassoAnalysisType.scLogistic, Parameters.Specifications.IncludeIntercept, m_iVars);

				string query = cov[0];
				Spreadsheet outputmeans = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, true, 0, Resource.ID_LASSO_STANDARDIZEMATRIX) as Spreadsheet;
				// Logistic fits never rescale the response, so lambda and the coefficients are
				// back-transformed with a factor of 1.
				m_dYS = 1.0;
				if (Parameters.Specifications.IncludeIntercept)
				{
					Spreadsheet outputvariance = null;
					try
					{
						// Unlike the linear version, column k here is predictor k, because this
						// first query returns no response column.
						for (int i = 1; i <= m_iVars; ++i)
						{
							m_vXM.Add(outputmeans.get_Value(1, i));
							cov[1] = cov[1].Replace(string.Format("[v{0}]", i), m_vXM[i - 1].ToString("G", CultureInfo.InvariantCulture));
						}
						query = cov[1];
						pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, false, 0, Resource.ID_LASSO_STANDARDIZEMATRIX); // Temporary table - centerMatrix

						query = cov[2];
						outputvariance = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, true, 0, Resource.ID_LASSO_STANDARDIZEMATRIX) as Spreadsheet;
						for (int i = 1; i <= m_iVars; ++i)
						{
							m_vXS.Add(outputvariance.get_Value(1, i));
							if (0.0 != m_vXS[i - 1])
							{
								cov[3] = cov[3].Replace(string.Format("[v{0}]", i), m_vXS[i - 1].ToString("G",CultureInfo.InvariantCulture));
							}
							else
							{
								cov[3] = cov[3].Replace(string.Format("[v{0}]", i), "1.0");
							}
						}

						query = cov[3];
						pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, false, 0, Resource.ID_LASSO_STANDARDIZEMATRIX); // Temporary table - scaleMatrix

					}
					catch
					{
						throw;
					}
					finally
					{
						Marshal.FinalReleaseComObject(outputmeans);
						Marshal.FinalReleaseComObject(outputvariance);
						outputmeans = null;
						outputvariance = null;
					}
				}
				else
				{
					try
					{
						// Without an intercept the first query's values are the scales themselves,
						// and only a scaling statement is run.
						for (int i = 1; i <= m_iVars; ++i)
						{
							m_vXS.Add(outputmeans.get_Value(1, i));
							if (0.0 != m_vXS[i - 1])
							{
								cov[1] = cov[1].Replace(string.Format("[v{0}]", i), m_vXS[i - 1].ToString("G", CultureInfo.InvariantCulture));
							}
							else
							{
								cov[1] = cov[1].Replace(string.Format("[v{0}]", i), "1.0");
							}
						}
						query = cov[1];
						pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, false, 0, Resource.ID_LASSO_STANDARDIZEMATRIX); // Temporary table - scaleMatrix

					}
					catch
					{
						throw;
					}
					finally
					{
						Marshal.FinalReleaseComObject(outputmeans);
						outputmeans = null;
					}
				}

			}
			catch
			{
				throw;
			}
		}


		/// <summary>
		/// Coordinate descent over a decreasing grid of lambdas, using the in-memory cross
		/// products. A change da in coordinate j updates each gradient entry k by
		/// dParResids[j,k]*da, so no database pass is needed inside the loops. For each lambda,
		/// full sweeps alternate with repeated active-set passes until a full sweep changes nothing
		/// by more than epsilon. Row i of the result arrays is then stored and the stopping rules
		/// are checked.
		/// </summary>
		private void CoVarianceUpdateMethod(InputDescriptor pInputData)
		{
			//Used to determine if a feature was ever in the model
			List<int> inmodel = new List<int>(Enumerable.Repeat<int>(0, m_iVars));

			int started, inner_violations, first_check, niters = Parameters.Specifications.NumberOfLambdas;
			double c, z, xtx, da, l1penalty, shift, details, first_da_check;
			// ConvergenceThreshold is an exponent: 6 gives an epsilon of 1e-6.
			double epsilon = System.Math.Pow(10, (-Parameters.Specifications.ConvergenceThreshold));

			try
			{
				// The matrix is built here only when RunLinearLasso has not already filled it.
				if (null == dParResids)
				{
					dParResids = new double[m_iVars, m_iVars];
					Spreadsheet tmpss = DotProductMatrix(pInputData);
					// The transposed sheet lists the upper triangle row by row, and l walks its
					// rows: for three variables, rows 1, 2 and 3 hold the pairs (0,1), (0,2) and
					// (1,2).
					for (int i = 0, l = 1; i < m_iVars; ++i)
					{
						dParResids[i, i] = m_vXV[i];
						for (int k = i + 1; k < m_iVars; ++k)
						{
							dParResids[i, k] = tmpss.get_Value(l++, 1);
							dParResids[k, i] = dParResids[i, k];
						}
					}
					tmpss = null;
				}

				// establish the grid of lambda values
				l1penalty = Parameters.Specifications.AlphaValue;
				if (1 < niters)
				{
					// Ratio between steps, so that lambda falls geometrically to LambdaRatio
					// (floored at 1e-6) times its first real value over niters steps. LambdaRatio
					// 0.01 with niters 100 gives shift = 0.01^(1/99) ≈ 0.9545.
					shift = Math.Pow(Math.Max(1e-6, Parameters.Specifications.LambdaRatio), 1.0 / ((double)niters - 1.0));
				}
				else
				{
					shift = 0.0;
				}
				started = 0;
				m_dRsqd = 0.0;
				// The stopping rules below are not applied before step first_check, which is at
				// most 5.
				first_check = Math.Min(5, niters);
				// use convex lambda sequence from largest to smallest
				for (int i = 0; i < niters; ++i)
				{
					// Step 0 uses 9.9e35, so with a positive alpha and penalty every soft
					// threshold fails and an all-zero row is stored. Step 1 sets lambda to shift *
					// max(|g_j| / p_j) / max(alpha, 1e-3), and later steps multiply by shift.
					// Example: a maximum of 0.8, alpha 0.5 and shift 0.95 give 1.52.
					if (1 < i)
					{
						m_dLambda *= shift;
					}
					else if (i != 0)
					{
						m_dLambda = 0.0;
						for (int j = 0; j < m_iVars; j++)
						{
							if (m_vPenalties[j] > 0)
							{
								m_dLambda = Math.Max(m_dLambda, Math.Abs(m_vG[j]) / m_vPenalties[j]);
							}
						}

						m_dLambda *= shift / Math.Max(l1penalty,1e-3);
					}
					else
					{
						m_dLambda = 9.9e35;
					}

					// Gain at the start of this lambda, compared at the end for the small-gain
					// stop.
					details = m_dRsqd;

					inner_violations = 1;

					while (true)
					{
						// The full sweep is skipped only when started and inner_violations are
						// both 1, which happens on the first pass of each lambda after the first
						// one. Those lambdas therefore begin with active-set passes, and every
						// later pass begins with a full sweep.
						if (0 == (started * inner_violations))
						{
							++m_iCurrentIteration;

							first_da_check = 0.0;

							for (int j = 0; j < m_iVars; ++j)
							{
								c = m_vA[j];
								z = m_vG[j] + c * m_vXV[j];
								// Soft threshold: z is the correlation with the partial residual,
								// and xtx is |z| minus the L1 part of the penalty. Example: z 0.9,
								// penalty 1, lambda 0.5 and alpha 0.5 give xtx 0.65 and a
								// coefficient of 0.65 / (1 + 0.25) = 0.52.
								xtx = Math.Abs(z) - m_vPenalties[j] * m_dLambda * l1penalty;
								m_vA[j] = 0.0;
								if (0.0 < xtx)
								{

									double uj = System.Math.Min(m_vLimits[j*2+1], sign(xtx, z) / (m_vXV[j]
										+ m_vPenalties[j] * m_dLambda * (1.0 - l1penalty)));  /* uj: minimum on p.1055 */

									m_vA[j] = System.Math.Max(m_vLimits[j*2], uj);
								}
								da = m_vA[j] - c;
								// Any change is accepted when alpha is 0; otherwise only a change
								// larger than 1e-15 is accepted.
								if (0.0 == l1penalty || 1.0e-15 < Math.Abs(da))
								{
									// On its first change a variable gets its 1-based entry number
									// in inmodel and is appended to m_vIA.
									if (0 == inmodel[j])
									{
										++m_iVarsInModel;
										if (m_iVarsInModel > m_iVars)
										{
											continue;
										}
										inmodel[j] = m_iVarsInModel;
										m_vIA[m_iVarsInModel - 1] = j;
									}
									// Adds the drop in residual sum of squares. With g 0.4, da 0.4
									// and xv 1 this is 0.4 * (0.8 - 0.4) = 0.16. It must use m_vG
									// before the loop below updates it.
									m_dRsqd += da *(2.0*m_vG[j] - da * m_vXV[j]);

									first_da_check = Math.Max(m_vXV[j] * da * da, first_da_check);

									for (int k = 0; k < m_iVars; ++k)
									{
										// Updates every gradient, including j itself through the
										// diagonal m_vXV[j].
										m_vG[k] -= dParResids[j,k] * da;
									}
									// The iteration cap returns mid-lambda, so m_iLambdaSteps
									// keeps the last completed step.
									if (m_iCurrentIteration > Parameters.Specifications.NumberOfIterations) { return; }
								}	
							}

							if (first_da_check<epsilon)
							{
								break;
							}
							if (m_iVarsInModel > m_iVars)
							{
								return;
							}
							if (m_iCurrentIteration > Parameters.Specifications.NumberOfIterations) { return; }
						}

						started = 1;
						// Snapshot of the active coefficients, so that their total change over the
						// active-set passes can be taken afterwards.
						for (int s = 0; s < m_iVarsInModel; ++s)
						{
							m_vDA[s] = m_vA[m_vIA[s]];
						}

						do
						{
							++m_iCurrentIteration;

							first_da_check = 0.0;
							for (int p = 0; p < m_iVarsInModel; ++p)
							{
								int n = m_vIA[p];
								c = m_vA[n];
								z = m_vG[n] + c*m_vXV[n];
								xtx = Math.Abs(z) - m_vPenalties[n] * m_dLambda * l1penalty;
								m_vA[n] = 0.0;
								if (0.0 < xtx)
								{

									double uj = System.Math.Min(
										m_vLimits[n * 2 + 1], 
										sign(xtx, z) / (m_vXV[n] + m_vPenalties[n] * m_dLambda * (1.0 - l1penalty)));  
									m_vA[n] = System.Math.Max(m_vLimits[n * 2], uj);
								}
								da = m_vA[n] - c;
								if (0.0 == l1penalty || 1.0e-15 < Math.Abs(da))
								{
									m_dRsqd += da*(2.0*m_vG[n]-da*m_vXV[n]);
									first_da_check = Math.Max(m_vXV[n] * da * da, first_da_check);
									for (int k = 0; k < m_iVarsInModel; ++k)
									{
										// Only active gradients are kept current inside these
										// passes; the others are brought up to date after the
										// loop.
										m_vG[m_vIA[k]] -= dParResids[m_vIA[k],n] * da;
									}
								}
							}
							if (m_iCurrentIteration > Parameters.Specifications.NumberOfIterations) { return; }
						} while (first_da_check > epsilon);
						if (m_iCurrentIteration > Parameters.Specifications.NumberOfIterations && first_da_check > epsilon)
						{
							return;
						}
						for (int s = 0; s < m_iVarsInModel; ++s)
						{
							m_vDA[s] = m_vA[m_vIA[s]] - m_vDA[s];
						}
						//Strong rule checks
						for (int r = 0; r < m_iVars; ++r)
						{
							if (0 == inmodel[r])
							{
								for (int s = 0; s < m_iVarsInModel; ++s)
								{
									// Applies the summed active changes to the gradients of
									// variables that have never entered, so the next full sweep
									// starts from current values.
									m_vG[r] -= m_vDA[s] * dParResids[m_vIA[s], r];
								}
							}
						}
						// Clearing the flag makes the next iteration begin with a full sweep,
						// which is the only place this loop can break.
						inner_violations = 0;
					}	
					if (m_iVarsInModel > m_iVars)
					{
						return;
					}
					// Stores row i in entry order. Variables that have entered and later returned
					// to zero stay listed with a coefficient of 0.
					if (0 < m_iVarsInModel)
					{
						//Compute betahat
						for (int m = 0; m < m_iVarsInModel; ++m)
						{
							m_vCoefficients[i, m] = m_vA[m_vIA[m]];
						}
					}
					//Compute list of predictors
					for (int m = 0; m < m_iVarsInModel; ++m)
					{
						m_vPredictorsSeq[i, m] = m_vIA[m];
					}
					//Compute number of predictors
					m_vVarsSequence[i] = m_iVarsInModel;
					//Compute Rsqd
					m_vRsqdSequence[i] = m_dRsqd;

					// record the number of lambda iterations completed
					m_iLambdaSteps = i;

					//Calculate Lambda values
					m_vLambdaSequence[i] = m_dLambda;
					int nTmpDf = 0;
					for (int m = 0; m < m_iVarsInModel; ++m)
					{
						// Degrees of freedom count only the nonzero coefficients of the row.
						if (0.0 != m_vCoefficients[i,m])
						{
							++nTmpDf;
						}
					}
					m_iDfSequence[i] = nTmpDf;

					// From step first_check on, the path stops when the nonzero count exceeds
					// MaxNoOfVariablesInLargestModel, when the gain falls below 1e-5 of the total
					// (0.5 to 0.500004 stops), or when the gain passes 0.9999.
					if ((i > first_check-1) && ((nTmpDf > Parameters.Specifications.MaxNoOfVariablesInLargestModel) 
						|| ((m_dRsqd - details) < 1e-5*m_dRsqd) || (m_dRsqd > 0.9999)))
					{
						break;
					}
				} //end lambda for loop
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Same lambda grid as CoVarianceUpdateMethod, but without cross products. Each
		/// coordinate's correlation comes from a DotProductXYQuery against the residual column, and
		/// each accepted change is written back with UpdateYQuery so the residuals stay current.
		/// Strong-rule flags limit full sweeps to flagged variables. After a sweep converges,
		/// GradientQuery checks the unflagged variables; those above lambda*alpha*penalty are
		/// flagged and sweeping resumes until none remain.
		/// </summary>
		private void NaiveMethod(InputDescriptor pInputData)
		{
			//Used to determine if a feature was ever in the model
			List<int> inmodel = new List<int>(Enumerable.Repeat<int>(0, m_iVars));
			//Violation flags for the strong rules in feature space
			List<int> violations = new List<int>(Enumerable.Repeat<int>(0, m_iVars));

			int l, niters, s, started;
			double c, z, u, da, l1penalty, shift, check;
			double lldiff, lstart = 0, xtx = 0.0;
			double thr = System.Math.Pow(10, (-Parameters.Specifications.ConvergenceThreshold));
			bool linear_stop, full_stop;


			try
			{
				niters = Parameters.Specifications.NumberOfLambdas;			
				l1penalty = Parameters.Specifications.AlphaValue;
				if (1 < niters)
				{
					shift = Math.Pow(Math.Max(1e-6, Parameters.Specifications.LambdaRatio), 1.0 / ((double)niters - 1));
				}
				else
				{
					shift = 0.0;
				}
				started = 0;
				m_dRsqd = 0.0;
				l = Math.Min(5, niters);

				// use convex lambda sequence from largest to smallest
				for (int i = 0; i < niters; ++i)
				{
					// lstart keeps the previous lambda for the strong rule; step 1 replaces it
					// with the unscaled maximum.
					lstart = m_dLambda;
					if (1 < i)
					{
						m_dLambda *= shift;
					}
					else if (i != 0)
					{
						lstart = 0.0;
						for (int j = 0; j < m_iVars; j++)
						{
							if (m_vPenalties[j] > 0)
							{
								lstart = Math.Max(lstart, Math.Abs(m_vG[j]) / m_vPenalties[j]);
							}
						}
						lstart /= Math.Max(l1penalty, 1e-3);
						m_dLambda = shift * lstart;
					}
					else
					{
						m_dLambda = 9.9e35;
					}
					check = m_dRsqd;
					s = 1;

					for (int j = 0; j < m_iVars; ++j)
					{
						// Strong rule: j is flagged when g_j > (2λ − λprev)·α·p_j. With λprev 1, λ
						// 0.9, α 1 and p 1 the threshold is 0.8, so g 0.85 is flagged. m_vG holds
						// absolute values on this path.
						if (1 != violations[j]
							&& m_vG[j] > (2.0 * m_dLambda - lstart) * l1penalty * m_vPenalties[j])
						{
							violations[j] = 1;
						}
					}

					// full_stop is set only when the gradient check finds no new violation. If the
					// iteration cap ends the loop first, the method returns without storing this
					// lambda.
					full_stop = false;
					do
					{
						// As in the covariance method, the first lambda starts with a full sweep
						// and later lambdas start with active-set passes, because s and started
						// are both 1 there.
						if (0 == (started * s))
						{
							++m_iCurrentIteration;
							//Largest change of the loss function in this sweep
							lldiff = 0.0;
							// middle loop cycles coordate-wise, strong-set only
							for (int j = 0; j < m_iVars; ++j)
							{
								//Strong rules check

								if (0 != violations[j])
								{
									xtx = 0.0;
									// Each flagged variable costs one query per sweep; the
									// returned value is the column's dot product with the current
									// residual.
									Spreadsheet outputmatrx = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(pLassoRegression.DotProductXYQuery(LassoAnalysisType.scLinear, j + 1),
										true, 0, Resource.ID_LASSO_DOTPRODUCT) as Spreadsheet; //Compute Dot Product, is actually X*Y*
									try
									{
										xtx = outputmatrx.get_Value(1,1);
									}
									catch
									{
										throw;
									}
									finally
									{
										Marshal.ReleaseComObject(outputmatrx);
										outputmatrx = null;
									}
									// m_vA[j] stores the original value for da, justification on p.1055
									c = m_vA[j];
									z = xtx + c * m_vXV[j];
									u = Math.Abs(z) - m_vPenalties[j] * m_dLambda * l1penalty;
									m_vA[j] = 0.0;
									if (0.0 < u)
									{
										 //Soft Thresholding
										double uj = System.Math.Min(m_vLimits[j * 2 + 1], sign(u, z) / (m_vXV[j]
										+ m_vPenalties[j] * m_dLambda * (1.0 - l1penalty)));  /* uj: minimum on p.1055 */
										m_vA[j] = System.Math.Max(m_vLimits[j * 2], uj);
									}
									da = m_vA[j] - c;
									if (l1penalty == 0.0 || 1.0e-15 < Math.Abs(da))
									{
										if (0 == inmodel[j])
										{
											++m_iVarsInModel;
											if (m_iVarsInModel > m_iVars)
											{
												continue;
											}
											inmodel[j] = m_iVarsInModel;
											m_vIA[m_iVarsInModel - 1] = j;
										}
										
										// Uses xtx as read before this change; the residual column
										// is updated in the database right after.
										m_dRsqd += da * (2.0 * xtx - da * m_vXV[j]);

										lldiff = Math.Max(m_vXV[j] * da * da, lldiff);
										
										//Pass the named scaled predictor in the database
										List<string> outputy = pLassoRegression.UpdateYQuery(LassoAnalysisType.scLinear, j + 1, da); //Update R, j+1 are the indices of predictors

										pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(outputy[0], false, 0, Resource.ID_LASSO_UPDATERESIDS); //Update Y values
							
									}
								}
							}

							if (m_iVarsInModel > m_iVars)
							{
								return;
							}
							//Gradient check over all variables - Not just the strong rule compliant ones
							if (lldiff < thr)
							{
								Spreadsheet outputmaxdiff = null;
								linear_stop = true;
								// When every variable is active there is nothing to check, and
								// linear_stop stays true.
								if (m_iVars != m_iVarsInModel)
								{
									string query = pLassoRegression.GradientQuery(LassoAnalysisType.scLinear, m_iVars, violations);
									if (!String.IsNullOrEmpty(query))
									{
										outputmaxdiff = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, true, 0, Resource.ID_LASSO_DOTPRODUCT) as Spreadsheet;
									}
									try
									{
										// The gradient row has one column per unflagged variable
										// in index order, so k advances only for those variables.
										for (int j = 0, k = 1; j < m_iVars; j++)
										{
											if (1 != violations[j])
											{
												m_vG[j] = Math.Abs(outputmaxdiff.get_Value(1, k++));
												if (m_vG[j] > m_dLambda * l1penalty * m_vPenalties[j])
												{
													violations[j] = 1;
													linear_stop = false;
												}
											}
										}
									}
									catch
									{
										throw;
									}
									finally
									{
										if (null != outputmaxdiff) { Marshal.ReleaseComObject(outputmaxdiff); }
										outputmaxdiff = null;
									}
								}
								if (linear_stop)
								{
									full_stop = true;
									break;
								}
							}
							if (m_iCurrentIteration > Parameters.Specifications.NumberOfIterations) { return; }
						}

						// From here on, a new lambda can open with active-set passes.
						started = 1;

						do
						{
                            ++m_iCurrentIteration;
                            //Largest change over the active set only
                            lldiff = 0.0;

							for (int j = 0; j < m_iVarsInModel; ++j)
							{
								int k = m_vIA[j];
								xtx = 0.0;
								Spreadsheet outputmatrx = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(
									pLassoRegression.DotProductXYQuery(LassoAnalysisType.scLinear, k + 1),
									true, 0, Resource.ID_LASSO_DOTPRODUCT) as Spreadsheet; //Compute Dot Product, is actually X*Z

								try
								{
									xtx = outputmatrx.get_Value(1, 1);
								}
								catch
								{
									throw;
								}
								finally
								{
									Marshal.ReleaseComObject(outputmatrx);
									outputmatrx = null;
								}

								c = m_vA[k];
								z = xtx + c * m_vXV[k];
								u = Math.Abs(z) - m_vPenalties[k] * m_dLambda * l1penalty;
								m_vA[k] = 0.0;
								if (0.0 <= u)
								{
									double uj = System.Math.Min(m_vLimits[k*2+1], sign(u, z) / (m_vXV[k]
										+ m_vPenalties[k] * m_dLambda * (1.0 - l1penalty)));  /* uj: minimum on p.1055 */
									m_vA[k] = System.Math.Max(m_vLimits[k*2], uj);
								}
								da = m_vA[k] - c;
								if (l1penalty == 0.0 || 1.0e-15 < Math.Abs(da))
								{
									
									m_dRsqd += da * (2.0 * xtx - da * m_vXV[k]);
									lldiff = Math.Max(m_vXV[k] * da * da, lldiff);
									
									//Pass the named scaled predictor in the database
									List<string> outputy = pLassoRegression.UpdateYQuery(LassoAnalysisType.scLinear, k + 1, da); //Update R, k+1 are the indices of predictors

									pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(outputy[0], false, 0, Resource.ID_LASSO_UPDATERESIDS); //Update Y values


								}
								
							}
						} while (lldiff >= thr);

						// The active-set loop above exits only below thr, so s is always cleared
						// here and the next pass is a full sweep.
						if (lldiff < thr) { s = 0; }
				
					} while (m_iCurrentIteration <= Parameters.Specifications.NumberOfIterations);

					// Reached only through the iteration cap; the unfinished lambda is not stored.
					if (!full_stop)
					{
						return;
					}

					if (m_iVarsInModel > m_iVars)
					{
						return;
					}
					//Compute betahat
					if (0 < m_iVarsInModel)
					{
						for (int j = 0; j < m_iVarsInModel; ++j)
						{
							m_vCoefficients[i, j] = m_vA[m_vIA[j]];
						}
					}

					//Compute list of predictors
					for (int j = 0; j < m_iVarsInModel; ++j)
					{
						m_vPredictorsSeq[i, j] = m_vIA[j];
					}
					//Compute number of predictors
					m_vVarsSequence[i] = m_iVarsInModel;
					//Compute Rsqd
					m_vRsqdSequence[i] = m_dRsqd;

					// record the number of lambda iterations completed
					m_iLambdaSteps = i;

					//Calculate Lambda values
					m_vLambdaSequence[i] = m_dLambda;
					int nTmpDf = 0;
					for (int j = 0; j < m_iVarsInModel; ++j)
					{
						if (0.0 != m_vCoefficients[i,j]) { ++nTmpDf; }
					}
					m_iDfSequence[i] = nTmpDf;

					if ((i > l-1) && ((nTmpDf > Parameters.Specifications.MaxNoOfVariablesInLargestModel) 
						|| ((m_dRsqd - check) < 1e-5*m_dRsqd) || (m_dRsqd > 0.9999)))
					{
						break;
					}
				} //end lambda for loop
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Logistic path. Initialization queries give the case count, the starting probability
		/// init, the intercept curvature hess_int and the null deviance. Each lambda runs outer
		/// Newton steps. Inside each step, coordinate descent over flagged and then active
		/// variables updates outer_prb and the database residuals, and the intercept moves by
		/// res_slope / hess_int. LogisticPredictionQuery then refreshes the weights, and the loop
		/// ends when the step changes little and no new strong-rule violation appears.
		/// </summary>
		private void NewtonsMethod(InputDescriptor pInputData)
		{
			//Used to determine if a feature was ever in the model
			List<int> inmodel = new List<int>(Enumerable.Repeat<int>(0, m_iVars));
			//Violation flags for the strong rules in feature space
			List<int> violations = new List<int>(Enumerable.Repeat<int>(0, m_iVars));
			//Current coefficient values, the intercept is stored last
			List<double> outer_prb = new List<double>(Enumerable.Repeat<double>(0, m_iVars + 1));
			//Coefficient values at the start of the current Newton step
			List<double> outer_temp = new List<double>(Enumerable.Repeat<double>(0, m_iVars + 1));

			double da, hess_int, init = 0.0, pr_judge, up_lim, coverged, conv_sum, res_slope = 0.0, xv_max = 0.0;
			double null_dev, z, shift, lmax, diff, alpha;
			int conv_first_check, k, niters = Parameters.Specifications.NumberOfLambdas;

			// pr_judge, up_lim and coverged are passed unchanged to LogisticPredictionQuery;
			// coverged also serves below as the floor for hess_int.
			pr_judge = Math.Log(9.999999989999999e+08);
			up_lim = -pr_judge;
			coverged = 1.0000000000000003e-09;
			alpha = Parameters.Specifications.AlphaValue;

			try
			{
				List<string> logisticinitqueries = new List<string>(pLassoRegression.InitializeLogisticQuery(Parameters.Specifications.IncludeIntercept));
				Spreadsheet outputdata = null, outputest = null, outputint = null;
				// A single statement returns all six starting values. Otherwise the first
				// statement returns a mean-type value, the second writes starting columns from it,
				// and the third returns the count and two sums.
				if (1 == logisticinitqueries.Count)
				{
					outputdata = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(logisticinitqueries[0], true, 0, "Initializing parameters") as Spreadsheet;
					if (null != outputdata)
					{
						m_iCases = Convert.ToInt32(outputdata.get_Value(1, 1));
						xv_max = outputdata.get_Value(1, 2);
						res_slope = outputdata.get_Value(1, 3);
						init = outputdata.get_Value(1, 4);
						hess_int = outputdata.get_Value(1, 5);
						null_dev = -outputdata.get_Value(1, 6);
						Marshal.ReleaseComObject(outputdata);
						outputdata = null;
					}
					else
					{
						return;
					}
				}
				else
				{
					outputest = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(logisticinitqueries[0], true, 0, "Initializing parameters") as Spreadsheet;
					if (null != outputest)
					{
						if (Parameters.Specifications.IncludeIntercept)
						{
							init = outputest.get_Value(1, 1);
							null_dev = (-(outputest.get_Value(1, 2) + System.Math.Log(init / (1 - init)) * init + System.Math.Log(1 - init)));
							// hess_int = p(1 − p), so p 0.2 gives 0.16. Without an intercept, p is
							// fixed at 0.5 and hess_int at 0.25.
							hess_int = init * (1 - init);
						}
						else
						{
							init = 0.5;
							null_dev = -(outputest.get_Value(1, 1) + System.Math.Log(init / (1 - init)) * init + System.Math.Log(1 - init));
							hess_int = 0.25;
						}
						Marshal.ReleaseComObject(outputest);
						outputest = null;
					}
					else
					{
						return;
					}
					// init and hess_int are written with invariant culture, so the generated SQL
					// never carries commas.
					logisticinitqueries[1] = logisticinitqueries[1].Replace("q0", init.ToString("G", CultureInfo.InvariantCulture));
					logisticinitqueries[1] = logisticinitqueries[1].Replace("xmz", hess_int.ToString("G", CultureInfo.InvariantCulture));
					pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(logisticinitqueries[1], false, 0, "");

					outputest = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(logisticinitqueries[2], true, 0, Resource.ID_LASSO_DOTPRODUCT) as Spreadsheet;
					if (null != outputest)
					{
						m_iCases = Convert.ToInt32(outputest.get_Value(1, 1));
						xv_max = outputest.get_Value(1, 2);
						res_slope = outputest.get_Value(1, 3);
						Marshal.ReleaseComObject(outputest);
						outputest = null;
					}
					else
					{
						return;
					}
				}

				#region Lambda Zero
				//Compute the gradient
				outputint = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(pLassoRegression.GradientQuery(LassoAnalysisType.scLogistic, m_iVars, violations), true, 0, Resource.ID_LASSO_COMPGRADIENT) as Spreadsheet;
				// Initial gradient over all columns, computed with all flags at zero. Absolute
				// values are kept because the strong-rule tests compare magnitudes.
				if (null != outputint)
				{
					for (int j = 1; j <= m_iVars; ++j)
					{
						m_vG.Add(Math.Abs(outputint.get_Value(1, j)));
					}
					Marshal.ReleaseComObject(outputint);
					outputint = null;
				}
				else
				{
					return;
				}
				// init outside (1e-9, 1) would make the logit below infinite, so the method
				// returns before any lambda is stored.
				if (init <= 1e-9) { return; }
				if (init >= 1) { return; }

				
				double offsetyn = 0;
				if (Parameters.Specifications.IncludeIntercept)
				{
					// The starting intercept is logit(init): init 0.2 gives ln(0.25) ≈ −1.386. It
					// lives in slot m_iVars of outer_prb.
					offsetyn = System.Math.Log(init / (1 - init));
				}
				outer_prb[m_iVars] = offsetyn;
				// z = −(offset·init + ln(1 − init)); for init 0.2 that is −(−0.277 − 0.223) ≈
				// 0.500. Each stored path value is (z − deviance) / null_dev.
				z = -(offsetyn * init + System.Math.Log(1 - init));//Loss Function
				
				//Assignment of parameters to matrices before outer loop
				if (Parameters.Specifications.ModifiedNewtonsMethod)
				{
					// Modified Newton keeps a fixed curvature: 0.25, the largest value p(1 − p)
					// can take, or 0.25 times a per-column value from LogisticXVQuery without an
					// intercept. That query is run with every flag set, and the flags are then
					// reset to zero.
					if (Parameters.Specifications.IncludeIntercept)
					{
						for (int r = 0; r < m_iVars; r++)
						{
							m_vXV[r] = 0.25;
						}
					}
					else
					{
						//This updates the xv matrix for each non-linear-Lasso run
						violations = new List<int>(Enumerable.Repeat<int>(1, m_iVars));
						Spreadsheet outputxvt = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(pLassoRegression.LogisticXVQuery(false,m_iVars, violations), 
							true, 0, Resource.ID_LASSO_DOTPRODUCT) as Spreadsheet; //Compute Dot Product
						//Reset to zero, otherwise the strong rules conditions are met apriori
						violations = new List<int>(Enumerable.Repeat<int>(0, m_iVars));
						if (null != outputxvt)
						{
							for (int r = 1; r <= outputxvt.NumberOfVariables; ++r)
							{
								m_vXV[r-1] = 0.25 * outputxvt.get_Value(1, r);
							}
						}
						else
						{
							return;
						}
						Marshal.ReleaseComObject(outputxvt);
						outputxvt = null;
					}
				}
				#endregion

				// establish the grid of lambda values

				if (1 < niters)
				{
					shift = Math.Pow(Math.Max(1e-6, Parameters.Specifications.LambdaRatio), 1.0 / ((double)niters - 1));
				}
				else
				{
					shift = 0.0;
				}
				m_iCurrentIteration = 0;
				m_iVarsInModel = m_iCurrentIteration;
				conv_first_check = Math.Min(5, niters);
				// The convergence tolerance scales with the null deviance.
				conv_sum = 9.9999e-8 * null_dev;

				// use convex lambda sequence from largest to smallest, abort if too many predictors appear
				for (int i = 0; i < niters; ++i)
				{
					lmax = m_dLambda;
					if (1 < i)
					{
						m_dLambda *= shift;
					}
					else if (i != 0)
					{
						lmax = 0.0;
						for (int j = 0; j < m_iVars; j++)
						{
							if (m_vPenalties[j] > 0)
							{
								lmax = Math.Max(lmax, Math.Abs(m_vG[j]) / m_vPenalties[j]);
							}
						}
						lmax /= Math.Max(alpha, 1e-3);
						m_dLambda = shift * lmax;
					}
					else
					{
						m_dLambda = 9.9e35;
					}

					// Splits lambda into its L1 part, used for thresholding, and its L2 part,
					// added to the curvature.
					double lambda_val = m_dLambda * alpha;
					double conv_penalty = m_dLambda * (1 - alpha);

					for (int j = 0; j < m_iVars; j++)
					{
						// Same strong rule as the linear solvers, with alpha·lmax standing for the
						// previous lambda's L1 part.
						if (1 != violations[j] && m_vG[j] > (2.0 * lambda_val - alpha * lmax) * m_vPenalties[j])
						{
							violations[j] = 1;
						}
					}

					do // MAIN NEWTON LOOP
					{
						// Saves the intercept and the active coefficients so the size of this
						// Newton step can be measured afterwards.
						outer_temp[m_iVars] = outer_prb[m_iVars];
						if (m_iVarsInModel > 0)
						{
							for (int j = 0; j < m_iVarsInModel; ++j)
							{
								outer_temp[m_vIA[j]] = outer_prb[m_vIA[j]];
							}
						}
						
						//Preliminary work in Overall Hessian
						if (Parameters.Specifications.NewtonsMethod)
						{
							// Full Newton recomputes the curvature of flagged columns from the
							// current weights. The result has one column per flagged variable in
							// index order, and unflagged columns get 0.
							string query = pLassoRegression.LogisticXVQuery(true, m_iVars, violations);
							if (!String.IsNullOrEmpty(query))
							{
								Spreadsheet outputxv1 = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(
									query,
									true, 0, Resource.ID_LASSO_DOTPRODUCT) as Spreadsheet; //Compute Dot Product
								for (int s = 0, l = 0; s < m_iVars; ++s)
								{
									if (violations[s] > 0)
									{
										m_vXV[s] = outputxv1.get_Value(1, l+1);
										l++;
									}
									else
									{
										m_vXV[s] = 0.0;
									}
								}
								Marshal.ReleaseComObject(outputxv1);
								outputxv1 = null;
							}
						}
						
						// middle loop cycles coordate-wise, strong-set first, then the active set
						do
						{
							++m_iCurrentIteration;
							diff = 0.0;
							for (int j = 0; j < m_iVars; ++j)
							{
								if (0 != violations[j])
								{
									Spreadsheet outputxvr = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(
										pLassoRegression.DotProductXYQuery(LassoAnalysisType.scLogistic, j + 1),
										true, 0, Resource.ID_LASSO_DOTPRODUCT) as Spreadsheet; //Compute Dot Product
									double res = outputxvr.get_Value(1, 1);
									Marshal.ReleaseComObject(outputxvr);

									// soft thresholding
									double c = outer_prb[j];
									// u is the working-residual dot product plus the curvature
									// times the current coefficient; a non-positive threshold sets
									// the coefficient to 0.
									double u = res + m_vXV[j] * outer_prb[j];
									double lldiff = Math.Abs(u) - m_vPenalties[j] * lambda_val;
									if (lldiff <= 0.0)
									{
										outer_prb[j] = 0.0;
									}
									else
									{
										outer_prb[j] = System.Math.Max(m_vLimits[j * 2], System.Math.Min(m_vLimits[j * 2 + 1],
											sign(lldiff, u) / (m_vXV[j] + m_vPenalties[j] * conv_penalty)));
									}
									da = outer_prb[j] - c;
									if (0.0 == alpha || 1.0e-15 < Math.Abs(da))
									{
										diff = Math.Max(diff, m_vXV[j] * da * da);
										//UPDATE R
										List<string> outputrs = pLassoRegression.UpdateYQuery(LassoAnalysisType.scLogistic, j + 1, da); //Update R, j+1 are the indices of predictors

										Spreadsheet outputr = null;
										// UpdateYQuery returns either one statement that updates
										// the residuals and returns their sum, or an update
										// followed by a separate sum query. Either way the first
										// value read becomes res_slope for the intercept step.
										if (1 == outputrs.Count)
										{
											outputr = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(outputrs[0], true, 0, Resource.ID_LASSO_DOTPRODUCT) as Spreadsheet; //Update R database
										}
										else
										{
											pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(outputrs[0], false, 0, Resource.ID_LASSO_UPDATERESIDS); //Update R database
											outputr = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(outputrs[1], true, 0, Resource.ID_LASSO_DOTPRODUCT) as Spreadsheet; //Compute Rt*R
										}
										res_slope = outputr.get_Value(1, 1);
										Marshal.ReleaseComObject(outputr);
										outputr = null;

										// Entry is recorded only after the residual update, so a
										// variable's first accepted change also registers it.
										if (0 == inmodel[j])
										{
											++m_iVarsInModel;
											if (m_iVarsInModel > m_iVars)
											{
												break;
											}
											inmodel[j] = m_iVarsInModel;
											m_vIA[m_iVarsInModel - 1] = j;
										}
									}
								}
							}
							if (m_iVarsInModel > m_iVars)
							{
								return;
							}
							// update the intercept
							da = 0.0;
							if (Parameters.Specifications.IncludeIntercept)
							{
								// Newton step for the intercept: res_slope 0.05 with hess_int 0.16
								// moves it by 0.3125.
								da = res_slope / hess_int;
							}
							if (da != 0.0)
							{
								outer_prb[m_iVars] += da;
								diff = Math.Max(diff, hess_int * da * da);
								List<string> outputrints = pLassoRegression.UpdateYQuery(LassoAnalysisType.scLogistic, 0, da); //Update R
								pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(outputrints[0], false, 0, Resource.ID_LASSO_UPDATERESIDS); //Update R database
							}
							// Ends the coordinate descent of this Newton step once a full sweep
							// changes little; the weights are then recomputed.
							if (diff < conv_sum)
							{
								break;
							}

							// cycle over the active set only
							do
							{
								++m_iCurrentIteration;
								diff = 0.0;
								for (int j = 0; j < m_iVarsInModel; ++j)
								{
									int n = m_vIA[j];
									Spreadsheet outputrj = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(
										pLassoRegression.DotProductXYQuery(LassoAnalysisType.scLogistic, n + 1),
										true, 0, Resource.ID_LASSO_DOTPRODUCT) as Spreadsheet; //Compute Rt*X
									double res = outputrj.get_Value(1, 1);
									Marshal.ReleaseComObject(outputrj);

									double c = outer_prb[n];
									double u = res + outer_prb[n] * m_vXV[n];
									double lldiff = Math.Abs(u) - m_vPenalties[n] * lambda_val;
									if (lldiff <= 0.0)
									{
										outer_prb[n] = 0.0;
									}
									else
									{
										double uj = System.Math.Min(m_vLimits[n * 2 + 1], sign(lldiff, u) / (m_vXV[n] + m_vPenalties[n] * conv_penalty));
										outer_prb[n] = System.Math.Max(m_vLimits[n * 2], uj);
									}
									da = outer_prb[n] - c;
									if (0.0 == alpha || 0.0 != da)
									{
										diff = Math.Max(m_vXV[n] * da * da, diff);
										List<string> outputrs = pLassoRegression.UpdateYQuery(LassoAnalysisType.scLogistic, n + 1, da); //Update R, n+1 are the indices of predictors

										Spreadsheet outputr = null;
										if (1 == outputrs.Count)
										{
											outputr = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(outputrs[0], true, 0, Resource.ID_LASSO_DOTPRODUCT) as Spreadsheet; //Update R database
										}
										else
										{
											pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(outputrs[0], false, 0, Resource.ID_LASSO_UPDATERESIDS); //Update R database
											outputr = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(outputrs[1], true, 0, Resource.ID_LASSO_DOTPRODUCT) as Spreadsheet; //Compute Rt*R
										}
										res_slope = outputr.get_Value(1, 1);
										Marshal.ReleaseComObject(outputr);
										outputr = null;
									}
								}
								// update the intercept
								da = 0.0;
								if (Parameters.Specifications.IncludeIntercept)
								{
									da = res_slope / hess_int;
								}
								if (da != 0.0)
								{
									outer_prb[m_iVars] += da;
									diff = Math.Max(diff, hess_int * da * da);
									List<string> outputrints = pLassoRegression.UpdateYQuery(LassoAnalysisType.scLogistic, 0, da); //Update R
									pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(outputrints[0], false, 0, Resource.ID_LASSO_UPDATERESIDS); //Update R database
								}
							} while (!(diff < conv_sum) && m_iCurrentIteration < Parameters.Specifications.NumberOfIterations);
						} while (m_iCurrentIteration < Parameters.Specifications.NumberOfIterations);

						// Past the cap the method returns, and this lambda is not stored.
						if (m_iCurrentIteration > Parameters.Specifications.NumberOfIterations)
						{
							return;
						}

						if (m_iVarsInModel <= m_iVars)
						{
							//Recompute the linear predictor, the probabilities and the weights
							List<string> outputys = pLassoRegression.LogisticPredictionQuery(up_lim, pr_judge, coverged, m_iVarsInModel, m_vIA, outer_prb);
							if (1 == outputys.Count)
							{
								Spreadsheet outputpt = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(outputys[0], true, 0, Resource.ID_LASSO_COMPPREDICTIONS) as Spreadsheet; //Compute logistic LP values
								xv_max = outputpt.get_Value(1, 1);
								res_slope = outputpt.get_Value(1, 2);
								Marshal.ReleaseComObject(outputpt);
							}
							else
							{
								pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(outputys[0], false, 0, Resource.ID_LASSO_UPDATERESIDS); //Update intercept

								pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(outputys[1], false, 0, Resource.ID_LASSO_UPDATERESIDS); //Update X

								//Compute Max X, replace the max X value
								Spreadsheet outputpr = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(outputys[2], true, 0, Resource.ID_LASSO_DOTPRODUCT) as Spreadsheet; //Compute max X
								double xmax = outputpr.get_Value(1, 1);
								Marshal.ReleaseComObject(outputpr);
								// xmax is substituted with invariant culture, like
								// init above.
								outputys[3] = outputys[3].Replace("xmax", xmax.ToString("G", CultureInfo.InvariantCulture)); //Populate max X

								pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(outputys[3], false, 0, Resource.ID_LASSO_UPDATERESIDS); //Update wy

								outputpr = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(outputys[4], true, 0, Resource.ID_LASSO_DOTPRODUCT) as Spreadsheet;
								xv_max = outputpr.get_Value(1, 1);
								res_slope = outputpr.get_Value(1, 2);
								Marshal.ReleaseComObject(outputpr);
							}
							// The intercept curvature follows the new weights. When it is no
							// longer above coverged the Newton loop ends, and the lambda loop ends
							// after this row's deviance is stored.
							hess_int = xv_max;
							if (!(hess_int > coverged))
							{
								break;
							}
							// The step has converged when the intercept change weighted by
							// hess_int, and each active change weighted by m_vXV, stay under
							// conv_sum. A gradient check over unflagged variables then decides
							// whether to continue.
							if (hess_int * System.Math.Pow(outer_prb[m_iVars] - outer_temp[m_iVars], 2.0) < conv_sum)
							{
								k = 0;
								for (int j = 0; j < m_iVarsInModel; ++j)
								{
									int n = m_vIA[j];
									if (m_vXV[n] * System.Math.Pow(outer_prb[n] - outer_temp[n], 2.0) >= conv_sum)
									{
										k = 1;
										break;
									}
								}

								if (0 == k) //we need a gradient check over all coefficients
								{
									string query = pLassoRegression.GradientQuery(LassoAnalysisType.scLogistic, m_iVars, violations);
									if (!String.IsNullOrEmpty(query))
									{
										Spreadsheet outputmaxdiff = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, true, 0, Resource.ID_LASSO_COMPGRADIENT) as Spreadsheet;
										for (int j = 0, l = 0; j < m_iVars; j++)
										{
											if (1 != violations[j])
											{
												// l += 1 yields columns 1, 2, … in the order of the
												// unflagged variables.
												m_vG[j] = Math.Abs(outputmaxdiff.get_Value(1, l += 1));
												if (m_vG[j] > lambda_val * m_vPenalties[j])
												{
													violations[j] = 1;
													k = 1;
												}
											}
										}
										Marshal.ReleaseComObject(outputmaxdiff);
										outputmaxdiff = null;
									}

									if (0 == k)
									{
										break;
									}
								}
							}
						}
					} while (m_iVarsInModel <= m_iVars);

					#region SanityCheck

					if (m_iVarsInModel > m_iVars)
					{
						return;
					}

					if (0 < m_iVarsInModel)
					{
						//Compute betahat
						for (int j = 0; j < m_iVarsInModel; ++j)
						{
							m_vCoefficients[i, j] = outer_prb[m_vIA[j]];
						}
					}
					//Compute predictor indices
					for (int j = 0; j < m_iVarsInModel; ++j)
					{
						m_vPredictorsSeq[i, j] = m_vIA[j];
					}
					//Add number of variables
					m_vVarsSequence[i] = m_iVarsInModel;

					//Store the intercept
					if (Parameters.Specifications.IncludeIntercept)
					{
						m_vInterceptSequence[i] = outer_prb[m_iVars];
					}
					m_iLambdaSteps = i;
					//The deviance is needed in every iteration since it is used in evaluation tables
					Spreadsheet outputdev = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(pLassoRegression.DevianceQuery(),
						true, 0, Resource.ID_LASSO_COMPDEVIANCE) as Spreadsheet; //Compute loss function
					// The deviance measure for row i, relative to the intercept-only loss z.
					m_vRsqdSequence[i] = (z - outputdev.get_Value(1, 1)) / null_dev;
					Marshal.ReleaseComObject(outputdev);
					outputdev = null;

					// This break comes before the row's lambda and degrees of freedom are written,
					// so those entries keep their initial zeros.
					if (hess_int <= coverged)
					{
						break;
					}
					#endregion SanityCheck

					//Calculate Lambda values
					m_vLambdaSequence[i] = m_dLambda;
					int nTmpDf = 0;
					for (int j = 0; j < m_iVarsInModel; ++j)
					{
						if (0.0 != m_vCoefficients[i, j]) { ++nTmpDf; }
					}
					m_iDfSequence[i] = nTmpDf;

					GC.Collect();
					// here break if l1 small progress
					if (i >= conv_first_check && ((nTmpDf > Parameters.Specifications.MaxNoOfVariablesInLargestModel)
						|| (m_vRsqdSequence[i] > 9999) || (m_vRsqdSequence[i] -m_vRsqdSequence[i-1] < 1e-5)))
					{
						break;
					}
				}
			}
			catch
			{
				throw;
			}

		} 

		/// <summary>
		/// Design-table path. It writes the scaling weights, standardizes, resets parameters and
		/// runs the solver that the specification selects. It then back-transforms every stored
		/// step to original units.
		/// </summary>
		private void RunLasso(InputDescriptor pInputData)
		{ 
			m_vXM = new List<double>();
			m_vXS = new List<double>();
			m_vG = new List<double>();

			try
			{
				// Either one statement creates the weights table, or a first statement returns the
				// weight sum, which is put into the "[v]" placeholder of the second.
				List<string> scalingweights = pLassoRegression.ScaleWeightQuery();
				if (1 == scalingweights.Count)
				{
					pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(scalingweights[0], false, 0, Resource.ID_LASSO_SCALINGWEIGHTS);
				}
				else
				{

					Spreadsheet outputm = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(scalingweights[0], true, 0, Resource.ID_LASSO_SCALINGWEIGHTS) as Spreadsheet;
					double 	sumw = outputm.get_Value(1, 1);

					// sumw is written with invariant culture.
					scalingweights[1] = scalingweights[1].Replace("[v]", sumw.ToString("G", CultureInfo.InvariantCulture));

					pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(scalingweights[1], false, 0, Resource.ID_LASSO_SCALINGWEIGHTS); // Temporary table Weights
				}
				if (Parameters.Specifications.LassoLinearRegression)
				{
					StandardizeLinear(pInputData);
					
					InitializeParameters();
					// If neither linear method is set, no solver runs and only the zeroed step 0
					// is back-transformed. Only the covariance path clears dParResids.
					if (Parameters.Specifications.CovarianceUpdateMethod)
					{
						CoVarianceUpdateMethod(pInputData);
						dParResids = null;
					}
					else if (Parameters.Specifications.NaiveMethod)
					{
						NaiveMethod(pInputData);
					}
				}
				else
				{
					StandardizeLogistic(pInputData);
					InitializeParameters();
					NewtonsMethod(pInputData);
				}

				for (int i = 0; i <= m_iLambdaSteps; ++i) // for each lambda value
				{
					double dBl = 0.0;
					// Back-transform to original units: lambda times the response scale, and
					// beta_j times sy / sx_j. For example, beta 0.5, sy 2, sx 4 gives 0.25. The
					// intercept is ȳ (the fitted logit intercept for logistic fits) − Σ beta_j · x̄_j.
					m_vLambdaSequence[i] *= m_dYS;
					for (int m = 0; m < m_vVarsSequence[i]; ++m)
					{
						m_vCoefficients[i, m] *= m_dYS / m_vXS[m_vPredictorsSeq[i, m]];
						if(Parameters.Specifications.IncludeIntercept)
						{
							dBl += m_vCoefficients[i, m] * m_vXM[m_vPredictorsSeq[i, m]];
						}
					}
					if (Parameters.Specifications.IncludeIntercept)
					{
						m_vInterceptSequence[i] = (Parameters.Specifications.LassoLinearRegression ? m_dYM : m_vInterceptSequence[i]) - dBl;
					}
				}
				//Resolve Lambda Technicality for Python
				if (2 < m_iLambdaSteps)
				{
					// Step 0 holds the sentinel 9.9e35, so once more than three steps exist it is
					// replaced by extending the geometric grid back one step, λ0 = λ1² / λ2: 0.9
					// and 0.81 give 1.0.
					m_vLambdaSequence[0] = System.Math.Exp(2.0 * System.Math.Log(m_vLambdaSequence[1]) - System.Math.Log(m_vLambdaSequence[2]));
				}
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Linear fit with only continuous predictors under covariance update; no design table is
		/// written. Means, scales, the starting gradient and every upper-triangle cross product
		/// come from the queries of MakeLassoLinearStandardizationQuery. The matrix is packed into
		/// dParResids, then CoVarianceUpdateMethod and the same back-transform as RunLasso follow.
		/// If the column check fails, nothing is fit and a COMException is thrown at the end.
		/// </summary>
		private void RunLinearLasso(DataMinerNode pThisNode, InputDescriptor pInputData)
		{
			//Check flags
			string sDialogWarnings = null;
			m_bDropTable = false;
			m_sPredNames = new List<string>();
			
			if (!String.IsNullOrEmpty(Parameters.Specifications.ThirdVariableString))
			{
			//Check for problematic filters as continuous predictors
			CheckForTextorDateTimeVariablesInContPredictors();
			}

			
			//Acquire Predictors from the model specs
			string [] xtest1 = VariablesStringToArray(Parameters.Specifications.FirstVariableString + " "+Parameters.Specifications.ThirdVariableString); //Dependent + Continuous
	
			//calculate nCases and the variance for each iterative variable in specs
			Spreadsheet output = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQueries(ExecuteQueriesOptions.eqFetchFirstRow, GetVarianceQuery().ToArray(), Resource.ID_LASSO_INVARIANTCHECK) as Spreadsheet; 
			SuspendLogging sl = new SuspendLogging(output, "Creating result spreadsheet");
			// Column 1 is the nCases column that GetVarianceQuery adds; it is deleted so the
			// remaining columns line up with the variable checks.
			double nResults = output.get_Value(1, 1);
			m_iCases = Convert.ToInt32(nResults);
			output.DeleteVariables(1, 1);
		
			//Variance Check
			int nVarsWithNoCases = 0;
			int nResponseHasNoCases = 0;
			string[] sContVarsWithZeroVariance = CheckForZeroVarianceContPredictors(output, ref nVarsWithNoCases); //Also retrieves the number of problematic vars
			nResponseHasNoCases = CheckIfResponseHasNoCases(output); //Also retrieves the number of problematic vars
			if(nResponseHasNoCases != 0)
			{
				sl.ResumeLogging();
				throw new COMException(AlreRen.DataMinerNodes.Model.Support.Resource.ID_ERROR_INVARIANTRESPONSE);
			}
			// When every selected column, the response included, has no valid cases, the fit
			// cannot proceed.
			if (nVarsWithNoCases + nResponseHasNoCases == xtest1.Length)
			{
				sl.ResumeLogging();
				throw new COMException(String.Format(Support.Resource.INDBLOGISTICREGRESSIONNOTENOUGHVALIDCASES), Support.ComExceptionCodes.E_FAIL);
			}

			//Check that the design matrix fits into a database table
			if (AlreRen.DataMinerNodes.Model.InDBAnalytics.InDBSupportFunctions.GetMaxAllowedColsPerTable(pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().DatabaseType) < xtest1.Length)
			{
				// The too-many-columns message is held and thrown at the end of the method rather
				// than here.
				sDialogWarnings = Support.Resource.INDBLOGISTICDESIGNMATRIXTABLEMAXLENREACHED;
			}
			else
			{
				string[] xtest2 = VariablesStringToArray(Parameters.Specifications.ThirdVariableString); //Continuous

				//Check for Zero Variance Continuous Predictors
				if (null != sContVarsWithZeroVariance)
				{
					foreach (string ss in sContVarsWithZeroVariance)
					{
						// Drops continuous predictors with zero variance and writes the remaining
						// list back to the specification.
						xtest2 = xtest2.Where(w => w != ss).ToArray();
					}
					Parameters.Specifications.ThirdVariableList = xtest2;
				}

				//Variables for model parameters
				m_iContVars = xtest2.Length;
				// Every predictor is continuous here, so m_iContVars equals m_iVars, and the count
				// needs no later decrement.
				m_iVars = xtest2.Length;
			//Acquire all Continuous Predictors last
			foreach (string pred in xtest2)
			{
				m_sPredNames.Add(pred);
			}
				List<string> sCov = pLassoRegression.MakeLassoLinearStandardizationQuery(Parameters.Specifications.IncludeIntercept);

				Spreadsheet outputmeans = null, outputvariance = null, outputWts = null;
				m_vXM = new List<double>();
				m_vXS = new List<double>();
				m_vG = new List<double>();
				m_dYM = m_dYS = 0.0;
				if (pLassoRegression is LassoRegressionTeradataQuery)
				{
					// For LassoRegressionTeradataQuery the [nCases] placeholder receives the
					// reciprocal: 200 cases give 0.005.
					nResults = 1.0 / nResults;
				}
				if (Parameters.Specifications.IncludeIntercept)
				{
					try
					{
						//Compute covariance elements
						string query = sCov[0].Replace("[nCases]", nResults.ToString("G", CultureInfo.InvariantCulture));
						outputmeans = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, true, 0, Resource.ID_LASSO_STANDARDIZEMATRIX) as Spreadsheet; //GetColumnMeans
						m_dYM = outputmeans.get_Value(1, 1);
						sCov[1] = sCov[1].Replace("[v0]", m_dYM.ToString("G", CultureInfo.InvariantCulture));
						for (int i = 2; i <= m_iVars + 1; ++i)
						{
							m_vXM.Add(outputmeans.get_Value(1, i));
							sCov[1] = sCov[1].Replace(String.Format("[v{0}]", i - 1), m_vXM[i - 2].ToString("G", CultureInfo.InvariantCulture));
						}

						query = sCov[1].Replace("[nCases]", nResults.ToString("G", CultureInfo.InvariantCulture));
						outputvariance = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, true, 0, Resource.ID_LASSO_STANDARDIZEMATRIX) as Spreadsheet;
						m_dYS = outputvariance.get_Value(1, 1);
						sCov[2] = sCov[2].Replace("[vv0]", m_dYS.ToString("G", CultureInfo.InvariantCulture));
						sCov[2] = sCov[2].Replace("[v0]", m_dYM.ToString("G", CultureInfo.InvariantCulture));

						for (int i = 2; i <= m_iVars + 1; ++i)
						{
							m_vXS.Add(outputvariance.get_Value(1, i));
							sCov[2] = sCov[2].Replace(String.Format("[vv{0}]", i - 1), m_vXS[i - 2].ToString("G", CultureInfo.InvariantCulture));
							sCov[2] = sCov[2].Replace(String.Format("[v{0}]", i - 1), m_vXM[i - 2].ToString("G", CultureInfo.InvariantCulture));
						}

						//Compute weights after scaling the columns
						sCov[2] = sCov[2].Replace("[nCases]", nResults.ToString("G", CultureInfo.InvariantCulture));
						// With three statements the third returns weights and cross products in
						// one row. Otherwise the first two are removed, the remaining ones (the
						// first of which was already filled) get their placeholders, and
						// ExecuteQueries returns their first rows in one sheet.
						if (3 == sCov.Count)
						{
							outputWts = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(sCov[2].ToString(), true, 0, Resource.ID_LASSO_STANDARDIZEMATRIX) as Spreadsheet; // Temporary table - scaleMatrix
						}
						else
						{
							sCov.RemoveRange(0, 2);
							for (int j = 1; j < sCov.Count; ++j)
							{
								sCov[j] = sCov[j].Replace("[nCases]", nResults.ToString("G", CultureInfo.InvariantCulture));
								sCov[j] = sCov[j].Replace("[vv0]", m_dYS.ToString("G", CultureInfo.InvariantCulture));
								sCov[j] = sCov[j].Replace("[v0]", m_dYM.ToString("G", CultureInfo.InvariantCulture));
								for (int i = 2; i <= m_iVars + 1; ++i)
								{
									sCov[j] = sCov[j].Replace(String.Format("[vv{0}]", i - 1), m_vXS[i - 2].ToString("G", CultureInfo.InvariantCulture));
									sCov[j] = sCov[j].Replace(String.Format("[v{0}]", i - 1), m_vXM[i - 2].ToString("G", CultureInfo.InvariantCulture));
								}
							}
							//Compute weights after scaling the columns
							outputWts = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQueries(ExecuteQueriesOptions.eqFetchFirstRow, sCov.ToArray(), Resource.ID_LASSO_STANDARDIZEMATRIX) as Spreadsheet; // Temporary table - scaleMatrix
						}

						for (int i = 1; i <= m_iVars; ++i)
						{
							//normalized weights
							m_vG.Add(outputWts.get_Value(1, i));
						}

					}
					catch
					{
						throw;
					}
					finally
					{
						Marshal.FinalReleaseComObject(outputmeans);
						Marshal.FinalReleaseComObject(outputvariance);
						outputmeans = null;
						outputvariance = null;
					}

					m_vXV = new List<double>(Enumerable.Repeat<double>(1.0, m_iVars));
				}
				else
				{
					m_vXV = new List<double>();
					try
					{
						//Compute covariance elements
						int nXSCount = m_iVars + 1;
						string query = sCov[0].Replace("[nCases]", nResults.ToString("G", CultureInfo.InvariantCulture));

						outputmeans = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, true, 0, Resource.ID_LASSO_STANDARDIZEMATRIX) as Spreadsheet; //GetColumnMeansandVariances
						for (int i = 1; i <= m_iVars + 1; ++i)
						{
							m_vXM.Add(outputmeans.get_Value(1, i));
							// The single query returns m_iVars+1 first values, then m_iVars+1
							// second values, so the second value of column i is at i + nXSCount.
							// The scale is the square root of their difference.
							m_vXS.Add(Math.Sqrt(outputmeans.get_Value(1, i + nXSCount) - m_vXM[i - 1])); //variance maxes
							sCov[1] = sCov[1].Replace(String.Format("[vv{0}]", i - 1), m_vXS[i - 1].ToString("G", CultureInfo.InvariantCulture));
						}

						query = sCov[1].Replace("[nCases]", nResults.ToString("G", CultureInfo.InvariantCulture));
						
						if (2 == sCov.Count)
						{
							outputWts = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(query, true, 0, Resource.ID_LASSO_STANDARDIZEMATRIX) as Spreadsheet; 
						}
						else
						{
							sCov.RemoveAt(0);
							sCov[0] = query;
							for (int j = 1; j < sCov.Count; ++j)
							{
								sCov[j] = sCov[j].Replace("[nCases]", nResults.ToString("G", CultureInfo.InvariantCulture));
								for (int i = 1; i <= m_iVars + 1; ++i)
								{
									sCov[j] = sCov[j].Replace(String.Format("[vv{0}]", i - 1), m_vXS[i - 1].ToString("G", CultureInfo.InvariantCulture));
									sCov[j] = sCov[j].Replace(String.Format("[v{0}]", i - 1), m_vXM[i - 1].ToString("G", CultureInfo.InvariantCulture));
								}
							}
							//Compute weights after scaling the columns
							outputWts = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQueries(ExecuteQueriesOptions.eqFetchFirstRow, sCov.ToArray(), Resource.ID_LASSO_STANDARDIZEMATRIX) as Spreadsheet; // Temporary table - scaleMatrix
						}

						for (int i = 1; i <= m_iVars; ++i)
						{
							// Index i skips the response at 0: a first value of 2 with a scale of
							// 2 gives 1 + 2/4 = 1.5.
							m_vXV.Add(1.0 + m_vXM[i] / (m_vXS[i] * m_vXS[i]));
							m_vG.Add(outputWts.get_Value(1, i));
						}
						//These are the original column standard deviations of X.
						m_dYS = m_vXS[0];
						m_vXS.RemoveAt(0);
						// The means are cleared because the intercept back-transform, the only
						// reader, does not run without an intercept.
						m_vXM.Clear();
					}
					catch
					{
						throw;
					}
					finally
					{
						Marshal.FinalReleaseComObject(outputmeans);
	
						outputmeans = null;
					}
				}

				//Dereference and Initialize to zero the variance elements
				dParResids = new double[m_iVars, m_iVars];

				//Remove the weights, keep the cross products for the coefficient matrix
				outputWts.DeleteVariables(1, m_iVars);

				//Pack the content of output vector into a symmetric matrix
				int counting = 1;
				// After the weights are deleted, the cross products start at column 1, upper
				// triangle row by row: for three variables, columns 1, 2 and 3 fill (0,1), (0,2)
				// and (1,2) and their mirrors.
				for (int i = 0; i < m_iVars; ++i)
				{
					dParResids[i, i] = m_vXV[i];
					//Only unroll the upper triangular elements
					for (int j = i + 1; j < m_iVars; ++j)
					{
						dParResids[i,j] = outputWts.get_Value(1, counting++);
						dParResids[j, i] = dParResids[i, j];
					}
				}

				//Release resources
				outputWts = null;

				//Reset any parameters in the model
				InitializeParameters();

				//Solve the Lasso using a covariance update method
				CoVarianceUpdateMethod(pInputData);
		
				//Deference parameter shared by Linear/Logistic Lasso
				dParResids = null;

				//Unstandardize coefficients and lambda values
				for (int i = 0; i <= m_iLambdaSteps; ++i) // for each lambda value
				{
					double dBl = 0.0;
					m_vLambdaSequence[i] *= m_dYS;
					for (int m = 0; m < m_vVarsSequence[i]; ++m)
					{
						m_vCoefficients[i, m] *= m_dYS / m_vXS[m_vPredictorsSeq[i, m]];
						if (Parameters.Specifications.IncludeIntercept)
						{
							dBl += m_vCoefficients[i, m] * m_vXM[m_vPredictorsSeq[i, m]];
						}
					}
					if (Parameters.Specifications.IncludeIntercept)
					{
						m_vInterceptSequence[i] = m_dYM - dBl;
					}
				}
				//Resolve Lambda Technicality for Python
				if (2 < m_iLambdaSteps)
				{
					m_vLambdaSequence[0] = System.Math.Exp(2.0 * System.Math.Log(m_vLambdaSequence[1]) - System.Math.Log(m_vLambdaSequence[2]));
				}
			}
			if (!ReferenceEquals(output, null)) { output = null; }
			if (!string.IsNullOrEmpty(sDialogWarnings))
			{
				throw new COMException(sDialogWarnings, AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
			}
		}

		/// <summary>
		/// Walks the steps from the start and stops at the first one whose distance to ModelLambda
		/// does not shrink; on a decreasing path that step is the nearest. For a target of 0.5 and
		/// steps 2, 1, 0.45 and 0.3 the distances are 1.5, 0.5, 0.05 and 0.2, giving index 2. A tie
		/// keeps the earlier step.
		/// </summary>
		private int FindLambdaIndex()
		{
			int iIndex = 0;
			double dMinDiff = 9.9e35;
			for (int i = 0; i <= m_iLambdaSteps; ++i)
			{
				double dTmpSum= Math.Abs(Parameters.Results.ModelLambda - m_vLambdaSequence[i]);
				if (dTmpSum < dMinDiff)
				{
					dMinDiff = dTmpSum;
					iIndex = i;
				}
				else
				{
					break;
				}
			}
			return iIndex;
		}
		#endregion

		#region Output Functions

		/// <summary>
		/// Selects the first column of GetCoefficients: lambda, log lambda, the deviance measure or
		/// the L1 norm, and whether a sheet or a graph is produced.
		/// </summary>
		private enum ResultType
		{
			spreadsheet = 0,
			lambdagraph = 1,
			devgraph = 2,
			normgraph = 3
		}

		/// <summary>
		/// Appends the algorithm name and, for logistic fits, the modeled response level.
		/// </summary>
		private void GetHeader(ref string sHeader)
		{
			sHeader += GetAlgorithm() + "\r\n";
			if (Parameters.Specifications.LassoLogisticRegression)
			{
				sHeader += Resource.ID_LASSO_MODELEDPTHAT + Parameters.Specifications.FirstVariableString + " = " + m_sDepCode;
			}
		}

		private string GetEstimationMethod()
		{
			if (Parameters.Specifications.LassoLinearRegression)
			{
				if (Parameters.Specifications.CovarianceUpdateMethod)
				{
					return Resource.ID_LASSO_COVARIANCEUPDATE;
				}
				else
				{
					return Resource.ID_LASSO_NAIVE;
				}
			}
			else
			{
				if (Parameters.Specifications.NewtonsMethod)
				{
					return Resource.ID_LASSO_NEWTONSMETHOD;
				}
				else
				{
					return Resource.ID_LASSO_MODIFIEDNEWTON;
				}
			}
		}

		private string GetAlgorithm()
		{
			if (Parameters.Specifications.LassoLinearRegression)
			{
				return Resource.ID_LASSO_LINEARREGRESSION;
			}
			else
			{
				return Resource.ID_LASSO_LOGISTICREGRESSION;
			}
		}

		/// <summary>
		/// Uses exact comparisons: alpha 0 is ridge, 1 is lasso, and anything else is elastic net.
		/// </summary>
		private string GetPenalizingMethod()
		{
			if (Parameters.Specifications.AlphaValue == 0.0)
			{
				return Resource.ID_RIDGEREGRESSION;
			}
			else if (Parameters.Specifications.AlphaValue == 1.0)
			{
				return Resource.ID_LASSOREGRESSION;
			}
			else
			{
				return Resource.ID_ELASTICNET;
			}
		}

		/// <summary>
		/// One-column summary sheet whose row labels are case names. Extra columns and trailing
		/// rows of the new sheet are deleted.
		/// </summary>
		private void GetSummary(ref StaDocCollection pResultsDocs)
		{
			Spreadsheet outputss = (Spreadsheet)new SpreadsheetClass();
			try
			{
			int iRow = 1;
			outputss.Header.Value = Resource.ID_LASSO_MODELSUMMARY + "\r\n"
				+ Resource.ID_LASSO_DEPENDENT + Parameters.Specifications.FirstVariableString + "\r\n"
				+ Resource.ID_LASSO_TOTALCASES + m_iCases.ToString();
			outputss.DeleteVariables(2, outputss.NumberOfVariables);
			outputss.set_CaseName(iRow, Resource.ID_LASSO_ALGORITHM);
			outputss.set_Value(iRow++, 1, GetAlgorithm());
			outputss.set_CaseName(iRow, Resource.ID_LASSO_ESTMETHOD);
			outputss.set_Value(iRow++, 1, GetEstimationMethod());
			outputss.set_CaseName(iRow, Resource.ID_LASSO_PENMETHOD);
			outputss.set_Value(iRow++, 1, GetPenalizingMethod());
			outputss.set_CaseName(iRow, Resource.ID_LASSO_INTERCEPTINMODEL); 
			outputss.set_Value(iRow++, 1, Parameters.Specifications.IncludeIntercept ? "yes" : "no");
			outputss.set_CaseName(iRow, Resource.ID_LASSO_LAMBDAVALUES);
			outputss.set_Value(iRow++, 1, m_iLambdaSteps + 1);
			outputss.set_CaseName(iRow, Resource.ID_LASSO_MINIMUM); 
			// Lambda falls along the path, so the last step is the minimum and step 0, after the
			// extrapolation in the run methods, is the maximum.
			outputss.set_Value(iRow++, 1, m_vLambdaSequence[m_iLambdaSteps]);
			outputss.set_CaseName(iRow, Resource.ID_LASSO_MAXIMUM);
			outputss.set_Value(iRow++, 1, m_vLambdaSequence[0]);
			outputss.get_Variable(1).ColumnName = " ";
			outputss.DeleteCases(iRow, outputss.NumberOfCases);
			outputss.EntireRange.AutoFit();
			pResultsDocs.Add(outputss);
			}
			catch
			{
				throw;
			}
			finally
			{
				outputss = null;
			}
		}

		/// <summary>
		/// One row per lambda step. The columns are the ResultType value, the degrees of freedom,
		/// the intercept if present, and then one column per design variable in m_sPredNames order.
		/// The sheet type writes missing data for zero or absent coefficients, and the graph types
		/// write 0. Graphs plot column 1 against the predictors active at the last step, as lines
		/// without markers.
		/// </summary>
		private void GetCoefficients(ref StaDocCollection pResultsDocs, ResultType resultType, global::STATISTICA._Application App = null)
		{
			Spreadsheet outputss = (Spreadsheet)new SpreadsheetClass();
			try
			{
				// Total column count: four variables with an intercept give 4 + 2 + 1 = 7.
				int iForLoopCntr = m_iVars + 2;
				int iOutputCntr = 1;
				//Populate Headerfor RegPath
				string strheader = Parameters.Specifications.FirstVariableString + Resource.ID_LASSO_COEFFMATRIX + "\r\n";
				GetHeader(ref strheader);
				outputss.Header.Value = strheader;
				outputss.InfoBox.Value = Resource.ID_LASSO_LAMBDASTEP;
				if (Parameters.Specifications.IncludeIntercept)
				{
					++iForLoopCntr;
				}
				if (iForLoopCntr > outputss.NumberOfVariables)
				{
					outputss.AddVariables("", outputss.NumberOfVariables, (object)(iForLoopCntr - outputss.NumberOfVariables));
				}
				else if (iForLoopCntr < outputss.NumberOfVariables)
				{
					outputss.DeleteVariables(iForLoopCntr + 1, outputss.NumberOfVariables);
				}
				if (resultType == ResultType.devgraph)
				{
					outputss.get_Variable(iOutputCntr++).ColumnName = Resource.ID_LASSO_DEV;
				}
				else if (resultType == ResultType.lambdagraph || resultType == ResultType.spreadsheet)
				{
					outputss.get_Variable(iOutputCntr++).ColumnName = Resource.ID_LASSO_LAMBDA;
				}
				else
				{
					outputss.get_Variable(iOutputCntr++).ColumnName = Resource.ID_LASSO_L1NORM;
				}
				outputss.get_Variable(iOutputCntr++).ColumnName = Resource.ID_LASSO_DF;
				if (Parameters.Specifications.IncludeIntercept)
				{
					outputss.get_Variable(iOutputCntr++).ColumnName = Resource.ID_LASSO_INTERCEPT;
				}

				int i = 0;
				//Ordered to final feature set
				for (; iOutputCntr <= iForLoopCntr; ++iOutputCntr)
				{
					// m_sPredNames must hold at least m_iVars names, in design order.
					outputss.get_Variable(iOutputCntr).ColumnName = m_sPredNames[i];
					++i;
				}
				if (m_iLambdaSteps + 1 > outputss.NumberOfCases)
				{
					outputss.AddCases(outputss.NumberOfCases, m_iLambdaSteps + 1 - outputss.NumberOfCases);
				}
				else if (m_iLambdaSteps + 1 < outputss.NumberOfCases)
				{
					outputss.DeleteCases(m_iLambdaSteps + 2, outputss.NumberOfCases);
				}
				for (i = 0; i < outputss.NumberOfCases; ++i)
				{
					// The sheet starts each row as missing data and graphs start it as zeros, so
					// variables absent from a step show as gaps or zero lines.
					List<double> coefficientcolumn = new List<double>(Enumerable.Repeat<double>(((resultType == ResultType.spreadsheet) ? Funcs.GetDefaultMD() : 0.0), iForLoopCntr));
					iOutputCntr = 0;
					if (resultType == ResultType.spreadsheet)
					{
						coefficientcolumn[iOutputCntr++] = m_vLambdaSequence[i];
					}
					else if (resultType == ResultType.lambdagraph)
					{
						coefficientcolumn[iOutputCntr++] = System.Math.Log(m_vLambdaSequence[i]);
					}
					else if (resultType == ResultType.devgraph)
					{
						coefficientcolumn[iOutputCntr++] = m_vRsqdSequence[i];
					}
					else
					{
						coefficientcolumn[iOutputCntr] = 0.0;
						// L1 norm of the row: the sum of absolute coefficients over the step's
						// active set.
						for (int ivars = 0; ivars < m_vVarsSequence[i]; ++ivars)
						{
							coefficientcolumn[iOutputCntr] += Math.Abs(m_vCoefficients[i, ivars]);
						}
						++iOutputCntr;
					}
					coefficientcolumn[iOutputCntr++] = (double)m_iDfSequence[i];
					if (Parameters.Specifications.IncludeIntercept)
					{
						coefficientcolumn[iOutputCntr++] = m_vInterceptSequence[i];
					}

					if (resultType == ResultType.spreadsheet)
					{
						for (int ivars = 0; ivars < m_vVarsSequence[i]; ++ivars)
						{
							// The slot is the design index plus the leading columns: with an
							// intercept, design index 1 lands in 0-based slot 4.
							coefficientcolumn[m_vPredictorsSeq[i, ivars] + iOutputCntr] = (m_vCoefficients[i, ivars] != 0.0) ? m_vCoefficients[i, ivars] : Funcs.GetDefaultMD();
						}
					}
					else
					{
						for (int ivars = 0; ivars < m_vVarsSequence[i]; ++ivars)
						{
							//Fill the coefficients properly
							coefficientcolumn[m_vPredictorsSeq[i, ivars] + iOutputCntr] = m_vCoefficients[i, ivars];
						}
					}
					Array outputcolv = coefficientcolumn.ToArray();
					outputss.set_CData(i + 1, ref outputcolv);
				}
				outputss.EntireRange.AutoFit();

				if (resultType == ResultType.spreadsheet)
				{
					pResultsDocs.Add(outputss);
				}
				else
				{
					Scatterplots2D tmpplot = Funcs.CreateAnalysisNoRecording(
						App, AnalysisIdentifier.Scatterplots2D, outputss as InputSpreadsheet).Dialog as
						Scatterplots2D;
					// The first columns of the file are lambda, df and the intercept, the coefficients follow
					int iTmpScatterCntr = 3;
					// At most 299 coefficient series are plotted.
					int iTmpVarsCntr = (m_vVarsSequence[m_iLambdaSteps] > 299) ? 299 : m_vVarsSequence[m_iLambdaSteps];
					System.Text.StringBuilder strTmpPlotLinesCmd = new System.Text.StringBuilder("1 |");
					if (Parameters.Specifications.IncludeIntercept)
					{
						++iTmpScatterCntr;
					}
					// Without an intercept design index 0 is column 3, after lambda and df; with
					// one it is column 4.
					for (int ivar = 0; ivar < iTmpVarsCntr; ++ivar)
					{
						strTmpPlotLinesCmd.Append(" " + (m_vPredictorsSeq[m_iLambdaSteps, ivar] + iTmpScatterCntr).ToString());
					}
					tmpplot.Variables = strTmpPlotLinesCmd.ToString();
					tmpplot.GraphType = global::STATISTICA.TypeOfScatterPlot.PlotPoints;
					tmpplot.FitType = global::STATISTICA.TypeOfFit.None;
					tmpplot.Options.DisplayDefaultTitle = false;
					if (resultType == ResultType.lambdagraph)
					{
						tmpplot.Options.Title = Resource.ID_LASSO_COEFFGRAPH;
					}
					else if (resultType == ResultType.devgraph)
					{
						tmpplot.Options.Title = Resource.ID_LASSO_DEVGRAPH;
					}
					else
					{
						tmpplot.Options.Title = Resource.ID_LASSO_L1NORMGRAPH;
					}
					StaDocuments docsplot = tmpplot.Graphs as StaDocuments;
					// Only the first graph is styled, because the loop breaks after one pass.
					foreach (Object obj in docsplot)
					{
						Layout2D layout2d = (obj as SolteNor.Graph).Content as SolteNor.Layout2D;
						foreach (Plot2D plot2d in layout2d.Plots)
						{
							plot2d.DisplayMarkers = false;
							plot2d.DisplayLine = true;
						}
						Axis2D xAxis1 = layout2d.Axes.XAxis as Axis2D;
						xAxis1.DisplayMajorGridLine = false;
						xAxis1.DisplayMinorTickMark = false;
						AxisTitle axisTitle = xAxis1.Title;
						if (resultType == ResultType.lambdagraph)
						{
							axisTitle.Text = Resource.ID_LASSO_LOGLAMBDA;
						}
						else if (resultType == ResultType.devgraph)
						{
							axisTitle.Text = Resource.ID_LASSO_FRACTIONDEV;
						}
						else
						{
							axisTitle.Text = Resource.ID_LASSO_L1NORM;
						}

						Axis2D yAxis1 = layout2d.Axes.YAxis as Axis2D;
						yAxis1.DisplayMajorGridLine = false;
						yAxis1.DisplayMinorTickMark = false;
						layout2d.Axes.YAxis.Title.Text = Resource.ID_LASSO_COEFFICIENTS;

						Axis2D axis2dTopAxis = layout2d.Axes.TopAxis;
						axis2dTopAxis.DisplayMajorGridLine = false;
						axis2dTopAxis.DisplayMajorTickMark = false;
						axis2dTopAxis.DisplayMinorTickMark = false;

						Axis2D axis2dRYAxis = layout2d.Axes.RYAxis;
						axis2dRYAxis.DisplayMajorGridLine = false;
						axis2dRYAxis.DisplayMajorTickMark = false;
						axis2dRYAxis.DisplayMinorTickMark = false;
						break;
					}
					pResultsDocs.Add(docsplot);
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				outputss = null;
			}
		}

		/// <summary>
		/// Builds the df, deviance-measure and lambda table for every step and returns it;
		/// ExecuteModelBase decides whether it is added to the results, used as the downstream
		/// document, or both.
		/// </summary>
		private Spreadsheet GetRegularizationPath(ref StaDocCollection pResultsDocs)
		{
			Spreadsheet outputss = (Spreadsheet)new SpreadsheetClass();
			try
			{
				//Populate Header
				string strTmpHeader = Parameters.Specifications.FirstVariableString + Resource.ID_LASSO_REGPATH + " \r\n";
				if (Parameters.Specifications.LassoLinearRegression)
				{
					strTmpHeader = strTmpHeader + Resource.ID_LASSO_LINEARREGRESSION + " \r\n";
				}
				else
				{
					strTmpHeader = strTmpHeader + Resource.ID_LASSO_LOGISTICREGRESSION + "  \r\n" + Resource.ID_LASSO_MODELEDPTHAT + Parameters.Specifications.FirstVariableString + " = " + m_sDepCode;
				}
				outputss.Header.Value = strTmpHeader;
				outputss.InfoBox.Value = Resource.ID_LASSO_LAMBDASTEP;
				outputss.DeleteVariables(4, outputss.NumberOfVariables);
				outputss.get_Variable(1).ColumnName = Resource.ID_LASSO_DF;
				outputss.get_Variable(2).ColumnName = Resource.ID_LASSO_PERCENTDEV;
				outputss.get_Variable(3).ColumnName = Resource.ID_LASSO_LAMBDA;
				if (m_iLambdaSteps + 1 > outputss.NumberOfCases)
				{
					outputss.AddCases(outputss.NumberOfCases, m_iLambdaSteps + 1 - outputss.NumberOfCases);
				}
				else if (m_iLambdaSteps + 1 < outputss.NumberOfCases)
				{
					outputss.DeleteCases(m_iLambdaSteps + 2, outputss.NumberOfCases);
				}
				//Populate main table
				for (int i = 0; i < outputss.NumberOfCases; ++i)
				{
					outputss.set_Value(i + 1, 1, m_iDfSequence[i]);
					outputss.set_Value(i + 1, 2, m_vRsqdSequence[i]);
					outputss.set_Value(i + 1, 3, m_vLambdaSequence[i]);
				}
				outputss.EntireRange.AutoFit();
			}
			catch
			{
				throw;
			}
			return outputss;
		}

		/// <summary>
		/// Coefficients of the last stored step, not of the step nearest ModelLambda. One row is
		/// built with missing data for zero or absent coefficients, then transposed into a single
		/// Estimates column.
		/// </summary>
		private void GetModelCoefficients(ref StaDocCollection pResultsDocs)
		{
			//Produce Ordered Coefficients
			Spreadsheet outputss = (Spreadsheet)new SpreadsheetClass();
			try
			{
				int iVars = m_iVars;
				int iIndex = 1;
				string tmpheadervalue = Parameters.Specifications.FirstVariableString + Resource.ID_LASSO_MODELCOEFF + " \r\n";
				GetHeader(ref tmpheadervalue);
				if (Parameters.Specifications.LassoLogisticRegression)
				{
					tmpheadervalue += "; ";
				}
				tmpheadervalue += Resource.ID_LASSO_MODELLAMBDA + m_vLambdaSequence[m_iLambdaSteps];
				if (Parameters.Specifications.IncludeIntercept)
				{
					++iVars;
				}
				if (iVars > outputss.NumberOfVariables)
				{
					outputss.AddVariables("", outputss.NumberOfVariables, (object)(iVars - outputss.NumberOfVariables));
				}
				else if (iVars < outputss.NumberOfVariables)
				{
					outputss.DeleteVariables(iVars + 1, outputss.NumberOfVariables);
				}
				// Leaves exactly one case for the coefficient row.
				outputss.DeleteCases(2, outputss.NumberOfCases);
				if (Parameters.Specifications.IncludeIntercept)
				{
					outputss.get_Variable(iIndex++).ColumnName = Resource.ID_LASSO_INTERCEPT;
				}
				int tmpindx = 0;
				for (; iIndex <= iVars; ++iIndex)
				{
					outputss.get_Variable(iIndex).ColumnName = m_sPredNames[tmpindx];
					++tmpindx;
				}

				int tmpLambdaInd = m_iLambdaSteps;
				List<double> coefficientcolumn = new List<double>(Enumerable.Repeat<double>(Funcs.GetDefaultMD(), iVars));
				iIndex = 0;
				if (Parameters.Specifications.IncludeIntercept)
				{
					coefficientcolumn[iIndex++] = m_vInterceptSequence[tmpLambdaInd];
				}
				for (int j = 0; j < m_vVarsSequence[tmpLambdaInd]; ++j)
				{
					coefficientcolumn[m_vPredictorsSeq[tmpLambdaInd, j] + iIndex] = (m_vCoefficients[tmpLambdaInd, j] != 0.0) ? m_vCoefficients[tmpLambdaInd, j] : Funcs.GetDefaultMD();
				}
				Array varcoefficient = coefficientcolumn.ToArray();
				outputss.set_CData(1, ref varcoefficient);
				outputss.EntireRange.AutoFit();
				// The header is set again after the transpose, which is why it is written last.
				outputss.TransposeFile(false);
				outputss.Header.Value = tmpheadervalue; // Useful with Logistic Lasso to include the YHAT
				outputss.get_Variable(1).ColumnName = "Estimates";
				pResultsDocs.Add(outputss);
			}
			catch
			{
				throw;
			}
			finally
			{
				outputss = null;
			}
		}

		/// <summary>
		/// Without sQuery the predictions come from ModelPredictionsQuery, which reads the design
		/// table; the covariance path passes ModelPredictionsQueryLinear instead. Column 1 is the
		/// observed value and column 2 the predicted value.
		/// </summary>
		private void GetModelPredicitons(InputDescriptor pInputData, ref StaDocCollection pResultsDocs, string sQuery = null)
		{
			try
			{
				Spreadsheet output = null;
				if (null == sQuery)
				{
					output = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(pLassoRegression.ModelPredictionsQuery(m_iLambdaSteps, m_iVarsInModel, m_vVarsSequence, 
						m_vPredictorsSeq, m_vInterceptSequence, m_vCoefficients), true, 0, Resource.ID_LASSO_COMPPREDICTIONS) as Spreadsheet;
				}
				else
				{
					output = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(sQuery, true, 0, Resource.ID_LASSO_COMPPREDICTIONS) as Spreadsheet;
				}
				if (null != output)
				{
					string strtmpheader= Parameters.Specifications.FirstVariableString + Resource.ID_LASSO_PREDICTEDVALS + "\r\n";
					GetHeader(ref strtmpheader);
					if (Parameters.Specifications.LassoLogisticRegression)
					{
						strtmpheader += "; ";
					}
					strtmpheader += Resource.ID_LASSO_MODELLAMBDA + m_vLambdaSequence[m_iLambdaSteps].ToString();

					output.Header.Value = strtmpheader;
					output.get_Variable(1).ColumnName = Resource.ID_LASSO_OBSERVED;
					output.get_Variable(2).ColumnName = Resource.ID_LASSO_PREDICTED;

					pResultsDocs.Add(output);
				}
			}
			catch
			{
				throw;
			}

		}
		/// <summary>
		/// Escapes markup through an XML text node: "a&lt;b&amp;c" becomes "a&amp;lt;b&amp;amp;c".
		/// </summary>
		private string XMLEncode(string unescaped)
		{
			XmlDocument xmlDoc = new XmlDocument();
			XmlElement node = xmlDoc.CreateElement("root");
			node.InnerText = unescaped;
			return node.InnerXml;
		}

		/// <summary>
		/// Writes PMML 2.0 for the step nearest ModelLambda. The DataDictionary holds the response
		/// and that step's active predictors, continuous ones first in index order and then each
		/// categorical predictor with all its levels. ParameterList, PPMatrix and ParamMatrix all
		/// list the intercept, then the continuous predictors, then each level, so parameter
		/// numbers p1… line up. The text becomes a report and is passed to CreatePMMLNode.
		/// </summary>
		private void GeneratePMMLCode(IDMNodeHelper DataMiner, DataMinerNode pThisNode, InputDescriptor pInputData, ref StaDocCollection pResultsDocs)
		{
			/// Prepare the PMML code structures
			string sEOL = "\n";
			string sBlankSpace = "\t";
			string XMLEncodedString = null;
			string strTmp = null; //Workhorse string
			string sDependentColumnName = null;
			string sTargetCategory = null;
			StringBuilder strPMML = new StringBuilder();
			//Find place in array
			int testIndex = FindLambdaIndex();

			List<int> tempContIndex = new List<int>();
			List<int> tempCatIndex = new List<int>();
			List<int> catBaseIndexNos = new List<int>();
			List<string> catPredNames = new List<string>();
			List<string> catPredCodes = new List<string>();
			List<string> allPredNames = new List<string>();
			List<string> permScalerList = new List<string>();
			
			//references - http://www.dmg.org/v2-0/GeneralRegression.html

			/// DOCUMENT HEADERS
			
			if (1.0 == Parameters.Specifications.AlphaValue)
			{
				sDependentColumnName = Resource.ID_LASSOREGRESSION;
			}
			else if (0.0 == Parameters.Specifications.AlphaValue)
			{
				sDependentColumnName = Resource.ID_RIDGEREGRESSION;
			}
			else
			{
				sDependentColumnName = Resource.ID_ELASTICNET;
			}
			sDependentColumnName += " PMML script";

			strPMML.Append("<?xml version=\"1.0\" encoding=\"Windows-1252\" ?>" + sEOL);
			strPMML.Append("<PMML version=\"2.0\">" + sEOL);
			strPMML.Append("<Header copyright=\"Statistica Data Miner, Copyright (c) 1984-2023 Example Vendor, Inc. All rights reserved.\"/>" + sEOL);
			
			// "reP" stands in for the field count, which is known only after all parameters are
			// listed; it is replaced near the end.
			strTmp = String.Format("<DataDictionary numberOfFields=\"{0}\">", "reP");
			strPMML.Append(strTmp + sEOL);
			XMLEncodedString = Parameters.Specifications.FirstVariableString;
			if (Parameters.Specifications.LassoLinearRegression)
			{
				strTmp = String.Format("<DataField name=\"{0}\" optype=\"continuous\"/>", XMLEncode(XMLEncodedString));
			}
			else
			{
				strTmp = String.Format("<DataField name=\"{0}\" optype=\"categorical\">", XMLEncode(XMLEncodedString));
				strPMML.Append(sBlankSpace + strTmp + sEOL);
				strTmp = String.Format("<Value value=\"{0}\"/>", XMLEncode(m_sDepCode));
				strPMML.Append(sBlankSpace + sBlankSpace+strTmp + sEOL);
				strTmp = String.Format("<Value value=\"{0}\"/>", XMLEncode(m_sDepCode2));
				strPMML.Append(sBlankSpace + sBlankSpace + strTmp + sEOL);
				strTmp = "</DataField>";
			}
			strPMML.Append(sBlankSpace + strTmp + sEOL);
			//Split the predictors by category
			for (int i = 0; i < m_vVarsSequence[testIndex]; i++)
			{
				// Design indices below m_iContVars are continuous; the rest are dummy columns.
				if (m_vPredictorsSeq[testIndex, i] < m_iContVars)
				{
					tempContIndex.Add(m_vPredictorsSeq[testIndex, i]);
				}
				else
				{
					tempCatIndex.Add(m_vPredictorsSeq[testIndex, i]);
				}
			}

			///Sanity reordering
			tempContIndex.Sort();
			tempCatIndex.Sort();
			
			for (int i = 0; i < tempContIndex.Count; i++)
			{
				strTmp = m_sPredNames[tempContIndex[i]];
				allPredNames.Add(strTmp);
				permScalerList.Add(strTmp);
				strTmp = String.Format("<DataField name=\"{0}\" optype=\"continuous\"/>", XMLEncode(strTmp));
				strPMML.Append(sBlankSpace + strTmp + sEOL);
				catPredCodes.Add("1");
			}
			int iStackOffset = 0, iPermOffset = 0, iDummyCounter = 0;
			for (int i = 0; i < tempCatIndex.Count; i++)
			{
				iDummyCounter = 0;
				//Find the matching categorical predictor
				int k = 0;
				// Finds the block whose 1-based range holds this column. With two continuous
				// predictors and a block from 3 to 5, design index 3 (1-based 4) matches, and
				// iDummyCounter = 5 − 2 − 1 = 2, the block's last row in ContPredNames2.
				for (; k < m_vCatIndexesOut.Count; k++)
				{
					//Find corresponding Categorical Predictors
					if (tempCatIndex[i] + 1 >= m_vCatIndexesIn[k] && tempCatIndex[i] + 1 <= m_vCatIndexesOut[k])
					{
						iDummyCounter = m_vCatIndexesOut[k] - m_iContVars - 1;
						break;
					}
				}
				string sPredName = ContPredNames2[iDummyCounter, 2];
				if (!catPredNames.Contains(sPredName))
				{
					catPredNames.Add(sPredName);
					strTmp = String.Format("<DataField name=\"{0}\" optype=\"categorical\">", XMLEncode(sPredName));
					strPMML.Append(sBlankSpace + strTmp + sEOL);
					// Row of the block's first level: 3 − 2 − 1 = 0 in the same example.
					iPermOffset = m_vCatIndexesIn[k] - m_iContVars - 1;
					for (int j = 0; j < m_vCatLevels[k]; ++j)
					{
						strTmp = String.Format("<Value value=\"{0}\"/>", XMLEncode(ContPredNames2[iPermOffset, 0]));
						strPMML.Append(sBlankSpace + sBlankSpace + strTmp + sEOL);
						permScalerList.Add(sPredName);
						catPredCodes.Add(ContPredNames2[iPermOffset, 0]);
						++iPermOffset;
						// 0-based design index of each level, 2, 3 and 4 in the example, used to
						// fetch its beta below.
						catBaseIndexNos.Add(m_vCatIndexesIn[k] + j - 1);
					}

					strTmp = String.Format("</DataField>");
					strPMML.Append(sBlankSpace+strTmp + sEOL);
				}
			}
			strTmp = String.Format("</DataDictionary>");
			strPMML.Append(strTmp + sEOL);

			///Spanning Model
			///General Header
			if (Parameters.Specifications.LassoLinearRegression)
			{
				// Penalized or Lasso Regression
				strPMML.Append("<GeneralRegressionModel" + sEOL);
				strPMML.Append(sBlankSpace + "functionName=\"regression\"" + sEOL);
				strPMML.Append(sBlankSpace + "modelName=\"General linear regression\"" + sEOL);
				strPMML.Append(sBlankSpace + "modelType=\"generalLinear\"" + sEOL);
				strTmp = String.Format("targetVariableName=\"{0}\">",XMLEncode(XMLEncodedString));
				strPMML.Append(sBlankSpace + strTmp + sEOL);
			}
			else
			{
				///Logit Link Function Section
				strPMML.Append("<GeneralizedLinearModel" + sEOL);
				strPMML.Append(sBlankSpace + "functionName=\"classification\"" + sEOL);
				strPMML.Append(sBlankSpace + "modelName=\"Generalized linear regression\"" + sEOL);
				strPMML.Append(sBlankSpace + "modelType=\"generalLinear\"" + sEOL);
				strTmp = String.Format("targetVariableName=\"{0}\">", XMLEncode(XMLEncodedString));
				strPMML.Append(sBlankSpace + strTmp + sEOL);
				strPMML.Append("<Extension name=\"Distribution\" value=\"binomial\"/>" + sEOL);
				strPMML.Append("<Extension name=\"LinkFunction\" value=\"logit\"/>" + sEOL);
			}

			///Stack Content
			strPMML.Append("<ParameterList>" + sEOL);
			iStackOffset = 0;
			if (Parameters.Specifications.IncludeIntercept)
			{
				strTmp = String.Format("<Parameter name=\"p{0}\" label=\"{1}\"/>", iStackOffset + 1, XMLEncode("Intercept"));
				strPMML.Append(sBlankSpace + strTmp + sEOL);
				++iStackOffset;
			}
			for (int i = 0; i < permScalerList.Count; ++i)
			{
				strTmp = permScalerList[i];
				strTmp = String.Format("<Parameter name=\"p{0}\" label=\"{1}\"/>", iStackOffset + 1, XMLEncode(strTmp));
				strPMML.Append(sBlankSpace + strTmp + sEOL);
				++iStackOffset;
			}
			strPMML.Append("</ParameterList>" + sEOL);
			strPMML.Append("<FactorList>" + sEOL);
			for (int i = 0; i < catPredNames.Count; ++i)
			{
				strTmp = catPredNames[i];
				strTmp = String.Format("<Predictor name=\"{0}\"/>", XMLEncode(strTmp));
				strPMML.Append(sBlankSpace + strTmp + sEOL);
			}
			strPMML.Append("</FactorList>" + sEOL);
			strPMML.Append("<CovariateList>" + sEOL);
			for (int i = 0; i < allPredNames.Count; ++i)
			{
				strTmp = allPredNames[i];
				strTmp = String.Format("<Predictor name=\"{0}\"/>", XMLEncode(strTmp));
				strPMML.Append(sBlankSpace + strTmp + sEOL);
			}
			strPMML.Append("</CovariateList>" + sEOL);
			strPMML.Append("<PPMatrix>" + sEOL);
			// PPMatrix names start at p2 with an intercept and at p1 without, matching the
			// ParameterList numbering.
			iPermOffset = (Parameters.Specifications.IncludeIntercept) ? 1 : 0;
			++iPermOffset;
			for (int i = 0; i < permScalerList.Count; ++i)
			{
				strTmp = catPredCodes[i];
				XMLEncodedString = permScalerList[i];
				strTmp = String.Format("<PPCell value=\"{0}\" predictorName=\"{1}\" parameterName=\"p{2}\"/>",
					XMLEncode(strTmp), XMLEncode(XMLEncodedString), iPermOffset);
				++iPermOffset;
				strPMML.Append(sBlankSpace + strTmp + sEOL);
			}
			strPMML.Append("</PPMatrix>" + sEOL);
			strPMML.Append("<Extension name=\"CorrectDummyCode\" value=\"1\"/>" + sEOL);
			strPMML.Append("<Extension name=\"IncorrectDummyCode\" value=\"0\"/>" + sEOL);
			strPMML.Append("<ParamMatrix>" + sEOL);
			// Coefficients laid out by design index, shifted by one when an intercept is present;
			// inactive columns stay 0.
			List<double> vTmpCoefficients = new List<double>(Enumerable.Repeat<double>(0.0, m_iVars+ (Parameters.Specifications.IncludeIntercept ? 1 : 0)));
			iStackOffset = 0;
			if (Parameters.Specifications.IncludeIntercept)
			{
				vTmpCoefficients[0] = m_vInterceptSequence[testIndex];
			}
			for (int i = 0; i < m_vVarsSequence[testIndex]; ++i)
			{
				iStackOffset = m_vPredictorsSeq[testIndex, i];
				vTmpCoefficients[iStackOffset + ((Parameters.Specifications.IncludeIntercept) ? 1 : 0)] =
					m_vCoefficients[testIndex, i];
			}

			//Double loops conveys the order for the Param Matrix order of entry: Cont.Preds -> Cat.Preds
			iStackOffset = 1;

			// Emitted in ParameterList order: intercept, sorted continuous predictors, then every
			// level of each categorical predictor.
			if (Parameters.Specifications.IncludeIntercept)
			{
				sTargetCategory = Constants.ParseToUS(vTmpCoefficients[0]);
				strTmp = String.Format("<PCell targetCategory=\"0\" parameterName=\"p{0}\" beta=\"{1}\"/>", iStackOffset++, sTargetCategory);
				strPMML.Append(sBlankSpace + strTmp + sEOL);
			}
			for (int i = 0; i < tempContIndex.Count; ++i)
			{
				sTargetCategory = Constants.ParseToUS(vTmpCoefficients[tempContIndex[i] + ((Parameters.Specifications.IncludeIntercept) ? 1 : 0)]);
				strTmp = String.Format("<PCell targetCategory=\"0\" parameterName=\"p{0}\" beta=\"{1}\"/>", iStackOffset++, sTargetCategory);
				strPMML.Append(sBlankSpace + strTmp + sEOL);
			}
			for (int i = 0; i < catBaseIndexNos.Count; ++i)
				{
					sTargetCategory = Constants.ParseToUS(vTmpCoefficients[catBaseIndexNos[i] + ((Parameters.Specifications.IncludeIntercept) ? 1 : 0)]);
				strTmp = String.Format("<PCell targetCategory=\"0\" parameterName=\"p{0}\" beta=\"{1}\"/>", iStackOffset++, sTargetCategory);
					strPMML.Append(sBlankSpace + strTmp + sEOL);
				}
			strPMML.Append("</ParamMatrix>" + sEOL);

			//Last line
			if (Parameters.Specifications.LassoLinearRegression)
			{
	
				strPMML.Append(sBlankSpace + "</GeneralRegressionModel>" + sEOL);
			}
			else
			{
				
				strPMML.Append(sBlankSpace + "</GeneralizedLinearModel>" + sEOL);
			}
			strPMML.Append(sBlankSpace + "</PMML>" + sEOL);

			///Pass it on to memory
			iStackOffset = permScalerList.Count + ((Parameters.Specifications.IncludeIntercept) ? 1 : 0);
			// Count of parameters, the intercept included.
			strPMML.Replace("reP", iStackOffset.ToString());
			Object varoutxml = strPMML.ToString();
			Report tmpreport = (Report)new ReportClass();
			tmpreport.Name = sDependentColumnName;
			tmpreport.SelectionText = strPMML.ToString();
			pResultsDocs.Add(tmpreport);
			// The same text is handed to CreatePMMLNode after being added as a report.
			CreatePMMLNode(DataMiner, pThisNode, ref varoutxml, null);
		}

		//Custom loop with removal of streaming
		Spreadsheet DotProductMatrix(InputDescriptor pInputData)
		{
			try
			{
				// Returns one sheet whose rows, after the transpose, are the upper-triangle cross
				// products in order. For LassoRegressionHiveQuery the statements run five at a
				// time and each transposed batch is stacked onto the first; otherwise they run in
				// one call.
				List<string> outstr = pLassoRegression.DotProductsofPredictorsQuery(m_iVars);
				if (pLassoRegression is LassoRegressionHiveQuery)
				{
					Spreadsheet outputss1 = null;
					
					try
					{
						_RunningInOptimizedRulesMode(1);
						while (outstr.Count > 0)
						{
							// Twelve statements run as batches of 5, 5 and 2.
							int currentqueries = (5 < outstr.Count) ? 5 : outstr.Count;
							List<string> liststrqueries = (outstr.GetRange(0, currentqueries));

							Spreadsheet outputxv = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQueries(ExecuteQueriesOptions.eqFetchFirstRow, liststrqueries.ToArray(), Resource.ID_LASSO_DOTPRODUCT) as Spreadsheet; //Compute Dot Product

							outputxv.TransposeFile(false);
							if (null != outputss1)
							{
								outputss1.MergeCasesEx2(outputxv, SpreadsheetType4.mStackVariables, "*", "*");
							}
							else
							{
								outputss1 = outputxv;
							}
							outstr.RemoveRange(0, currentqueries);
							outputxv = null;
						}
					}

					catch
					{ 
						throw; 
					}

					finally
					{
						_RunningInOptimizedRulesMode(0);
					}
					return outputss1;
				}
				else
				{
					Spreadsheet outputss1 = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQueries(ExecuteQueriesOptions.eqFetchFirstRow, outstr.ToArray(), Resource.ID_LASSO_DOTPRODUCT) as Spreadsheet; //Compute Dot Product
					outputss1.TransposeFile(false);
					return outputss1;
				}
			}
			catch
			{
				throw;
			}
		}

        /// <summary>
        /// Names of the response and of the categorical predictors, in that order; null when no
        /// parameters exist.
        /// </summary>
        public string[] GetFirstAndSecondVarLists()
        {
            if(Parameters != null)
            {
                string[] varsFirst = VariablesStringToArray(Parameters.Specifications.FirstVariableString);
                var varsSecond = VariablesStringToArray(Parameters.Specifications.SecondVariableString);
                var allVars = new string[varsFirst.Length + varsSecond.Length];
                varsFirst.CopyTo(allVars, 0);
                varsSecond.CopyTo(allVars, varsFirst.Length);
                return allVars.ToArray<string>();
            }
            return null;
        }

		/// <summary>
		/// Codes of variable ivno on input 1, sorted when asked. Returns null when the helper does
		/// not return an array.
		/// </summary>
		private string [] Codes(int ivno, string bstrCodes, bool bSortCodes)
		{
			object newCodes = ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr, (int)_input.hi, ivno, bstrCodes);
			string[] codesStr = null;
			if (newCodes != null && newCodes.GetType().BaseType == typeof(Array))
			{
				codesStr = SupportFunctions.ConvertToArray<string>(newCodes);
			}
			// sort codes before unique (this is required!)
			if (codesStr != null & bSortCodes)
				Array.Sort(codesStr);
			return codesStr;
		}

		/// <summary>
		/// Fills the design-level sheet with codes and counts the design columns in iVars,
		/// starting at 1. Logistic fits validate the two response codes and each categorical
		/// predictor's codes.
		/// </summary>
		private void DealWithCodes(ref Spreadsheet Targetvarlevels, ref Spreadsheet DesignMatrixss, 
			ref string[] SelectedDependentCodes, ref List<string[]> SelectedPredictorsCodes, 
			ref int iVars, out string error)
		{
			error = null;
			iVars = 1;
			if (Parameters != null)
			{
				if (!String.IsNullOrEmpty(Parameters.Specifications.FirstVariableString) ||
					!String.IsNullOrEmpty(Parameters.Specifications.SecondVariableString))
				{
					int[] specVarsIndexes;
					if (Parameters.Specifications.LassoLogisticRegression)
					{
						int[] depVarsIndexes = VariablesStringToIntegerArray(Parameters.Specifications.FirstVariableString);
						bool bSortCodes = false;
						// With no codes chosen, all codes are fetched sorted, the first two are
						// kept, and FirstVariableCode is rewritten with numeric codes bare and
						// other codes in double quotes.
						if (Parameters.Specifications.FirstVariableCode == null)
						{
							Parameters.Specifications.FirstVariableCode = "*";
							bSortCodes = true;
						}
						SelectedDependentCodes = Codes(depVarsIndexes[0], Parameters.Specifications.FirstVariableCode, Parameters.Specifications.FirstVariableCode == "*");

						if (bSortCodes && SelectedDependentCodes!= null)
						{
							//we need only 2 codes
							if (SelectedDependentCodes.Length > 2)
							{
								Array.Resize<string>(ref SelectedDependentCodes, 2);
							}
							// format the code
							Parameters.Specifications.FirstVariableCode = string.Empty;
							foreach (string codeStr in SelectedDependentCodes)
							{
								int num;
								if (int.TryParse(codeStr, out num))
								{
									Parameters.Specifications.FirstVariableCode += codeStr + " ";
								}
								else
								{
									Parameters.Specifications.FirstVariableCode += "\"" + codeStr + "\" ";
								}
							}
							Parameters.Specifications.FirstVariableCode.Trim();
						}
						if (SelectedDependentCodes == null)
						{
							//no codes available for the dependent variable, we cannot proceed and fit Logistic Regression
							error = Support.Resource.INDBLOGISTICREGRESSIONDEPENDENTCODESERROR;
							return;
						}
						else if (SelectedDependentCodes.Length < 2)
						{
							error = Support.Resource.INDBLOGISTICREGRESSIONDEPENDENTCODESERROR2;
							return;
						}
						// Writes the codes into column 1 of the target-level sheet only when it
						// has enough rows, then trims the sheet to two rows.
						if (Targetvarlevels.NumberOfCases >= SelectedDependentCodes.Length)
						{
							for (int iDPc = 0; iDPc < SelectedDependentCodes.Length; ++iDPc)
							{
								Targetvarlevels.set_Value(iDPc + 1, 1, SelectedDependentCodes[iDPc]);
							}
						}
						if (SelectedDependentCodes.Length == 2 && Targetvarlevels.NumberOfCases > 2)
						{
							Targetvarlevels.DeleteCases(3, Targetvarlevels.NumberOfCases);
						}

					}
					specVarsIndexes = VariablesStringToIntegerArray(Parameters.Specifications.SecondVariableString);
					if (Parameters.Specifications.LassoLogisticRegression)
					{
						if (specVarsIndexes != null )
						{
							int iPredCounter = 0; // for PredictorsCodes
							foreach (int varIndex in specVarsIndexes)
							{
								// suspend logging (disabled), note that we need here to setup 
								// "Creating result spreadsheet" key in TLogFileSources.hpp
								SuspendLogging sl = new SuspendLogging(DesignMatrixss, "Creating result spreadsheet");

								string[] varNames = GetVariableNamesFromVariableIndexes(new int[] { varIndex });
								string[] codesList = Codes(varIndex, "*", true);
								if (codesList == null || (codesList!= null && codesList.Length == 0))
								{
									error = string.Format(Support.Resource.INDBLOGISTICREGRESSIONPREDICTORCODESERROR,
										varNames[0]);
									return;
								}
								if (codesList.Length < 2)
								{
									error = string.Format(Support.Resource.INDBLOGISTICREGRESSIONPREDICTORCODESERROR2,
										varNames[0]);
									return;
								}
								SelectedPredictorsCodes.Add(codesList);
								int iVarNameCol = 1; // 1 based
								int iCodeCol = 2; // 1 based
								int iCounter = 0;

								// Each design row whose trimmed column 2 matches the predictor
								// name adds one column to iVars and receives the next sorted code
								// in column 1.
								for(int i=0; i < DesignMatrixss.NumberOfCases; ++i)
									{
										if (DesignMatrixss.get_Text(i + 1, iCodeCol).Trim(DelimitersToTrim) == varNames[0])
										{
											++iVars;
											if (iCounter < codesList.Length)
											{
												DesignMatrixss.set_Value(i + 1, iVarNameCol, codesList[iCounter++]);
											}
										}
									}
								++iPredCounter;
								sl.ResumeLogging();
							}
							// Logistic fits return here, so the linear counting below never runs
							// for them.
							return;
						}
					}
					else
					{
						// just get the unique values, there will be a warning when the column frequency
						// is high (but this is not an issue here, as we use only unique values)
						int iVarNameCol = 1; // 1 based
						int iCodeCol = 2; // 1 based
						Array missingCodeVal;
						object uniqueVals;
						string[] codesList = null;

						// Linear fits collect the unique values of column 1 once and count one
						// design column per row matching each categorical predictor.
						DesignMatrixss.GetUniqueValues(iVarNameCol, true, out missingCodeVal, out uniqueVals);
						codesList = HelperFunctions.ConvertToArray<string>(uniqueVals);

						if (string.IsNullOrEmpty(codesList[0]))
						{
							// when no text labels, use the non-empty values 
							codesList = HelperFunctions.ConvertToArray<string>(missingCodeVal);
						}

						SelectedPredictorsCodes.Add(codesList);

						foreach (string varName in Parameters.Specifications.SecondVariableList)
						{
							for (int i = 0; i < DesignMatrixss.NumberOfCases; ++i)
							{
								// removal of quotes might cause issues with variable names. eg. \"P1\" vs P1
								// usage of \"P1\" seems ok at the moment
								if (DesignMatrixss.get_Text(i + 1,iCodeCol).Trim(DelimitersToTrim) == varName)
								{
									++iVars;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Largest declared length of any text column in the sheet, never below 100.
		/// </summary>
		private int GetMaxTextVarLengthFromInputSS(Spreadsheet ss)
		{
			int maxTextLength = 100;
			if (null != ss)
			{
				for (int iTemps = 0; iTemps < ss.NumberOfVariables; ++iTemps)
				{
					if (ss.get_VariableType(iTemps + 1) == VariableType.TEXT)
					{
						int maxSSLength=ss.get_VariableTypeLength(iTemps+1);
						if (maxSSLength > maxTextLength)
						{
							maxTextLength = maxSSLength;
						}
					}
				}
			}
			return maxTextLength;
		}

		/// <summary>
		/// Removes text, date or time columns from the continuous predictors, shows one warning,
		/// and writes the remaining names back to the specification. Only indexes from 1 to
		/// NumberOfVariables are checked.
		/// </summary>
		private void CheckForTextorDateTimeVariablesInContPredictors()
		{
			if (null != DataMinerHelper)
			{
				if (null != ThisNodePtr)
				{
					if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
					{
						if (null != this.Parameters)
						{
							bool bSave = false;
							InputSpreadsheet inp = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, (int)_input.hi, out bSave);
							bool bWarning = false;
							bool bWarningDateOrTimeColumn = false;

							List<int> iCurrentPredictors = VariablesStringToIntegerArray(Parameters.Specifications.ThirdVariableString).ToList();
							List<int> ProblematicVars = new List<int>();
							if (null != iCurrentPredictors)
							{
								foreach (var colIdx in iCurrentPredictors)
								{
									//Check for Text Column and potential Datetime issues
									if (colIdx > 0 && colIdx <= inp.NumberOfVariables)
									{
										if (inp.get_VariableType(colIdx) == VariableType.TEXT)
										{
											ProblematicVars.Add(colIdx);
											bWarning = true;
										}
										else if (inp.get_IsDate(colIdx) || inp.get_IsTime(colIdx))
										{
											ProblematicVars.Add(colIdx);
											bWarningDateOrTimeColumn = true;
										}
									}
								}
								if (bWarning | bWarningDateOrTimeColumn)
								{
									ModelBase.ShowWarningMessage(Support.Resource.INDBLASSODATETIMEVARS);
									iCurrentPredictors.RemoveAll(i => ProblematicVars.Contains(i));
									Parameters.Specifications.ThirdVariableList =
										GetVariableNamesFromVariableIndexes(iCurrentPredictors.ToArray());
								}
							}
						}
					}
				}
			}
		}

		private string[] CheckForZeroVarianceContPredictors(Spreadsheet i, ref int nVarsWithNoCases)
		{
			List<string> strProblematicVars = new List<string>();
			nVarsWithNoCases = 0;
			if (null != Parameters)
			{
				if (null != i)
				{
					string[] strContPredictorVars = VariablesStringToArray(Parameters.Specifications.ThirdVariableString);
					for (int j = 0; j < i.NumberOfVariables; ++j)
					{
						string sVarName = i[j + 1];
						// The suffix is cut at the last underscore: "Age_var" becomes "Age", and
						// "my_col_var" becomes "my_col".
						int index = sVarName.LastIndexOf("_");
						if (index > 0)
						{
							// Remove the VARIBALE name appended with _ 
							sVarName = sVarName.Remove(index);
						}
						// A missing value counts the predictor as having no cases; a value of 0
						// lists it as zero variance.
						if (i.get_MissingData(1,j + 1) == true)
						{
							// Continuous predictors without any valid case would make the in-database queries fail
							if (strContPredictorVars.Contains(sVarName))
							{
								nVarsWithNoCases += 1;
							}
						}
						else if (i.get_Value(1, j + 1) == 0.0 && strContPredictorVars.Contains(sVarName))
						{
							strProblematicVars.Add(sVarName);
						}
					}
				}
			}
			return strProblematicVars.ToArray();
		}

		/// <summary>
		/// Reads the distinct-count columns. A count of 0 counts the predictor as having no cases,
		/// and a count of 1 records its variable index as having a single level.
		/// </summary>
		private int[] CheckForZeroVarianceCatPredictors(Spreadsheet i, ref int nVarsWithNoCases)
		{
			List<int> listProblematicVars = new List<int>();
			nVarsWithNoCases = 0;
			if (null != Parameters)
			{
				if (null != i)
				{
					string[] catPredictorVars = VariablesStringToArray(Parameters.Specifications.SecondVariableString);
					for (int j = 0; j < i.NumberOfVariables; ++j)
					{
						string sVarName = i[j + 1];
						int index = sVarName.LastIndexOf("_n_distinct");
						if (index > 0)
						{
							// Remove the VARIBALE name appended with _n_distinct
							sVarName = sVarName.Remove(index);
						}
						double nvalue = i.get_Value(1, j + 1);
						if (nvalue == 0.0)
						{
							if (catPredictorVars.Contains(sVarName))
							{
								nVarsWithNoCases += 1;
							}
						}
						else if (nvalue == 1.0 && catPredictorVars.Contains(sVarName))
						{
							int[] arrVarIndex = VariablesStringToIntegerArray(sVarName);
							if (arrVarIndex.Length != 0)
							{
								listProblematicVars.Add(arrVarIndex[0]);
							}
						}
					}
				}
			}
			return listProblematicVars.ToArray();
		}
		/// <summary>
		/// Returns 1 at the first response column with a distinct count of 0, and 0 otherwise.
		/// </summary>
		private int CheckIfResponseHasNoCases(Spreadsheet i)
		{
			int ret = 0;
			if(null!= Parameters)
			{
				if(null!= i)
				{
					string[] arrVariables = VariablesStringToArray(Parameters.Specifications.FirstVariableString);
					for (int j = 0; j < i.NumberOfVariables; ++j)
					{
						string sVarname = i[j + 1];
						int iIndex = sVarname.LastIndexOf("_n_distinct");
						if (iIndex > 0)
						{
							// Remove the VARIBALE name appended with _n_distinct
							sVarname = sVarname.Remove(iIndex);
						}
						double nvalue = i.get_Value(1, j + 1);
						if (nvalue == 0.0)
						{
							if (arrVariables.Contains(sVarname))
							{
								ret++;
								break;
							}
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Adds the case count to the first statement, which must start with "SELECT " and contain
		/// "FROM (SELECT": "SELECT a, b FROM (SELECT x FROM t) s" becomes "SELECT nCases, a, b FROM
		/// (SELECT count(*) as nCases, x FROM t) s".
		/// </summary>
		List<string> GetVarianceQuery()
		{
			List<string> arrVariousQueries = pLassoRegression.VarianceAndDistinctCodes();
			int iFirstIndexOf = arrVariousQueries[0].IndexOf("FROM (SELECT");
			arrVariousQueries[0] = "SELECT nCases, " + arrVariousQueries[0].Substring(7, iFirstIndexOf - 7) +
				"FROM (SELECT count(*) as nCases," +
				arrVariousQueries[0].Substring(iFirstIndexOf + 12);
			return arrVariousQueries;
		}

		/// <summary>
		/// Validates the selected columns, fetches the level codes, and counts design columns
		/// through DealWithCodes. It checks the column limit, fills ContPredNames2 and the block
		/// index lists, and writes the design table with WriteDesignMatrixtoTempTableQuery. Setting
		/// m_bDropTable makes the finally block in ExecuteModelBase drop the table. Errors are
		/// collected and thrown as one COMException at the end, after logging resumes.
		/// </summary>
		private void CreateDesignMatrix(DataMinerNode pThisNode, InputDescriptor pInputData)
		{
			Spreadsheet PredVariablesLevleSS = null; // columns dep ind varlevel varcode
			Spreadsheet TargetVariablesLevelSS = null;

			m_sPredNames = new List<string>();
			m_sPredCodes = new List<string>();
			m_vCatIndexesIn = new List<int>();
			m_vCatIndexesOut = new List<int>();
			m_vCatLevels = new List<int>();
			
			List<string[]> SelectedPredictorsCodes = new List<string[]>();
			string[] SelectedDependentCodes = new string[2];


			int nTextColLen = 100; // maximum length of a text column (to be set to non-zero!)
			bool bCreatedesignMatrix = true;
			string errorString = null;
		
			//Check for problematic filters as continuous predictors
			if (!String.IsNullOrEmpty(Parameters.Specifications.ThirdVariableString))
			{
				CheckForTextorDateTimeVariablesInContPredictors();
			}

			//Acquire Predictors from the model specs
			string[] xtest2 = Parameters.Specifications.LassoLinearRegression ? 
                VariablesStringToArray(Parameters.Specifications.SecondVariableString): VariablesStringToArray(Parameters.Specifications.FirstVariableString + " " + Parameters.Specifications.SecondVariableString); //Dependent + categorical Predictors
			// For linear fits xtest2 lists the categorical predictors and xtest1 the response plus
			// the continuous predictors; for logistic fits the response moves to xtest2. Together
			// they cover every selected column for the all-empty check.
			string[] xtest1 = Parameters.Specifications.LassoLinearRegression ? VariablesStringToArray(Parameters.Specifications.FirstVariableString + " " + Parameters.Specifications.ThirdVariableString) : VariablesStringToArray(Parameters.Specifications.ThirdVariableString); //Dependent + Continuous predictors
			Spreadsheet output = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQueries(ExecuteQueriesOptions.eqFetchFirstRow, GetVarianceQuery().ToArray(), Resource.ID_LASSO_INVARIANTCHECK) as Spreadsheet; 
			SuspendLogging sl = new SuspendLogging(output, "Creating result spreadsheet");
			double nResults = output.get_Value(1, 1);
			m_iCases = Convert.ToInt32(nResults);
			output.DeleteVariables(1, 1);

			//Check nVars without no variance (no cases), because there is no null check in the lasso queries
			int nVarsWithNoCases = 0;
			int nCatVarsWithNoCases = 0;
			int nResponseHasNoCases = 0;
			string[] sContVarsWithZeroVariance = CheckForZeroVarianceContPredictors(output, ref nVarsWithNoCases);
			int[] sCatVarsWithZeroVariance = CheckForZeroVarianceCatPredictors(output, ref nCatVarsWithNoCases);
			nResponseHasNoCases = CheckIfResponseHasNoCases(output);
			if (nResponseHasNoCases != 0)
			{
				sl.ResumeLogging();
				throw new COMException(AlreRen.DataMinerNodes.Model.Support.Resource.ID_ERROR_INVARIANTRESPONSE);
			}
			// When every selected column has no valid cases, the fit stops.
			if (nVarsWithNoCases + nCatVarsWithNoCases + nResponseHasNoCases == xtest1.Length + xtest2.Length)
			{
				sl.ResumeLogging();
				throw new COMException(String.Format(Support.Resource.INDBLOGISTICREGRESSIONNOTENOUGHVALIDCASES), Support.ComExceptionCodes.E_FAIL);
			}

			//Check for problematic filters
			if (null != sCatVarsWithZeroVariance && sCatVarsWithZeroVariance.Length != 0)
			{
				// Any categorical predictor with a single level stops the run, and its indices are
				// listed in the message.
				string strIndices = string.Empty;
				foreach (var item in sCatVarsWithZeroVariance)
				{
					strIndices += item + " ";
				}
				strIndices.Trim();
				sl.ResumeLogging();
				throw new COMException(string.Format(Support.Resource.INDBNOTENOUGHPREDICTORCODES, strIndices, Environment.NewLine), Support.ComExceptionCodes.E_FAIL);
			}

			PredVariablesLevleSS = (Spreadsheet)new SpreadsheetClass();
			TargetVariablesLevelSS = (Spreadsheet)new SpreadsheetClass();
			if (null != xtest2 && xtest2.Length != 0)
			{
				// Starting from null lets the first batch become the sheet that later batches are
				// stacked onto.
				PredVariablesLevleSS = null;
				// get the primary target levels and current target column indexes
				Spreadsheet tmp = (pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(pLassoRegression.GetParentNodeQuery(), true, 1, Resource.ID_LASSO_GETCODES)) as Spreadsheet ;
				nTextColLen = GetMaxTextVarLengthFromInputSS(tmp);
				string[] arrMutualInformationCodes = pLassoRegression.DesignMatrixQuery(nTextColLen).ToArray();
				//Hive fetches the codes in batches
				if (pLassoRegression is LassoRegressionHiveQuery)
				{
					try
					{
						_RunningInOptimizedRulesMode(1);
						List<string> lilststrqueries = arrMutualInformationCodes.ToList<string>();
						while (lilststrqueries.Count > 0)
						{
							int currentqueries = (5 < lilststrqueries.Count) ? 5 : lilststrqueries.Count;
							List<string> liststrqueries = (lilststrqueries.GetRange(0, currentqueries));
							Spreadsheet outputss = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQueries(ExecuteQueriesOptions.eqFetchAllRows, liststrqueries.ToArray(), Resource.ID_LASSO_CHECKCODES) as Spreadsheet;
							if (null != PredVariablesLevleSS)
							{
								PredVariablesLevleSS.MergeCasesEx2(outputss, SpreadsheetType4.mStackVariables, "*", "*");
							}
							else
							{
								PredVariablesLevleSS = outputss;
							}
							lilststrqueries.RemoveRange(0, currentqueries);
							outputss = null;
						}
					}
					catch
					{
						throw;
					}
					finally
					{
						_RunningInOptimizedRulesMode(0);
					}
				}
				else
				{
					PredVariablesLevleSS = pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQueries(ExecuteQueriesOptions.eqFetchAllRows, arrMutualInformationCodes, Resource.ID_LASSO_CHECKCODES) as Spreadsheet; //Fetch variable codes
				}
				if (Parameters.Specifications.LassoLogisticRegression)
				{
					// The response's own levels are the rows whose colname equals the response
					// name.
					TargetVariablesLevelSS = PredVariablesLevleSS.get_Subset("*", "colname='" + Parameters.Specifications.FirstVariableString + "'") as Spreadsheet;
				}
				SuspendLogging sl1 = new SuspendLogging(TargetVariablesLevelSS, "Creating result spreadsheet");
				DealWithCodes(ref TargetVariablesLevelSS, ref PredVariablesLevleSS, ref SelectedDependentCodes, ref SelectedPredictorsCodes, ref m_iVars, out errorString);
				// For two categorical predictors with three levels each and two continuous ones,
				// the linear count is 1 + 6 − 1 = 6 here, plus 3 for the response and the
				// continuous predictors, 9 in all, and StandardizeLinear lowers it to 8.
				if (Parameters.Specifications.LassoLinearRegression)
				{
					m_iVars -= 1; //Subtract the response
				}
				else if (null == errorString)
				{
					m_sDepCode = SelectedDependentCodes[0];
					m_sDepCode2 = SelectedDependentCodes[1];
					if (string.IsNullOrEmpty(m_sDepCode) && string.IsNullOrEmpty(m_sDepCode2))
					{
						bCreatedesignMatrix = false;
					}
				}
				sl1.ResumeLogging();
			}
			// the design matrix is created only when the codes are valid
			if (null == errorString)
			{
				if (xtest1 != null)
				{
					m_iVars += xtest1.Length;
				}
				int currentNCols = m_iVars;
				if (Parameters.Specifications.LassoLinearRegression)
				{
					currentNCols += 1;
				}
				else
				{
					// The table needs one extra column for linear fits and four for logistic fits.
					currentNCols += 4;
				}
				//Check that the design matrix fits into a database table
				if (AlreRen.DataMinerNodes.Model.InDBAnalytics.InDBSupportFunctions.GetMaxAllowedColsPerTable(pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().DatabaseType) < currentNCols)
				{
					errorString = Support.Resource.INDBLOGISTICDESIGNMATRIXTABLEMAXLENREACHED;
				}
				else
				{
					//Start to populate the design matrix here.
					SuspendLogging sl2 = new SuspendLogging(PredVariablesLevleSS, "Creating result spreadsheet");
					if (Parameters.Specifications.LassoLinearRegression || (Parameters.Specifications.LassoLogisticRegression && bCreatedesignMatrix))
					{
						string[] TargetcolumnName = VariablesStringToArray(Parameters.Specifications.SecondVariableString);
						string[] xtest3 = VariablesStringToArray(Parameters.Specifications.ThirdVariableString);
						//Check for Zero Variance Continuous Predictors
						if (sContVarsWithZeroVariance != null)
						{
							foreach (string ss in sContVarsWithZeroVariance)
							{
								xtest3 = xtest3.Where(w => w != ss).ToArray();
							}
							Parameters.Specifications.ThirdVariableList = xtest3;
						}

						//Variables for model parameters
						m_iContVars = xtest3.Length;

						//Acquire all Continuous Predictors first
						foreach (string pred in xtest3)
						{
							m_sPredNames.Add(pred);
						}

						//Populate name of the new columns values
						if (Parameters.Specifications.LassoLogisticRegression)
						{
							if (TargetVariablesLevelSS.get_NumberOfTextLabels(1) > 0 || TargetVariablesLevelSS.get_Variable(1).ColumnType == VariableType.TEXT)
							{
								PredVariablesLevleSS.Header.Value = string.Format(Support.Resource.INDBLOGISTICREGRESSIONRESULTHEADER,
									Parameters.Specifications.FirstVariableString,
									TargetVariablesLevelSS.get_Text(1,1));
							}
							else
							{
								PredVariablesLevleSS.Header.Value = string.Format(Support.Resource.INDBLOGISTICREGRESSIONRESULTHEADER,
									Parameters.Specifications.FirstVariableString,
										TargetVariablesLevelSS.get_Value(1,1));
							}
						}
						else
						{
							PredVariablesLevleSS.Header.Value = string.Format(Support.Resource.INDBLOGISTICREGRESSIONRESULTHEADER,
								Parameters.Specifications.FirstVariableString, "");
						}
						if (null != TargetcolumnName && TargetcolumnName.Length != 0)
						{
							if (Parameters.Specifications.LassoLogisticRegression)
							{
								PredVariablesLevleSS = PredVariablesLevleSS.get_Subset("*", "", "", "colname='" + Parameters.Specifications.FirstVariableString + "'") as Spreadsheet;
							}
							SuspendLogging sl3 = new SuspendLogging(PredVariablesLevleSS, "Creating result spreadsheet");
							PredVariablesLevleSS.MoveVariables(2, 2, 0);
							//Check for ill-fitted data case, then continue to populate the catpreds in the new array
							if (PredVariablesLevleSS.NumberOfCases >= 2)
							{
								ContPredNames2 = new string[PredVariablesLevleSS.NumberOfCases, 3];

								int innerindex = 0;
								int innercounter = 0;
								if (null != xtest3 && xtest3.Length != 0)
								{
									innerindex = xtest3.Length;
								}
								m_vCatIndexesIn.Add(innerindex + 1);

								// Consecutive rows with the same predictor form one block. With
								// two continuous predictors and rows A/a1, A/a2, B/b1, B/b2, B/b3,
								// block A covers columns 3–4 with 2 levels and block B covers 5–7
								// with 3 levels.
								for (int i = 1; i <= PredVariablesLevleSS.NumberOfCases; ++i)
								{
									ContPredNames2[i - 1, 0] = PredVariablesLevleSS.get_Text(i, 2);
									ContPredNames2[i - 1, 1] = "X" + (innerindex + i).ToString();
									ContPredNames2[i - 1, 2] = PredVariablesLevleSS.get_Text(i, 1).Trim(DelimitersToTrim);
									m_sPredNames.Add(ContPredNames2[i - 1, 2] + "_" + ContPredNames2[i - 1, 0]);
									++innercounter;
									//A new categorical variable starts here
									if ((1 != i) && (ContPredNames2[i - 1, 2] != ContPredNames2[i - 2, 2]))
									{
										//Save Final Indices for the binarized Categorical Predictors
										m_vCatIndexesOut.Add(innerindex + i - 1);
										m_vCatLevels.Add(innercounter - 1);
										m_vCatIndexesIn.Add(m_vCatIndexesIn[m_vCatIndexesIn.Count - 1] + m_vCatLevels[m_vCatLevels.Count - 1]);
										innercounter = 1;
									}
								}
								//Save Final Indices for the binarized Categorical Predictors
								m_vCatIndexesOut.Add(innerindex + PredVariablesLevleSS.NumberOfCases);
								// The loop's running count already holds the final group's
								// levels.
								m_vCatLevels.Add(innercounter);
								sl3.ResumeLogging();
							}
							else
							{
								sl3.ResumeLogging();
								errorString = Support.Resource.INDBLOGISTICREGRESSIONDESIGNMATRIXCREATIONERROR;
							}
						}
						if (null == errorString)
						{
							// The statements are kept in TmpTableQuery so the table can be rebuilt
							// before predictions.
							List<string> outputq = pLassoRegression.WriteDesignMatrixtoTempTableQuery(PredVariablesLevleSS, ContPredNames2, SelectedDependentCodes, SelectedPredictorsCodes);
							
							TmpTableQuery = new List<string>();
							if (1 == outputq.Count)
							{
								TmpTableQuery.Add(outputq[0]);
								pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(TmpTableQuery[0], false, 0, Resource.ID_LASSO_CREATEDESIGNMATRIX);
							}
							else
							{
								foreach (String ss in outputq)
								{
									
									TmpTableQuery.Add(ss);
									pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(ss, false, 0, Resource.ID_LASSO_CREATEDESIGNMATRIX);
								}
							}
							m_bDropTable = true;
						}
					}
					else
					{
						errorString = Support.Resource.INDBLOGISTICREGRESSIONDEPENDENTLEVELSERROR;
					}
					sl2.ResumeLogging();
				}
			}
			// check if error have occured, and that output is still empty
			if (!ReferenceEquals(PredVariablesLevleSS, null)) { PredVariablesLevleSS = null; }
			if (!ReferenceEquals(TargetVariablesLevelSS, null)) { TargetVariablesLevelSS = null; }
			if (!ReferenceEquals(output, null)) { output = null; }

			sl.ResumeLogging();
			// All collected errors surface here, after the logging suspended above has resumed.
			if (!string.IsNullOrEmpty(errorString))
			{
				throw new COMException(errorString, AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
			}
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// Shows the variable dialog repeatedly until at least one predictor string is non-empty;
		/// cancelling returns without changes. For logistic fits the response slot asks for one
		/// label.
		/// </summary>
		public override void event_SelectVariables(object sender, ViewModelEventArgs e)
		{
			if ((null != DataMinerHelper) && (null != ThisNodePtr) && (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0))
			{
				AlreRen.DataMinerNodes.ViewModel.InDBLassoRegressionSpecs vm = e.Parameters as AlreRen.DataMinerNodes.ViewModel.InDBLassoRegressionSpecs;
                bool bSave;
                InputSpreadsheet spreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, (int)_input.hi, out bSave);
                if (spreadSheet != null)
				{
                    int numOfCols = spreadSheet.NumberOfVariables;
                    int labelcount = vm.LassoLogisticRegression ? 1 : 0;

                    object ss1, ss2, ss3;
                    string strCode;

                    ss1 = vm.FirstVariableString;
                    ss2 = vm.SecondVariableString;
                    ss3 = vm.ThirdVariableString;
                    strCode = vm.FirstVariableCode;
                    IntPtr hwdParent = (new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender))).Handle;

                    bool firstVarsUnchanged = false;
                    int nTmpSelectedInputVars = 0;
                    do
                    {
                        if (!DataMinerHelper.VarSelDialog3(ThisNodePtr, (int)_input.hi, (int)hwdParent, FLAGFOR_VARIABLE_DIALOG, false, null,
                            AlreRen.DataMinerNodes.Model.Support.Resource.ID_VARIABLESELECTION_TITLE, AlreRen.DataMinerNodes.Model.Support.Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT + ":",
                        labelcount, (int)_input.hi, 1, ref ss1, AlreRen.DataMinerNodes.Model.Support.Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR, 1, 0,
                        numOfCols, ref ss2, AlreRen.DataMinerNodes.Model.Support.Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR, 2, 0, numOfCols, ref ss3))
                        {
                            return;
                        }

                        string[] oldVarsFirst = VariablesStringToArray(vm.FirstVariableString);
                        var newVarsFirst = VariablesStringToArray(ss1 as string);
                        firstVarsUnchanged = oldVarsFirst.SequenceEqual(newVarsFirst);

                        vm.ResetDisplayOnVariableSelection();
                        vm.FirstVariableString = ss1 as string;
                        vm.SecondVariableString = ss2 as string;
                        vm.ThirdVariableString = ss3 as string;

                        nTmpSelectedInputVars = 0;
                        if (vm.SecondVariableString != null)
                        {
                            nTmpSelectedInputVars += vm.SecondVariableString.Length;
                        }
                        if (vm.ThirdVariableString != null)
                        {
                            nTmpSelectedInputVars += vm.ThirdVariableString.Length;
                        }
                    } while (1 > (nTmpSelectedInputVars));

                    //Keep the dependent codes when the dependent variable did not change
                    if (vm.LassoLogisticRegression & firstVarsUnchanged)
                    {
                        // The previous response codes are restored only when the response
                        // selection did not change.
                        vm.FirstVariableCode = strCode;
                    }
                    return;
				}
			}
			ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
		}

		/// <summary>
		/// Logistic only. The dialog allows exactly two codes. A result of "*" is expanded to the
		/// first two sorted codes, and fewer than two codes clear the selection.
		/// </summary>
		public override void event_DependentCodesSelection(object sender, ViewModelEventArgs e)
		{
			AlreRen.DataMinerNodes.ViewModel.InDBLassoRegression vm = e.Parameters as AlreRen.DataMinerNodes.ViewModel.InDBLassoRegression;

			if(vm.Specifications.LassoLogisticRegression)
			{
				Window win = ModelBase.FindParent<Window>((FrameworkElement)sender);
				IntPtr hwdParent = (new WindowInteropHelper(win)).Handle;
				int[] vars;
				int[] nMin;
				int[] nMax;
				string sCodes;

				if (!vm.Specifications.FirstVariableCodeDisplay.Valid)
				{
					ModelBase.ShowErrorMessage(win, Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES);
					return;
				}

				vars = null;
				try
				{
					vars = VariablesStringToIntegerArray(vm.Specifications.FirstVariableString);
					if (vars == null || vars.Length == 0)
					{
						//dependent variable is not selected
						throw new Exception(Support.ErrorMessages.DependetVariableNotSelected);
					}
				}
				catch (Exception ex)
				{
					string s = string.Format("{0}\n{1}", Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
					ModelBase.ShowErrorMessage(win, s);
					return;
				}

				nMin = new int[vars.Length];
				nMax = new int[vars.Length];
				sCodes = vm.Specifications.FirstVariableCodeDisplay.DefaultText;
				SupportFunctions.Populate<int>(nMin, 2);
				SupportFunctions.Populate<int>(nMax, 2);
				if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, (int)_input.hi, (int)hwdParent,
					Support.Resource.ID_BINOMIALCODESELECTION_TITLE, (short)CodesSelectionStyle.codesSelDualBox,
					vars, nMin, nMax, int.MinValue, int.MaxValue, ref sCodes))
				{
					if (sCodes == "*")
					{
						try
						{
							var strCodes = Codes(vars[0], sCodes, true);
							if (strCodes.Length >= 2)
							{
								int tmp;
								// Both codes are written bare when both parse as integers, and
								// quoted otherwise: 0 and 1 give "0 1".
								vm.Specifications.FirstVariableCode = (!(int.TryParse(strCodes[0], out tmp) && int.TryParse(strCodes[1], out tmp))) 
									? string.Format("\"{0}\" \"{1}\"", strCodes[0], strCodes[1]) : string.Format("{0} {1}", strCodes[0], strCodes[1]);
							}
							else
							{
								vm.Specifications.FirstVariableCode = null;
							}
						}
						catch
						{
							throw;
						}
					}
					else
					{
						vm.Specifications.FirstVariableCode = sCodes;
					}
				}
			}
		}

		/// <summary>
		/// Sizes the penalty array to the continuous predictors, defaulting each to 1, and then
		/// shows the dialog again while the result is not an array or holds a negative value.
		/// </summary>
		public void event_SetUserDefinePenalties(object sender, EventArgs e)
		{
			bool bSave;
            if(DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, (int)_input.hi, out bSave)== null)
			{
				throw new COMException(Support.ErrorMessages.UnableToGetSpreadsheetStructure, Support.ComExceptionCodes.E_FAIL);
			}
			AlreRen.DataMinerNodes.ViewModel.InDBLassoRegressionSpecs vm = ((ViewModelEventArgs)e).Parameters as AlreRen.DataMinerNodes.ViewModel.InDBLassoRegressionSpecs;
			if ((vm.ThirdVariableString != null) || (vm.SecondVariableString != null))
			{
				string[] arrSecondIndVarStrArray = VariablesStringToArray(vm.ThirdVariableString);
				object ss1 = arrSecondIndVarStrArray;
				object ss2;
				if (vm.UserDefinedPenaltyValues == null || arrSecondIndVarStrArray.Length != vm.UserDefinedPenaltyValues.Length)
				{
					vm.UserDefinedPenaltyValues = new double[arrSecondIndVarStrArray.Length];
					int[] arrTmpVarIndexes = GetVariableIndexesFromVariableNames(arrSecondIndVarStrArray);
					for (int i = 0; i < arrTmpVarIndexes.Length; i++)
					{
						vm.UserDefinedPenaltyValues[i] = 1.0;
					}
				}
				ss2 = (object)vm.UserDefinedPenaltyValues;
				// The loop ends on cancel, or when the dialog returns an array with no negative
				// values.
				while (DataMinerHelper.DataMiningAnalysisFactorValues(HWNDParent, ss1, ref ss2))
				{
					if (null == ss2 || ss2.GetType().BaseType != typeof(Array))
					{
						continue;
					}
					vm.UserDefinedPenaltyValues = SupportFunctions.ConvertToArray<double>(ss2);
					if (vm.UserDefinedPenaltyValues.Any(value => value < 0.0))
					{
						ModelBase.ShowErrorMessage("Valid range is 0<= x <= 1e+27");
						continue;
					}
					break;
				}
			}
		}
		#endregion

		#region ModelBase overrides

		public override bool IsInDBNode()
		{
			return true;
		}

		public override bool HasOutputQuery
		{
			get { return true; }
		}

		public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
		{
			return 1;
		}

		public DMNodePlacement Placement
		{
			get { return DMNodePlacement.scDMPlacementAnalysis; }
		}

		/// <summary>
		/// Passes the input structure through unchanged, since HasOutputQuery is always true.
		/// </summary>
		public override InputDescriptor GenerateOutputDatasetStructure(IDMNodeHelper dataMiner, DataMinerNode thisNode, InputDescriptor input, bool inputIsComplete)
		{
			if (HasOutputQuery)
			{
				return input;
			}
			return null;
		}

		/// <summary>
		/// Edits a copy; Parameters is replaced only when the dialog returns true.
		/// </summary>
		protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
		{
			bChangesMade = false;
			bOutputDatasetChanged = false;

			AlreRen.DataMinerNodes.ViewModel.InDBLassoRegression vm = new AlreRen.DataMinerNodes.ViewModel.InDBLassoRegression();
			if (null != Parameters)
			{
				vm = Parameters.CreateCopy() as AlreRen.DataMinerNodes.ViewModel.InDBLassoRegression;
			}
			vm.WireCommands(this);
			AlreRen.DataMinerNodes.View.Nodes.Modules.InDBAnalytics.LassoRegression.Module mod =
				new AlreRen.DataMinerNodes.View.Nodes.Modules.InDBAnalytics.LassoRegression.Module();
			mod.DataContext = vm;
			bool? ret = mod.ShowDialog(HWNDParent, this);

			if (ret == true)
			{
				Parameters = mod.DataContext as AlreRen.DataMinerNodes.ViewModel.InDBLassoRegression;
				bChangesMade = true;
				bOutputDatasetChanged = true;
			}
		}

		/// <summary>
		/// Needs exactly one input descriptor, which is cloned as a template. It picks
		/// RunLinearLasso or CreateDesignMatrix plus RunLasso, then builds each requested output.
		/// Graphs, the regularization path, predictions, PMML and the bundled descriptor each run
		/// in their own try whose exceptions are dropped; the summary and coefficient sheets do
		/// not. The finally block drops the design table when one was written.
		/// </summary>
		public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray,
			StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
		{
			ppOutputData = null;

			if (null == inputDescriptorArray || inputDescriptorArray.GetType().BaseType != typeof(Array))
			{
				ppOutputData = null;
				return;
			}
			InputDescriptor pInputData = null;

			if (((Array)inputDescriptorArray).Length == 1)
			{
				pInputData = ((InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0))).Clone(Type.Missing, InputDescriptorCloneType.icTemplate);
				//Check for empty query
				if (String.IsNullOrEmpty(pInputData.get_InDBAnalyticsInfo().Query))
				{
					throw new COMException(Support.ErrorMessages.ERROR_INPUTQUERY_EMPTY, Support.ComExceptionCodes.E_FAIL);
				}
				//Check for empty variables
				if (String.IsNullOrEmpty(Parameters.Specifications.FirstVariableString)
					|| (String.IsNullOrEmpty(Parameters.Specifications.SecondVariableString) && String.IsNullOrEmpty(Parameters.Specifications.ThirdVariableString)))
				{
					throw new COMException(Support.ErrorMessages.VARIABLES_NOT_SELECTED, Support.ComExceptionCodes.E_FAIL);
				}
				try
				{
					//Can be changed in-GUI.
					bool lassoFlag = Parameters.Specifications.LassoLinearRegression 
						&& (Parameters.Specifications.SecondVariablesCount==0)
						&& Parameters.Specifications.CovarianceUpdateMethod;
							
					// m_iVars starts at zero because CreateDesignMatrix adds to it.
					m_iVars = 0;
					pLassoRegression = new LassoRegressionQuery().CreateClass(pInputData, this) as ILassoRegressionQuery;
					// With more than 300 continuous predictors, LassoRegressionHiveQuery always
					// takes the design-table path.
					if (pLassoRegression is LassoRegressionHiveQuery && Parameters.Specifications.ThirdVariablesCount > 300)
					{
						lassoFlag = false;
					}

					if (lassoFlag)
					{
						RunLinearLasso(pThisNode, pInputData);
					}
					else
					{
						CreateDesignMatrix(pThisNode, pInputData);
						RunLasso(pInputData);
					}
					if (Parameters.Results.Summary)
					{
						GetSummary(ref pResultsDocs);
					}
					if (Parameters.Results.AllCoefficients)
					{
						GetCoefficients(ref pResultsDocs, ResultType.spreadsheet);
					}
					try
					{
						if (Parameters.Results.GraphOfCoefficientsPath)
						{
							GetCoefficients(ref pResultsDocs, ResultType.lambdagraph, pThisNode.Application);
						}
					}
					catch
					{ }
					Spreadsheet outputss2 = null;
					try
					{
						if (Parameters.Results.RegularizationPath
							|| Parameters.OutputDocumentType == InDBLassoRegressionOutputDocumentTypes.scSummaryResults)
						{
							outputss2 = GetRegularizationPath(ref pResultsDocs);
							// The path table becomes the downstream document for summary output,
							// whether or not it is also shown.
							if (Parameters.OutputDocumentType == InDBLassoRegressionOutputDocumentTypes.scSummaryResults)
							{
								ppOutputData = ModelBase.GenerateDownstreamDoc(outputss2);
							}
							if (Parameters.Results.RegularizationPath)
							{
								pResultsDocs.Add(outputss2);
							}
							outputss2 = null;
						}
					}
					catch
					{ }
					try
					{
						if (Parameters.Results.GraphOfDeviancePath)
						{
							GetCoefficients(ref pResultsDocs, ResultType.devgraph, pThisNode.Application);
						}
					}
					catch { }

					try
					{
						if (Parameters.Results.L1NormPlot)
						{
							GetCoefficients(ref pResultsDocs, ResultType.normgraph, pThisNode.Application);
						}
					}
					catch { }
					if (Parameters.Results.ModelCoefficients)
					{
						GetModelCoefficients(ref pResultsDocs);
					}
					try
					{
						if (Parameters.Results.ModelPredictions)
						{
							if (lassoFlag)
							{
								GetModelPredicitons(pInputData, ref pResultsDocs, pLassoRegression.ModelPredictionsQueryLinear(m_iLambdaSteps, m_iVarsInModel, m_vVarsSequence, m_vPredictorsSeq, m_vInterceptSequence, m_vCoefficients));
							}
							else
							{
								//Less convoluted way to get model predictions without regenerating the design matrix just for the sake of DIP
								pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(pLassoRegression.DropTableQuery(), false, 0, Resource.ID_LASSO_DELETEDESIGNMATRIX);
								// The design table is dropped and rebuilt from the saved
								// statements before predictions are computed.
								foreach (String ss in TmpTableQuery)
								{
									pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(ss, false, 0, Resource.ID_LASSO_COMPPREDICTIONS);
								}
								GetModelPredicitons(pInputData, ref pResultsDocs);
							}
						}
					}
					catch { }
					try
					{
						if (Parameters.Results.PMML)
						{
							GeneratePMMLCode(DataMiner, pThisNode, pInputData, ref pResultsDocs);
						}

					}
					catch { }
					try
					{
						if (Parameters.OutputDocumentType == InDBLassoRegressionOutputDocumentTypes.scBundledInputDescriptor)
						{
							InputDescriptor pInputData2 = pInputData.Clone(Type.Missing, InputDescriptorCloneType.icTemplate);
							if (Parameters.Specifications.LassoLinearRegression)
							{
								pInputData2.set_ContinuousDependentVariables(Parameters.Specifications.FirstVariableString);
							}
							if (Parameters.Specifications.LassoLogisticRegression)
							{
								pInputData2.set_CategoricalDependentVariables(Parameters.Specifications.FirstVariableString);
							}

							//update the input spec here
							int testIndex = FindLambdaIndex();
							// Maps the active columns at the step nearest ModelLambda back to
							// variable names: continuous predictors through m_sPredNames, and
							// dummy columns through ContPredNames2 at the design index minus
							// m_iContVars, each categorical predictor listed once.
							List<string> contVars = new List<string>();
							List<string> catVars = new List<string>();
							for (int j = 0; j < m_vVarsSequence[testIndex]; j++)
							{
								if (m_vPredictorsSeq[testIndex, j] < m_iContVars)
								{
									contVars.Add(m_sPredNames[m_vPredictorsSeq[testIndex, j]]);
								}
								else
								{
									catVars.Add(ContPredNames2[m_vPredictorsSeq[testIndex, j] - m_iContVars, 2]);
								}
							}
							if (Parameters.Specifications.ThirdVariablesCount > 0 && contVars.Count > 0)
							{
								StringBuilder sbTmp = new StringBuilder();
								foreach (var varStr in contVars)
								{
									sbTmp.Append(string.Format("\"{0}\" ", varStr));
								}
								pInputData2.set_ContinuousPredictors(sbTmp.ToString());
							}
							if (Parameters.Specifications.SecondVariablesCount > 0 && catVars.Count > 0)
							{
								StringBuilder sbTmp = new StringBuilder();
								foreach (var varStr in catVars.Distinct())
								{
									sbTmp.Append(string.Format("\"{0}\" ", varStr));
								}
								pInputData2.set_CategoricalPredictors(sbTmp.ToString());
							}
							ppOutputData = pInputData2;
						}
					}
					catch { }
				}
				catch
				{
					throw;
				}
				finally
				{
					//In any case, be sure to delete the active database table or lifetime will be affected
					if (m_bDropTable)
					{
						// Runs whether the fit succeeded or threw, so a table written by
						// CreateDesignMatrix is always dropped.
						pInputData.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(pLassoRegression.DropTableQuery(), false, 0, Resource.ID_LASSO_DELETEDESIGNMATRIX);
					}
				}
			}
		}

		#endregion
	}
}
