/*
 * Adds the Cox proportional hazards stepwise step and a partial regression plot helper to the
 * stepwise analysis collection. DoCoxStepwiseAnalysis runs one Cox analysis on the current
 * continuous (sCont) and categorical (sCat) lists. It copies the goodness-of-fit statistics into
 * the model properties and rebuilds the collection with one row per estimate. RunPartialRegression
 * fits two GLMs without the chosen variable and can plot the residuals of one against the
 * predictions of the other. Both methods store analysis objects in shared fields (pA,
 * VariablesString, ModelBRsqr) and finish with GarbageCollect.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DICTIONARYLib;
using STACoxPH;
using STAVGLM;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
using Support = AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    public partial class CStepwiseAnalysisModel: ObservableCollection<CStepwiseAnalysis>
    {
        #region Cox regression specific methods

        /// <summary>
        /// On any failure, or when the run does not return 1, a message box is shown, SomersD and
        /// KSStat are set to the missing-data value and ModelRun is set to false.
        /// </summary>
        private void DoCoxStepwiseAnalysis(MainViewModel Parameters)
        {
            var _pA = Support.Funcs.CreateAnalysisNoRecording(Parameters.App, global::STATISTICA.AnalysisIdentifier.atCoxPropHazard, Parameters.SS);
            var di = _pA.Dialog as STACoxPH.CoxPHStartup;
            // The macro string has five pipe-separated lists in this order: survival times,
            // continuous, categorical, dependent, strata.
            VariablesString = string.Format("{0} | {1} | {2} | {3} | {4}", VarFunc.VariableNamesToMacroString(new List<string>(Parameters.SurvivalTimes), Parameters.SS),
                VarFunc.VariableNamesToMacroString(sCont, Parameters.SS), VarFunc.VariableNamesToMacroString(sCat, Parameters.SS), VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, Parameters.SS),
                VarFunc.VariableNamesToMacroString(Parameters.StrataVariable, Parameters.SS));
            // Builds an effect list with a trailing separator, e.g. sCont {A, B} and sCat {C} give
            // "A + B + C + ".
            var sVarEffect = "";
            foreach (var s in sCont)
            sVarEffect += s + " + ";
            foreach (var s in sCat)
                sVarEffect += s + " + ";
            // When categorical predictors are present, the estimates sheet has an extra leading
            // text column for the effect level. Every numeric column index below is therefore
            // shifted by one; with iOffset 1 the estimate is read from column 2 and the hazard
            // ratio from column 8.
            var iOffset = sCat.Count > 0 ? 1 : 0;
            try
            {
                VarFunc.SetCoxAnalysisOptions(ref di, VariablesString, sVarEffect, Parameters);
                if (_pA.Run() == 1)
                {
                    pA = _pA;
                    var DiR = _pA.Dialog as STACoxPH.CoxPHResults;
                    var estimateSheets = (global::STATISTICA.StaDocuments)DiR.ParameterEstimates;
                    // Existing rows are cleared only after a successful run, so a failed run
                    // leaves the previous rows in the collection.
                    Clear();
                    foreach (global::STATISTICA.Spreadsheet _ss in estimateSheets)
                    {
                        // Only the first goodness-of-fit sheet is read; the break stops after its
                        // cells are copied and the summary sheet is updated.
                        foreach (global::STATISTICA.Spreadsheet ss in (global::STATISTICA.StaDocuments)DiR.GoodnessOfFit)
                        {
                            // SomersD and KSStat take the same cells as ModelRsqr and ModelAic.
                            Parameters.SomersD = ModelRsqr = (double)ss.get_Value(4, 1);
                            Parameters.KSStat = ModelAic = (double)ss.get_Value(2, 1);
                            Model2Ll = (double)ss.get_Value(1, 1);
                            ModelSbc = (double)ss.get_Value(3, 1);
                            UpdateModelSummarySpreadsheetCox(Parameters);
                            break;
                        }
                        var i = 1;
                        var iGridNumber = 0;
                        // Assumes the rows come in the same order as the model lists: one row per
                        // continuous variable, then a block of rows for each categorical variable.
                        // For example, sCont {A, B} and sCat {C} give rows 1 and 2 for A and B,
                        // and then rows 3 onward for as long as the row name is C.
                        while (i <= _ss.NumberOfCases)
                        {
                            foreach (var s in sCont)
                            {
                                // Only the first index returned for the name is kept as the
                                // variable number.
                                var index = VarFunc.VariableNamesToVariableIndexes(s, Parameters.SS);
                                var tt = new CStepwiseAnalysis()
                                {
                                    m_iVarNo = index[0],
                                    m_sVarName = _ss.StripFormatting(_ss.get_CaseName(i)),
                                    m_dEstimate = (double)_ss.get_Value(i, iOffset + 1),
                                    m_dHazardRatio = (double)_ss.get_Value(i, iOffset + 7),
                                    m_dChi2Prob = (double)_ss.get_Value(i, iOffset + 4),
                                    m_dStdErr = (double)_ss.get_Value(i, iOffset + 2),
                                    m_dChi2 = (double)_ss.get_Value(i, iOffset + 3),
                                    m_iDF = 1,
                                    m_iLev = 0
                                };
                                // Appends the model-level statistics and this row's Wald
                                // chi-square and p-value to whatever the new row already holds as
                                // its tooltip.
                                tt.m_sToolTip = tt.m_sToolTip + Resources.StepwiseModelBuilder.SMBResource.ID_RSQUARED + ": " + ModelRsqr.ToString("F4") + "\n" + Resources.StepwiseModelBuilder.SMBResource.ID_AIC + ": " + ModelAic.ToString("F4") + "\n" + Resources.StepwiseModelBuilder.SMBResource.ID_SBC + ": " + ModelSbc.ToString("F4") + "\n" +
                                                Resources.StepwiseModelBuilder.SMBResource.ID_TWOLOGL + ": " + Model2Ll.ToString("F4") + "\n" + Resources.StepwiseModelBuilder.SMBResource.ID_CHISQUARED + ": " + tt.m_dChi2.ToString("F4") + "\n" +
                                                Resources.StepwiseModelBuilder.SMBResource.ID_WALDPVALUE + ": " + tt.m_dChi2Prob.ToString("F4");
                                // Any statistic equal to the missing-data value, formatted to four
                                // decimals, is shown as not available instead.
                                tt.m_sToolTip = tt.m_sToolTip.Replace(Support.Funcs.GetDefaultMD().ToString("F4"), Resources.StepwiseModelBuilder.SMBResource.ID_NOTAVAILABLE);
                                Add(tt);
                                i++;
                            }
                            foreach (var s in sCat)
                            {
                                var index = VarFunc.VariableNamesToVariableIndexes(s, Parameters.SS);
                                var iLev = 0;
                                // Consumes consecutive rows whose case name matches this
                                // categorical variable, using a case-sensitive comparison. The
                                // loop stops at the first row with a different name or at the last
                                // case.
                                while (i <= _ss.NumberOfCases && string.Compare(s, _ss.StripFormatting(_ss.get_CaseName(i))) == 0)
                                {
                                    var tt = new CStepwiseAnalysis();
                                    tt.m_iVarNo = index[0];
                                    tt.m_sEffect = _ss.StripFormatting(_ss.get_Text(i, 1));
                                    tt.m_sVarName = _ss.StripFormatting(_ss.get_CaseName(i));
                                    tt.m_dEstimate = (double)_ss.get_Value(i, iOffset + 1);
                                    tt.m_dHazardRatio = (double)_ss.get_Value(i, iOffset + 7);
                                    tt.m_dChi2Prob = (double)_ss.get_Value(i, iOffset + 4);
                                    tt.m_dStdErr = (double)_ss.get_Value(i, iOffset + 2);
                                    tt.m_dChi2 = (double)_ss.get_Value(i, iOffset + 3);
                                    // Degrees of freedom and level count come from the stored lLev
                                    // entry for this variable, read before any correction below.
                                    // Rows added in this pass therefore carry the previously
                                    // stored count.
                                    tt.m_iDF = lLev[iGridNumber];
                                    tt.m_iLev = lLev[iGridNumber];
                                    tt.m_sToolTip = tt.m_sToolTip + Resources.StepwiseModelBuilder.SMBResource.ID_RSQUARED + ": " + ModelRsqr.ToString("F4") + "\n" + Resources.StepwiseModelBuilder.SMBResource.ID_AIC + ": " + ModelAic.ToString("F4") + "\n" + Resources.StepwiseModelBuilder.SMBResource.ID_SBC + ": " + ModelSbc.ToString("F4") + "\n" +
										  Resources.StepwiseModelBuilder.SMBResource.ID_TWOLOGL + ": " + Model2Ll.ToString("F4") + "\n" + Resources.StepwiseModelBuilder.SMBResource.ID_CHISQUARED + ": " + tt.m_dChi2.ToString("F4") + "\n" +
										  Resources.StepwiseModelBuilder.SMBResource.ID_WALDPVALUE + ": " + tt.m_dChi2Prob.ToString("F4");
                                    tt.m_sToolTip = tt.m_sToolTip.Replace(Support.Funcs.GetDefaultMD().ToString("F4"), Resources.StepwiseModelBuilder.SMBResource.ID_NOTAVAILABLE);
                                    Add(tt);
                                    i++;
                                    iLev++;
                                }
                                // Records the number of level rows actually found, so later runs
                                // use it. A variable with no matching rows keeps its old count.
                                if (iLev>0 && iLev != lLev[iGridNumber])
                                {
                                    lLev[iGridNumber] = iLev;
                                }
                                iGridNumber++;
                            }
                        }
                        // Only the first parameter-estimates sheet is processed; drill-down
                        // results are added once and the loop exits.
                        AddDrillDownResultsCox(Parameters);
                        break;
                    }
                }
                else
                {
                    System.Windows.MessageBox.Show(Resources.StepwiseModelBuilder.SMBResource.ID_WRONGMODEL);
                    Parameters.SomersD = Parameters.KSStat = Support.Funcs.GetDefaultMD();
                    ModelRun = false;
                }
            }
            catch (Exception exception)
            {
                System.Windows.MessageBox.Show(exception.Message);
                Parameters.SomersD = Parameters.KSStat = Support.Funcs.GetDefaultMD();
                ModelRun = false;
            }
            finally
            {
                // pA is set here even when the run failed or threw, so it always ends up holding
                // this method's analysis object.
                pA = _pA;
                GarbageCollect();
            }
        }

        #endregion

        #region General analysis methods

        /// <summary>
        /// Reads the "PRESS" entry from the spreadsheet window's dictionary. Returns 0 when the
        /// lookup or the conversion throws.
        /// </summary>
        private double GetPRESS(global::STATISTICA.Spreadsheet ss)
        {
            var Dict = (DICTIONARYLib._Dictionary)ss.Window.Dictionary;
            object s = "PRESS";
            try
            {
                return Convert.ToDouble(Dict.Get(s));
            }
            catch
            {
            }
            return 0;
        }
		/// <summary>
		/// When bRunTrhough is true, oS is dropped from the continuous list and both GLMs run. When
		/// false, it is dropped from the categorical list and only the first GLM runs, so oG stays
		/// null.
		/// </summary>
		private void RunPartialRegression(MainViewModel Parameters, CStepwiseAnalysis oS, out object oG, out object oD, bool bRunTrhough = true)
		{
			// Outputs start null, so every early return leaves them null. oD is set as soon as the
			// first GLM succeeds.
			oG = oD = null;
			// Copies are made so removing oS does not change sCont or sCat.
			var cv = new List<string>(sCont);
			var cf = new List<string>(sCat);
			object oPredR = null;
			object oRsd = null;
			global::STATISTICA.InputSpreadsheet ss = Parameters.SS;
			var _pAt = Support.Funcs.CreateAnalysisNoRecording(Parameters.App, global::STATISTICA.AnalysisIdentifier.atGLM, ss);
			var di = _pAt.Dialog as GLMStartup;
			if (ss.CaseWeight.Enabled)
			{
				di.WeightedMoments = 1;
				di.DfEqualsNMinus1 = 1;
			}
			// The first Run on the startup dialog moves it to the specifications dialog, which is
			// read next.
			_pAt.Run();
			var diR = _pAt.Dialog as GLMSpecifications;
			try
			{
				if (bRunTrhough)
				{
					cv.Remove(oS.m_sVarName);
				}
				else
				{
					cf.Remove(oS.m_sVarName);
				}
				// First GLM: the selected dependent against the remaining categorical and then
				// continuous predictors. The variables given here are the ones the macro string
				// places in each field.
				VariablesString = string.Format("{0} | {1} | {2}", Support.Funcs.GetIndexofVariableName(Parameters.SelectedDep, ss), VarFunc.VariableNamesToMacroString(cf, ss),
					VarFunc.VariableNamesToMacroString(cv, ss));
				diR.Variables = VariablesString;
				if (Parameters.SigmaRestrictedEffect)
				{
					diR.SigmaRestricted = 1;
				}
				else if (Parameters.Overparameterized)
				{
					diR.SigmaRestricted = 0;
				}
				try
				{
					// The intercept option is set only when at least one predictor remains, and
					// any error from setting it is ignored.
					if ((cf.Count + cv.Count) >= 1)
					{
						diR.NoIntercept = (Parameters.Nointercept) ? 1 : 0;
					}
				}
				catch
				{
				}
				diR.SweepDelta = Parameters.SweepDelta;
				diR.InverseDelta = Parameters.InverseDelta;
				if (_pAt.Run() == 1)
				{
					var dlg = _pAt.Dialog as GLMResults;
					var indx = new[] { oS.m_iVarNo };
					dlg.ResultsVariables = indx;
					// Saved residuals of the dependent, adjusted for the other predictors, become
					// oD and one half of the plot data.
					oD = oRsd = dlg.SaveResidualsAndPredictedValues;
					var wholeModelSheets = (global::STATISTICA.StaDocuments)dlg.WholeModelR;
					foreach (global::STATISTICA.Spreadsheet _ss in wholeModelSheets)
					{
						// Cells (1,2) and (1,3) of the first whole-model sheet go into ModelBRsqr
						// and ModelBAdjRsqr.
						ModelBRsqr = (double)_ss.get_Value(1, 2);
						ModelBAdjRsqr = (double)_ss.get_Value(1, 3);
						break;
					}
				}
				// Keeps the analysis object reachable until cleanup runs.
				GC.KeepAlive(_pAt);
				CleanupAnalysisObject(ref _pAt);
			}
			catch
			{
				// Any exception in the first GLM ends the method with oG null, and GarbageCollect
				// is not reached.
				return;
			}
			if (!bRunTrhough)
				return;
			var _pAf = Support.Funcs.CreateAnalysisNoRecording(Parameters.App, global::STATISTICA.AnalysisIdentifier.atGLM, ss);
			di = _pAf.Dialog as GLMStartup;
			if (ss.CaseWeight.Enabled)
			{
				di.WeightedMoments = 1;
				di.DfEqualsNMinus1 = 1;
			}
			_pAf.Run();
			diR = _pAf.Dialog as GLMSpecifications;
			try
			{
				// Second GLM: oS itself, by variable number, as the dependent against the same
				// reduced predictor lists.
				VariablesString = string.Format("{0} | {1} | {2}", oS.m_iVarNo, VarFunc.VariableNamesToMacroString(cf, ss), VarFunc.VariableNamesToMacroString(cv, ss));
				diR.Variables = VariablesString;
				if (Parameters.SigmaRestrictedEffect)
				{
					diR.SigmaRestricted = 1;
				}
				else if (Parameters.Overparameterized)
				{
					diR.SigmaRestricted = 0;
				}
				try
				{
					if ((cf.Count + cv.Count) >= 1)
					{
						diR.NoIntercept = (Parameters.Nointercept) ? 1 : 0;
					}
				}
				catch
				{
				}
				diR.SweepDelta = Parameters.SweepDelta;
				diR.InverseDelta = Parameters.InverseDelta;
				if (_pAf.Run() == 1)
				{
					var dlg = _pAf.Dialog as GLMResults;
					oPredR = dlg.DisplayPredictedAndResidualValues;
				}
				GC.KeepAlive(_pAf);
				CleanupAnalysisObject(ref _pAf);
			}
			catch
			{
				return;
			}
			// The plot is built only when both GLMs produced output.
			if ((oPredR != null) && (oRsd != null))
			{
				try
				{
					foreach (global::STATISTICA.Spreadsheet ss1 in (global::STATISTICA.StaDocuments)oPredR)
					{
						foreach (global::STATISTICA.Spreadsheet ss2 in (global::STATISTICA.StaDocuments)oRsd)
						{
							// Joins all variables of the first sheet of each output into one input
							// sheet, with the second GLM's predicted and residual sheet first.
							// Only the first sheet of each is used because of the breaks.
							var mergedSheet = (global::STATISTICA.InputSpreadsheet)ss1.MergeVariablesConcatenate(ss2, global::STATISTICA.SpreadsheetType2.tpInput, ss1.NumberOfVariables, ss2.NumberOfVariables, "", "", "", "", "", "", "", "", false,
								false, true);
							// The _pAt field is reused for the scatterplot analysis after the
							// first GLM was cleaned up.
							var scatterDialog = (_pAt = Support.Funcs.CreateAnalysisNoRecording(Parameters.App, global::STATISTICA.AnalysisIdentifier.atScatterplot2D, mergedSheet)).Dialog as global::STATISTICA.Scatterplots2D;
							// Plots variable 1 against variable 2 of the merged sheet with a
							// streamline fit, and the resulting graphs become oG.
							scatterDialog.Variables = "1 | 2";
							scatterDialog.FitType = global::STATISTICA.TypeOfFit.tfStreamLine;
							scatterDialog.Options.DisplayDefaultTitle = false;
							scatterDialog.Options.Title = SMBResource.ID_PARTIALREGRESSIONPLOTTITLE;
							oG = scatterDialog.Graphs;
							break;
						}
						break;
					}
				}
				catch
				{
				}
			}
			// Reached only when neither GLM step threw; a plotting error is ignored and oG stays
			// null.
			GarbageCollect();
		}

        #endregion

    }
}
