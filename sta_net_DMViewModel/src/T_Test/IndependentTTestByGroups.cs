/*
 * Abstract view-model base for an independent t-test by groups, layered on T_TestSpecifications.
 * Setters raise OnPropertyChanged and keep several enable flags in step with each other.
 * NotUsingWghtdMomnts and MultipleDependents both recompute EnableMultivariateHotellingsTSquare,
 * and NotUsingWghtdMomnts also drives EnableCategorizedScatterplot and
 * EnableTTestWithSeparateVarianceEstimates. When the xmlrecordMacro flag is set, several getters
 * wrap their values in double quotes, and the ShouldSerialize methods drop UI-only enable flags
 * from the output. Many options live on the shared Statistics object, and the RelayCommand
 * properties stay null until WireCommands runs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Xml.Serialization;

using AlreRen.STATISTICA.NET.Include.Command;

using AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support;


namespace AlreRen.DataMinerNodes.ViewModel.T_Test
{
    #region T_test via BlockStats and ANOVA
    public abstract class IndependentTTestByGroups : T_TestSpecifications
    {        
        private bool m_MultipleDependents;
        private bool m_EnableMultivariateHotellingsTSquare;
        private bool m_CategorizedScatterplot;
        private bool m_EnableCategorizedScatterplot;
        private double[] m_EquivalenceValues ;

        /// <summary>
        /// The grouping codes start as empty strings, so in macro mode a code getter returns two
        /// quote characters before any code has been set.
        /// </summary>
        private string s_GroupingCode1 = "";
        private string s_GroupingCode2 = "";


        protected  IndependentTTestByGroups()
        {
            
        }



        public enum BlockStatsType { scMeans, scMedians, scStdDev, scValidN, scSums, scMin, scMax, sc25perc, sc75perc, scAll };
        /// <summary>
        /// The setter returns early when the value is unchanged, so no notification fires for a
        /// repeated value.
        /// </summary>
        public bool CategorizedScatterplot
        {
            get { return m_CategorizedScatterplot; }
            set
            {
                if (m_CategorizedScatterplot == value) return;
                m_CategorizedScatterplot = value;
                OnPropertyChanged("CategorizedScatterplot");
            }
        }
        /// <summary>
        /// XmlIgnore keeps this raw text out of XML; the serialized form goes through the
        /// CategorizedScatterplotVariables property instead.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string m_CategorizedScatterplotVariablesForMacro = null;
        /// <summary>
        /// The setter always stores the raw text but fills the third and fourth variable strings
        /// only when an InputDescriptor exists.
        /// </summary>
        public string CategorizedScatterplotVariables
        {
            set {
                m_CategorizedScatterplotVariablesForMacro = value;
                if (this.m_CategorizedScatterplotVariablesForMacro != null && this.InputDescriptor != null)
                {
                    // split to get the variable names
                    char[] delimiterChars = { '|' };
                    // The pieces are not trimmed, so "A | B" yields "A " and " B".
                    string[] text = m_CategorizedScatterplotVariablesForMacro.Split(delimiterChars);
                    // With fewer than two pieces, the existing variable strings stay as they are;
                    // pieces after the second are ignored.
                    if (text != null && text.Length >= 2)
                    {
                        this.ThirdVariableString = text[0];
                        this.FourthVariableString = text[1];
                    }
                } 
            }
            get
            {
                // In macro mode, the value is rebuilt from the current variable strings through
                // MacroValue as one quoted "X | Y" string. In every other mode, the stored raw
                // text is returned, which is null if nothing was ever set.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.InputDescriptor != null)
                {                    
                    return string.Format("\"{0} | {1}\"", MacroValue(ThirdVariableString), MacroValue(FourthVariableString));
                }
                else
                    return this.m_CategorizedScatterplotVariablesForMacro;
            }
        }

        /// <summary>
        /// By the XmlSerializer ShouldSerialize convention, this decides whether
        /// CategorizedScatterplotVariables is written: in macro mode only when
        /// CategorizedScatterplot is on, and in every other mode always.
        /// </summary>
        public bool ShouldSerializeCategorizedScatterplotVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (this.CategorizedScatterplot)
                    return true;
                else
                    return false;
            }
            return true;
        }
                        
        /// <summary>
        /// The setter neither compares values nor strips quotes, so it always raises a
        /// notification; quotes are added only on read in macro mode.
        /// </summary>
        public override string CodeForGroup1
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return string.Format("\"{0}\"", s_GroupingCode1);
                else
                    return s_GroupingCode1;
            }
            set
            {
                s_GroupingCode1 = value;
                OnPropertyChanged("CodeForGroup1");
            }
        }
        public override string CodeForGroup2
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return string.Format("\"{0}\"", s_GroupingCode2);
                else
                    return s_GroupingCode2;
            }
            set
            {
                s_GroupingCode2 = value;
                OnPropertyChanged("CodeForGroup2");
            }
        }
        /// <summary>
        /// Hotelling's T² is enabled only when MultipleDependents and NotUsingWghtdMomnts are both
        /// true. The NotUsingWghtdMomnts setter applies the same rule, so the order in which the
        /// two are set does not matter.
        /// </summary>
        public bool MultipleDependents
        {
            get { return m_MultipleDependents; }
            set
            {
                if (m_MultipleDependents == value) return;
                    m_MultipleDependents = value;
                if (m_MultipleDependents)
                {
                    if (NotUsingWghtdMomnts)
                        this.EnableMultivariateHotellingsTSquare = true;
                    else
                        this.EnableMultivariateHotellingsTSquare = false;
                }
                else
                    this.EnableMultivariateHotellingsTSquare = false;
                OnPropertyChanged("MultipleDependents");
            }
        }
        /// <summary>
        /// Virtual so derived classes can change it; by default the value is left out of macro
        /// recordings.
        /// </summary>
        public virtual bool ShouldSerializeMultipleDependents()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }
        public bool EnableMultivariateHotellingsTSquare
        {
            get { return m_EnableMultivariateHotellingsTSquare; }
            set
            {
                if (m_EnableMultivariateHotellingsTSquare == value) return;
                m_EnableMultivariateHotellingsTSquare = value;
                OnPropertyChanged("EnableMultivariateHotellingsTSquare");
            }
        }
        public bool ShouldSerializeEnableMultivariateHotellingsTSquare()
        {
            bool retVal = (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
            return retVal;
        }
        public bool EnableCategorizedScatterplot
        {
            get {
                // The getter can latch the flag to true without raising a notification, but it
                // never clears the flag. Only the setter, called from NotUsingWghtdMomnts, turns
                // it back to false.
                if (VariablesSelected() && NotUsingWghtdMomnts)
                    this.m_EnableCategorizedScatterplot = true; 
                return m_EnableCategorizedScatterplot; 
            }
            set
            {
                if (m_EnableCategorizedScatterplot == value) return;
                m_EnableCategorizedScatterplot = value;
                OnPropertyChanged("EnableCategorizedScatterplot");
            }
        }
        public bool ShouldSerializeEnableCategorizedScatterplot()
        {
            bool retVal = (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
            return retVal;
        }
        /// <summary>
        /// Recomputes the dependent enable flags whenever the weighting choice changes.
        /// </summary>
        public override bool NotUsingWghtdMomnts
        {
            get { return m_NotUsingWghtdMomnts; }
            set
            {
                if (m_NotUsingWghtdMomnts == value) return;
                m_NotUsingWghtdMomnts = value;
                // With unweighted moments, the separate-variance t-test is enabled, Hotelling
                // follows MultipleDependents, and the scatterplot follows VariablesSelected.
                if (m_NotUsingWghtdMomnts)
                {
                    this.EnableTTestWithSeparateVarianceEstimates = true;
                    if (MultipleDependents)
                        this.EnableMultivariateHotellingsTSquare = true;
                    else
                        this.EnableMultivariateHotellingsTSquare = false;
                    if (VariablesSelected())
                        this.EnableCategorizedScatterplot = true;
                    else
                        this.EnableCategorizedScatterplot = false;
                }
                else
                {
                    this.EnableMultivariateHotellingsTSquare = false;
                    this.EnableCategorizedScatterplot = false;
                    // With weighted moments, the separate-variance t-test stays available unless
                    // the weighting degrees of freedom are NMinus1.
                    if (DFforWghtsType==ViewModel.DFforWghts.NMinus1)
                        this.EnableTTestWithSeparateVarianceEstimates = false;
                    else
                        this.EnableTTestWithSeparateVarianceEstimates = true;
                }
                OnPropertyChanged("NotUsingWghtdMomnts");
                // EnableUserDefinedEquivalenceArray is computed from this value, so it is notified
                // here as well.
                OnPropertyChanged("EnableUserDefinedEquivalenceArray");
            }
        }
        /// <summary>
        /// The categorized plot options and the other statistics options below are stored on
        /// this.Statistics, not in fields of this class.
        /// </summary>
        public bool CategorizedNormalPlots
        {
            get { return this.Statistics.m_CategorizedNormalPlots; }
            set
            {
                if (this.Statistics.m_CategorizedNormalPlots == value) return;
                this.Statistics.m_CategorizedNormalPlots = value;
                OnPropertyChanged("CategorizedNormalPlots");
            }
        }
        public bool CategorizedHalfNormalPlots
        {
            get { return this.Statistics.m_CategorizedHalfNormalPlots; }
            set
            {
                if (this.Statistics.m_CategorizedHalfNormalPlots == value) return;
                this.Statistics.m_CategorizedHalfNormalPlots = value;
                OnPropertyChanged("CategorizedHalfNormalPlots");
            }
        }
        public bool CategorizedDetrendedNormalPlots
        {
            get { return this.Statistics.m_CategorizedDetrendedNormalPlots; }
            set
            {
                if (this.Statistics.m_CategorizedDetrendedNormalPlots == value) return;
                this.Statistics.m_CategorizedDetrendedNormalPlots = value;
                OnPropertyChanged("CategorizedDetrendedNormalPlots");
            }
        }
        public bool CategorizedHistograms
        {
            get { return this.Statistics.m_CategorizedHistograms; }
            set
            {
                if (this.Statistics.m_CategorizedHistograms == value) return;
                this.Statistics.m_CategorizedHistograms = value;
                OnPropertyChanged("CategorizedHistograms");
            }
        }
        /// <summary>
        /// These three overrides return true, so the Brown-Forsythe, Levene and separate-variance
        /// options are written in every serialization mode.
        /// </summary>
        public override bool ShouldSerializeBrownForsytheTest()
        {
            return true;
        }
        public override bool ShouldSerializeLevenesTest()
        {
            return true;
        }
        public override bool ShouldSerializeTTestWithSeparateVarianceEstimates()
        {
            return true;
        }
        public bool ConfidenceIntervalForEstimates
        {
            get { return this.Statistics.m_CIForEstimates; }
            set
            {
                if (this.Statistics.m_CIForEstimates == value) return;
                this.Statistics.m_CIForEstimates = value;
                OnPropertyChanged("ConfidenceIntervalForEstimates");
            }
        }
        public double ConfidenceLimitForEstimates
        {
            get { return this.Statistics.d_CILimits; }
            // Unlike most setters here, this one has no equality check and no range check, so it
            // always notifies.
            set
            {
                this.Statistics.d_CILimits = value;
                OnPropertyChanged("ConfidenceLimitForEstimates");
            }
        }
        public bool HotellingsTSquare
        {
            get { return this.Statistics.m_HotellingsTSquare; }
            set
            {
                if (this.Statistics.m_HotellingsTSquare == value) return;
                this.Statistics.m_HotellingsTSquare = value;
                OnPropertyChanged("HotellingsTSquare");
            }
        }
        public bool EquivalenceTest
        {
            get { return this.Statistics.m_EquivalenceTest; }
            set
            {
                if (this.Statistics.m_EquivalenceTest == value) return;
                this.Statistics.m_EquivalenceTest = value;
                OnPropertyChanged("EquivalenceTest");
                // EquivalenceTest is one of the inputs to EnableUserDefinedEquivalenceArray, so
                // that property is notified too.
                OnPropertyChanged("EnableUserDefinedEquivalenceArray");
            }
        }
        [XmlIgnore]
        public bool EnableUserDefinedEquivalenceArray
        {
            // True only with unweighted moments, at least one variable in each list, and the
            // equivalence test on. It has no setter and is notified only by the
            // NotUsingWghtdMomnts and EquivalenceTest setters.
            get 
            { return NotUsingWghtdMomnts && FirstVariablesCount >0 && SecondVariablesCount >0 && EquivalenceTest ; }
            
        }
                
        /// <summary>
        /// XmlIgnore leaves the array out of XML; it is persisted through the
        /// UserDefinedEquivalenceValues string, and its setter raises no notification.
        /// </summary>
        [XmlIgnore]
        public double[] UserDefinedEquivalenceArray
        {
            get { return m_EquivalenceValues; }
            set
            {
                m_EquivalenceValues = value;
            }
        }
        public string UserDefinedEquivalenceValues
        {
            get
            {
                // Values are joined with single spaces using the current culture: {0.5, 1.5} gives
                // "0.5 1.5", and in macro mode "\"0.5 1.5\"".
                if (UserDefinedEquivalenceArray == null) return "";
                string retVal = "";
                for (int i = 0; i < UserDefinedEquivalenceArray.Length; i++)
                {
                    retVal += UserDefinedEquivalenceArray[i].ToString();
                    if (i < UserDefinedEquivalenceArray.Length - 1)
                        retVal += " ";
                }
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return string.Format("\"{0}\"", retVal);
                else
                    return retVal;
            }
            set
            {
                // A null or empty value leaves the previous array in place.
                if (string.IsNullOrEmpty(value))
                    return;
                // Surrounding quotes are trimmed before splitting on single spaces, so macro text
                // and plain text parse the same way.
                string[] ar = value.Trim(new char[] { '"' }).Split(new char[] { ' ' });
                if (ar == null) return;
                // The new array is allocated before parsing. If a token fails, such as the empty
                // token that a double space produces, the exception is swallowed. The array then
                // keeps the values parsed so far, zeros after them, and no notification fires.
                UserDefinedEquivalenceArray = new double[ar.Length];
                try
                {
                    for (int i = 0; i < ar.Length; i++)
                        UserDefinedEquivalenceArray[i] = Convert.ToDouble(ar[i]);
                    OnPropertyChanged("UserDefinedEquivalenceArray");
                }
                catch {}
            }
        }
        /// <summary>
        /// Follows the ShouldSerialize pattern for a member named UserDefinedConstants: in macro
        /// mode it returns EquivalenceTest, and in every other mode true.
        /// </summary>
        public bool ShouldSerializeUserDefinedConstants()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (this.EquivalenceTest)
                    return (true);
                else
                    return (false);
            }
            else
                return (true);
        }

        #region Event Handling
        /// <summary>
        /// Each command property is XmlIgnore, has a private setter, and remains null until
        /// WireCommands assigns it.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectCategorizedScatterplotVariablesCommand { get; private set; }

        public void SelectCategorizedScatterplotVariables(object val)
        {
            // Forwards only when ModelInterface implements ITTestIndbyGrps and passes this view
            // model in a ViewModelEventArgs; otherwise the call does nothing. The three handlers
            // below follow the same pattern.
            if (ModelInterface != null && ModelInterface is ITTestIndbyGrps)
            {
                ((ITTestIndbyGrps)ModelInterface).Parameters_event_SelectCategorizedScatterplotVariables(val, new ViewModelEventArgs(this));
            }
        }
        [XmlIgnore]
        public RelayCommand Group1CodeSelectionCommand { get; private set; }

        public void Group1CodeSelection(object val)
        {
            if (ModelInterface != null && ModelInterface is ITTestIndbyGrps)
            {
                ((ITTestIndbyGrps)ModelInterface).Parameters_event_Group1CodeSelection(val, new ViewModelEventArgs(this));
            }
        }
        [XmlIgnore]
        public RelayCommand Group2CodeSelectionCommand { get; private set; }

        public void Group2CodeSelection(object val)
        {
            if (ModelInterface != null && ModelInterface is ITTestIndbyGrps)
            {
                ((ITTestIndbyGrps)ModelInterface).Parameters_event_Group2CodeSelection(val, new ViewModelEventArgs(this));
            }
        }
        [XmlIgnore]
        public RelayCommand SpecifyEquivalenceValuesCommand { get; private set; }

        public void SpecifyEquivalenceValues(object val)
        {
            if (ModelInterface != null && ModelInterface is ITTestIndbyGrps)
            {
                ((ITTestIndbyGrps)ModelInterface).Parameters_event_SpecifyEquivalenceValues(val, new ViewModelEventArgs(this));
            }
        }
        #endregion

        #region overrides

        public override void WireCommands(object pMainParametersObject)
        {
            // The base wiring runs first; each call then replaces all four commands with new
            // instances before ParametersObject is stored.
            base.WireCommands(pMainParametersObject);
            SelectCategorizedScatterplotVariablesCommand = new RelayCommand(SelectCategorizedScatterplotVariables);
            
            Group1CodeSelectionCommand = new RelayCommand(Group1CodeSelection);
            Group2CodeSelectionCommand = new RelayCommand(Group2CodeSelection);
            SpecifyEquivalenceValuesCommand = new RelayCommand(SpecifyEquivalenceValues);
            
            ParametersObject = pMainParametersObject;
        }

        // helper functions


        [XmlIgnore]
        public bool EnableGroupingCodes
        {
            get
            {
                // Grouping codes become editable as soon as at least one grouping variable is in
                // the second list.
                return this.SecondVariablesCount > 0;
            }
        }
        #endregion
        #region override methods
        
        public bool VariablesSelected()
        {
            // Only the combined count is tested, so two variables in the first list and none in
            // the second also return true.
            return (FirstVariablesCount + SecondVariablesCount >= 2);
        }



        /// <summary>
        /// Fills both group codes from the first grouping variable's unique codes, if the
        /// descriptor reports at least two.
        /// </summary>
        public void SetGroupingCodesFromInputDescriptorInfo()
        {
            if (InputDescriptor != null && VariablesSelected())
            {

                // Only indices[0] is used, so with several grouping variables the codes come from
                // the first one.
                int[] indices = this.InputDescriptor.VariablesStringToIntegerArray(this.SecondVariableString);
                if (indices.Length == 0)
                    return;
                string[] arr = this.InputDescriptor.GetUniqueCodesForVariable(indices[0]);
                // With fewer than two codes the current codes stay. Otherwise the first two are
                // taken with quotes stripped, so "\"M\"" and "\"F\"" become M and F, and each
                // setter raises its notification.
                if (arr != null && arr.Length >= 2)
                {
                    CodeForGroup1 = arr[0].Trim( new char[]{'"'});
                    CodeForGroup2 = arr[1].Trim(new char[] { '"' });
                }
            }
        }


        #endregion

    }
    #endregion
}
