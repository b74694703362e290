/*
 * Input settings for the Cox node: input layout, variable and code strings, design effects, the
 * tie-handling likelihood, parameterization, model building method with entry and removal
 * p-values, robust variance with a subject variable, convergence criteria with an iteration limit,
 * and optional start values.
 */
using System;

using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.CPH
{
	[Guid("c9e2a494-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	public interface ICoxProportionalHazardSpecifications
	{
		/// <summary>
		/// The input types, likelihoods, parameterizations and building methods are each held as
		/// separate bools. Nothing in the interface makes any group one-of, so implementers must
		/// keep each group consistent.
		/// </summary>
		bool InputTypeSurvivalTime { get; set; }
		bool InputTypeSurvivalTimeWithTimeCov { get; set; }
		bool InputTypeCountingProcess { get; set; }
		string Variables{ get; set; }
		string FactorCodes{ get; set; }
		string FourthVariableCode { get; set; }
		string StrataCodes{ get; set; }
		string SixthVariableCode { get; set; }
		object DesignEffects{ get; set; }
		string ReferenceCategory{ get; set; }
		string CodeForCompleteResponses{ get; set; }
		string CodeForCensoredResponses{ get; set; }
		object TimeDependentCovariateNames{ get; set; }
		object TimeDependentCovariateExpressions{ get; set; }

		bool BreslowLikelihood{ get; set; }
		bool EfronLikelihood{ get; set; }
		bool DiscreteLikelihood{ get; set; }

		bool SigmaRestrictedEffect{ get; set; }
		bool Reference{ get; set; }

		bool Overparameterized { get; set; }
		bool AllEffects{ get; set; }

		bool Forward{ get; set; }
		bool Backward{ get; set; }
		bool Stepwise{ get; set; }
		bool BestSubsets{ get; set; }
		double PToEnterNumUpDown{ get; set; }
		double PToRemoveNumUpDown{ get; set; }
		int EffectsToForceNumUpDown{ get; set; }

		bool RobustVarianceEstimator{ get; set; }
		string SubjectVariable{ get; set; }

		bool AbsoluteLikelihood { get; set; }
		bool RelativeLikelihood{ get; set; }
		bool RelativeParameter{ get; set; }
		bool RelativeGradient{ get; set; }

		/// <summary>
		/// Both limits are ints, including the convergence criterion.
		/// </summary>
		int MaxNumIterationsNumUpDown{ get; set; }
		int ConvergenceCriterionNumUpDown{ get; set; }

		bool SpecifyStartValues{ get; set; }
		object DataFileThatContainsStartvaluesForParameter{ get; set; }
		object EditParameterStatusValues{ get; set; }
	}
}
