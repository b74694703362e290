using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    #region IVariableSelectionSP
    /// <summary>
    /// Scriptable variable roles and codes; keep member order and GUID stable for dual-interface
    /// callers.
    /// </summary>
    [Guid("FC433511-4C2C-4521-943A-98C96DD502A0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IVariableSelectionSpecs
    {
        String Variables { get; set; }

        /// <summary>
        /// Codes are held as plain strings, so any parsing or checks happen wherever they are
        /// consumed.
        /// </summary>
        String PredictorCodes { get; set; }

        String DependentVariableCodes { get; set; }

        // Type of analysis: deployment or training
        Boolean IsDeployment { get; set; }

        // Ratio / frequency variable
        String CountsVariable { get; set; }
        // Censoring / Response variable
        String CensoringVariable { get; set; }
        // Code for the censored event
        String CodeForCensored { get; set; }
        // Code for the complete event
        String CodeForComplete { get; set; }
        // Leanrning /Testing variable
        String LearningTestingVariable { get; set; }
        // Code for the learning cases
        String CodeForLearning { get; set; }
        // Code for the testing cases
        String CodeForTest { get; set; }

        /// <summary>
        /// Case filter and case weight shared with the other node contracts.
        /// </summary>
        SelectionCondition SelectionCondition { get; set; }

        Weight Weight { get; set; }
    }
    #endregion
}
