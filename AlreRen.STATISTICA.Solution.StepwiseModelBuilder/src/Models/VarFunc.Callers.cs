// Helpers of VarFunc that the marginal and k-fold runs call (CMarginalAnalysisModel.LogisticCox,
// CStepwiseAnalysisModel.KfoldLogisticCox/.KfoldEstimate).
namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    using global::STATISTICA;
    using ViewModels;

    public static partial class VarFunc
    {
        /// <summary>
        /// The k-fold runs build their variable strings on a working spreadsheet; the spreadsheet is
        /// an input spreadsheet of the host as well.
        /// </summary>
        public static string VariableNamesToMacroString(string Var, Spreadsheet pSpr)
        {
            return VariableNamesToMacroString(Var, (InputSpreadsheet)pSpr);
        }

        public static string VariableNamesToMacroString(List<string> Var, Spreadsheet pSpr)
        {
            return VariableNamesToMacroString(Var, (InputSpreadsheet)pSpr);
        }

        /// <summary>
        /// Deletes a subset spreadsheet file that a marginal run saved in the temporary folder.
        /// </summary>
        public static void DeleteSPRSubset(string sFileName)
        {
            string path = Path.Combine(SingletonObject.SingletonObjectInstance.TemporaryDirectory ?? Path.GetTempPath(), sFileName);
            if (File.Exists(path))
                File.Delete(path);
        }

        /// <summary>
        /// The variables of a polynomial or interaction term description ("a && b") as one
        /// space-separated variable list; a plain name comes back unchanged.
        /// </summary>
        public static string PolyDescToVarsSingleString(string sDescription, InputSpreadsheet pSpr)
        {
            return string.Join(" ", sDescription.Split(new[] { "&&" }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()));
        }

        /// <summary>
        /// Sets the options of the logistic regression module: variables, design, dependent and the
        /// bad/good response codes.
        /// </summary>
        public static void SetLogisticAnalysisOptions(ref LogisticRegression.LogisticRegressionStartup pSpec, string VariablesString, string DesignString, string DependentVariable, MainViewModel Parameters)
        {
            pSpec.Variables = VariablesString;
            pSpec.DesignEffects = DesignString.Trim(new char[] { '+', ' ' });
            pSpec.DependentVariable = DependentVariable;
            if (Parameters.SelectedBad != null)
                pSpec.ResponseCodes = string.Format("{0} {1}", Parameters.SelectedBad, Parameters.SelectedGood);
        }
    }
}
