// Members of the variable entities that the marginal runs (CMarginalAnalysisModel.LogisticCox/.CoxLinear) read.
namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    public partial class CVariable
    {
        /// <summary>
        /// The name by which the variable enters model strings and is found in result rows.
        /// </summary>
        public string m_sLabel
        {
            get { return m_sVarName; }
        }

        /// <summary>
        /// The variable's number in the input spreadsheet.
        /// </summary>
        public int Index
        {
            get { return VariableNo; }
        }

        /// <summary>
        /// The level at which the variable is fitted (0 = entry).
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// Set for a variable whose effect has no degrees of freedom; such a variable is not fitted.
        /// </summary>
        public bool DfZeroFlag { get; set; }

        /// <summary>
        /// The variable as the run log names it.
        /// </summary>
        public string DisplayEffectString
        {
            get { return m_bIsCategorical ? m_sVarName + " (" + VariableType + ")" : m_sVarName; }
        }
    }

    public partial class CMarginalAnalysis
    {
        /// <summary>
        /// The term as it enters model strings: the variable name, or for a polynomial or interaction
        /// term its description ("a && b").
        /// </summary>
        public string m_sLabel
        {
            get { return m_sVarName; }
        }
    }
}
