/*
 * Extends the main view model with two jobs: reordering the available-variable list and the
 * marginal-analysis result list by a chosen column, and exposing the commands that run marginal
 * analyses, remove marginal rows and drill down. For each list, Sort copies the rows into a plain
 * List, orders them with LINQ, clears the bound collection and refills it in the new order. The
 * commands are created on first read and then cached in backing fields. Both run handlers switch
 * off auto-minimize only for the duration of the analysis call and then lock the parameter
 * controls; removal hands the removed rows back to the variable list and unlocks parameters once
 * both analysis lists are empty.
 */
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels
{
    public partial class MainViewModel : ViewModelBaseSMB
    {
        /// <summary>
        /// Matches sortBy against resource column IDs with string.CompareTo, a culture-aware
        /// comparison where 0 means equal. The variable list and the marginal list are checked
        /// independently, so one call can touch either list, both or neither. A key that matches
        /// nothing leaves both lists unchanged. A null sortBy throws once either list has rows.
        /// </summary>
        private void Sort(string sortBy, ListSortDirection direction)
        {
            // A null or empty variable list is skipped, so there is nothing to clear or rebuild.
            if (Variables != null && Variables.Count > 0)
            {
                if (sortBy.CompareTo(SMBResource.ID_AVAILABLEVARIABLES) == 0)
                {

                    // The rows are copied into availableVars, and the query reads from that copy
                    // and runs through ToList. The sorted result therefore exists in full before
                    // Variables.Clear empties the bound collection.
                    IEnumerable<CVariable> CVariableList = Variables.Cast<CVariable>();
                    List<CVariable> availableVars = new List<CVariable>();
                    foreach (CVariable item in CVariableList)
                    {
                        availableVars.Add(item);
                    }
                    IList CVariableSorted = null;
                    if (direction == ListSortDirection.Ascending)
                    {
                        // LINQ orderby is a stable sort, so rows with equal names keep their
                        // previous relative order. Names are compared with the default string
                        // comparer.
                        CVariableSorted = (from CVariable in availableVars
                                           orderby CVariable.m_sVarName
                                           select CVariable).ToList();
                    }
                    else
                    {
                        CVariableSorted = (from CVariable in availableVars
                                           orderby CVariable.m_sVarName descending
                                           select CVariable).ToList();
                    }


                    // Rows are rebuilt through AddtoVarList, and only the five values passed here
                    // (categorical flag, name, type, number, tooltip) reach the new entries.
                    Variables.Clear();

                    foreach (CVariable item in CVariableSorted)
                    {
                        Variables.AddtoVarList(item.m_bIsCategorical, item.m_sVarName, item.VariableType, item.VariableNo, item.TypeTooltip);
                    }

                }

                // Sorts by type first and breaks ties by VariableNo ascending in both directions.
                // For example, with types A and B, a descending sort lists all B rows and then all
                // A rows, each group in increasing number.
                if (sortBy.CompareTo(SMBResource.ID_VARIABLETYPE) == 0)
                {

                    IEnumerable<CVariable> CVariableList = Variables.Cast<CVariable>();
                    List<CVariable> availableVars = new List<CVariable>();
                    foreach (CVariable item in CVariableList)
                    {
                        availableVars.Add(item);
                    }
                    IList CVariableSorted = null;
                    if (direction == ListSortDirection.Ascending)
                    {
                        CVariableSorted = (from CVariable in availableVars
                                           orderby CVariable.VariableType, CVariable.VariableNo
                                           select CVariable).ToList();
                    }
                    else
                    {
                        CVariableSorted = (from CVariable in availableVars
                                           orderby CVariable.VariableType descending, CVariable.VariableNo
                                           select CVariable).ToList();
                    }
                    Variables.Clear();

                    foreach (CVariable item in CVariableSorted)
                    {
                        Variables.AddtoVarList(item.m_bIsCategorical, item.m_sVarName, item.VariableType, item.VariableNo, item.TypeTooltip);
                    }

                }

                // Sorts by variable number alone. Refilling follows the same clear-and-add path as
                // the other two variable sorts.
                if (sortBy.CompareTo(SMBResource.ID_VARIABLENUMBER) == 0)
                {

                    IEnumerable<CVariable> CVariableList = Variables.Cast<CVariable>();
                    List<CVariable> availableVars = new List<CVariable>();
                    foreach (CVariable item in CVariableList)
                    {
                        availableVars.Add(item);
                    }
                    IList CVariableSorted = null;
                    if (direction == ListSortDirection.Ascending)
                    {
                        CVariableSorted = (from CVariable in availableVars
                                           orderby CVariable.VariableNo
                                           select CVariable).ToList();
                    }
                    else
                    {
                        CVariableSorted = (from CVariable in availableVars
                                           orderby CVariable.VariableNo descending
                                           select CVariable).ToList();
                    }

                    Variables.Clear();

                    foreach (CVariable item in CVariableSorted)
                    {
                        Variables.AddtoVarList(item.m_bIsCategorical, item.m_sVarName, item.VariableType, item.VariableNo, item.TypeTooltip);
                    }

                }
            }

            // The marginal list is handled only when it has rows and sortBy is one of the seven
            // metric column IDs. Every key in this condition has a matching branch in both
            // directions, so CMarginalAnalysisSorted is assigned before it is used.
            if (SelectedMarginalVariables != null && SelectedMarginalVariables.Count > 0)
            {
                if (sortBy.CompareTo(SMBResource.ID_SOMMERD) == 0
                || sortBy.CompareTo(SMBResource.ID_RSQUARED) == 0
                || sortBy.CompareTo(SMBResource.ID_RSQTRAINING) == 0
                || sortBy.CompareTo(SMBResource.ID_RSQTESTING) == 0
                || sortBy.CompareTo(SMBResource.ID_RISKTRAIN) == 0
                || sortBy.CompareTo(SMBResource.ID_RISKTEST) == 0
                || sortBy.CompareTo(SMBResource.ID_DEVIMPORTANCE) == 0
                )
                {

                    IList CMarginalAnalysisSorted = null;

                    IEnumerable<CMarginalAnalysis> marVarList = SelectedMarginalVariables.Cast<CMarginalAnalysis>();
                    List<CMarginalAnalysis> marSelevars = new List<CMarginalAnalysis>();
                    foreach (CMarginalAnalysis item in marVarList)
                    {
                        marSelevars.Add(item);
                    }

                    // Ascending means low-to-high only for Somers' D and the R-squared columns.
                    // The two risk columns and the importance column are reversed: "ascending"
                    // puts the largest value first, and the else branch puts the smallest first.
                    // For example, risks 0.2, 0.5 and 0.1 come out as 0.5, 0.2, 0.1 under
                    // Ascending.
                    if (direction == ListSortDirection.Ascending)
                    {
                        if (sortBy.CompareTo(SMBResource.ID_SOMMERD) == 0)
                        {
                            CMarginalAnalysisSorted = (from CMarginalAnalysis in marSelevars
                                                       orderby CMarginalAnalysis.m_dSomersD
                                                       select CMarginalAnalysis).ToList();
                        }
                        else if (sortBy.CompareTo(SMBResource.ID_RSQUARED) == 0
                            || sortBy.CompareTo(SMBResource.ID_RSQTRAINING) == 0)
                        {
                            CMarginalAnalysisSorted = (from CMarginalAnalysis in marSelevars
                                                       orderby CMarginalAnalysis.m_dR2
                                                       select CMarginalAnalysis).ToList();
                        }
                        else if (sortBy.CompareTo(SMBResource.ID_RSQTESTING) == 0)
                        {
                            CMarginalAnalysisSorted = (from CMarginalAnalysis in marSelevars
                                                       orderby CMarginalAnalysis.m_dR2Test
                                                       select CMarginalAnalysis).ToList();
                        }
                        else if (sortBy.CompareTo(SMBResource.ID_RISKTRAIN) == 0)
                        {
                            CMarginalAnalysisSorted = (from CMarginalAnalysis in marSelevars
                                                       orderby CMarginalAnalysis.m_dRiskTrain descending
                                                       select CMarginalAnalysis).ToList();
                        }
                        else if (sortBy.CompareTo(SMBResource.ID_RISKTEST) == 0)
                        {
                            CMarginalAnalysisSorted = (from CMarginalAnalysis in marSelevars
                                                       orderby CMarginalAnalysis.m_dRiskTest descending
                                                       select CMarginalAnalysis).ToList();
                        }
                        else if (sortBy.CompareTo(SMBResource.ID_DEVIMPORTANCE) == 0)
                        {
                            // The importance column is ordered by m_dMisclassificationRate.
                            CMarginalAnalysisSorted = (from CMarginalAnalysis in marSelevars
                                                       orderby CMarginalAnalysis.m_dMisclassificationRate descending
                                                       select CMarginalAnalysis).ToList();
                        }

                    }
                    else
                    {
                        if (sortBy.CompareTo(SMBResource.ID_SOMMERD) == 0)
                        {
                            CMarginalAnalysisSorted = (from CMarginalAnalysis in marSelevars
                                                       orderby CMarginalAnalysis.m_dSomersD descending
                                                       select CMarginalAnalysis).ToList();
                        }
                        else if (sortBy.CompareTo(SMBResource.ID_RSQUARED) == 0
                            || sortBy.CompareTo(SMBResource.ID_RSQTRAINING) == 0)
                        {
                            CMarginalAnalysisSorted = (from CMarginalAnalysis in marSelevars
                                                       orderby CMarginalAnalysis.m_dR2 descending
                                                       select CMarginalAnalysis).ToList();
                        }
                        else if (sortBy.CompareTo(SMBResource.ID_RSQTESTING) == 0)
                        {
                            CMarginalAnalysisSorted = (from CMarginalAnalysis in marSelevars
                                                       orderby CMarginalAnalysis.m_dR2Test descending
                                                       select CMarginalAnalysis).ToList();
                        }
                        else if (sortBy.CompareTo(SMBResource.ID_RISKTRAIN) == 0)
                        {
                            CMarginalAnalysisSorted = (from CMarginalAnalysis in marSelevars
                                                       orderby CMarginalAnalysis.m_dRiskTrain
                                                       select CMarginalAnalysis).ToList();
                        }
                        else if (sortBy.CompareTo(SMBResource.ID_RISKTEST) == 0)
                        {
                            CMarginalAnalysisSorted = (from CMarginalAnalysis in marSelevars
                                                       orderby CMarginalAnalysis.m_dRiskTest
                                                       select CMarginalAnalysis).ToList();
                        }
                        else if (sortBy.CompareTo(SMBResource.ID_DEVIMPORTANCE) == 0)
                        {
                            CMarginalAnalysisSorted = (from CMarginalAnalysis in marSelevars
                                                       orderby CMarginalAnalysis.m_dMisclassificationRate
                                                       select CMarginalAnalysis).ToList();
                        }
                    }

                    // Unlike the variable list, the same CMarginalAnalysis objects are put back,
                    // so any state they carry survives the sort.
                    SelectedMarginalVariables.Clear();

                    foreach (CMarginalAnalysis item in CMarginalAnalysisSorted)
                    {
                        SelectedMarginalVariables.Add(item);
                    }
                }
            }
        }

        #region Marginal Summary

        /// <summary>
        /// XmlIgnore keeps the command out of XML serialization of the view model.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Input.ICommand RunMarginalCommand
        {
            get
            {
                // The command is built on the first get and the same instance is returned on every
                // later get.
                if (runMarginalCommand == null)
                {
                    runMarginalCommand = new DelegateCommand<object>((param) => GetSelectedVariables(param));
                }
                return runMarginalCommand;
            }
        }

        /// <summary>
        /// Sets MarginalRun to 0 before checking dependent codes, so the value stays set even when
        /// the check fails and nothing else happens. AutoMinimize is saved, cleared while
        /// AddVariablesToAnalysis runs, and then restored to its earlier value. After the run, the
        /// result is flagged as available, marginal actions are enabled, and both the
        /// validation-code box and the parameters are locked.
        /// </summary>
        private void GetSelectedVariables(object param)
        {
            MarginalRun = 0;
            if (!CheckDependentCodes())
                return;

            bool autoMinimize = ContainerAnalysis.AnalysisOption.AutoMinimize;
            ContainerAnalysis.AnalysisOption.AutoMinimize = false;

            SelectedMarginalVariables.AddVariablesToAnalysis(param, new ViewModelEventArgs(this));
            ContainerAnalysis.AnalysisOption.AutoMinimize = autoMinimize;
            this.bMarginalResultAvl = true;

            EnableMarginal = true;
            EnableValidationCodeSelectBox = false;
            ParametersEnabled = false;
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Input.ICommand RunSubsampleMarginalCommand
        {
            get
            {
                if (runSubsampleMarginalCommand == null)
                {
                    runSubsampleMarginalCommand = new DelegateCommand<object>((param) => GetSelectedVariablesSub(param));
                }
                return runSubsampleMarginalCommand;
            }
        }

        /// <summary>
        /// Follows the same steps as GetSelectedVariables. The only difference is that MarginalRun
        /// is set to 1, which tells the rest of the view model that the subsample variant was
        /// requested.
        /// </summary>
        private void GetSelectedVariablesSub(object param)
        {
            MarginalRun = 1;
            if (!CheckDependentCodes())
                return;

            bool autoMinimize = ContainerAnalysis.AnalysisOption.AutoMinimize;
            ContainerAnalysis.AnalysisOption.AutoMinimize = false;

            SelectedMarginalVariables.AddVariablesToAnalysis(param, new ViewModelEventArgs(this));
            ContainerAnalysis.AnalysisOption.AutoMinimize = autoMinimize;
            this.bMarginalResultAvl = true;

            EnableMarginal = true;
            EnableValidationCodeSelectBox = false;
            ParametersEnabled = false;
        }
        #endregion



        #region RemoveFromMarginalList

        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Input.ICommand RemoveFromMarginalCommand
        {
            get
            {
                if (removeFromMarginalCommand == null)
                {
                    // The command parameter is forwarded as sender. RemoveFromMarginalAnalysis
                    // expects it to be a list whose second element holds the selected marginal
                    // rows.
                    removeFromMarginalCommand = new RelayCommand((sender) => RemoveFromMarginalAnalysis(sender));
                }
                return removeFromMarginalCommand;
            }
        }

        /// <summary>
        /// The sender must be an IList with at least two elements, because index 1 is read
        /// unconditionally. Element 1, when not null, is the list of selected CMarginalAnalysis
        /// rows to remove.
        /// </summary>
        private void RemoveFromMarginalAnalysis(object sender)
        {
            var items = (System.Collections.IList)sender;
            object[] cols = new object[items.Count];
            for (int i = 0; i < items.Count; i++)
            {
                cols[i] = items[i];
            }
            if (cols[1] != null)
            {
                // The selection is copied into selevars before any removal, so the loop below does
                // not depend on a selection that may change as rows leave
                // SelectedMarginalVariables.
                IEnumerable<CMarginalAnalysis> CMarginalAnalysisList = ((System.Collections.IList)cols[1]).Cast<CMarginalAnalysis>();

                List<CMarginalAnalysis> selevars = new List<CMarginalAnalysis>();

                foreach (CMarginalAnalysis item in CMarginalAnalysisList)
                {
                    selevars.Add(item);
                }
                // The removed rows are handed, together with App, to the variable list first, and
                // only then removed from the marginal list.
                Variables.AddRemovedMarginalVariables(App, selevars);

                foreach (CMarginalAnalysis varr in selevars)
                {
                    // When m_iLev is positive and the model is not a tree model, a row stands for
                    // a block of iLev consecutive rows. The block starts at the first row with the
                    // same m_iVarNo. Rows are removed from the end of the block backwards so
                    // earlier indices do not shift. For example, startIndex 3 and iLev 2 removes
                    // index 4 and then index 3. If no row matches, startIndex equals Count and
                    // nothing is removed.
                    int iLev = varr.m_iLev;
                    if (iLev > 0 && !IsTreeModel)
                    {
                        int startIndex = 0;
                        foreach (CMarginalAnalysis varr2 in SelectedMarginalVariables)
                        {
                            if (varr.m_iVarNo == varr2.m_iVarNo)
                                break;
                            startIndex++;
                        }
                        if (startIndex < SelectedMarginalVariables.Count)
                        {
                            for (int i = startIndex + iLev - 1; i >= startIndex; i--)
                                SelectedMarginalVariables.RemoveAt(i);
                        }
                    }
                    else
                        SelectedMarginalVariables.Remove(varr);
                }
                // Marginal actions are disabled once the list is empty. Parameters are unlocked
                // only if the stepwise analysis list is also empty, since either list keeps the
                // parameters locked.
                if (SelectedMarginalVariables.Count == 0)
                {

                    EnableMarginal = false;
                    if (StepwiseAnalysisVariables.Count == 0)
                    {
                        ParametersEnabled = true;

                    }
                }
            }
            // ShowDialog receives the original sender and runs even when no rows were selected.
            ShowDialog(sender);
        }
        #endregion RemoveFromMarginalList



        #region Marginal Drilldown

        /// <summary>
        /// Built lazily like the other commands; the command parameter is forwarded as sender to
        /// MarginalDrillDown.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Input.ICommand MarginalDrillDownCommand
        {
            get
            {
                if (marginalDrillDownCommand == null)
                {
                    marginalDrillDownCommand = new RelayCommand((sender) => MarginalDrillDown(sender));
                }
                return marginalDrillDownCommand;
            }
        }

        #endregion Marginal Drilldown
    }
}
