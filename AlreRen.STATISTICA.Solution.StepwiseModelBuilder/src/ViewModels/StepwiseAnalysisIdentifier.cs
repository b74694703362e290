/*
 * Stepwise model types, valued 0 to 6 in declaration order, starting with logistic regression.
 */
namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels
{

  public enum StepwiseAnalysisIdentifier
  {
    scLogisticRegression = 0,
    scCoxRegression,
    scLinearRegression,
    scBoostedTreeRegression,
    scBoostedTreeClassification,
	scRandomForestRegression,
    scRandomForestClassification
  }

}
