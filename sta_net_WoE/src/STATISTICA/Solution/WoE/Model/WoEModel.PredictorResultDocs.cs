/*
 * Collects the spreadsheets and graphs that the WoE results dialog produces for one predictor into
 * a single document collection. It checks the predictor index, points the dialog at that predictor
 * by name, and then reads each result property it needs. When the group type is None, every
 * available document is gathered; otherwise only the ones for that group type are. Sheets are
 * added in a fixed order (WoE table, custom, unconstrained, linear, quadratic, cubic), then graphs
 * in the same order, then log-odds plots. Any document that fails to load is left out, and the
 * rest are still gathered.
 */
using STATISTICA;

using SolteNor;

using AlreRen.STATISTICA.Solution.Resources.WoE;
using AlreRen.STATISTICA.Solution.WoE.ViewModel;

using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using View = AlreRen.STATISTICA.NET.Include.View;

namespace AlreRen.STATISTICA.Solution.WoE.Model {
    public partial class WoEModel : Model, NET.Include.View.IAnalysisDialog, IWoEEvents, IWoEWorkspaceEvents {
        /// <summary>
        /// Create model results with predictor and group type specified
        /// </summary>
        /// <param name="parameters">View model of the result to create</param>
        /// <param name="i_SelectedPredictorID">ID of the predictor to create results for</param>
        /// <param name="selectedGrpType">Custom, NoRestriction etc.</param>
        /// <returns></returns>
        public Object CreateResultDocsForPredictor(WoEViewSpecifications parameters, int i_SelectedPredictorID, GroupType selectedGrpType = GroupType.None) {
            // These defaults are only used when the guard below fails, and in that case an empty
            // collection is returned.
            String l_strPredicorName = "";
            PredictorVarInfo.WoEVariableTypes l_PredictorType = PredictorVarInfo.WoEVariableTypes.NotDefined;
            Boolean l_bUnboundedIntervals = true;
            // Holds the documents returned to the caller. Each one is added right after it is
            // fetched, so the collection keeps the order in which the blocks below run.
            StaDocCollection m_CollectionOfDocs = new StaDocCollection();
            // A null parameters object or an index outside Preds_List gives an empty collection,
            // with no call made to the dialog.
            if (parameters != null && i_SelectedPredictorID >= 0 && i_SelectedPredictorID < parameters.Preds_List.Count) {
                l_strPredicorName = parameters.Preds_List[i_SelectedPredictorID].Name;
                l_PredictorType = parameters.Preds_List[i_SelectedPredictorID].VarType;
                // The shared RulesUnboundedForContPreds setting is used only when the analysis is
                // in a mode other than None and the view model is still at its beginning version.
                // In every other case the predictor's own UnboundedIntervals flag decides which
                // constraint column survives.
                l_bUnboundedIntervals = (parameters.Status != WoEMode.None && parameters.Version == ViewModelBase.BeginningVersion)
                    ? parameters.RulesUnboundedForContPreds : parameters.Preds_List[i_SelectedPredictorID].UnboundedIntervals;
                // The custom crosstab and custom graph further down are only gathered when a
                // custom group graph exists for this predictor name.
                Boolean l_IsClassDefined = parameters.WoEInfo.IsThereACustomGroupGraphForPredictor(l_strPredicorName);

                // The selected variable is set before any result property is read. Every sheet and
                // graph below is therefore requested after the dialog has switched to this
                // predictor. An empty predictor name skips all output.
                if (WoEAnalysisResultsDialog != null && WoEAnalysisResultsDialog != null && l_strPredicorName != "") {
                    WoEAnalysisResultsDialog.WOEVariableSelection = l_strPredicorName;
                    // The overall WoE table is only part of the full set (GroupType.None). It is
                    // never returned when a single group type is requested.
                    if (selectedGrpType == GroupType.None) {
                        try {
                            Spreadsheet l_Sheet = WoEAnalysisResultsDialog.WOETable as Spreadsheet;
                            l_Sheet.LoggingReason = Messages.ID_WOE_CREATINGOUTPUT;
                            if (l_PredictorType == PredictorVarInfo.WoEVariableTypes.Continuous) {
                                // Column positions in the later DeleteVariables calls refer to the
                                // sheet as it is after this call. The order of the deletions must
                                // therefore be kept as it is.
                                l_Sheet.DeleteVariables(6, 7); //remove group restriction columns
                                if (l_bUnboundedIntervals) {
                                    l_Sheet.DeleteVariables(6, 6); //remove unbounded constraint column
                                } else {
                                    l_Sheet.DeleteVariables(7, 7); //remove bounded constraint column
                                }
                            }
                            // Without a custom grouping, RemoveCustomGroupDetails strips the
                            // custom-group columns from the table. This runs after the
                            // continuous-predictor trimming, so it works on the already reduced
                            // sheet.
                            if (!l_IsClassDefined) //remove group restriction and constraint columns
                            {
                                parameters.WoEInfo.RemoveCustomGroupDetails(l_Sheet, l_PredictorType);
                            }
                            // Adding, then releasing the COM reference, then nulling the local is
                            // the pattern every block below repeats. The document is added while
                            // the reference is still live.
                            m_CollectionOfDocs.Add(l_Sheet);
                            Marshal.ReleaseComObject(l_Sheet);
                            l_Sheet = null;
                        }
                        catch { }
                    }
                    // Custom output needs both a matching group type and a custom grouping defined
                    // for this predictor.
                    if ((selectedGrpType == GroupType.None || selectedGrpType == GroupType.Custom) && l_IsClassDefined) {
                        try {
                            // The same continuous-predictor trimming as the WoE table is applied
                            // here. Only the WoE table also gets RemoveCustomGroupDetails, because
                            // this sheet is only reached when a custom grouping exists.
                            Spreadsheet l_Sheet = WoEAnalysisResultsDialog.CustomWOECrosstabulationNew as Spreadsheet;
                            l_Sheet.LoggingReason = Messages.ID_WOE_CREATINGOUTPUT;
                            if (l_PredictorType == PredictorVarInfo.WoEVariableTypes.Continuous) {
                                l_Sheet.DeleteVariables(6, 7);
                                if (l_bUnboundedIntervals) {
                                    l_Sheet.DeleteVariables(6, 6);
                                } else {
                                    l_Sheet.DeleteVariables(7, 7);
                                }
                            }
                            Range l_Header = l_Sheet.Header;
                            // The custom split comments for this predictor are appended to the
                            // existing header text, so the sheet shows how the custom groups were
                            // formed.
                            l_Header.Value = l_Header.Value + parameters.GetCustomSpitCommentsForPredictor(l_strPredicorName);
                            m_CollectionOfDocs.Add(l_Sheet);
                            Marshal.ReleaseComObject(l_Sheet);
                            l_Sheet = null;
                        }
                        catch { }
                    }
                    // NoRestrictions selects the unconstrained crosstab. It gets the same column
                    // trimming, with no header change.
                    if (selectedGrpType == GroupType.None || selectedGrpType == GroupType.NoRestrictions) {
                        try {
                            Spreadsheet l_Sheet = WoEAnalysisResultsDialog.UnconstrainedWOECrosstabulationNew as Spreadsheet;
                            l_Sheet.LoggingReason = Messages.ID_WOE_CREATINGOUTPUT;
                            if (l_PredictorType == PredictorVarInfo.WoEVariableTypes.Continuous) {
                                l_Sheet.DeleteVariables(6, 7);
                                if (l_bUnboundedIntervals) {
                                    l_Sheet.DeleteVariables(6, 6);
                                } else {
                                    l_Sheet.DeleteVariables(7, 7);
                                }
                            }
                            m_CollectionOfDocs.Add(l_Sheet);
                            Marshal.ReleaseComObject(l_Sheet);
                            l_Sheet = null;
                        }
                        catch { }
                    }
                    // Monotone maps to the linear crosstab.
                    if (selectedGrpType == GroupType.None || selectedGrpType == GroupType.Monotone) {
                        try {
                            Spreadsheet l_Sheet = WoEAnalysisResultsDialog.LinearWOECrosstabulationNew as Spreadsheet;
                            l_Sheet.LoggingReason = Messages.ID_WOE_CREATINGOUTPUT;
                            if (l_PredictorType == PredictorVarInfo.WoEVariableTypes.Continuous) {
                                l_Sheet.DeleteVariables(6, 7);
                                if (l_bUnboundedIntervals) {
                                    l_Sheet.DeleteVariables(6, 6);
                                } else {
                                    l_Sheet.DeleteVariables(7, 7);
                                }
                            }
                            m_CollectionOfDocs.Add(l_Sheet);
                            Marshal.ReleaseComObject(l_Sheet);
                            l_Sheet = null;
                        }
                        catch { }
                    }
                    // OneMaxorMin maps to the quadratic crosstab.
                    if (selectedGrpType == GroupType.None || selectedGrpType == GroupType.OneMaxorMin) {
                        try {
                            Spreadsheet l_Sheet = WoEAnalysisResultsDialog.QuadraticWOECrosstabulationNew as Spreadsheet;
                            l_Sheet.LoggingReason = Messages.ID_WOE_CREATINGOUTPUT;
                            if (l_PredictorType == PredictorVarInfo.WoEVariableTypes.Continuous) {
                                l_Sheet.DeleteVariables(6, 7);
                                if (l_bUnboundedIntervals) {
                                    l_Sheet.DeleteVariables(6, 6);
                                } else {
                                    l_Sheet.DeleteVariables(7, 7);
                                }
                            }
                            m_CollectionOfDocs.Add(l_Sheet);
                            Marshal.ReleaseComObject(l_Sheet);
                            l_Sheet = null;
                        }
                        catch { }
                    }
                    // OneMinandOneMax maps to the cubic crosstab.
                    if (selectedGrpType == GroupType.None || selectedGrpType == GroupType.OneMinandOneMax) {
                        try {
                            Spreadsheet l_Sheet = WoEAnalysisResultsDialog.CubicWOECrosstabulationNew as Spreadsheet;
                            l_Sheet.LoggingReason = Messages.ID_WOE_CREATINGOUTPUT;
                            if (l_PredictorType == PredictorVarInfo.WoEVariableTypes.Continuous) {
                                l_Sheet.DeleteVariables(6, 7);
                                if (l_bUnboundedIntervals) {
                                    l_Sheet.DeleteVariables(6, 6);
                                } else {
                                    l_Sheet.DeleteVariables(7, 7);
                                }
                            }
                            m_CollectionOfDocs.Add(l_Sheet);
                            Marshal.ReleaseComObject(l_Sheet);
                            l_Sheet = null;
                        }
                        catch { }
                    }
                    //graph part
                    if ((selectedGrpType == GroupType.None || selectedGrpType == GroupType.Custom) && l_IsClassDefined) {
                        // Graphs follow the same group-type mapping as the sheets, with no column
                        // or header changes. The custom graph again also needs a custom grouping.
                        try {
                            Graph l_Graph = WoEAnalysisResultsDialog.CustomWOEGraph as Graph;
                            m_CollectionOfDocs.Add(l_Graph);
                            Marshal.ReleaseComObject(l_Graph);
                            l_Graph = null;
                        }
                        catch { }
                    }
                    if (selectedGrpType == GroupType.None || selectedGrpType == GroupType.NoRestrictions) {
                        try {
                            // The unconstrained graph is gathered for None or NoRestrictions.
                            Graph l_Graph = WoEAnalysisResultsDialog.UnconstrainedWOEGraph as Graph;
                            m_CollectionOfDocs.Add(l_Graph);
                            Marshal.ReleaseComObject(l_Graph);
                            l_Graph = null;
                        }
                        catch { }
                    }
                    if (selectedGrpType == GroupType.None || selectedGrpType == GroupType.Monotone) {
                        try {
                            // The linear graph is gathered for None or Monotone.
                            Graph l_Graph = WoEAnalysisResultsDialog.LinearWOEGraph as Graph;
                            m_CollectionOfDocs.Add(l_Graph);
                            Marshal.ReleaseComObject(l_Graph);
                            l_Graph = null;
                        }
                        catch { }
                    }
                    if (selectedGrpType == GroupType.None || selectedGrpType == GroupType.OneMaxorMin) {
                        try {
                            // The quadratic graph is gathered for None or OneMaxorMin.
                            Graph l_Graph = WoEAnalysisResultsDialog.QuadraticWOEGraph as Graph;
                            m_CollectionOfDocs.Add(l_Graph);
                            Marshal.ReleaseComObject(l_Graph);
                            l_Graph = null;
                        }
                        catch { }
                    }
                    if (selectedGrpType == GroupType.None || selectedGrpType == GroupType.OneMinandOneMax) {
                        try {
                            // The cubic graph is gathered for None or OneMinandOneMax.
                            Graph l_Graph = WoEAnalysisResultsDialog.CubicWOEGraph as Graph;
                            m_CollectionOfDocs.Add(l_Graph);
                            Marshal.ReleaseComObject(l_Graph);
                            l_Graph = null;
                        }
                        catch { }
                    }
                    //logodds graph part
                    if (parameters.WoESettings.NewLogoddsPlot) {
                        try {
                            // With the newer log-odds setting, one plot is added whatever group
                            // type was requested. The group-specific plots in the else branch are
                            // then not fetched.
                            Graph l_Graph = WoEAnalysisResultsDialog.LogOddsPlotNew as Graph;
                            m_CollectionOfDocs.Add(l_Graph);
                            Marshal.ReleaseComObject(l_Graph);
                            l_Graph = null;
                        }
                        catch { }
                    } else {
                        // The older setting gives one log-odds plot per group type, selected the
                        // same way as the sheets and graphs. For example, GroupType.Monotone adds
                        // only the linear plot, while None adds all five.
                        if (selectedGrpType == GroupType.None || selectedGrpType == GroupType.Custom) {
                            try {
                                // This branch checks only the group type. It does not check
                                // whether a custom grouping exists.
                                Graph l_Graph = WoEAnalysisResultsDialog.CustomLogOddsPlot as Graph;
                                m_CollectionOfDocs.Add(l_Graph);
                                Marshal.ReleaseComObject(l_Graph);
                                l_Graph = null;
                            }
                            catch { }
                        }
                        if (selectedGrpType == GroupType.None || selectedGrpType == GroupType.NoRestrictions) {
                            try {
                                // The unconstrained log-odds plot is gathered for None or
                                // NoRestrictions.
                                Graph l_Graph = WoEAnalysisResultsDialog.UnconstrainedLogOddsPlot as Graph;
                                m_CollectionOfDocs.Add(l_Graph);
                                Marshal.ReleaseComObject(l_Graph);
                                l_Graph = null;
                            }
                            catch { }
                        }
                        if (selectedGrpType == GroupType.None || selectedGrpType == GroupType.Monotone) {
                            try {
                                // The linear log-odds plot is gathered for None or Monotone.
                                Graph l_Graph = WoEAnalysisResultsDialog.LinearLogOddsPlot as Graph;
                                m_CollectionOfDocs.Add(l_Graph);
                                Marshal.ReleaseComObject(l_Graph);
                                l_Graph = null;
                            }
                            catch { }
                        }
                        if (selectedGrpType == GroupType.None || selectedGrpType == GroupType.OneMaxorMin) {
                            try {
                                // The quadratic log-odds plot is gathered for None or OneMaxorMin.
                                Graph l_Graph = WoEAnalysisResultsDialog.QuadraticLogOddsPlot as Graph;
                                m_CollectionOfDocs.Add(l_Graph);
                                Marshal.ReleaseComObject(l_Graph);
                                l_Graph = null;
                            }
                            catch { }
                        }
                        if (selectedGrpType == GroupType.None || selectedGrpType == GroupType.OneMinandOneMax) {
                            try {
                                // The cubic log-odds plot is gathered for None or OneMinandOneMax.
                                Graph l_Graph = WoEAnalysisResultsDialog.CubicLogOddsPlot as Graph;
                                m_CollectionOfDocs.Add(l_Graph);
                                Marshal.ReleaseComObject(l_Graph);
                                l_Graph = null;
                            }
                            catch { }
                        }
                    }
                }
            }
            // The return type is Object, but the value is always the StaDocCollection. It may be
            // empty if the guards failed or every fetch threw.
            return m_CollectionOfDocs;
        }

        /// <summary>
        /// Returns whether the flag was set and clears it in the same call, so a pending action
        /// fires at most once. With flag true, the call returns true and leaves flag false. A
        /// second call then returns false.
        /// </summary>
        private Boolean TurnOffFlag(ref Boolean flag) {
            if (flag) {
                flag = false;
                return true;
            }
            return false;
        }
    } // class WoEModel
} // namespace AlreRen.STATISTICA.Solution.WoE.Model
