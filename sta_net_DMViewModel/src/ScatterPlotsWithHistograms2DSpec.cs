/*
 * Holds the settings of a two-variable scatterplot with marginal histograms as a bindable
 * view-model. It covers, for each axis, boundary definitions, interval modes and sort order, plus
 * a regression fit, a histogram distribution fit and display and test toggles. Most properties
 * store a field and raise OnPropertyChanged. Radio-style groups (interval modes, sort order,
 * boundary entry style) clear their siblings when one is set true, and the computed Enable and
 * Visibility properties are re-notified by the setters they depend on. Commands exist only after
 * WireCommands runs; each handler reaches the model through CommandsInterface and forwards the
 * request together with the parameters object.
 */
using System;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Each axis keeps its own copy of every boundary, interval and sort field: the X copies carry
    /// plain names and the Y copies a Y prefix. The paired setters are mostly parallel, so a change
    /// to one axis usually needs the same change on the other. Fit choices are kept as enums, with
    /// int index and label views that keep each other in step. The ShouldSerialize overrides near
    /// the end keep many inherited category settings out of the XML.
    /// </summary>
    public class ScatterPlotsWithHistograms2DSpec : GraphsCommonSpecifications
    {
       
        /// <summary>
        /// Boundary entry style for X. This flag and m_bSpecifyBoundaryRange form a pair in which
        /// setting either to true clears the other. Upper-boundary entry is the initial choice.
        /// </summary>
        private bool m_bEnterUpperBoundary = true;
        private bool m_bSpecifyBoundaryRange;
        /// <summary>
        /// Range form of the X boundaries, previewed as "min / interval / max" by
        /// AdvPreviousBoundaryDisplay. Min and max start at 0 and the interval at 1, and none of
        /// the three is checked against the others, so min above max or a zero interval is stored
        /// as given.
        /// </summary>
        private double m_dBoundaryMin;
        private double m_dBoundaryInterval = 1;
        private double m_dBoundaryMax;
        /// <summary>
        /// Free-text form of the X boundaries, used for the preview when the range form is off. It
        /// starts null.
        /// </summary>
        private string m_sBoundaryText;
        /// <summary>
        /// Only two members of this enum are mapped by BoundariesDefinitionIndex. Any other value
        /// stored here makes that index property throw when it is read.
        /// </summary>
        private global::STATISTICA.TypeBoundaryDef m_BoundariesDefintion;

        /// <summary>
        /// Y-axis counterparts of the X boundary fields above, with the same initial values:
        /// upper-boundary entry selected and an interval of 1.
        /// </summary>
        private bool m_bYEnterUpperBoundary = true;
        private bool m_bYSpecifyBoundaryRange;
        private double m_dYBoundaryMin;
        private double m_dYBoundaryInterval = 1;
        private double m_dYBoundaryMax;
        private string m_sYBoundaryText;
        private global::STATISTICA.TypeBoundaryDef m_YBoundariesDefintion;

        /// <summary>
        /// Sort order of the X intervals, kept as a three-way group with unsorted selected
        /// initially. Setting one flag true clears the other two, but setting one false selects
        /// nothing else, so all three can end up false.
        /// </summary>
        private bool m_bXAsc;
        private bool m_bXDesc;
        private bool m_bXUnsorted = true;

        /// <summary>
        /// Category counts per axis, starting at 10. Their setters store any int without a range
        /// check.
        /// </summary>
        private int m_iXCategories = 10;
        private int m_iYCategories = 10;

        /// <summary>
        /// Interval mode group for X: integer mode, unique values, categories and codes, together
        /// with m_bXIntervalsBoundaries and m_bXIntervalsSubsets below. Integer mode starts
        /// selected, and selecting any member clears the rest.
        /// </summary>
        private bool m_bXIntervalsIntegerMode = true;
        private bool m_bXIntervalsUniqueValues;
        private bool m_bXIntervalsCategories;
        private bool m_bXIntervalsCodes;

        private bool m_bYAsc;
        private bool m_bYDesc;
        private bool m_bYUnsorted = true;

        /// <summary>
        /// Y interval mode group, with the same members and initial state as the X group above.
        /// </summary>
        private bool m_bYIntervalsIntegerMode = true;
        private bool m_bYIntervalsUniqueValues;
        private bool m_bYIntervalsCategories;
        private bool m_bYIntervalsCodes;

        /// <summary>
        /// The boundaries and subsets flags belong to the interval mode groups above.
        /// m_bHistAdvIntervalsCategories is written by both XIntervalsCategories and
        /// YIntervalsCategories, so it holds the value from whichever axis was set last.
        /// </summary>
        private bool m_bXIntervalsBoundaries;
        private bool m_bYIntervalsBoundaries;
        private bool m_bHistAdvIntervalsCategories;
        private bool m_bXIntervalsSubsets;
        private bool m_bYIntervalsSubsets;

        /// <summary>
        /// Cached copy of whether a histogram fit is on. The HistFitTypeCheckBox getter recomputes
        /// it from HistFitType on every read, so between reads it can lag behind a direct change to
        /// HistFitType.
        /// </summary>
        private bool m_bHistFitTypeCheckBox = true;
        private bool m_bHistSharpiro_Wilk;
        private bool m_bHistTotalCount;
        /// <summary>
        /// Plain option fields for the histogram and the fit statistics. The only ones with
        /// non-default starting values are HistAdvCategories at 1 and the two auto-interval flags,
        /// which start true.
        /// </summary>
        private int m_iHistAdvCategories = 1;
        private bool m_bBreaksBetweenColumns;
        private bool m_bHistDescStatistics;
        private bool m_bHistKolmogorovSmimov;
        private bool m_bRSquare;
        private bool m_bCorrelationAndP;
        private bool m_bRegressionEquation;
        private bool m_bHistParetoChart;
        private bool m_bHistBreaks;
        private bool m_bHistShowPercentages;
        private bool m_bHistIntervalAuto = true;
        private bool m_bYHistIntervalAuto = true;

        /// <summary>
        /// Histogram sizes per axis start at 20 and are stored unchecked.
        /// </summary>
        private int m_iXHistogramSize = 20;
        private int m_iYHistogramSize = 20;

        /// <summary>
        /// The starting values agree with each other: the Linear fit goes with FitTypesLinear true
        /// and the linear label, and the Normal histogram fit goes with the checkbox true and the
        /// normal label. The index, flag and label views therefore match before any setter runs.
        /// </summary>
        private global::STATISTICA.TypeOfFit m_iFitType = global::STATISTICA.TypeOfFit.Linear;    
        private global::STATISTICA.TypeOfHistogramFit m_iHistFitType = global::STATISTICA.TypeOfHistogramFit.Normal;    

        /// <summary>
        /// Backing objects for the boundary previews. The two Previous fields are rebuilt on every
        /// read of their properties, so an object assigned to them lasts only until the next read.
        /// </summary>
        private TextDisplay m_AdvBoundaryDisplay = new TextDisplay();
        private TextDisplay m_AdvPreviousBoundaryDisplay = new TextDisplay();
        private TextDisplay m_YAdvBoundaryDisplay = new TextDisplay();
        private TextDisplay m_YAdvPreviousBoundaryDisplay = new TextDisplay();

        /// <summary>
        /// Remembered histogram distribution name. It is kept when the fit is switched off, and
        /// switching the fit back on looks this label up to restore the same distribution.
        /// </summary>
        private string m_sHistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_NORMAL;

        private bool m_bFitTypesLinear = true;

        /// <summary>
        /// Remembered regression fit name. It is used the same way as m_sHistFitTypeLabel when the
        /// fit is switched off and on again.
        /// </summary>
        private string m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LINEAR;

        /// <summary>
        /// Runs the base wiring first, then stores the parameters object that CommandsInterface
        /// reads, then creates the RelayCommands bound to this instance's handlers. Until this
        /// runs, every command property below is null.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;

            this.HistogramBoundaryCommand = new RelayCommand(this.HistogramBoundarySelection);
            this.BoundaryOKCommand = new RelayCommand(this.HistogramBoundaryOK);
            this.YHistogramBoundaryCommand = new RelayCommand(this.YHistogramBoundarySelection);
            this.YBoundaryOKCommand = new RelayCommand(this.YHistogramBoundaryOK);

            this.SelectXCategoryFirstVariableCodeCommand = new RelayCommand(this.XCategoryFirstVariabletCodesSelection);
            this.SelectYCategoryFirstVariableCodeCommand = new RelayCommand(this.YCategoryFirstVariabletCodesSelection);
            this.SelectCaseLabelsVariableCommand = new RelayCommand(this.CaseLabelsVariableSelection);
        }


        /// <summary>
        /// Resolves the model on each access: ParametersObject must be a GraphsViewModelMainBase
        /// whose ModelInterface is non-null and implements IScatterPlotsWithHistograms2DModel. If
        /// any of these fails the result is null, which every handler checks before forwarding.
        /// </summary>
        private IScatterPlotsWithHistograms2DModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    // The as-cast cannot yield null here, because the is-check above already
                    // passed.
                    GraphsViewModelMainBase m = ParametersObject as GraphsViewModelMainBase;
                    if (m.ModelInterface != null)
                        return m.ModelInterface as IScatterPlotsWithHistograms2DModel;
                }
                return null;
            }
        }


        /// <summary>
        /// The command properties are XmlIgnore with private setters, so they are never serialized.
        /// A deserialized instance has null commands until WireCommands is called on it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
        /// <summary>
        /// Forwards the command parameter and a new ViewModelEventArgs wrapping ParametersObject to
        /// the model. It does nothing when no suitable model is reachable. CommandsInterface is
        /// evaluated twice, once for the check and once for the call, repeating the cast chain each
        /// time.
        /// </summary>
        public void CaseLabelsVariableSelection(Object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
        }

        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand SelectXCategoryFirstVariableCodeCommand { get; private set; }
        /// <summary>
        /// Forwards the X category code selection to the model, using the same null guard and
        /// event-args wrapping as CaseLabelsVariableSelection.
        /// </summary>
        public void XCategoryFirstVariabletCodesSelection(Object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__XCategorySelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
        }

        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand SelectYCategoryFirstVariableCodeCommand { get; private set; }
        /// <summary>
        /// Y-axis counterpart of XCategoryFirstVariabletCodesSelection, calling the model's Y entry
        /// point instead.
        /// </summary>
        public void YCategoryFirstVariabletCodesSelection(Object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__YCategorySelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
        }

        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand SelectFirstVariableCodeCommand { get; private set; }

        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand BoundaryOKCommand { get; private set; }
        /// <summary>
        /// Hands the confirm step to the model, then raises AdvPreviousBoundaryDisplay so bindings
        /// rebuild the preview from the current boundary fields. The notification is raised even
        /// when no model is reachable.
        /// </summary>
        public void HistogramBoundaryOK(Object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_HistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
            OnPropertyChanged("AdvPreviousBoundaryDisplay");
        }

        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand HistogramBoundaryCommand { get; private set; }
        /// <summary>
        /// Forwards the request for the X boundary dialog to the model, with the same null guard as
        /// the other handlers.
        /// </summary>
        public void HistogramBoundarySelection(Object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_GetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
        }

        public bool SpecifyBoundaryRange
        {
            get { return m_bSpecifyBoundaryRange; }

            // Setting true clears the upper-boundary field directly instead of calling its setter,
            // so this setter raises the changes for both names and for both Enable properties
            // itself. Setting false leaves EnterUpperBoundary as it was, so both can end up false.
            set { if (value)
                    m_bEnterUpperBoundary = false;
                  m_bSpecifyBoundaryRange = value;
                  OnPropertyChanged("SpecifyBoundaryRange");
                  OnPropertyChanged("EnterUpperBoundary");
                  OnPropertyChanged("EnableSpecifyBoundaryRange");
                  OnPropertyChanged("EnableEnterUpperBoundary");
            }
        }

        public bool EnterUpperBoundary
        {
            get { return m_bEnterUpperBoundary; }

            set
            {
                // Mirror of SpecifyBoundaryRange. Setting true clears the range flag; setting
                // false clears nothing.
                if (value)
                    m_bSpecifyBoundaryRange = false;
                m_bEnterUpperBoundary = value;
                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
            }
        }

        /// <summary>
        /// Setting min, interval or max raises only that property's own name. The preview picks up
        /// the new numbers on its next read, which HistogramBoundaryOK prompts by raising
        /// AdvPreviousBoundaryDisplay.
        /// </summary>
        public double BoundaryMin
        {
            get { return m_dBoundaryMin; }

            set { m_dBoundaryMin = value;
                  OnPropertyChanged("BoundaryMin");
            }

        }
        public double BoundaryInterval
        {
            get { return m_dBoundaryInterval; }
            set { m_dBoundaryInterval = value;
                  OnPropertyChanged("BoundaryInterval");
	        }
        }

        public double BoundaryMax
        {
            get { return m_dBoundaryMax; }
            set { m_dBoundaryMax = value;
                  OnPropertyChanged("BoundaryMax");
	        }
        }

        public string BoundaryText
        {
            get
            {
                // When the base's xmlrecordMacro flag is set, the getter wraps the text in double
                // quotes, so abc is returned as "abc" and a null field is returned as two quote
                // marks. Any reader of this property during such a pass, including the preview
                // getter, sees the quoted form.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return String.Format("\"{0}\"", m_sBoundaryText);
                }
                return m_sBoundaryText;
            }
            set
            {
                m_sBoundaryText = value;
                // The preview getter rebuilds its object from the current fields on every read, so
                // the object assigned here is replaced on the next read. What reaches the UI is
                // the pair of change notifications that the preview setter raises.
                if (SpecifyBoundaryRange)
                {
                    AdvPreviousBoundaryDisplay = new TextDisplay(value, value, value);
                }
                OnPropertyChanged("BoundaryText");
            }
        }


        /// <summary>
        /// Mirrors SpecifyBoundaryRange for enabling the range inputs. The setter ignores its value
        /// and only raises the change; every XmlIgnore computed Enable and Visibility property in
        /// this class follows that pattern.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool EnableSpecifyBoundaryRange
        {
            get { if (SpecifyBoundaryRange) return true;
                  return false;
            }
            set { OnPropertyChanged("EnableSpecifyBoundaryRange"); }
        }

        /// <summary>
        /// Mirrors EnterUpperBoundary for enabling the text input. It is re-notified by both
        /// boundary-style setters.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool EnableEnterUpperBoundary
        {
            get
            {
                if (EnterUpperBoundary) return true;
                return false;
            }
            set { OnPropertyChanged("EnableEnterUpperBoundary"); }
        }


        public global::STATISTICA.TypeBoundaryDef BoundariesDefintion
        {
            get { return m_BoundariesDefintion; }

            // Raises only its own name. Bindings on BoundariesDefinitionIndex refresh only when
            // the index setter is used.
            set {
                    m_BoundariesDefintion = value;
                    OnPropertyChanged("BoundariesDefintion");
	        }
        }

        /// <summary>
        /// Combo-box view of BoundariesDefintion: DEFN_VALUESBEOWLIMIT maps to 0 and
        /// DEFN_VALUESWITHINLIMITS to 1. Any other stored enum value throws System.Exception from
        /// the getter.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int BoundariesDefinitionIndex
        {
            get
            {
                switch (BoundariesDefintion)
                {
                    case global::STATISTICA.TypeBoundaryDef.DEFN_VALUESBEOWLIMIT:
                        return 0;
                    case global::STATISTICA.TypeBoundaryDef.DEFN_VALUESWITHINLIMITS:
                        return 1;
                    default:
                        throw new System.Exception();
                }
            }
            set
            {
                // An index other than 0 or 1 throws before anything is assigned or notified, so
                // the stored definition is unchanged. A valid index goes through the
                // BoundariesDefintion setter and then raises both names.
                switch (value)
                {
                    case 0:
                        BoundariesDefintion = global::STATISTICA.TypeBoundaryDef.DEFN_VALUESBEOWLIMIT; break;
                    case 1:
                        BoundariesDefintion = global::STATISTICA.TypeBoundaryDef.DEFN_VALUESWITHINLIMITS; break;
                    default:
                        throw new System.Exception();
                }
                OnPropertyChanged("BoundariesDefinitionIndex");
                OnPropertyChanged("BoundariesDefintion");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand YBoundaryOKCommand { get; private set; }
        /// <summary>
        /// Y-axis counterpart of HistogramBoundaryOK. It forwards to the model's Y entry point and
        /// then raises YAdvPreviousBoundaryDisplay, whether or not a model was reachable.
        /// </summary>
        public void YHistogramBoundaryOK(Object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_YHistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));

            OnPropertyChanged("YAdvPreviousBoundaryDisplay");
        }

        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand YHistogramBoundaryCommand { get; private set; }
        /// <summary>
        /// Forwards the request for the Y boundary dialog to the model's Y entry point.
        /// </summary>
        public void YHistogramBoundarySelection(Object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters_YGetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
        }

        public bool YSpecifyBoundaryRange
        {
            get { return m_bYSpecifyBoundaryRange; }

            // Y version of the boundary-style pair. Setting true clears m_bYEnterUpperBoundary
            // directly, and the Y-prefixed Enable names are raised here.
            set
            {
                if (value)
                    m_bYEnterUpperBoundary = false;
                m_bYSpecifyBoundaryRange = value;
                OnPropertyChanged("YSpecifyBoundaryRange");
                OnPropertyChanged("YEnterUpperBoundary");
                OnPropertyChanged("YEnableSpecifyBoundaryRange");
                OnPropertyChanged("YEnableEnterUpperBoundary");
            }
        }

        public bool YEnterUpperBoundary
        {
            get { return m_bYEnterUpperBoundary; }

            // Setting true clears the Y range flag; setting false leaves it, so both Y flags can
            // be false.
            set
            {
                if (value)
                    m_bYSpecifyBoundaryRange = false;
                m_bYEnterUpperBoundary = value;
                OnPropertyChanged("YEnterUpperBoundary");
                OnPropertyChanged("YSpecifyBoundaryRange");
                OnPropertyChanged("YEnableEnterUpperBoundary");
                OnPropertyChanged("YEnableSpecifyBoundaryRange");
            }
        }

        /// <summary>
        /// Y range values are stored unchecked and raise only their own names, like the X ones.
        /// </summary>
        public double YBoundaryMin
        {
            get { return m_dYBoundaryMin; }

            set
            {
                m_dYBoundaryMin = value;
                OnPropertyChanged("YBoundaryMin");
            }

        }
        public double YBoundaryInterval
        {
            get { return m_dYBoundaryInterval; }
            set
            {
                m_dYBoundaryInterval = value;
                OnPropertyChanged("YBoundaryInterval");
            }
        }

        public double YBoundaryMax
        {
            get { return m_dYBoundaryMax; }
            set
            {
                m_dYBoundaryMax = value;
                OnPropertyChanged("YBoundaryMax");
            }
        }

        public string YBoundaryText
        {
            get
            {
                // Quotes the Y text in the same way as BoundaryText while the xmlrecordMacro flag
                // is set.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return String.Format("\"{0}\"", m_sYBoundaryText);
                }
                return m_sYBoundaryText;
            }
            set
            {
                m_sYBoundaryText = value;
                if (SpecifyBoundaryRange)
                {
                    YAdvPreviousBoundaryDisplay = new TextDisplay(value, value, value);
                }
                OnPropertyChanged("YBoundaryText");
            }
        }

        /// <summary>
        /// Enables the Y range inputs exactly when YSpecifyBoundaryRange is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool YEnableSpecifyBoundaryRange
        {
            get
            {
                if (YSpecifyBoundaryRange) return true; 
                return false;
            }
            set { OnPropertyChanged("YEnableSpecifyBoundaryRange"); }
        }

        /// <summary>
        /// Enables the Y text input exactly when YEnterUpperBoundary is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool YEnableEnterUpperBoundary
        {
            get
            {
                if (YEnterUpperBoundary) return true;
                return false;
            }
            set { OnPropertyChanged("YEnableEnterUpperBoundary"); }
        }


        /// <summary>
        /// Raises only its own name; YBoundariesDefinitionIndex is re-notified only by its own
        /// setter.
        /// </summary>
        public global::STATISTICA.TypeBoundaryDef YBoundariesDefintion
        {
            get { return m_YBoundariesDefintion; }

            set
            {
                m_YBoundariesDefintion = value;
                OnPropertyChanged("YBoundariesDefintion");
            }
        }

        /// <summary>
        /// Y counterpart of BoundariesDefinitionIndex, with the same 0/1 mapping. Any other value
        /// throws in both directions, and the setter throws before changing state.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int YBoundariesDefinitionIndex
        {
            get
            {
                switch (YBoundariesDefintion)
                {
                    case global::STATISTICA.TypeBoundaryDef.DEFN_VALUESBEOWLIMIT:
                        return 0;
                    case global::STATISTICA.TypeBoundaryDef.DEFN_VALUESWITHINLIMITS:
                        return 1;
                    default:
                        throw new System.Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        YBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.DEFN_VALUESBEOWLIMIT; break;
                    case 1:
                        YBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.DEFN_VALUESWITHINLIMITS; break;
                    default:
                        throw new System.Exception();
                }
                OnPropertyChanged("YBoundariesDefinitionIndex");
                OnPropertyChanged("YBoundariesDefintion");
            }
        }

        /// <summary>
        /// During a macro recording pass, returns both variable displays passed through MacroValue,
        /// joined by " | " and wrapped in quotes. If MacroValue returned A and B, the result would
        /// be "A | B" including the quotes. Otherwise it returns the base field
        /// m_VariablesStringForMacro unchanged.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return String.Format("\"{0} | {1}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay));
                }
                return m_VariablesStringForMacro;
            }
        }


        /// <summary>
        /// True only while X unique-values mode is selected. XIntervalsUniqueValues re-notifies it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool EnableQuickUniqueValues
        {
            get
            {
                if (XIntervalsUniqueValues)
                return true;
                return false;
            }
            set { OnPropertyChanged("EnableQuickUniqueValues"); }
        }

        /// <summary>
        /// True whenever FirstVariableString is non-null, so an empty string still counts as a
        /// selected variable. No setter in this class raises this name, so it refreshes only when
        /// something notifies it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool EnableQuickCodes
        {
            get
            {
                if (FirstVariableString != null)
                return true;
                return false;
            }
            set { OnPropertyChanged("EnableQuickCodes"); }
        }

        /// <summary>
        /// Y counterpart of EnableQuickUniqueValues, re-notified by YIntervalsUniqueValues.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool EnableYQuickUniqueValues
        {
            get
            {
                if (YIntervalsUniqueValues)
                    return true;
                return false;
            }
            set { OnPropertyChanged("EnableYQuickUniqueValues"); }
        }

        public bool XIntervalsIntegerMode
        {
            get { return m_bXIntervalsIntegerMode; }
            set
            { 
                // Selecting integer mode clears the four sibling setters through their properties
                // and the boundaries and subsets flags directly. The cascade stops because a
                // sibling set to false never clears anything, so there is no recursion back here.
                // Every name in the group, plus both visibility properties, is raised so all radio
                // bindings refresh.
                if (value) {
                    XIntervalsUniqueValues = false;
                    XIntervalsCategories = false;
                    XIntervalsCodes = false;
                    m_bXIntervalsBoundaries = false;
                    m_bXIntervalsSubsets = false; }
                m_bXIntervalsIntegerMode = value;
                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("XIntervalsSubsets");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }
        public bool YIntervalsIntegerMode
        {
            get { return m_bYIntervalsIntegerMode; }
            set
            {
                // Same clearing rule as XIntervalsIntegerMode, applied to the Y group and its
                // Y-prefixed visibility names.
                if (value) {
                    YIntervalsUniqueValues = false;
                    YIntervalsCategories = false;
                    YIntervalsCodes = false;
                    m_bYIntervalsBoundaries = false;
                    m_bYIntervalsSubsets = false; }
                m_bYIntervalsIntegerMode = value;
                OnPropertyChanged("YIntervalsIntegerMode");
                OnPropertyChanged("YIntervalsUniqueValues");
                OnPropertyChanged("YIntervalsCategories");
                OnPropertyChanged("YIntervalsCodes");
                OnPropertyChanged("YIntervalsBoundaries");
                OnPropertyChanged("YIntervalsSubsets");
                OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
            }
        }
        public bool XIntervalsUniqueValues
        {
            get { return m_bXIntervalsUniqueValues; }
            set
            {
                // Selecting unique values clears the other X modes and also raises
                // EnableQuickUniqueValues, which depends on this flag.
                if (value) {
                    XIntervalsIntegerMode = false;
                    XIntervalsCategories = false;
                    XIntervalsCodes = false;
                    m_bXIntervalsBoundaries = false;
                    m_bXIntervalsSubsets = false; }
                m_bXIntervalsUniqueValues = value;
                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                OnPropertyChanged("EnableQuickUniqueValues");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("XIntervalsSubsets");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }
        public bool YIntervalsUniqueValues
        {
            get { return m_bYIntervalsUniqueValues; }
            set
            {
                // Y counterpart; it also raises EnableYQuickUniqueValues.
                if (value) {
                    YIntervalsIntegerMode = false;
                    YIntervalsCategories = false;
                    YIntervalsCodes = false;
                    m_bYIntervalsBoundaries = false;
                    m_bYIntervalsSubsets = false; }
                m_bYIntervalsUniqueValues = value;
                OnPropertyChanged("YIntervalsIntegerMode");
                OnPropertyChanged("YIntervalsUniqueValues");
                OnPropertyChanged("YIntervalsCategories");
                OnPropertyChanged("YIntervalsCodes");
                OnPropertyChanged("EnableYQuickUniqueValues");
                OnPropertyChanged("YIntervalsBoundaries");
                OnPropertyChanged("YIntervalsSubsets");
                OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
            }
        }

        public bool XIntervalsCategories
        {
            get { return m_bXIntervalsCategories; }
            set
            {
                // Besides the usual clearing, the new value is copied into the shared
                // m_bHistAdvIntervalsCategories.
                if (value) {
                    XIntervalsIntegerMode = false;
                    XIntervalsUniqueValues = false;
                    XIntervalsCodes = false;
                    m_bXIntervalsBoundaries = false;
                    m_bXIntervalsSubsets = false; }
                m_bXIntervalsCategories = value;
                m_bHistAdvIntervalsCategories = value;
                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("XIntervalsSubsets");
                 OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }
        public bool YIntervalsCategories
        {
            get { return m_bYIntervalsCategories; }
            set
            {
                // Writes the same shared m_bHistAdvIntervalsCategories field as the X setter,
                // overwriting whatever the X axis stored.
                if (value) {
                    YIntervalsIntegerMode = false;
                    YIntervalsUniqueValues = false;
                    YIntervalsCodes = false;
                    m_bYIntervalsBoundaries = false;
                    m_bYIntervalsSubsets = false; }
                m_bYIntervalsCategories = value;
                m_bHistAdvIntervalsCategories = value;
                OnPropertyChanged("YIntervalsIntegerMode");
                OnPropertyChanged("YIntervalsUniqueValues");
                OnPropertyChanged("YIntervalsCategories");
                OnPropertyChanged("YIntervalsCodes");
                OnPropertyChanged("YIntervalsBoundaries");
                OnPropertyChanged("YIntervalsSubsets");
                OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
              OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
            }
        }
        public bool XIntervalsCodes
        {
            get { return m_bXIntervalsCodes; }
            set
            {
                // Selecting codes clears the other X modes. HistAdvIntervalsCodesVisibility,
                // raised here, turns Visible while this flag is true.
                if (value) {
                    XIntervalsIntegerMode = false;
                    XIntervalsUniqueValues = false;
                    XIntervalsCategories = false;
                    m_bXIntervalsBoundaries = false;
                    m_bXIntervalsSubsets = false; }
                m_bXIntervalsCodes = value;
                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                OnPropertyChanged("HistAdvIntervalsUnique");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("XIntervalsSubsets");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }
        public bool YIntervalsCodes
        {
            get { return m_bYIntervalsCodes; }
            set
            {
                // Y counterpart; YHistAdvIntervalsCodesVisibility follows this flag.
                if (value) {
                    YIntervalsIntegerMode = false;
                    YIntervalsUniqueValues = false;
                    YIntervalsCategories = false;
                    m_bYIntervalsBoundaries = false;
                    m_bYIntervalsSubsets = false; }
                m_bYIntervalsCodes = value;
                OnPropertyChanged("YIntervalsIntegerMode");
                OnPropertyChanged("YIntervalsUniqueValues");
                OnPropertyChanged("YIntervalsCategories");
                OnPropertyChanged("YIntervalsCodes");
                OnPropertyChanged("YIntervalsBoundaries");
                OnPropertyChanged("YIntervalsSubsets");
                OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
            OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
            }
        }
        public bool XUnsorted
        {
            get { return m_bXUnsorted; }
            // Selecting unsorted clears ascending and descending through their setters. Those
            // setters receive false, so they do not call back here.
            set { if (value) {
                      XAsc = false;
                      XDesc = false; }
                  m_bXUnsorted = value;
                  OnPropertyChanged("XUnsorted");
                  OnPropertyChanged("XDesc");
                  OnPropertyChanged("XAsc");
            }
        }
        public bool YUnsorted
        {
            get { return m_bYUnsorted; }
            // Y counterpart of XUnsorted.
            set { if (value) {
                      YAsc = false;
                      YDesc = false; }
                  m_bYUnsorted = value;
                  OnPropertyChanged("YUnsorted");
                  OnPropertyChanged("YDesc");
                  OnPropertyChanged("YAsc");
            }
        }

        public bool XAsc
        {
            get { return m_bXAsc; }
            // Selecting ascending clears unsorted and descending. Setting it false selects nothing
            // else.
            set { if (value) {
                      XUnsorted = false;
                      XDesc = false; }
                  m_bXAsc = value;
                  OnPropertyChanged("XUnsorted");
                  OnPropertyChanged("XAsc");
                  OnPropertyChanged("XDesc");
            }
        }
        public bool YAsc
        {
            get { return m_bYAsc; }
            // Y counterpart of XAsc.
            set { if (value) {
                      YUnsorted = false;
                      YDesc = false; }
                  m_bYAsc = value;
                  OnPropertyChanged("YUnsorted");
                  OnPropertyChanged("YAsc");
                  OnPropertyChanged("YDesc");
            }
        }


        public bool XDesc
        {
            get { return m_bXDesc; }
            set
            {
                // Selecting descending clears unsorted and ascending, following the same rule as
                // the other two sort flags.
                if (value) {
                    XUnsorted = false;
                    XAsc = false; }
                m_bXDesc = value;
               OnPropertyChanged("XDesc");
               OnPropertyChanged("XUnsorted");
               OnPropertyChanged("XAsc");
            }
        }
        public bool YDesc
        {
            get { return m_bYDesc; }
            set
            {
                // Y counterpart of XDesc.
                if (value) {
                    YUnsorted = false;
                    YAsc = false; }
                m_bYDesc = value;
                OnPropertyChanged("YDesc");
                OnPropertyChanged("YUnsorted");
                OnPropertyChanged("YAsc");
            }
        }


        /// <summary>
        /// Stored and notified without validation, so zero or negative counts are accepted.
        /// </summary>
        public int XCategories
        {
            get { return m_iXCategories; }

            set {
                m_iXCategories = value;
                OnPropertyChanged("XCategories");
            }
        }

        public int YCategories
        {
            get { return m_iYCategories; }

            set
            {
                m_iYCategories = value;
                OnPropertyChanged("YCategories");
            }
        }

        public global::STATISTICA.TypeOfFit FitType
        {
            get { return m_iFitType; }

            // Raises only FitType. Index-, label- and enable-dependent bindings refresh only
            // through FitTypeIndex or FitTypesLinear, which raise those names themselves.
            set
            {
                m_iFitType = value;
                OnPropertyChanged("FitType");
            }
        }

        public global::STATISTICA.TypeOfHistogramFit HistFitType
        {
            get { return m_iHistFitType; }

            // Raises only HistFitType. HistFitTypeIndex, the checkbox and HistogramTestsEnabled
            // refresh only through the index or checkbox setters.
            set
            {
                m_iHistFitType = value;
                OnPropertyChanged("HistFitType");
            }
        }


        /// <summary>
        /// True for every fit except Polynomial (index 2). It reads FitTypeIndex, so an unmapped
        /// FitType makes it throw.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool EnableSomething
        {
            get
            {
                if (FitTypeIndex != 2)
                return true;
                return false;
            }
            set { OnPropertyChanged("EnableSomething"); }
        }

        /// <summary>
        /// Uses the same test as EnableQuickCodes: any non-null FirstVariableString, including an
        /// empty one, enables it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool EnableBoundariesCodes
        {
            get
            {
                if (FirstVariableString != null)
                    return true;
                return false;
            }
            set { OnPropertyChanged("EnableBoundariesCodes"); }
        }

        /// <summary>
        /// Same condition again, exposed under a separate name for a different binding.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool EnableAdvCodes
        {
            get
            {
                if (FirstVariableString != null)
                    return true;
                return false;
            }
            set { OnPropertyChanged("EnableAdvCodes"); }
        }
        public bool XIntervalsBoundaries
        {
            get { return m_bXIntervalsBoundaries; }
            set
            {
                // Selecting boundaries clears every other X mode through its setter, including
                // subsets. HistAdvIntervalsBoundariesVisibility then becomes Visible.
                if (value) {
                    XIntervalsIntegerMode = false;
                    XIntervalsUniqueValues = false;
                    XIntervalsCategories = false;
                    XIntervalsCodes = false;
                    XIntervalsSubsets = false; }
                m_bXIntervalsBoundaries = value;
                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                OnPropertyChanged("XIntervalsSubsets");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
            }
        }
        public bool YIntervalsBoundaries
        {
            get { return m_bYIntervalsBoundaries; }
            set
            {
                // Y counterpart of XIntervalsBoundaries, raising the Y visibility names.
                if (value)
                {
                    YIntervalsIntegerMode = false;
                    YIntervalsUniqueValues = false;
                    YIntervalsCategories = false;
                    YIntervalsCodes = false;
                    YIntervalsSubsets = false;
                }
                m_bYIntervalsBoundaries = value;
                OnPropertyChanged("YIntervalsIntegerMode");
                OnPropertyChanged("YIntervalsUniqueValues");
                OnPropertyChanged("YIntervalsCategories");
                OnPropertyChanged("YIntervalsCodes");
                OnPropertyChanged("YIntervalsSubsets");
                OnPropertyChanged("YIntervalsBoundaries");
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
            }
        }
        public bool XIntervalsSubsets
        {
            get { return m_bXIntervalsSubsets; }
            set { 
                // Selecting subsets clears every other X mode through its setter. Both visibility
                // properties are raised, and both become Hidden, because neither boundaries nor
                // codes stays selected.
                if (value) {
                    XIntervalsIntegerMode = false;
                    XIntervalsUniqueValues = false;
                    XIntervalsBoundaries = false;
                    XIntervalsCategories = false;
                    XIntervalsCodes = false; }
                m_bXIntervalsSubsets = value;
                OnPropertyChanged("XIntervalsIntegerMode");
                OnPropertyChanged("XIntervalsUniqueValues");
                OnPropertyChanged("XIntervalsBoundaries");
                OnPropertyChanged("XIntervalsCategories");
                OnPropertyChanged("XIntervalsCodes");
                OnPropertyChanged("XIntervalsSubsets");
                OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("HistAdvIntervalsCodesVisibility");
            }
        }
        public bool YIntervalsSubsets
        {
            get { return m_bYIntervalsSubsets; }
            set
            {
              // Y counterpart of XIntervalsSubsets.
              if (value)
              {
                    YIntervalsIntegerMode = false;
                    YIntervalsUniqueValues = false;
                    YIntervalsBoundaries = false;
                    YIntervalsCategories = false;
                    YIntervalsCodes = false;
                }
                m_bYIntervalsSubsets = value;
                OnPropertyChanged("YIntervalsIntegerMode");
                OnPropertyChanged("YIntervalsUniqueValues");
                OnPropertyChanged("YIntervalsBoundaries");
                OnPropertyChanged("YIntervalsCategories");
                OnPropertyChanged("YIntervalsCodes");
                OnPropertyChanged("YIntervalsSubsets");
                OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
                OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
            }
        }



        /// <summary>
        /// Stored and notified without a range check.
        /// </summary>
        public int XHistogramSize
        {
            get { return m_iXHistogramSize; }

            set
            {
                m_iXHistogramSize = value ;
                OnPropertyChanged("XHistogramSize");
            }
        }

        public int YHistogramSize
        {
            get { return m_iYHistogramSize; }

            set
            {
                m_iYHistogramSize = value;
                OnPropertyChanged("YHistogramSize");
            }
        }


        /// <summary>
        /// Starts at 1 and is stored unchecked.
        /// </summary>
        public int HistAdvCategories
        {
            get { return m_iHistAdvCategories; }

            set { m_iHistAdvCategories = value; OnPropertyChanged("HistAdvCategories"); }
        }

        public bool BreaksBetweenColumns
        {
            get { return m_bBreaksBetweenColumns; }

            set { m_bBreaksBetweenColumns = value; OnPropertyChanged("BreaksBetweenColumns"); }
        }
        public bool HistDescStatistics
        {
            get { return m_bHistDescStatistics; }

            set { m_bHistDescStatistics = value; OnPropertyChanged("HistDescStatistics"); }
        }
        public bool HistKolmogorovSmimov
        {
            get { return m_bHistKolmogorovSmimov; }

            set { m_bHistKolmogorovSmimov = value; OnPropertyChanged("HistKolmogorovSmimov"); }
        }

        public bool HistSharpiro_Wilk
        {
            get { return m_bHistSharpiro_Wilk; }

            set { m_bHistSharpiro_Wilk = value; OnPropertyChanged("HistSharpiro_Wilk"); }
        }
        /// <summary>
        /// Stored independently of RSquareEnabled. Switching the fit off disables the option but
        /// leaves this value as it was.
        /// </summary>
        public bool RSquare
        {
            get { return m_bRSquare; }

            set { m_bRSquare = value; OnPropertyChanged("RSquare"); }
        }

        /// <summary>
        /// True only for no fit (index 0) or a linear fit (index 1). FitTypeIndex's setter
        /// re-notifies it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool RSquareEnabled
        {
            get
            {
                if (FitTypeIndex == 0 || FitTypeIndex == 1)
                    return true;
                return false;
            }
            set { OnPropertyChanged("RSquareEnabled");
            }
        }
        /// <summary>
        /// True only when the histogram fit is Normal (index 1). HistFitTypeIndex's setter
        /// re-notifies it, but changing HistFitType directly does not.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool HistogramTestsEnabled
        {
            get
            {
                if (HistFitTypeIndex == 1)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("HistogramTestsEnabled");
            }
        }


        /// <summary>
        /// Plain stored options with no coupling to other properties; each setter raises only its
        /// own name.
        /// </summary>
        public bool RegressionEquation
        {
            get { return m_bRegressionEquation; }

            set { m_bRegressionEquation = value; OnPropertyChanged("RegressionEquation"); }
        }

        public bool CorrelationAndP
        {
            get { return m_bCorrelationAndP; }

            set { m_bCorrelationAndP = value; OnPropertyChanged("CorrelationAndP"); }
        }

        /// <summary>
        /// More plain histogram display options, stored and notified individually.
        /// </summary>
        public bool HistTotalCount
        {
            get { return m_bHistTotalCount; }
            set { m_bHistTotalCount = value; OnPropertyChanged("HistTotalCount"); }
        }
        public bool HistShowPercentages
        {
            get { return m_bHistShowPercentages; }

            set { m_bHistShowPercentages = value; OnPropertyChanged("HistShowPercentages"); }
        }
        public bool HistBreaks
        {
            get { return m_bHistBreaks; }

            set { m_bHistBreaks = value; OnPropertyChanged("HistBreaks"); }
        }
        public bool HistParetoChart
        {
            get { return m_bHistParetoChart; }

            set { m_bHistParetoChart = value; OnPropertyChanged("HistParetoChart"); }
        }
        /// <summary>
        /// Auto-interval switches per axis, both starting true.
        /// </summary>
        public bool HistIntervalAuto
        {
            get { return m_bHistIntervalAuto; }

            set { m_bHistIntervalAuto = value; OnPropertyChanged("HistIntervalAuto"); }
        }
        public bool YHistIntervalAuto
        {
            get { return m_bYHistIntervalAuto; }

            set { m_bYHistIntervalAuto = value; OnPropertyChanged("YHistIntervalAuto"); }
        }

        /// <summary>
        /// Reads go through AdvPreviousBoundaryDisplay, so both bindings show the same freshly
        /// built preview. The setter stores into m_AdvBoundaryDisplay and raises only this name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public TextDisplay AdvBoundaryDisplay
        {
            get { return this.AdvPreviousBoundaryDisplay; }
            set
            {
                m_AdvBoundaryDisplay = value;
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public TextDisplay AdvPreviousBoundaryDisplay
        {
            get {
                // Builds a new preview on every read. In range mode the numbers are formatted with
                // the current culture: min 0, interval 1 and max 10 give "0 / 1 / 10", and 0.5 may
                // show with a comma in some cultures. Otherwise the preview shows BoundaryText,
                // quoted during a macro pass. The same string is passed for all three TextDisplay
                // arguments.
                if (SpecifyBoundaryRange)
                {
                    string s = String.Format("{0} / {1} / {2}", BoundaryMin, BoundaryInterval, BoundaryMax);
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(s,s,s);
                }
                else
                {
                    string s = this.BoundaryText;
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(s,s,s);
                }

                return m_AdvPreviousBoundaryDisplay;
            }
            // Stores the given object and raises both preview names. The getter replaces the
            // object on its next read.
            set
            {
                m_AdvPreviousBoundaryDisplay = value;
                OnPropertyChanged("AdvPreviousBoundaryDisplay");
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }


        /// <summary>
        /// Y counterpart of AdvBoundaryDisplay, delegating reads to YAdvPreviousBoundaryDisplay.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public TextDisplay YAdvBoundaryDisplay
        {
            get { return this.YAdvPreviousBoundaryDisplay; }
            set
            {
                m_YAdvBoundaryDisplay = value;
                OnPropertyChanged("YAdvBoundaryDisplay");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public TextDisplay YAdvPreviousBoundaryDisplay
        {
            // Builds the Y preview from the Y range values when YSpecifyBoundaryRange is set, or
            // otherwise from YBoundaryText, using the same format as the X preview.
            get
            {
                if (YSpecifyBoundaryRange)
                {
                    string s = String.Format("{0} / {1} / {2}", YBoundaryMin, YBoundaryInterval, YBoundaryMax);
                    m_YAdvPreviousBoundaryDisplay = new TextDisplay(s, s, s);
                }
                else
                {
                    string s = this.YBoundaryText;
                    m_YAdvPreviousBoundaryDisplay = new TextDisplay(s, s, s);
                }

                return m_YAdvPreviousBoundaryDisplay;
            }
            // Stores the object and raises both Y preview names; the next read rebuilds it.
            set
            {
                m_YAdvPreviousBoundaryDisplay = value;
                OnPropertyChanged("YAdvPreviousBoundaryDisplay");
                OnPropertyChanged("YAdvBoundaryDisplay");
            }
        }

        /// <summary>
        /// Visible only while X boundaries mode is selected. Hidden, unlike Collapsed, keeps the
        /// element's layout space in WPF, so the dialog does not reflow.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Visibility HistAdvIntervalsBoundariesVisibility
        {
            get { if (XIntervalsBoundaries) { return Visibility.Visible; } return Visibility.Hidden; }
            set { OnPropertyChanged("HistAdvIntervalsBoundariesVisibility"); }
        }

        /// <summary>
        /// Visible only while X codes mode is selected. Every X interval setter re-notifies it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Visibility HistAdvIntervalsCodesVisibility
        {
            get { if (XIntervalsCodes) { return Visibility.Visible; } return Visibility.Hidden; }
            set { OnPropertyChanged("HistAdvIntervalsCodesVisibility"); }
        }


        /// <summary>
        /// Y counterparts of the two visibility properties above, driven by the Y boundaries and
        /// codes flags.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Visibility YHistAdvIntervalsBoundariesVisibility
        {
            get { if (YIntervalsBoundaries) { return Visibility.Visible; } return Visibility.Hidden; }
            set { OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Visibility YHistAdvIntervalsCodesVisibility
        {
            get { if (YIntervalsCodes) { return Visibility.Visible; } return Visibility.Hidden; }
            set { OnPropertyChanged("YHistAdvIntervalsCodesVisibility"); }
        }


        /// <summary>
        /// Visible only for the Polynomial fit (index 2), with RegularVisibility as its exact
        /// inverse. FitTypeIndex's setter raises both names.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Visibility DoubleYVisibility
        {
            get
            {
                if (FitTypeIndex == 2)
                    return Visibility.Visible;
                return Visibility.Hidden;
            }
            set { OnPropertyChanged("DoubleYVisibility");
            OnPropertyChanged("RegularVisibility");
            }
        }

        /// <summary>
        /// Visible for every fit except Polynomial. Reading either property throws if FitType has
        /// no index mapping.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Visibility RegularVisibility
        {
            get
            {
                if (FitTypeIndex != 2)
                    return Visibility.Visible;
                return Visibility.Hidden;
            }
            set { OnPropertyChanged("RegularVisibility");
            OnPropertyChanged("DoubleYVisibility");
            }
        }

        /// <summary>
        /// Always Collapsed, so these coordinate items take no layout space in this two-variable
        /// plot. The setter only raises the change.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Visibility ZCoordinateItemVisibility
        {
            get { return Visibility.Collapsed; }
            set { OnPropertyChanged("ZCoordinateItemVisibility"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Visibility VCoordinateItemVisibility
        {
            get { return Visibility.Collapsed; }
            set { OnPropertyChanged("VCoordinateItemVisibility"); }
        }

        /// <summary>
        /// Always false; the setter only raises the change.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool XYAxisPositionOptions2Enabled
        {
            get { return false; }
            set { OnPropertyChanged("XYAxisPositionOptions2Enabled"); }
        }


        /// <summary>
        /// XmlSerializer calls a public ShouldSerializeName method before writing property Name and
        /// skips the property when it returns false. Each override here returns false, so the
        /// inherited histogram category settings never appear in this spec's XML.
        /// </summary>
        public override bool ShouldSerializeHistXCatOn()
        { return false; }

        public override bool ShouldSerializeHistYCatOn()
        { return false; }

        public override bool ShouldSerializeHistNumXCatCategories()
        { return false; }

        public override bool ShouldSerializeHistNumYCatCategories()
        { return false; }

        public override bool ShouldSerializeHistXCatIntMode()
        { return false; }

        public override bool ShouldSerializeHistXCatAuto()
        { return false; }

        public override bool ShouldSerializeHistXCatUnique()
        { return false; }

        public override bool ShouldSerializeHistXCatUnsorted()
        { return false; }

        public override bool ShouldSerializeHistXCatAsc()
        { return false; }

        public override bool ShouldSerializeHistXCatDesc()
        { return false; }

        public override bool ShouldSerializeHistXCatBoundaries()
        { return false; }

        public override bool ShouldSerializeHistXCatCategories()
        { return false; }

        public override bool ShouldSerializeHistXCatCodes()
        { return false; }

        public override bool ShouldSerializeHistXCatSubsets()
        { return false; }

        /// <summary>
        /// Same exclusion for the inherited Y histogram category flags.
        /// </summary>
        public override bool ShouldSerializeHistYCatIntMode()
        { return false; }

        public override bool ShouldSerializeHistYCatAuto()
        { return false; }

        public override bool ShouldSerializeHistYCatUnique()
        { return false; }

        public override bool ShouldSerializeHistYCatUnsorted()
        { return false; }

        public override bool ShouldSerializeHistYCatAsc()
        { return false; }

        public override bool ShouldSerializeHistYCatDesc()
        { return false; }

        public override bool ShouldSerializeHistYCatBoundaries()
        { return false; }

        public override bool ShouldSerializeHistYCatCategories()
        { return false; }

        public override bool ShouldSerializeHistYCatCodes()
        { return false; }

        public override bool ShouldSerializeHistYCatSubsets()
        { return false; }

        /// <summary>
        /// The inherited layout and overlay settings are also kept out of the XML.
        /// </summary>
        public override bool ShouldSerializeHistLayout()
        { return false; }

        public override bool ShouldSerializeHistOverlaid()
        { return false; }

        /// <summary>
        /// The inherited multiple-subset conditions, in both raw and parsed form, are not written
        /// either.
        /// </summary>
        public override bool ShouldSerializeXCatMulSubsetsConditions()
        { return false; }

        public override bool ShouldSerializeYCatMulSubsetsConditions()
        { return false; }

        public override bool ShouldSerializeXCatMulSubsetsConditionsParsed()
        { return false; }

        public override bool ShouldSerializeYCatMulSubsetsConditionsParsed()
        { return false; }

        /// <summary>
        /// The inherited category variables are excluded as well.
        /// </summary>
        public override bool ShouldSerializeXCategoryVariable()
        { return false; }

        public override bool ShouldSerializeYCategoryVariable()
        { return false; }

        /// <summary>
        /// The inherited category boundary settings are excluded for both axes. This class's own
        /// boundary properties have no such override here, so they are written.
        /// </summary>
        public override bool ShouldSerializeXCatSpecifyBoundaryRange()
        { return false; }

        public override bool ShouldSerializeYCatSpecifyBoundaryRange()
        { return false; }

        public override bool ShouldSerializeXCatEnterUpperBoundary()
        { return false; }

        public override bool ShouldSerializeYCatEnterUpperBoundary()
        { return false; }

        public override bool ShouldSerializeXCatBoundaryMin()
        { return false; }

        public override bool ShouldSerializeXCatBoundaryInterval()
        { return false; }

        public override bool ShouldSerializeXCatBoundaryMax()
        { return false; }

        public override bool ShouldSerializeXCatBoundaryText()
        { return false; }

        public override bool ShouldSerializeYCatBoundaryMin()
        { return false; }

        public override bool ShouldSerializeYCatBoundaryInterval()
        { return false; }

        public override bool ShouldSerializeYCatBoundaryMax()
        { return false; }

        public override bool ShouldSerializeYCatBoundaryText()
        { return false; }

        public override bool ShouldSerializeXCatBoundariesDefintion()
        { return false; }

        public override bool ShouldSerializeYCatBoundariesDefintion()
        { return false; }

        /// <summary>
        /// Int view of HistFitType for a combo box: None is 0, Normal 1, and so on up to
        /// GaussKernel at 13. The getter throws for any enum value outside the mapped list.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int HistFitTypeIndex
        {
            get
            {
                switch (HistFitType)
                {
                    case global::STATISTICA.TypeOfHistogramFit.None:
                        return 0;
                    case global::STATISTICA.TypeOfHistogramFit.Normal:
                        return 1;
                    case global::STATISTICA.TypeOfHistogramFit.Beta:
                        return 2;
                    case global::STATISTICA.TypeOfHistogramFit.Exponential:
                        return 3;
                    case global::STATISTICA.TypeOfHistogramFit.Extreme:
                        return 4;
                    case global::STATISTICA.TypeOfHistogramFit.Gamma:
                        return 5;
                    case global::STATISTICA.TypeOfHistogramFit.Geometric:
                        return 6;
                    case global::STATISTICA.TypeOfHistogramFit.Laplace:
                        return 7;
                    case global::STATISTICA.TypeOfHistogramFit.Logistic:
                        return 8;
                    case global::STATISTICA.TypeOfHistogramFit.LogNormal:
                        return 9;
                    case global::STATISTICA.TypeOfHistogramFit.Poisson:
                        return 10;
                    case global::STATISTICA.TypeOfHistogramFit.Rayleigh:
                        return 11;
                    case global::STATISTICA.TypeOfHistogramFit.Weibull:
                        return 12;
                    case global::STATISTICA.TypeOfHistogramFit.GaussKernel:
                        return 13;
                    default:
                        throw new System.Exception();
                }
            }
            set
            {
                // The checkbox is set first. Turning it on looks up the remembered label and sets
                // HistFitType to that interim type, then the switch below overwrites it with the
                // requested one. The notifications raised inside the checkbox setter therefore
                // carry the interim type, and the ones at the end of this setter carry the final
                // type.
                if (value == 0)
                {
                    HistFitTypeCheckBox = false;
                }
                else
                {
                    HistFitTypeCheckBox = true;
                }
                // The label argument in each case is ignored by the HistFitTypeLabel setter, which
                // derives the name from the type just assigned. Index 0 assigns no label, so the
                // last distribution name is kept. Example: from Normal, index 5 sets interim
                // Normal, then Gamma, then the Gamma label; from Gamma, index 0 gives None with
                // the Gamma label still stored.
                switch (value)
                {
                    case 0:
                        HistFitType = global::STATISTICA.TypeOfHistogramFit.None; break;
                    case 1:
                        HistFitType = global::STATISTICA.TypeOfHistogramFit.Normal;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_NORMAL;
                        break;
                    case 2:
                        HistFitType = global::STATISTICA.TypeOfHistogramFit.Beta;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_BETA;
                        break;
                    case 3:
                        HistFitType = global::STATISTICA.TypeOfHistogramFit.Exponential;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL;
                        break;
                    case 4:
                        HistFitType = global::STATISTICA.TypeOfHistogramFit.Extreme;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXTREME;
                        break;
                    case 5:
                        HistFitType = global::STATISTICA.TypeOfHistogramFit.Gamma;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_GAMMA;
                        break;
                    case 6:
                        HistFitType = global::STATISTICA.TypeOfHistogramFit.Geometric;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_GEOMETRIC;
                        break;
                    case 7:
                        HistFitType = global::STATISTICA.TypeOfHistogramFit.Laplace;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LAPLACE;
                        break;
                    case 8:
                        HistFitType = global::STATISTICA.TypeOfHistogramFit.Logistic;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGISTIC;
                        break;
                    case 9:
                        HistFitType = global::STATISTICA.TypeOfHistogramFit.LogNormal;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGNORMAL;
                        break;
                    case 10:
                        HistFitType = global::STATISTICA.TypeOfHistogramFit.Poisson;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_POISSON;
                        break;
                    case 11:
                        HistFitType = global::STATISTICA.TypeOfHistogramFit.Rayleigh;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_RAYLEIGH;
                        break;
                    case 12:
                        HistFitType = global::STATISTICA.TypeOfHistogramFit.Weibull;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_WEIBULL;
                        break;
                    case 13:
                        HistFitType = global::STATISTICA.TypeOfHistogramFit.GaussKernel;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_WEIBULL;
                        break;
                }
                OnPropertyChanged("HistFitTypeIndex");
                OnPropertyChanged("HistFitTypeCheckBox");
                OnPropertyChanged("HistogramTestsEnabled");
                OnPropertyChanged("HistFitTypeLabel");
            }
        }

        /// <summary>
        /// Whether a histogram fit is on: false only for index 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool HistFitTypeCheckBox
        {
            get
            {
                // Each read re-derives the flag from HistFitType and calls the label setter for
                // indices 1 to 13. Reading this property can therefore raise HistFitTypeLabel and
                // HistFitTypeIndex notifications, and it throws if HistFitType is unmapped.
                switch (HistFitTypeIndex)
                {
                    case 0: m_bHistFitTypeCheckBox = false; break;
                    case 1: m_bHistFitTypeCheckBox = true;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_NORMAL; break;
                    case 2: m_bHistFitTypeCheckBox = true;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_BETA; break;
                    case 3: m_bHistFitTypeCheckBox = true;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL;break;
                    case 4: m_bHistFitTypeCheckBox = true;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXTREME; break;
                    case 5: m_bHistFitTypeCheckBox = true;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_GAMMA;break;
                    case 6: m_bHistFitTypeCheckBox = true;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_GEOMETRIC;break;
                    case 7: m_bHistFitTypeCheckBox = true;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LAPLACE; break;
                    case 8: m_bHistFitTypeCheckBox = true;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGISTIC; break;
                    case 9: m_bHistFitTypeCheckBox = true;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGNORMAL; break;
                    case 10: m_bHistFitTypeCheckBox = true;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_POISSON; break;
                    case 11: m_bHistFitTypeCheckBox = true;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_RAYLEIGH; break;
                    case 12:
                        m_bHistFitTypeCheckBox = true;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_WEIBULL;
                        break;
                    case 13:
                        m_bHistFitTypeCheckBox = true;
                        HistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_GAUSSKERNEL;
                        break;
                    default:
                        throw new System.Exception();
                }

                return m_bHistFitTypeCheckBox;
            }
            set
            {
                if (value)
                {
                    // Hashtable.Add throws on a duplicate key, so every distribution label string
                    // in this table must be distinct.
                    System.Collections.Hashtable h = new System.Collections.Hashtable();
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_NORMAL, global::STATISTICA.TypeOfHistogramFit.Normal);
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_BETA, global::STATISTICA.TypeOfHistogramFit.Beta);
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL, global::STATISTICA.TypeOfHistogramFit.Exponential);
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_EXTREME, global::STATISTICA.TypeOfHistogramFit.Extreme);
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_GAMMA, global::STATISTICA.TypeOfHistogramFit.Gamma);
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_GEOMETRIC, global::STATISTICA.TypeOfHistogramFit.Geometric);
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_LAPLACE, global::STATISTICA.TypeOfHistogramFit.Laplace);
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_LOGISTIC, global::STATISTICA.TypeOfHistogramFit.Logistic);
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_LOGNORMAL, global::STATISTICA.TypeOfHistogramFit.LogNormal);
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_POISSON, global::STATISTICA.TypeOfHistogramFit.Poisson);
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_RAYLEIGH, global::STATISTICA.TypeOfHistogramFit.Rayleigh);
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_WEIBULL, global::STATISTICA.TypeOfHistogramFit.Weibull);
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_GAUSSKERNEL, global::STATISTICA.TypeOfHistogramFit.GaussKernel);
                    // Restores the distribution named by the remembered label. For example, a fit
                    // switched off while Gamma was selected comes back as Gamma. A label missing
                    // from the table yields null, and unboxing null to the enum throws
                    // NullReferenceException.
                    HistFitType = (global::STATISTICA.TypeOfHistogramFit)h[HistFitTypeLabel];
                }
                else
                {
                    // Switching off sets None but leaves m_sHistFitTypeLabel alone, so the next
                    // switch-on restores the same distribution.
                    HistFitType = global::STATISTICA.TypeOfHistogramFit.None;
                }
                m_bHistFitTypeCheckBox = value;
                OnPropertyChanged("HistFitTypeCheckBox");
                OnPropertyChanged("HistFitTypeIndex");
            }
        }

        /// <summary>
        /// The setter never stores the value it receives. It sets the name that matches the current
        /// HistFitTypeIndex, and for index 0 it keeps the previous name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string HistFitTypeLabel
        {
            get { return m_sHistFitTypeLabel; }
            set
            {
                // Reading HistFitTypeIndex here throws for an unmapped HistFitType before any
                // label is chosen.
                switch (HistFitTypeIndex)
                {
                    case 1:
                        m_sHistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_NORMAL;
                        break;
                    case 2:
                        m_sHistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_BETA;
                        break;
                    case 3:
                        m_sHistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL;
                        break;
                    case 4:
                        m_sHistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXTREME;
                        break;
                    case 5:
                        m_sHistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_GAMMA;
                        break;
                    case 6:
                        m_sHistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_GEOMETRIC;
                        break;
                    case 7:
                        m_sHistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LAPLACE;
                        break;
                    case 8:
                        m_sHistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGISTIC;
                        break;
                    case 9:
                        m_sHistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGNORMAL;
                        break;
                    case 10:
                        m_sHistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_POISSON;
                        break;
                    case 11:
                        m_sHistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_RAYLEIGH;
                        break;
                    case 12:
                        m_sHistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_WEIBULL;
                        break;
                    case 13:
                        m_sHistFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_GAUSSKERNEL;
                        break;
                    default:
                        throw new System.Exception();
                    case 0: break;
                }
                OnPropertyChanged("HistFitTypeLabel");
                OnPropertyChanged("HistFitTypeIndex");
            }
        }


        /// <summary>
        /// Int view of FitType: None is 0, Linear 1, Polynomial 2, and so on up to Lowess at 8. Any
        /// other enum value throws from the getter.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int FitTypeIndex
        {
            get
            {
                switch (FitType)
                {
                    case global::STATISTICA.TypeOfFit.None:
                        return 0;
                    case global::STATISTICA.TypeOfFit.Linear:
                        return 1;
                    case global::STATISTICA.TypeOfFit.Polynomial:
                        return 2;
                    case global::STATISTICA.TypeOfFit.Logarithmic:
                        return 3;
                    case global::STATISTICA.TypeOfFit.Exponential:
                        return 4;
                    case global::STATISTICA.TypeOfFit.DistanceWeightedLeastSquares:
                        return 5;
                    case global::STATISTICA.TypeOfFit.NegativeExponentialWeightedLeastSquares:
                        return 6;
                    case global::STATISTICA.TypeOfFit.Spline:
                        return 7;
                    case global::STATISTICA.TypeOfFit.Lowess:
                        return 8;
                    default:
                        throw new System.Exception();
                }
            }
            set
            {
                // FitTypesLinear acts as the fit on/off switch. Turning it on first sets FitType
                // from the remembered label, and the switch below then overwrites it with the
                // requested fit, following the same interim pattern as HistFitTypeIndex.
                if (value == 0)
                {
                    FitTypesLinear = false;
                }
                else
                {
                    FitTypesLinear = true;
                }
                // Index 0 assigns no label, so the previous fit name survives for the next
                // switch-on. Values outside 0 to 8 throw here, after the FitTypesLinear assignment
                // above has already run.
                switch (value)
                {
                    case 0:
                        FitType = global::STATISTICA.TypeOfFit.None; break;
                    case 1:
                        FitType = global::STATISTICA.TypeOfFit.Linear;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LINEAR;
                        break;
                    case 2:
                        FitType = global::STATISTICA.TypeOfFit.Polynomial;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_POLYNOMIAL;
                        break;
                    case 3:
                        FitType = global::STATISTICA.TypeOfFit.Logarithmic;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGARITHMIC;
                        break;
                    case 4:
                        FitType = global::STATISTICA.TypeOfFit.Exponential;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL;
                        break;
                    case 5:
                        FitType = global::STATISTICA.TypeOfFit.DistanceWeightedLeastSquares;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_DISTANCEWEIGHTEDLS;
                        break;
                    case 6:
                        FitType = global::STATISTICA.TypeOfFit.NegativeExponentialWeightedLeastSquares;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_NEGEXPONWEIGHTEDLS;
                        break;
                    case 7:
                        FitType = global::STATISTICA.TypeOfFit.Spline;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_SPLINE;
                        break;
                    case 8:
                        FitType = global::STATISTICA.TypeOfFit.Lowess;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOWESS;
                        break;
                    default:
                        throw new System.Exception();
                }
                // These names cover every property derived from FitType: the enable flags, both
                // visibility views and the label, so all their bindings refresh together.
                OnPropertyChanged("FitTypeIndex");
                OnPropertyChanged("FitTypesLinear");
                OnPropertyChanged("FitTypeLabel");
                OnPropertyChanged("EnableSomething");
                OnPropertyChanged("DoubleYVisibility");
                OnPropertyChanged("RegularVisibility");
                OnPropertyChanged("RSquareEnabled");
            }
        }


        /// <summary>
        /// True for every fit except None. The name is used as it stands, although the flag is true
        /// for non-linear fits too.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool FitTypesLinear
        {
            get
            {
                // Each read re-derives the flag from FitType and resets the label through the
                // FitTypeLabel setter for indices 1 to 8. Reading can therefore raise FitTypeLabel
                // and FitTypeIndex notifications.
                switch (FitTypeIndex)
                {
                    case 0:
                        m_bFitTypesLinear = false; break;
                    case 1: m_bFitTypesLinear = true;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LINEAR; break;
                    case 2: m_bFitTypesLinear = true;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_POLYNOMIAL; break;
                    case 3: m_bFitTypesLinear = true;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGARITHMIC; break;
                    case 4: m_bFitTypesLinear = true;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL; break;
                    case 5: m_bFitTypesLinear = true;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_DISTANCEWEIGHTEDLS; break;
                    case 6:
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_NEGEXPONWEIGHTEDLS;
                        m_bFitTypesLinear = true;
                        break;
                    case 7: m_bFitTypesLinear = true;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_SPLINE;
                        break;
                    case 8: m_bFitTypesLinear = true;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOWESS; break;
                    default:
                        throw new System.Exception();
                }

                return m_bFitTypesLinear;
            }
            set
            {
                if (value)
                {
                    // Hashtable.Add throws on a duplicate key, so the eight fit label strings must
                    // all differ.
                    System.Collections.Hashtable h = new System.Collections.Hashtable();
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_LINEAR, global::STATISTICA.TypeOfFit.Linear);
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_POLYNOMIAL, global::STATISTICA.TypeOfFit.Polynomial);
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_LOGARITHMIC, global::STATISTICA.TypeOfFit.Logarithmic);
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL, global::STATISTICA.TypeOfFit.Exponential);
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_DISTANCEWEIGHTEDLS, global::STATISTICA.TypeOfFit.DistanceWeightedLeastSquares);
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_NEGEXPONWEIGHTEDLS, global::STATISTICA.TypeOfFit.NegativeExponentialWeightedLeastSquares);
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_SPLINE, global::STATISTICA.TypeOfFit.Spline);
                    h.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_LOWESS, global::STATISTICA.TypeOfFit.Lowess);
                    // Restores the fit named by the remembered label. A label missing from the
                    // table gives null, and unboxing it throws NullReferenceException.
                    FitType = (global::STATISTICA.TypeOfFit)h[FitTypeLabel];
                }
                else
                {
                    // Switching off sets None and leaves m_sFitTypeLabel unchanged, so the
                    // previous fit can be restored later.
                    FitType = global::STATISTICA.TypeOfFit.None;
                }
                m_bFitTypesLinear = value;
                OnPropertyChanged("FitTypesLinear");
                OnPropertyChanged("EnableRSquare");
                OnPropertyChanged("FitTypeIndex");
            }
        }

        /// <summary>
        /// Like HistFitTypeLabel, the setter ignores the incoming value and picks the name for the
        /// current FitTypeIndex. Index 0 keeps the previous name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string FitTypeLabel
        {
            get { return m_sFitTypeLabel; }
            set
            {
                switch (FitTypeIndex)
                {
                    case 1:
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LINEAR;
                        break;
                    case 2:
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_POLYNOMIAL;
                        break;
                    case 3:
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGARITHMIC;
                        break;
                    case 4:
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL;
                        break;
                    case 5:
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_DISTANCEWEIGHTEDLS;
                        break;
                    case 6:
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_NEGEXPONWEIGHTEDLS;
                        break;
                    case 7:
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_SPLINE;
                        break;
                    case 8:
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOWESS;
                        break;
                    default:
                        throw new System.Exception();
                    case 0: break;
                }
                OnPropertyChanged("FitTypeLabel");
                OnPropertyChanged("FitTypeIndex");
            }
        }
    }
}
