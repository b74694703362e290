/*
 * Holds the naive Bayes results-page state for two tabs: per-class prior probabilities for each
 * dependent variable, and the inputs for the posterior spreadsheet and plot. Each tab keeps a list
 * of items and a flat macro string side by side, and a getter rebuilds either one lazily from the
 * other when it finds its own half empty. The item lists come from the naive Bayes model
 * interface, which is reached through ParametersObject, its Specs or QuickSpecifications, and
 * ModelInterface. The button commands are created in WireCommands and only forward to that same
 * model interface, so they stay null until WireCommands has run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.Linq;

using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Xml.Serialization;

using AlreRen.STATISTICA.NET.Include;
using Command = AlreRen.STATISTICA.NET.Include.Command;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
    [Guid("c9e2a189-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class SNNNaiveBayesClassifiersResults : SNNResults, ISNNNaiveBayesClassifiersResults
    {
        #region DataMiner Prior Tab
        /// <summary>
        /// Index into m_PriorItems of the dependent variable whose priors are on display;
        /// PriorItemDisplay only reads an index inside 0..Count-1.
        /// </summary>
        private int m_iPriorDeptVarIndex = 0;
        /// <summary>
        /// These three flags act as a choice of one: setting any of them to true clears the other
        /// two, but setting one to false leaves the others unchanged, so all three can end up
        /// false.
        /// </summary>
        private bool m_bUseDefaultPrior = true;
        private bool m_bUseEqualPrior = false;
        private bool m_bUseCustomPrior = false;
        /// <summary>
        /// Holds the per-dependent-variable prior values supplied by the model; it is cleared and
        /// refilled in place, and only the PriorItems setter swaps in another instance.
        /// </summary>
        ObservableCollection<PriorItem> m_PriorItems = new ObservableCollection<PriorItem> { };
        /// <summary>
        /// Reused display collection for the selected dependent variable; it is cleared and
        /// refilled rather than replaced, so bound controls keep the same object.
        /// </summary>
        ObservableCollection<PriorItemValue> m_PriorItemDisplay = new ObservableCollection<PriorItemValue> { };
        /// <summary>
        /// Flat macro form of the priors: the values of one dependent variable are separated by
        /// spaces, and the variables are separated by '|'.
        /// </summary>
        private string m_sCustomPrior;
        #endregion

        #region DataMiner Output and Plot Tab
        private int m_iOutputForPosteriorPlot = 0;
        /// <summary>
        /// Starts at -1, so the PosteriorItems getter does not try to restore items until an input
        /// has been chosen.
        /// </summary>
        private int m_iInputForPosteriorPlot = -1;
        private double m_dMinimumRange;
        private double m_dMaximumRange;
        /// <summary>
        /// Space-separated fixed values for the independent variables, with numbers written bare
        /// and other text in single quotes, e.g. 3 'abc'.
        /// </summary>
        private string m_sFixedIndependents;
        private bool m_bPosteriorSpreadsheet;
        private bool m_bPosteriorPlot;
        private ObservableCollection<PosteriorItem> m_PosteriorItems = new ObservableCollection<PosteriorItem> { };
        #endregion

        public override bool IsNaiveBayesClassifier
        {
            get
            {
                // Overrides the base flag so this results object reports itself as naive Bayes.
                return true;
            }
        }

        public override
            void WireCommands(Object pMainParametersObject)
        {
            // Base commands are wired first, and the three naive Bayes commands are created after
            // them.
            base.WireCommands(pMainParametersObject);
            // Post-process input controls: wire up buttons

            SpecifyPriorValuesCmd = new Command.RelayCommand(SpecifyPriorValues);
            SelectPosteriorValuesCmd = new Command.RelayCommand(SelectPosteriorValuesButton);
            SavePredictionsAndResidualsCmd = new Command.RelayCommand(SavePredictionsAndResidualsButton);
        }

        /// <summary>
        /// If specs are represented by the variable list, update the prior items
        /// </summary>
        public void UpdatePriorItems()
        {
            // Does nothing unless the parameters object is a naive Bayes node that has both a
            // naive Bayes model interface and specs.
            SNNNaiveBayesClassifiers snnNaiveBayesClassifierObj = ParametersObject as SNNNaiveBayesClassifiers;
            if (snnNaiveBayesClassifierObj is SNNNaiveBayesClassifiers)
            {
                ISNNNaiveBayesClassifiersModel snnNaiveBayesClassifierIntr = snnNaiveBayesClassifierObj.ModelInterface as ISNNNaiveBayesClassifiersModel;
                SNNNaiveBayesClassifiersSpecs snnNaiveBayesClassifierSpec = snnNaiveBayesClassifierObj.Specs;

                if (snnNaiveBayesClassifierIntr != null && snnNaiveBayesClassifierSpec != null)
                {
                    List<PriorItem> priorItems = snnNaiveBayesClassifierIntr.GetPriorItems(snnNaiveBayesClassifierSpec, this);
                    // A null or empty list from the model keeps the current items and their values
                    // instead of clearing them.
                    if (priorItems != null && priorItems.Count > 0)
                    {
                        m_PriorItems.Clear();
                        foreach (PriorItem item in priorItems)
                        {
                            m_PriorItems.Add(item);
                        }
                        // Refreshes the display and rewrites m_sCustomPrior from the freshly
                        // loaded values.
                        NotifyOnPriorItemsChanged();
                    }
                }
            }
        }
        /// <summary>
        /// Method to update priorItems after managing customPrior macro string
        /// </summary>
        private void UpdatePriorItemsWithMacroString()
        {
            // CustomPrior is read before UpdatePriorItems because that call ends in
            // NotifyOnPriorItemsChanged, which overwrites m_sCustomPrior with the model's values
            // and would lose the macro text.
            string sCustomPrior = CustomPrior;
            UpdatePriorItems();
            if (m_PriorItems != null && m_PriorItems.Count > 0)
            {
                //split macro using '|' to distinguish it into priorOject
                string[] sDepVars = sCustomPrior.Split('|');
                // The macro is applied only when it has exactly one '|' group per prior item;
                // otherwise every item keeps the values the model supplied.
                if (sDepVars != null && sDepVars.Length == m_PriorItems.Count)
                {
                    for (int i = 0; i < sDepVars.Length; i++)
                    {
                        //Split according to ' ' to distinguish it into value of each PriorItem
                        string[] sDepVarValues = sDepVars[i].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        // A group whose value count differs from the item's class count is
                        // skipped; e.g. '0.2 0.8' fills a two-class item but leaves a three-class
                        // item as the model set it.
                        if (sDepVarValues != null && sDepVarValues.Length == m_PriorItems[i].PriorItemValues.Count)
                        {
                            for (int valIndex = 0; valIndex < sDepVarValues.Length; valIndex++)
                            {
                                double dpriorValue;
                                // A token that does not parse as a double sets that class's prior
                                // to 0 rather than stopping the loop.
                                if (!double.TryParse(sDepVarValues[valIndex], out dpriorValue))
                                {
                                    dpriorValue = 0;
                                }
                                m_PriorItems[i].PriorItemValues[valIndex].PriorValue = dpriorValue;
                            }
                            // Runs after each applied group, so m_sCustomPrior is rebuilt from the
                            // items every time a group is written.
                            NotifyOnPriorItemsChanged();
                        }
                    }
                }
            }
        }


        #region DataMiner Prior Tab Properties
        public int PriorDeptVarIndex
        {
            get
            {
                return m_iPriorDeptVarIndex;
            }
            set
            {
                // Only a real change notifies and reloads; a negative index is stored and
                // notified, but the reload is skipped.
                if (value != m_iPriorDeptVarIndex)
                {
                    m_iPriorDeptVarIndex = value;
                    OnPropertyChanged("PriorDeptVarIndex");
                    if (value >= 0)
                    {
                        UpdatePriorItems();
                    }
                }
            }
        }
        private void NotifyPrior()
        {
            // All three are raised because one setter can also change the other two flags.
            OnPropertyChanged("UseDefaultPrior");
            OnPropertyChanged("UseEqualPrior");
            OnPropertyChanged("UseCustomPrior");
        }

        public bool UseDefaultPrior
        {
            get
            {
                return m_bUseDefaultPrior;
            }
            set
            {
                m_bUseDefaultPrior = value;
                if (value == true)
                {
                    m_bUseEqualPrior = false;
                    m_bUseCustomPrior = false;
                    // Default and equal priors reload the items from the model; UseCustomPrior
                    // does not reload, so the values already shown stay in place.
                    UpdatePriorItems();
                }
                NotifyPrior();
            }
        }

        public bool UseEqualPrior
        {
            get
            {
                return m_bUseEqualPrior;
            }
            set
            {
                m_bUseEqualPrior = value;
                if (value == true)
                {
                    m_bUseDefaultPrior = false;
                    m_bUseCustomPrior = false;
                    UpdatePriorItems();
                }
                NotifyPrior();
            }
        }

        public bool UseCustomPrior
        {
            get
            {
                return m_bUseCustomPrior;
            }
            set
            {
                m_bUseCustomPrior = value;
                if (value == true)
                {
                    m_bUseDefaultPrior = false;
                    m_bUseEqualPrior = false;
                }
                NotifyPrior();
            }
        }

        private void UpdateCustomPrior()
        {
            // With no items the existing string is kept, so an empty list cannot wipe a macro
            // value.
            if (m_PriorItems != null && m_PriorItems.Count > 0)
            {
                m_sCustomPrior = GetCustomPrior();
            }
        }
        private string GetCustomPrior()
        {
            // Builds the macro string, e.g. items [0.5, 0.5] and [0.2, 0.3, 0.5] become '0.5 0.5
            // | 0.2 0.3 0.5' once the final Trim removes the trailing spaces and '|';
            // UpdatePriorItemsWithMacroString splits this back first by '|' and then by spaces.
            string customPrior = string.Empty;
            foreach (PriorItem item in m_PriorItems)
            {
                foreach (PriorItemValue value in item.PriorItemValues)
                {
                    customPrior += (String.Format("{0} ", value.PriorValue));
                }
                customPrior = string.Format("{0} | ", customPrior);
            }
            // Trim only strips the ends; the double space before each inner '|' remains and does
            // no harm, because parsing drops empty entries.
            customPrior = customPrior.Trim(' ', '|');
            return customPrior;
        }

        public string CustomPrior
        {
            get
            {
                // The string is filled from the items only the first time it is read while empty.
                if (string.IsNullOrEmpty(m_sCustomPrior) && m_PriorItems != null && m_PriorItems.Count > 0)
                {
                    m_sCustomPrior = GetCustomPrior();
                }
                string customPrior = m_sCustomPrior;
                // In macro-record mode a non-empty value is returned wrapped in double quotes,
                // while the stored field stays unquoted.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !string.IsNullOrEmpty(customPrior))
                {
                    customPrior = String.Format("\"{0}\"", customPrior);
                }
                return customPrior;
            }
            set
            {
                m_sCustomPrior = value;
            }
        }

        [XmlIgnore]
        public Command.RelayCommand SpecifyPriorValuesCmd
        {
            get;
            private set;
        }

        /// <summary>
        /// method to implement SpecifyPriorValuesButton click event 
        /// </summary>
        public void SpecifyPriorValues(object val)
        {
            // Does nothing unless the parameters object is a naive Bayes node and the model
            // interface supports the naive Bayes calls; the model receives the command argument
            // and the parameters object.
            if (ParametersObject != null)
            {
                if (ParametersObject is SNNNaiveBayesClassifiers)
                {
                    ISNNNaiveBayesClassifiersModel nbcModelInterface = this.ModelInterface as ISNNNaiveBayesClassifiersModel;
                    if (nbcModelInterface != null)
                    {
                        nbcModelInterface._Parameters_SpecifyPriorValues(val, new ViewModelEventArgs(ParametersObject));
                    }
                }
            }
        }

        /// <summary>
        /// Follows the XmlSerializer ShouldSerialize naming pattern, so it decides whether the
        /// PriorItems element is written at all.
        /// </summary>
        public bool ShouldSerializePriorItems()
        {
            //Serialize when xmlall to share the "PriorItems" between UI and dll (avoid "Gets changed after clicking run" issue)
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        /// <summary>
        /// ObservableCollection PriorItems definition
        /// </summary>
        public ObservableCollection<PriorItem> PriorItems
        {
            get
            {
                // An empty collection is refilled first from the CustomPrior macro string, and
                // only when that string is empty from the model, provided first variables are
                // selected.
                if (m_PriorItems == null || m_PriorItems.Count == 0)
                {
                    if (!string.IsNullOrEmpty(CustomPrior))
                    {
                        UpdatePriorItemsWithMacroString();
                    }
                    else if (Specs != null && Specs.FirstVariablesCount > 0)
                    {
                        UpdatePriorItems();
                    }
                }
                return m_PriorItems;
            }
            set
            {
                m_PriorItems = value;
            }
        }
        /// <summary>
        /// Called after item values change; it refreshes the displayed values and resynchronises
        /// m_sCustomPrior, which it leaves alone when there are no items.
        /// </summary>
        public void NotifyOnPriorItemsChanged()
        {
            OnPropertyChanged("PriorItemDisplay");
            UpdateCustomPrior();
        }
        /// <summary>
        /// Observablecollection created to display prior value corresponding to PriorDeptVar selected index
        /// </summary>

        [XmlIgnore]
        public ObservableCollection<PriorItemValue> PriorItemDisplay
        {
            get
            {
                // Rebuilt on every read from the item at PriorDeptVarIndex; with no items or an
                // index out of range, the previous contents are returned unchanged.
                if ((m_PriorItems != null) && (m_PriorItems.Count > 0) && (PriorDeptVarIndex >= 0) && (PriorDeptVarIndex < m_PriorItems.Count))
                {
                    m_PriorItemDisplay.Clear();
                    PriorItem priorItemObj = (PriorItem)m_PriorItems[PriorDeptVarIndex];
                    if (priorItemObj is PriorItem)
                    {
                        for (int i = 0; i < priorItemObj.PriorItemValues.Count; i++)
                        {
                            m_PriorItemDisplay.Add((PriorItemValue)priorItemObj.PriorItemValues[i]);
                        }
                    }
                }
                return m_PriorItemDisplay;
            }
        }
        #endregion

        #region DataMiner Results Output Plots Tab Properties
        public int InputForPosteriorPlot
        {
            get
            {
                return m_iInputForPosteriorPlot;
            }
            set
            {
                // The notifications are raised first, and then the min/max range and the posterior
                // items are refreshed for the newly selected input.
                m_iInputForPosteriorPlot = value;
                OnPropertyChanged("InputForPosteriorPlot");
                OnPropertyChanged("PosteriorItems");
                UpdateWhenIndeptVarSelectedIndexChange(value);
            }
        }

        public int OutputForPosteriorPlot
        {
            get
            {
                return m_iOutputForPosteriorPlot;
            }
            set
            {
                m_iOutputForPosteriorPlot = value;
                OnPropertyChanged("OutputForPosteriorPlot");
            }
        }
        public double MinimumRange
        {
            get
            {
                return m_dMinimumRange;
            }
            set
            {
                m_dMinimumRange = value;
                OnPropertyChanged("MinimumRange");
            }
        }
        public double MaximumRange
        {
            get
            {
                return m_dMaximumRange;
            }
            set
            {
                m_dMaximumRange = value;
                OnPropertyChanged("MaximumRange");
            }
        }
        /// <summary>
        /// Update ranges with the passed values
        /// </summary>
        /// <param name="minMaxValues"></param>
        public void UpdatePosteriorRanges(Double[] minMaxValues)
        {
            // Expects at least two entries: index 0 is taken as the minimum and index 1 as the
            // maximum, and any further entries are ignored.
            MinimumRange = minMaxValues[0];
            MaximumRange = minMaxValues[1];
        }
        /// <summary>
        /// This is used to update the Fixed Independents Textbox value.
        /// </summary>
        public void UpdatePosteriorItems(List<PosteriorItem> predValues)
        {
            // A null or empty list leaves both the items and the fixed string untouched.
            if (predValues == null || predValues.Count == 0)
            {
                return;
            }

            // When a fixed string exists but no items do, the string wins: its values are paired
            // with the independent names from predValues, and the string is not rebuilt.
            if (!String.IsNullOrEmpty(m_sFixedIndependents))
            {
                if (m_PosteriorItems == null || m_PosteriorItems.Count() == 0)
                {
                    // Each match is either a number with an optional minus sign and an optional
                    // ',' or '.' decimal part, or a single-quoted text; e.g. 1.5 'red' -2 gives
                    // three matches, stored as 1.5, red and -2 once the quotes are removed.
                    string pattern = "(-?\\d+(?:[,\\.]\\d+)?)|('[^']*')";
                    MatchCollection m_Matches = Regex.Matches(m_sFixedIndependents, pattern);
                    // If the match count differs from the number of independents, the method
                    // returns without changing anything.
                    if (m_Matches.Count != predValues.Count)
                    {
                        return;
                    }

                    m_PosteriorItems.Clear();

                    for (int predInd = 0; predInd < predValues.Count; predInd++)
                    {
                        PosteriorItem pi = new PosteriorItem();
                        pi.Indept = predValues[predInd].Indept;
                        pi.Value = m_Matches[predInd].Value.Replace("'", string.Empty);
                        m_PosteriorItems.Add(pi);
                    }
                    return;

                }
            }

            // Otherwise the string is rebuilt from predValues, and the items are replaced by those
            // same PosteriorItem objects.
            m_sFixedIndependents = String.Empty;

            m_PosteriorItems.Clear();

            double d;
            foreach (PosteriorItem pi in predValues)
            {
                // Values that parse as double are written bare and all others in single quotes;
                // e.g. values 3 and abc give 3 'abc' after the Trim below.
                if (Double.TryParse(pi.Value, out d))
                {
                    m_sFixedIndependents += String.Format("{0} ", pi.Value);
                }
                else
                {
                    m_sFixedIndependents += String.Format("'{0}' ", pi.Value);
                }
                m_PosteriorItems.Add(pi);
            }
            m_sFixedIndependents = m_sFixedIndependents.Trim();
        }

        /// <summary>
        /// Update the min manx values of independent var at selected index 
        /// </summary>
        /// <param name="indeptVarIndex"></param>
        public void UpdateWhenIndeptVarSelectedIndexChange(int indeptVarIndex)
        {
            Double[] minMaxValues = null;
            List<PosteriorItem> predValues = null;
            if (Specs != null)
            {
                int thirdVarsCount = Specs.ThirdVariablesCount;
                if (ModelInterface != null)
                {
                    // Nothing happens unless the index lies inside the third-variable list and a
                    // non-empty variable name is found there.
                    if (!String.IsNullOrEmpty(Specs.ThirdVariableString) && thirdVarsCount > 0 && indeptVarIndex >= 0 && indeptVarIndex < thirdVarsCount)
                    {
                        string curIndeptVar = InputDescriptor.VariablesStringToArray(Specs.ThirdVariableString)[indeptVarIndex];
                        if (!String.IsNullOrEmpty(curIndeptVar) && ModelInterface != null)
                        {
                            ISNNNaiveBayesClassifiersModel snnNaiveBayesClassifiersModel = this.ModelInterface as ISNNNaiveBayesClassifiersModel;
                            SNNNaiveBayesClassifiers snnNaiveBayesClassifiers = ParametersObject as SNNNaiveBayesClassifiers;
                            if (snnNaiveBayesClassifiers != null)
                            {
                                // Posterior values are requested with QuickSpecifications, not
                                // with Specs.
                                SNNNaiveBayesClassifiersSpecs snnNaiveBayesClassifierSpecs = snnNaiveBayesClassifiers.QuickSpecifications as SNNNaiveBayesClassifiersSpecs;
                                if (snnNaiveBayesClassifierSpecs != null && snnNaiveBayesClassifiersModel != null)
                                {
                                    minMaxValues = snnNaiveBayesClassifiersModel.UpdateMinMaxRangeValues(curIndeptVar);
                                    predValues = snnNaiveBayesClassifiersModel.GetPosteriorValues(snnNaiveBayesClassifierSpecs, this);
                                    // The ranges and the posterior items are updated
                                    // independently, so a null from either model call leaves only
                                    // that part as it was.
                                    if (minMaxValues != null)
                                    {
                                        UpdatePosteriorRanges(minMaxValues);
                                    }
                                    if (predValues != null)
                                    {
                                        UpdatePosteriorItems(predValues);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public bool ShouldSerializePosteriorItems()
        {
            //Serialize when xmlall
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        /// <summary>
        /// ObservableCollection PosteriorItems definition
        /// </summary>
        public ObservableCollection<PosteriorItem> PosteriorItems
        {
            get
            {
                // When the collection is empty, items are restored only if an input is selected
                // and a fixed string exists; UpdatePosteriorItems then takes its parse-the-string
                // branch.
                if (m_PosteriorItems == null || m_PosteriorItems.Count == 0)
                {
                    if (InputForPosteriorPlot >= 0 && !String.IsNullOrEmpty(m_sFixedIndependents))
                    {
                        UpdateWhenIndeptVarSelectedIndexChange(m_iInputForPosteriorPlot);
                    }
                }
                return m_PosteriorItems;
            }
            set
            {
                m_PosteriorItems = value;
            }
        }

        private string PopulateFixedIndependents()
        {
            string fixedIndependents = string.Empty;

            // Reads through the PosteriorItems getter, which may restore the items first, and uses
            // the same bare-or-quoted rule as UpdatePosteriorItems.
            foreach (PosteriorItem pi in PosteriorItems)
            {
                double d;
                if (Double.TryParse(pi.Value, out d))
                {
                    fixedIndependents += String.Format("{0} ", pi.Value);
                }
                else
                {
                    fixedIndependents += String.Format("'{0}'", pi.Value);
                }
            }
            fixedIndependents = fixedIndependents.Trim();

            return fixedIndependents;
        }

        public string FixedIndependents
        {
            get
            {
                // The string is built from the items only while it is empty.
                if (PosteriorItems != null && PosteriorItems.Count > 0 && string.IsNullOrEmpty(m_sFixedIndependents))
                {
                    m_sFixedIndependents = PopulateFixedIndependents();
                }
                string fixedIndependents = m_sFixedIndependents;
                // In macro-record mode the value is wrapped in double quotes even when it is
                // empty.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    fixedIndependents = String.Format("\"{0}\"", m_sFixedIndependents);
                }
                return fixedIndependents;
            }
            set
            {
                // The text is stored exactly as given and PosteriorItems is not rebuilt here; the
                // getter restores the items only when the collection is empty.
                m_sFixedIndependents = value;
                OnPropertyChanged("FixedIndependents");
            }
        }

        public bool PosteriorSpreadsheet
        {
            get
            {
                return m_bPosteriorSpreadsheet;
            }
            set
            {
                m_bPosteriorSpreadsheet = value;
                OnPropertyChanged("PosteriorSpreadsheet");
            }
        }
        public bool PosteriorPlot
        {
            get
            {
                return m_bPosteriorPlot;
            }
            set
            {
                m_bPosteriorPlot = value;
                OnPropertyChanged("PosteriorPlot");
            }
        }

        [XmlIgnore]
        public Command.RelayCommand SavePredictionsAndResidualsCmd
        {
            get;
            private set;
        }
        [XmlIgnore]
        public Command.RelayCommand SelectPosteriorValuesCmd
        {
            get;
            private set;
        }
        /// <summary>
        /// method to implement SavePredictionsAndResidualsButton click event 
        /// </summary>
        public void SavePredictionsAndResidualsButton(object val)
        {
            // Uses the same guard as the other buttons: a naive Bayes parameters object and a
            // model interface that supports the naive Bayes calls.
            if (ParametersObject != null && ParametersObject is SNNNaiveBayesClassifiers && ModelInterface != null)
            {
                ISNNNaiveBayesClassifiersModel snnNaiveBayesClassifiersModel = this.ModelInterface as ISNNNaiveBayesClassifiersModel;
                if (snnNaiveBayesClassifiersModel != null)
                {
                    snnNaiveBayesClassifiersModel._Parameters_SavePredictionsAndResiduals(val, new ViewModelEventArgs(ParametersObject));
                }
            }
        }
        /// <summary>
        /// method to implement SelectPosteriorValuesButton click event 
        /// </summary>
        public void SelectPosteriorValuesButton(object val)
        {
            // Forwards the command argument and the parameters object to the model, which handles
            // the selection of posterior values.
            if (ParametersObject != null && ParametersObject is SNNNaiveBayesClassifiers && ModelInterface != null)
            {
                ISNNNaiveBayesClassifiersModel snnNaiveBayesClassifiersModel = this.ModelInterface as ISNNNaiveBayesClassifiersModel;
                if (snnNaiveBayesClassifiersModel != null)
                {
                    snnNaiveBayesClassifiersModel._Parameters_SelectPosteriorValues(val, new ViewModelEventArgs(ParametersObject));
                }
            }
        }

        #endregion
    }
}
