/*
 * Holds the dialog state for a two-dimensional variability plot and turns it into XML for saving,
 * copying and macro recording. DisplayFactorsList is one factor entry: its property setters keep
 * each group of radio-style options exclusive and raise change notifications for every dependent
 * display property. VariabilityPlots2D owns a VariabilityPlots2DSpecifications object, checks it
 * before the dialog closes, and serializes itself. When the macro-record flag is set, getters
 * return quoted or index-based values, and the factor list is marked with array attributes so a
 * macro can rebuild it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Collections.ObjectModel;


using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{ 
    /// <summary>
    /// Exposed to COM with a fixed GUID; ClassInterfaceType.None means COM clients see only the
    /// interfaces the class implements explicitly, such as IDisplayVariabilityPlots2DList.
    /// </summary>
    [Guid("c9e2a4f8-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DisplayFactorsList : ViewModelBase, IDisplayVariabilityPlots2DList
    {
        /// <summary>
        /// A public parameterless constructor is needed so the XML serializer can rebuild items
        /// from saved XML.
        /// </summary>
        public DisplayFactorsList() { }
        #region XmlAttribute

        /// <summary>
        /// These two attributes always serialize constant values. The empty setters exist only
        /// because XmlSerializer writes just read/write properties, and they throw away whatever
        /// the XML supplies on load.
        /// </summary>
        [XmlAttribute]
        public string typeofclass { get { return "DisplayFactorsList"; } set { } }
        [XmlAttribute]
        public bool createnewobject { get { return true; } set { } }

        #endregion

        /// <summary>
        /// Unique values starts as the active interval mode, so a fresh item has one mode chosen
        /// among the six exclusive flags below.
        /// </summary>
        bool m_bXIntervalsUniqueValues1 = true;
        private bool m_bXIntervalsIntegerMode1;
        private bool m_bXIntervalsCategories1;
        private bool m_bXIntervalsBoundaries1;
        private bool m_bXIntervalsCodes1;
        private bool m_bXIntervalsSubsets1;

        /// <summary>
        /// Unsorted starts selected, and ascending and descending start cleared, so the three sort
        /// flags begin with exactly one set.
        /// </summary>
        private bool m_bXUnsorted = true;
        private bool m_bXAsc;
        private bool m_bXDesc;
        /// <summary>
        /// Default number of categories. No setter checks the range, so zero or negative values are
        /// kept as given.
        /// </summary>
        private int m_iXCategories = 10;

        /// <summary>
        /// Automatic histogram intervals and boxes around groups start enabled; the other display
        /// flags start false.
        /// </summary>
        private bool m_bHistIntervalAuto = true;
        private bool m_bConnectMeansMedians;
        private bool m_bShowGroupMeansMedians;
        private bool m_bPutBoxesAroundGroups = true;
        private bool m_bDisplayVerticalLines;
        /// <summary>
        /// Created lazily by MultipleSubsets, except while a macro is being recorded.
        /// </summary>
        private MultipleSubsetCondition m_MultipleSubsetCondition;

        /// <summary>
        /// The four display options below are plain flags that raise a notification under their own
        /// name on every set, even when the value is unchanged.
        /// </summary>
        public bool ConnectMeansMedians
        {
            get
            {
                return m_bConnectMeansMedians;
            }
            set
            {
                m_bConnectMeansMedians = value;

                OnPropertyChanged("ConnectMeansMedians");
            }
        }

        public bool ShowGroupMeansMedians
        {
            get
            {
                return m_bShowGroupMeansMedians;
            }
            set
            {
                m_bShowGroupMeansMedians = value;

                OnPropertyChanged("ShowGroupMeansMedians");
            }
        }

        public bool PutBoxesAroundGroups
        {
            get
            {
                return m_bPutBoxesAroundGroups;
            }
            set
            {
                m_bPutBoxesAroundGroups = value;

                OnPropertyChanged("PutBoxesAroundGroups");
            }
        }

        public bool DisplayVerticalLines
        {
            get
            {
                return m_bDisplayVerticalLines;
            }
            set
            {
                m_bDisplayVerticalLines = value;

                OnPropertyChanged("DisplayVerticalLines");
            }
        }

        /// <summary>
        /// Container of multiple subset information
        /// </summary>
        public MultipleSubsetCondition MultipleSubsets
        {
            // Outside macro recording the getter never returns null, because it creates an empty
            // condition on first read. During macro recording it can return null. Whenever the
            // condition exists, it is handed the current ParametersObject on each read, so it
            // follows whichever owner the item is attached to.
            get
            {
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (this.m_MultipleSubsetCondition == null)
                    {
                        m_MultipleSubsetCondition = new MultipleSubsetCondition();
                    }
                }

                if (this.m_MultipleSubsetCondition != null)
                {
                    this.m_MultipleSubsetCondition.ParametersObject = this.ParametersObject;
                }

                return m_MultipleSubsetCondition;
            }
            set
            {
                m_MultipleSubsetCondition = value;
            }
        }

        /// <summary>
        /// The check parses as (XIntervalsSubsets1 &amp; TextFileString != "") || not recording.
        /// Outside macro recording the subsets are always written; while recording they are written
        /// only when subset mode is on and the subset text is not empty.
        /// </summary>
        public bool ShouldSerializeMultipleSubsets()
        {
            return XIntervalsSubsets1 & MultipleSubsets.TextFileString != "" || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        [XmlIgnore]
        protected InputDescriptorInfo InputDescriptor
        {
            // Returns null when there is no ParametersObject or its model interface is missing.
            // Otherwise it casts ParametersObject to ViewModelMainBase and asks the model for its
            // input descriptor.
            get
            {
                InputDescriptorInfo iDesc = null;
                if (this.ParametersObject != null && ((ViewModelMainBase)this.ParametersObject).ModelInterface != null)
                {
                    iDesc = (InputDescriptorInfo)((ViewModelMainBase)this.ParametersObject).ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null);
                }
                return iDesc;
            }
        }

        public string FactorVariable
        {
            get
            {
                // During macro recording the stored variable name is mapped through the input
                // descriptor to a variable index. Only the first index is returned, as a string,
                // so a macro refers to the variable by position rather than by name.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    var vars = InputDescriptor.GetVariableIndexesFromVariableNames(new string[] { m_sFactorVariable });
                    return vars[0].ToString();
                }
                else
                {
                    return m_sFactorVariable;
                }
            }
            set
            {
                // Clearing the cached display forces FactorVariableDisplay to rebuild from the new
                // value on its next read; both names are raised so bindings pick up the change.
                m_sFactorVariable = value;
                m_FactorVariableDisplay = null;
                OnPropertyChanged("FactorVariable");
                OnPropertyChanged("FactorVariableDisplay");
            }
        }

        private string m_sFactorVariable;

        [XmlIgnore]
        public TextDisplay FactorVariableDisplay
        {
            get
            {
                // Built once from the FactorVariable getter and cached until FactorVariable is set
                // again. If the first read happens while macro recording is on, the cached text is
                // the index form rather than the name.
                if (m_FactorVariableDisplay == null)
                {
                    m_FactorVariableDisplay = new TextDisplay(this.FactorVariable, FactorVariable, FactorVariable);
                }
                return m_FactorVariableDisplay;
            }
        }
        protected TextDisplay m_FactorVariableDisplay;


        /// <summary>
        /// Integer Mode
        /// </summary>
        public bool XIntervalsIntegerMode1
        {
            get
            {
                return m_bXIntervalsIntegerMode1;
            }
            set
            {
                // Setting any interval mode to true first sets the other five to false through
                // their own setters, so they raise notifications too. Setting one to false touches
                // no other flag, which means all six can end up false at once. Each setter then
                // raises every mode name and the three panel-visibility names, because any of them
                // may have changed.
                if (value)
                {
                    this.XIntervalsUniqueValues1 = false;
                    this.XIntervalsCategories1 = false;
                    this.XIntervalsBoundaries1 = false;
                    this.XIntervalsCodes1 = false;
                    this.XIntervalsSubsets1 = false;
                }
                m_bXIntervalsIntegerMode1 = value;

                this.OnPropertyChanged("XIntervalsIntegerMode1");
                this.OnPropertyChanged("XIntervalsUniqueValues1");
                this.OnPropertyChanged("XIntervalsCategories1");
                this.OnPropertyChanged("XIntervalsBoundaries1");
                this.OnPropertyChanged("XIntervalsCodes1");
                this.OnPropertyChanged("XIntervalsSubsets1");

                this.OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                this.OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                this.OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }

        public bool XIntervalsUniqueValues1
        {
            get
            {
                return m_bXIntervalsUniqueValues1;
            }
            set
            {
                // Same exclusion as the other interval modes. This setter also raises
                // EnableQuickUniqueValues, whose value follows this flag only.
                if (value == true)
                {
                    this.XIntervalsCategories1 = false;
                    this.XIntervalsIntegerMode1 = false;
                    this.XIntervalsBoundaries1 = false;
                    this.XIntervalsCodes1 = false;
                    this.XIntervalsSubsets1 = false;
                }
                m_bXIntervalsUniqueValues1 = value;

                this.OnPropertyChanged("XIntervalsUniqueValues1");
                this.OnPropertyChanged("XIntervalsIntegerMode1");
                this.OnPropertyChanged("XIntervalsCategories1");
                this.OnPropertyChanged("XIntervalsBoundaries1");
                this.OnPropertyChanged("XIntervalsCodes1");
                this.OnPropertyChanged("XIntervalsSubsets1");
                
                this.OnPropertyChanged("EnableQuickUniqueValues");

                this.OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                this.OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                this.OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }

        public bool XIntervalsCategories1
        {
            get
            {
                return m_bXIntervalsCategories1;
            }
            set
            {
                if (value)
                {
                    this.XIntervalsIntegerMode1 = false;
                    this.XIntervalsUniqueValues1 = false;
                    this.XIntervalsBoundaries1 = false;
                    this.XIntervalsCodes1 = false;
                    this.XIntervalsSubsets1 = false;
                }
                m_bXIntervalsCategories1 = value;

                this.OnPropertyChanged("XIntervalsCategories1");
                this.OnPropertyChanged("XIntervalsUniqueValues1");
                this.OnPropertyChanged("XIntervalsIntegerMode1");
                this.OnPropertyChanged("XIntervalsBoundaries1");
                this.OnPropertyChanged("XIntervalsCodes1");
                this.OnPropertyChanged("XIntervalsSubsets1");

                this.OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                this.OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                this.OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }

        public bool XIntervalsBoundaries1
        {
            get
            {
                return m_bXIntervalsBoundaries1;
            }
            set
            {
                if (value)
                {
                    this.XIntervalsIntegerMode1 = false;
                    this.XIntervalsUniqueValues1 = false;
                    this.XIntervalsCategories1 = false;
                    this.XIntervalsSubsets1 = false;
                    this.XIntervalsCodes1 = false;
                }
                m_bXIntervalsBoundaries1 = value;

                this.OnPropertyChanged("XIntervalsBoundaries1");
                this.OnPropertyChanged("XIntervalsCategories1");
                this.OnPropertyChanged("XIntervalsUniqueValues1");
                this.OnPropertyChanged("XIntervalsIntegerMode1");
                this.OnPropertyChanged("XIntervalsCodes1");
                this.OnPropertyChanged("XIntervalsSubsets1");

                this.OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                this.OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                this.OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }

        public bool XIntervalsCodes1
        {
            get
            {
                return m_bXIntervalsCodes1;
            }
            set
            {
                if (value)
                {
                    this.XIntervalsIntegerMode1 = false;
                    this.XIntervalsUniqueValues1 = false;
                    this.XIntervalsCategories1 = false;
                    this.XIntervalsBoundaries1 = false;
                    this.XIntervalsSubsets1 = false;
                }
                m_bXIntervalsCodes1 = value;

                this.OnPropertyChanged("XIntervalsCodes1");
                this.OnPropertyChanged("XIntervalsBoundaries1");
                this.OnPropertyChanged("XIntervalsCategories1");
                this.OnPropertyChanged("XIntervalsUniqueValues1");
                this.OnPropertyChanged("XIntervalsIntegerMode1");
                this.OnPropertyChanged("XIntervalsSubsets1");

                this.OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                this.OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                this.OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }

        public bool XIntervalsSubsets1
        {
            get
            {
                return m_bXIntervalsSubsets1;
            }
            set
            {
                if (value)
                {
                    this.XIntervalsIntegerMode1 = false;
                    this.XIntervalsUniqueValues1 = false;
                    this.XIntervalsCategories1 = false;
                    this.XIntervalsBoundaries1 = false;
                    this.XIntervalsCodes1 = false;
                }
                m_bXIntervalsSubsets1 = value;

                this.OnPropertyChanged("XIntervalsSubsets1");
                this.OnPropertyChanged("XIntervalsCodes1");
                this.OnPropertyChanged("XIntervalsBoundaries1");
                this.OnPropertyChanged("XIntervalsCategories1");
                this.OnPropertyChanged("XIntervalsUniqueValues1");
                this.OnPropertyChanged("XIntervalsIntegerMode1");

                this.OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                this.OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
                this.OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }

        public bool XUnsorted
        {
            get
            {
                return m_bXUnsorted;
            }
            set
            {
                // The three sort flags follow the same rule as the interval modes: setting one
                // true clears the other two through their setters, and setting one false leaves
                // the others as they are, so none may be selected.
                if (value)
                {
                    XAsc = false;
                    XDesc = false;
                }
                m_bXUnsorted = value;

                this.OnPropertyChanged("XUnsorted");
                this.OnPropertyChanged("XDesc");
                this.OnPropertyChanged("XAsc");

            }
        }
        public bool XAsc
        {
            get
            {
                return m_bXAsc;
            }
            set
            {
                if (value)
                {
                    XUnsorted = false;
                    XDesc = false;
                }
                m_bXAsc = value;

                this.OnPropertyChanged("XUnsorted");
                this.OnPropertyChanged("XAsc");
                this.OnPropertyChanged("XDesc");

            }
        }

        public bool XDesc
        {
            get
            {
                return m_bXDesc;
            }
            set
            {
                if (value)
                {
                    XUnsorted = false;
                    XAsc = false;
                }
                m_bXDesc = value;

                this.OnPropertyChanged("XDesc");
                this.OnPropertyChanged("XUnsorted");
                this.OnPropertyChanged("XAsc");
            }
        }

        public int XCategories
        {
            get
            {
                return m_iXCategories;
            }
            set
            {
                // Stored without any check; see the default on the field.
                m_iXCategories = value;

                this.OnPropertyChanged("XCategories");
            }
        }

        public bool HistIntervalAuto
        {
            get
            {
                return m_bHistIntervalAuto;
            }
            set
            {
                m_bHistIntervalAuto = value;

                this.OnPropertyChanged("HistIntervalAuto");
            }
        }

        [XmlIgnore]
        public bool EnableQuickUniqueValues
        {
            get
            {
                // Derived only from XIntervalsUniqueValues1. The setter ignores its value and only
                // raises the notification, so bindings can ask for a refresh.
                if (XIntervalsUniqueValues1 == true) return true;
                return false;
            }
            set
            {
                this.OnPropertyChanged("EnableQuickUniqueValues");
            }
        }

        [XmlIgnore]
        public System.Windows.Visibility HistAdvIntervalsBoundariesVisibility
        {
            get
            {
                // The three visibility properties map their interval-mode flag to Visible, or else
                // to Hidden, which keeps the panel's layout space in WPF. Their setters only raise
                // notifications, and XmlIgnore keeps them out of the saved XML.
                if (XIntervalsBoundaries1 == true) return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Hidden;
            }
            set
            {
                this.OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }

        [XmlIgnore]
        public System.Windows.Visibility HistAdvIntervalsCodesVisibility
        {
            get
            {
                if (XIntervalsCodes1 == true) return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Hidden;
            }
            set
            {
                this.OnPropertyChanged("HistAdvIntervalsCodesVisibility");
            }
        }

        [XmlIgnore]
        public System.Windows.Visibility HistAdvIntervalsSubsetVisibility
        {
            get
            {
                if (XIntervalsSubsets1 == true) return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Hidden;
            }
            set
            {
                this.OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
            }
        }

        /// <summary>
        /// Range entry and upper-boundary entry are the two exclusive ways of giving boundaries.
        /// Upper-boundary entry starts selected.
        /// </summary>
        private bool m_bSpecifyBoundaryRange;
        private bool m_bEnterUpperBoundary = true;

        private double m_dBoundaryMin;
        private double m_dBoundaryMax;
        /// <summary>
        /// Default step between boundaries when a range is specified; minimum and maximum default
        /// to zero.
        /// </summary>
        private double m_dBoundaryInterval = 1;

        private string m_sBoundaryText;

        /// <summary>
        /// Backing objects for the boundary summary text. The previous-boundary display is rebuilt
        /// on every read of its property.
        /// </summary>
        private TextDisplay m_AdvBoundaryDisplay = new TextDisplay();
        private TextDisplay m_AdvPreviousBoundaryDisplay = new TextDisplay();

        public bool SpecifyBoundaryRange
        {
            get
            {
                return m_bSpecifyBoundaryRange;
            }
            set
            {
                // Choosing range entry clears the upper-boundary field directly rather than
                // through its setter, so this setter raises both names itself, together with the
                // enable flags and the summary text that depends on the mode.
                if (value)
                {
                    m_bEnterUpperBoundary = false;
                }
                m_bSpecifyBoundaryRange = value;

                this.OnPropertyChanged("SpecifyBoundaryRange");
                this.OnPropertyChanged("EnterUpperBoundary");

                this.OnPropertyChanged("EnableSpecifyBoundaryRange");
                this.OnPropertyChanged("EnableEnterUpperBoundary");

                this.OnPropertyChanged("AdvPreviousBoundaryDisplay");
            }
        }

        public bool EnterUpperBoundary
        {
            get
            {
                return m_bEnterUpperBoundary;
            }
            set
            {
                // Mirror of SpecifyBoundaryRange: setting true clears the range field directly,
                // and setting false leaves range entry unchanged, so both modes can be off.
                if (value)
                {
                    m_bSpecifyBoundaryRange = false;
                }
                m_bEnterUpperBoundary = value;

                this.OnPropertyChanged("EnterUpperBoundary");
                this.OnPropertyChanged("SpecifyBoundaryRange");

                this.OnPropertyChanged("EnableEnterUpperBoundary");
                this.OnPropertyChanged("EnableSpecifyBoundaryRange");

                this.OnPropertyChanged("AdvPreviousBoundaryDisplay");
            }
        }

        public double BoundaryMin
        {
            get
            {
                return m_dBoundaryMin;
            }
            set
            {
                // Minimum, interval and maximum each raise AdvPreviousBoundaryDisplay, because the
                // summary text in range mode is built from all three.
                m_dBoundaryMin = value;

                this.OnPropertyChanged("BoundaryMin");
                this.OnPropertyChanged("AdvPreviousBoundaryDisplay");
            }
        }

        public double BoundaryInterval
        {
            get
            {
                return m_dBoundaryInterval;
            }
            set
            {
                m_dBoundaryInterval = value;

                this.OnPropertyChanged("BoundaryInterval");
                this.OnPropertyChanged("AdvPreviousBoundaryDisplay");
            }
        }

        public double BoundaryMax
        {
            get
            {
                return m_dBoundaryMax;
            }
            set
            {
                m_dBoundaryMax = value;

                this.OnPropertyChanged("BoundaryMax");
                this.OnPropertyChanged("AdvPreviousBoundaryDisplay");
            }
        }

        public string BoundaryText
        {
            get
            {
                // While a macro is recorded the text is wrapped in double quotes without escaping
                // inner quotes, so abc becomes "abc" and a null text becomes "". Compare
                // CodeXMLMacro, which doubles inner quotes and returns null for blank input.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return string.Format("\"{0}\"", m_sBoundaryText);
                else
                    return m_sBoundaryText;

            }
            set
            {
                this.m_sBoundaryText = value;

                // In range mode a display is assigned from the raw text, but the
                // AdvPreviousBoundaryDisplay getter rebuilds its value from min, interval and max
                // on the next read.
                if (SpecifyBoundaryRange)
                {
                    AdvPreviousBoundaryDisplay = new TextDisplay(value, value, value);
                }

                this.OnPropertyChanged("BoundaryText");
                this.OnPropertyChanged("AdvPreviousBoundaryDisplay");
            }
        }

        [XmlIgnore]
        public bool EnableSpecifyBoundaryRange
        {
            get
            {
                // Mirrors SpecifyBoundaryRange. The setter ignores its value and only raises
                // notifications.
                if (SpecifyBoundaryRange == true)
                {
                    return true;
                }
                return false;
            }
            set
            {
                this.OnPropertyChanged("EnableSpecifyBoundaryRange");
                this.OnPropertyChanged("AdvPreviousBoundaryDisplay");
            }
        }

        [XmlIgnore]
        public bool EnableEnterUpperBoundary
        {
            get
            {
                // Mirrors EnterUpperBoundary, in the same way as EnableSpecifyBoundaryRange.
                if (EnterUpperBoundary == true)
                {
                    return true;
                }
                return false;
            }
            set
            {
                this.OnPropertyChanged("EnableEnterUpperBoundary");
                this.OnPropertyChanged("AdvPreviousBoundaryDisplay");
            }
        }


        [XmlIgnore]
        public TextDisplay AdvBoundaryDisplay
        {
            // Reads go through AdvPreviousBoundaryDisplay, so this always shows the freshly
            // rebuilt summary, whatever was last assigned here.
            get
            {
                return AdvPreviousBoundaryDisplay;
            }
            set
            {
                m_AdvBoundaryDisplay = value;
                this.OnPropertyChanged("AdvBoundaryDisplay");
            }
        }

        [XmlIgnore]
        public TextDisplay AdvPreviousBoundaryDisplay
        {
            get
            {
                // Rebuilt on every read, so any value assigned through the setter is replaced the
                // next time the property is read. In range mode the text is "min / interval /
                // max": for example BoundaryMin 0, BoundaryInterval 1 and BoundaryMax 10 give "0 /
                // 1 / 10". Otherwise it is the BoundaryText getter, which is quoted while macro
                // recording is on.
                if (SpecifyBoundaryRange)
                {
                    string a = string.Format("{0} / {1} / {2}", BoundaryMin, BoundaryInterval, BoundaryMax);
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(a, a, a);
                }
                else
                {
                    string a = BoundaryText;
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(a, a, a);
                }
                return m_AdvPreviousBoundaryDisplay;
            }
            set
            {
                m_AdvPreviousBoundaryDisplay = value;
                this.OnPropertyChanged("AdvPreviousBoundaryDisplay");
                this.OnPropertyChanged("AdvBoundaryDisplay");
            }
        }

        /// <summary>
        /// Quotes a value for macro output. Null or whitespace-only input returns null, and
        /// embedded double quotes are doubled, so a"b becomes "a""b" including its outer quotes.
        /// </summary>
        private static string CodeXMLMacro(string val)
        {
            string s = val;
            if (s == null || s.Trim() == "") return null;
            if (s.IndexOf('"') >= 0) s = s.Replace("\"", "\"\"");
            return string.Format("\"{0}\"", s);
        }

        private string m_PredictorCodes;

        public string SecondVariableCode
        {
            get
            {
                // The default-settings flag is checked first, so it wins over macro recording:
                // saving defaults never includes the codes, and macro recording returns them
                // quoted through CodeXMLMacro.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings))
                    return null;
                else if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return CodeXMLMacro(m_PredictorCodes);
                else
                    return m_PredictorCodes;
            }
            set
            {
                // Clearing the cached display makes SecondVariableCodeDisplay rebuild from the new
                // codes on its next read. Only the display name is raised here.
                m_PredictorCodes = value;
                m_PredictorCodesDisplay = null;

                this.OnPropertyChanged("SecondVariableCodeDisplay");
            }
        }

        public virtual bool ShouldSerializeSecondVariableCode()
        {
            // Works with the getter's null result, so that under default settings the element is
            // left out of the XML entirely.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }

        [XmlIgnore]
        public TextDisplay SecondVariableCodeDisplay
        {
            get
            {
                // Cached on first read from the SecondVariableCode getter, so the serialization
                // flags in effect at that moment decide whether the cached text is plain, quoted
                // or null.
                if (m_PredictorCodesDisplay == null)
                {
                    m_PredictorCodesDisplay = new TextDisplay(SecondVariableCode, SecondVariableCode, SecondVariableCode);
                }
                return m_PredictorCodesDisplay;
            }
        }
        protected TextDisplay m_PredictorCodesDisplay;
    }


    /// <summary>
    /// COM-visible in the same way as DisplayFactorsList, with its own fixed GUID.
    /// </summary>
    [Guid("c9e2a46e-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class VariabilityPlots2D : GraphsViewModelMainBase, AlreRen.DataMinerNodes.ViewModel.IVariabilityPlots2D
    {
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications { get { return Specifications; } }
        public VariabilityPlots2DSpecifications Specifications { get; set; }

        /// <summary>
        /// Case and weight selection are always shown for this analysis.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleCase { get { return true; } }

        [XmlIgnore]
        public override bool VisibleWeight { get { return true; } }

        public override bool Validate()
        {
            // Errors are reported as ValidateOnOKException with ShowDialogAgain, so the dialog
            // reopens with the user's entries instead of closing.
            if (Specifications.FirstVariableString == null && Specifications.FirstVariableString == null)
            {
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_VARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
            }

            // Identifying factors, meaning any nonzero index, needs at least two second variables:
            // a count of 1 with index 2 throws, and a count of 2 passes.
            if (Specifications.IdentifyFactorsIndex != 0 && Specifications.SecondVariablesCount < 2)
            {
                throw new ValidateOnOKException(Resource.ID_GRAPHS_MORE_FACTORS_REQUIRED) { Action = DialogAction.ShowDialogAgain };
            }

            return true;
        }

        /// <summary>
        /// Creates the specifications at once, so Validate and WireCommands can always reach them.
        /// The parameterless form is also the one the deserializer uses.
        /// </summary>
        public VariabilityPlots2D()
        {
            Specifications = new VariabilityPlots2DSpecifications();
        }

        public VariabilityPlots2D(IModel model) : this()
        {
            // Chains to the parameterless constructor first, so Specifications exists before
            // commands are wired.
            WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            // Base wiring runs before the specifications are wired, and the specifications receive
            // this view model as their owner.
            base.WireCommands(model);

            Specifications.WireCommands(this);
        }

        public void SaveOnOK() { }

        protected override object CreateCopyViewModel()
        {
            // Copies by saving to XML and deserializing, so the copy holds only what the
            // serializer writes, under the flags set at that moment.
            return Serialization.DeserializeObject<VariabilityPlots2D>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            ObservableCollection<DisplayFactorsList> itemCollection = null;

            // For macro recording, a new collection holding the current items is kept aside, and
            // each item's FactorVariable is reassigned to its getter's result in double quotes.
            // With recording on, that result is the variable index, so a name that maps to index 3
            // is written as "3".
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                itemCollection = new ObservableCollection<DisplayFactorsList>(Specifications.ItemCollection);

                int i = 0;
                foreach (var item in itemCollection)
                {
                    Specifications.ItemCollection[i].FactorVariable = String.Format("\"{0}\"", Specifications.ItemCollection[i].FactorVariable);
                    i++;
                }
            }

            string returnstr = Serialization.SerializeObject<VariabilityPlots2D>(this);

            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                // After serializing, the item collection is replaced by the collection taken
                // before the quoting step. It holds the same item objects.
                Specifications.ItemCollection = itemCollection;
            }

            // The macro form marks the ItemCollection node with array attributes, including its
            // element type, macro name and the item count, so macro playback can rebuild one
            // DisplayFactorsList per entry.
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                // add indexed items here
                Dictionary<string, string> dic1 = new Dictionary<string, string>();
                dic1.Add("arrayType", "Array");
                dic1.Add("typeofclass", "DisplayFactorsList");
                dic1.Add("macroName", "DistributionsCollection");
                dic1.Add("createnewobject", "true");
                dic1.Add("count", this.Specifications.ItemCollection.Count.ToString());
                dic1.Add("arrayindexpostfix", "4");

                returnstr = AddAttributeToNode(returnstr, "VariabilityPlots2D/Specifications/ItemCollection", dic1);
            }

            return returnstr;
        }

        protected override void LoadThisObject(object obj)
        {
            // Base state is loaded first; after that, the specifications object of the loaded
            // instance is adopted by reference rather than rebuilt.
            base.LoadThisObject(obj);
            this.Specifications = (obj as VariabilityPlots2D).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Only the specifications are taken from the deserialized defaults; any other state
            // that the XML carries is ignored here.
            VariabilityPlots2D vpd = Serialization.DeserializeObject<VariabilityPlots2D>(xml);

            this.Specifications = vpd.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            // Default settings use the same XML as a normal save; the flags set by the caller
            // decide what it contains.
            return this.SaveXML();
        }
    }
}
