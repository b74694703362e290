using System;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels
{
    /// <summary>
    /// Event arguments with which the view model hands itself to the models' handlers
    /// (AddVariablesToAnalysis, StepwiseResults, ReEstimateModel …).
    /// </summary>
    public class ViewModelEventArgs : EventArgs
    {
        public ViewModelEventArgs(object parameters)
        {
            Parameters = parameters;
        }

        public object Parameters { get; private set; }
    }
}
