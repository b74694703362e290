/*
 * Holds the settings for a two-dimensional missing-data and outlier plot, and exposes them to
 * data-bound views and to XML serialization. WireCommands creates the relay commands, and each
 * command hands its argument and a ViewModelEventArgs wrapping ParametersObject to the model found
 * through CommandsInterface. There are eight outlier slots, and each keeps its variables in one of
 * two forms: a raw string that serialization fills, or an array that is parsed from that string
 * the first time it is read. A display object is built lazily from that array. Each slot also has
 * a visibility value and a pair of Min/Max limits. When the xmlrecordMacro flag is set, several
 * getters return quoted macro text instead of the stored values, and the array lists are left out
 * of XML output.
 */
using System;
using System.Xml.Serialization;
using System.Windows;

using STATISTICA;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Extends GraphsCommonSpecifications with the plot-type choice, the eight outlier variable
    /// slots and their limits. Most UI-facing members are marked XmlIgnore, so only the plot type,
    /// the outlier strings and arrays, and the Min/Max values reach XML.
    /// </summary>
    public class MissingRangeDataPlots2DSpec : GraphsCommonSpecifications
    {
        #region WireCommands

        /// <summary>
        /// Called with the main parameters object, which is kept so that command handlers can find
        /// the model when they run. The base wiring and the shared graph commands are set up before
        /// this class creates its own commands.
        /// </summary>
        public override void WireCommands(Object pMainParametersObject) 
        {
            // Check
            base.WireCommands(pMainParametersObject);

            // Wire Graphs commands
            WireGraphsCommands(pMainParametersObject);
            
            // Stored before any command can run; CommandsInterface reads this field each time a
            // handler executes, so the model is looked up then, not now.
            ParametersObject = pMainParametersObject;

            // Each RelayCommand wraps a public handler defined below; calling WireCommands again
            // replaces every command object.
            SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);

            // Slot N's Select command calls OutlierNSelection, which forwards to the model's
            // _Parameters__OutliersNSelection.
            SelectOutlier1Command = new RelayCommand(Outlier1Selection);
            SelectOutlier2Command = new RelayCommand(Outlier2Selection);
            SelectOutlier3Command = new RelayCommand(Outlier3Selection);
            SelectOutlier4Command = new RelayCommand(Outlier4Selection);
            SelectOutlier5Command = new RelayCommand(Outlier5Selection);
            SelectOutlier6Command = new RelayCommand(Outlier6Selection);
            SelectOutlier7Command = new RelayCommand(Outlier7Selection);
            SelectOutlier8Command = new RelayCommand(Outlier8Selection);

            // The DeSelect commands pair up with the Select commands slot by slot and forward to
            // the matching _Parameters__OutliersNDeSelection.
            DeSelectOutlier1Command = new RelayCommand(Outlier1DeSelection);
            DeSelectOutlier2Command = new RelayCommand(Outlier2DeSelection);
            DeSelectOutlier3Command = new RelayCommand(Outlier3DeSelection);
            DeSelectOutlier4Command = new RelayCommand(Outlier4DeSelection);
            DeSelectOutlier5Command = new RelayCommand(Outlier5DeSelection);
            DeSelectOutlier6Command = new RelayCommand(Outlier6DeSelection);
            DeSelectOutlier7Command = new RelayCommand(Outlier7DeSelection);
            DeSelectOutlier8Command = new RelayCommand(Outlier8DeSelection);
        }

        /// <summary>
        /// Resolves the model each time it is read and caches nothing, so a later change to
        /// ParametersObject or its ModelInterface takes effect at once. It returns null when
        /// ParametersObject is not a GraphsViewModelMainBase or has no ModelInterface.
        /// </summary>
        private IMissingRangeDataPlots2DModel CommandsInterface
        {
            get
            {
                // SET
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase lParameters = ParametersObject as GraphsViewModelMainBase;

                    if (lParameters.ModelInterface != null)
                    {
                        // The "as" cast also yields null when the ModelInterface does not
                        // implement IMissingRangeDataPlots2DModel, so callers still have to
                        // null-check.
                        return (lParameters.ModelInterface as IMissingRangeDataPlots2DModel);
                    }
                }

                // Every handler treats null as "do nothing", so a command that fires before
                // WireCommands or without a suitable model is ignored silently.
                return null;
            }
        }

        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
        /// <summary>
        /// Invoked through SelectCaseLabelsVariableCommand; the property is read twice, once for
        /// the check and once for the call, and each read repeats the lookup.
        /// </summary>
        public void CaseLabelsVariableSelection(object val)
        {
            if (CommandsInterface != null) { CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject)); }
        }

        #endregion

        #region Methods for user interface elements

        /// <summary>
        /// Picks the note text from the plot-type index: 0 gives the missing-data resource, 1 the
        /// outlier resource, and any other index the combined resource. The value is not stored, so
        /// it always follows GraphType as it is now.
        /// </summary>
        [XmlIgnore]
        public string NoteLabelText
        {
            get 
            {
                if (MissingDataComboBoxIndex == 0)
                {
                    return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_CREATE_MISSING_DATA;
                }
                else if (MissingDataComboBoxIndex == 1)
                {
                    return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_CREATE_OUTLIER; 
                }
                else
                    return AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_CREATE_MISSING_DATA_OUTLIER; 
            }
            // The assigned value is discarded; assigning anything only raises a change
            // notification so bound views re-read the derived text.
            set { OnPropertyChanged("NoteLabelText"); }
        }

        /// <summary>
        /// Supplies the variables text used by the base class. When recording a macro, it uses the
        /// first variable's display; otherwise it uses the inherited m_VariablesStringForMacro.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // Whatever MacroValue returns is wrapped in double quotes; for example, a
                    // result of X becomes "X".
                    return (string.Format("\"{0}\"", MacroValue(FirstVariableDisplay)));
                }
                else
                {
                    // This is the typical try['VARIABLES_STRING']
                    return (m_VariablesStringForMacro);
                }
            }
        }

        /// <summary>
        /// Maps GraphType to a combo-box position and back: MissingDataPlot is 0, OutliersPlot is
        /// 1, and MissingDataOutliersPlot is 2. It is not serialized; GraphType carries the state.
        /// </summary>
        [XmlIgnore]
        public int MissingDataComboBoxIndex
        {
            get
            {
                switch (GraphType)
                {

                    case TypeOfMissingDataAndRangePlot.MissingDataPlot: return (0);
                    case TypeOfMissingDataAndRangePlot.OutliersPlot: return (1);
                    case TypeOfMissingDataAndRangePlot.MissingDataOutliersPlot: return (2);

                    // Any other GraphType value makes the getter throw, and that also breaks
                    // NoteLabelText and OutliersEnabled, because both read this index.
                    default: throw new System.Exception();
                }
            }

            set
            {
                switch (value)
                {
                    case 0: GraphType = TypeOfMissingDataAndRangePlot.MissingDataPlot; break;
                    case 1: GraphType = TypeOfMissingDataAndRangePlot.OutliersPlot; break;
                    case 2: GraphType = TypeOfMissingDataAndRangePlot.MissingDataOutliersPlot; break;

                    // Only 0, 1 and 2 are accepted; any other index throws before any notification
                    // is raised, and GraphType stays unchanged.
                    default: throw new System.Exception();
                }

                // The three notifications are needed because OutliersEnabled and NoteLabelText
                // have no backing fields and derive from the index. Setting GraphType directly
                // raises only its own notification, so those two views are refreshed only when the
                // value is set through this property.
                OnPropertyChanged("MissingDataComboBoxIndex");
                OnPropertyChanged("OutliersEnabled");
                OnPropertyChanged("NoteLabelText");
            }
        }

        private TypeOfMissingDataAndRangePlot m_iGraphType;
        /// <summary>
        /// The plot type that is serialized; MissingDataComboBoxIndex, NoteLabelText and
        /// OutliersEnabled are all computed from it.
        /// </summary>
        public TypeOfMissingDataAndRangePlot GraphType
        {
            get
            {
                return m_iGraphType;
            }

            set
            {
                m_iGraphType = value;
                OnPropertyChanged("GraphType");
            }
        }

        /// <summary>
        /// False only for the missing-data-only plot (index 0), and true for the outlier and
        /// combined plots; like the index getter, it throws for an unmapped GraphType.
        /// </summary>
        [XmlIgnore]
        public bool OutliersEnabled
        {
            get
            {
                if (MissingDataComboBoxIndex == 0)
                {
                    return false;
                }
                else
                    return true;
            }
            // Ignores the value and only raises a notification so bindings re-evaluate.
            set
            {
                OnPropertyChanged("OutliersEnabled");
            }
        }

        /// <summary>
        /// Each of the eight slots repeats the same command-plus-handler pair; only the slot number
        /// in the model method differs, and each handler does nothing when CommandsInterface is
        /// null.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectOutlier1Command { get; private set; }
        public void Outlier1Selection(object val)
        {
            if (CommandsInterface != null) { CommandsInterface._Parameters__Outliers1Selection(val, new ViewModelEventArgs(ParametersObject)); }
        }

        [XmlIgnore]
        public RelayCommand SelectOutlier2Command { get; private set; }
        public void Outlier2Selection(object val)
        {
            if (CommandsInterface != null) { CommandsInterface._Parameters__Outliers2Selection(val, new ViewModelEventArgs(ParametersObject)); }
        }

        [XmlIgnore]
        public RelayCommand SelectOutlier3Command { get; private set; }
        public void Outlier3Selection(object val)
        {
            if (CommandsInterface != null) { CommandsInterface._Parameters__Outliers3Selection(val, new ViewModelEventArgs(ParametersObject)); }
        }

        [XmlIgnore]
        public RelayCommand SelectOutlier4Command { get; private set; }
        public void Outlier4Selection(object val)
        {
            if (CommandsInterface != null) { CommandsInterface._Parameters__Outliers4Selection(val, new ViewModelEventArgs(ParametersObject)); }
        }

        [XmlIgnore]
        public RelayCommand SelectOutlier5Command { get; private set; }
        public void Outlier5Selection(object val)
        {
            if (CommandsInterface != null) { CommandsInterface._Parameters__Outliers5Selection(val, new ViewModelEventArgs(ParametersObject)); }
        }

        [XmlIgnore]
        public RelayCommand SelectOutlier6Command { get; private set; }
        public void Outlier6Selection(object val)
        {
            if (CommandsInterface != null) { CommandsInterface._Parameters__Outliers6Selection(val, new ViewModelEventArgs(ParametersObject)); }
        }

        [XmlIgnore]
        public RelayCommand SelectOutlier7Command { get; private set; }
        public void Outlier7Selection(object val)
        {
            if (CommandsInterface != null) { CommandsInterface._Parameters__Outliers7Selection(val, new ViewModelEventArgs(ParametersObject)); }
        }

        [XmlIgnore]
        public RelayCommand SelectOutlier8Command { get; private set; }
        public void Outlier8Selection(object val)
        {
            if (CommandsInterface != null) { CommandsInterface._Parameters__Outliers8Selection(val, new ViewModelEventArgs(ParametersObject)); }
        }

        /// <summary>
        /// The deselect handlers follow the same null-checked forwarding as the selection handlers,
        /// passing the command argument unchanged together with a new ViewModelEventArgs.
        /// </summary>
        [XmlIgnore]
        public RelayCommand DeSelectOutlier1Command { get; private set; }
        public void Outlier1DeSelection(object val)
        {
            if (CommandsInterface != null) { CommandsInterface._Parameters__Outliers1DeSelection(val, new ViewModelEventArgs(ParametersObject)); }
        }

        [XmlIgnore]
        public RelayCommand DeSelectOutlier2Command { get; private set; }
        public void Outlier2DeSelection(object val)
        {
            if (CommandsInterface != null) { CommandsInterface._Parameters__Outliers2DeSelection(val, new ViewModelEventArgs(ParametersObject)); }
        }

        [XmlIgnore]
        public RelayCommand DeSelectOutlier3Command { get; private set; }
        public void Outlier3DeSelection(object val)
        {
            if (CommandsInterface != null) { CommandsInterface._Parameters__Outliers3DeSelection(val, new ViewModelEventArgs(ParametersObject)); }
        }

        [XmlIgnore]
        public RelayCommand DeSelectOutlier4Command { get; private set; }
        public void Outlier4DeSelection(object val)
        {
            if (CommandsInterface != null) { CommandsInterface._Parameters__Outliers4DeSelection(val, new ViewModelEventArgs(ParametersObject)); }
        }

        [XmlIgnore]
        public RelayCommand DeSelectOutlier5Command { get; private set; }
        public void Outlier5DeSelection(object val)
        {
            if (CommandsInterface != null) { CommandsInterface._Parameters__Outliers5DeSelection(val, new ViewModelEventArgs(ParametersObject)); }
        }

        [XmlIgnore]
        public RelayCommand DeSelectOutlier6Command { get; private set; }
        public void Outlier6DeSelection(object val)
        {
            if (CommandsInterface != null) { CommandsInterface._Parameters__Outliers6DeSelection(val, new ViewModelEventArgs(ParametersObject)); }
        }

        [XmlIgnore]
        public RelayCommand DeSelectOutlier7Command { get; private set; }
        public void Outlier7DeSelection(object val)
        {
            if (CommandsInterface != null) { CommandsInterface._Parameters__Outliers7DeSelection(val, new ViewModelEventArgs(ParametersObject)); }
        }

        [XmlIgnore]
        public RelayCommand DeSelectOutlier8Command { get; private set; }
        public void Outlier8DeSelection(object val)
        {
            if (CommandsInterface != null) { CommandsInterface._Parameters__Outliers8DeSelection(val, new ViewModelEventArgs(ParametersObject)); }
        }

        #endregion
        
        
        #region Lists of Variables and Text Labels -- Outliers1

        /// <summary>
        /// Starts as a new TextDisplay rather than null, so OutliersDisplay1 returns this object
        /// unchanged until the list setter clears it and forces a rebuild.
        /// </summary>
        private TextDisplay m_OutliersDisplay1 = new TextDisplay();

        /// <summary>
        /// XmlSerializer calls ShouldSerialize followed by the property name to decide whether to
        /// write the property, so the array is omitted while a macro is being recorded; in that
        /// mode FirstOutliers supplies quoted macro text instead.
        /// </summary>
        public bool ShouldSerializeOutliersVariable1List()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }

        /// <summary>
        /// The first outlier slot's variables as an array. A pending string from FirstOutliers is
        /// parsed on first read, and afterwards the cached array is returned.
        /// </summary>
        public string[] OutliersVariable1List
        {
            get
            {
                // Parsing happens only when no array is cached and a string is waiting; with both
                // null, the getter returns null, and the slot counts as empty for visibility.
                if (m_list_OutliersVariable1 == null && m_sFirstOutliers != null)
                {
                    m_list_OutliersVariable1 = InputDescriptor.VariablesStringToArray(m_sFirstOutliers);
                    // The string is cleared after parsing so it is parsed only once. It also means
                    // FirstOutliers returns null outside macro mode once this getter has run.
                    m_sFirstOutliers = null;
                }

                return (m_list_OutliersVariable1);
            }

            // Assigning an array drops the pending string and the cached display, so the display
            // is rebuilt from the new array the next time it is read.
            set
            {
                // Setting the display to null is what lets the OutliersDisplay1 getter rebuild it;
                // a non-null cached display is returned as it is.
                m_OutliersDisplay1 = null;
                m_sFirstOutliers = null;
                m_list_OutliersVariable1 = value;

                // Outlier1Visibility and OutliersDisplay1 are both derived from this array, so
                // both are announced; the list property itself raises no notification.
                OnPropertyChanged("Outlier1Visibility");
                OnPropertyChanged("OutliersDisplay1");
            }
        }

        private string[] m_list_OutliersVariable1;

        /// <summary>
        /// A public field holding the unparsed variables string until OutliersVariable1List
        /// consumes it.
        /// </summary>
        public string m_sFirstOutliers;

        /// <summary>
        /// The string form of the first slot, read and written during serialization; the setter
        /// queues a string for parsing, and the getter's result depends on the macro flag.
        /// </summary>
        public string FirstOutliers
        {
            get
            {
                // Used during de-serilization when variables are treated as string types ("FirstIndependentVarible":"[VAR3]")
                // rather than array types ("FirstIndependentVarible":["VAR3","VAR1","VAR5",]).  Serialization is then done only
                // if an array is passed.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // Quotes whatever MacroValue gives for the current display; reading
                    // OutliersDisplay1 here can trigger the lazy parsing and display build.
                    return (string.Format("\"{0}\"", MacroValue(OutliersDisplay1)));
                }
                else
                {
                    // Outside macro mode this returns the pending string as it is; it is null once
                    // the array has been parsed or assigned.
                    return (m_sFirstOutliers);
                }
            }

            // Storing a new string and clearing the cached array makes the next read of
            // OutliersVariable1List parse this string; the display cache is left as it is.
            set
            {
                m_sFirstOutliers = value;
                m_list_OutliersVariable1 = null;
            }
        }

        /// <summary>
        /// Built through InputDescriptor.TextDisplayForVariables from the array only when the cache
        /// is null; it stays null when there is no cache and no variables.
        /// </summary>
        [XmlIgnore]
        public TextDisplay OutliersDisplay1
        {
            get
            {
                // Reading OutliersVariable1List here can itself parse a pending FirstOutliers
                // string, so the first display read may do both steps.
                if (m_OutliersDisplay1 == null && OutliersVariable1List != null)
                {
                    m_OutliersDisplay1 = InputDescriptor.TextDisplayForVariables(OutliersVariable1List);
                }

                return (m_OutliersDisplay1);

            }
        }

        #endregion

        #region Lists of Variables and Text Lables -- Outliers2

        /// <summary>
        /// Slot 2 mirrors slot 1 exactly, using SecondOutliers, m_sSecondOutliers,
        /// OutliersVariable2List and OutliersDisplay2.
        /// </summary>
        private TextDisplay m_OutliersDisplay2 = new TextDisplay();

        public bool ShouldSerializeOutliersVariable2List()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }

        public string[] OutliersVariable2List
        {
            get
            {
                if (m_list_OutliersVariable2 == null && m_sSecondOutliers != null)
                {
                    m_list_OutliersVariable2 = InputDescriptor.VariablesStringToArray(m_sSecondOutliers);
                    // As in slot 1, clearing the string after parsing makes SecondOutliers return
                    // null outside macro mode from then on.
                    m_sSecondOutliers = null;
                }

                return (m_list_OutliersVariable2);
            }

            set
            {
                m_OutliersDisplay2 = null;
                m_sSecondOutliers = null;
                m_list_OutliersVariable2 = value;

                OnPropertyChanged("Outlier2Visibility");
                OnPropertyChanged("OutliersDisplay2");
            }
        }

        private string[] m_list_OutliersVariable2;

        public string m_sSecondOutliers;

        /// <summary>
        /// The serialized string form of slot 2; its setter clears the cached array so that the
        /// next list read parses the new string.
        /// </summary>
        public string SecondOutliers
        {
            get
            {
                // Used during de-serilization when variables are treated as string types ("FirstIndependentVarible":"[VAR3]")
                // rather than array types ("FirstIndependentVarible":["VAR3","VAR1","VAR5",]).  Serialization is then done only
                // if an array is passed.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return (string.Format("\"{0}\"", MacroValue(OutliersDisplay2)));
                }
                else
                {
                    return (m_sSecondOutliers);
                }
            }

            set
            {
                m_sSecondOutliers = value;
                m_list_OutliersVariable2 = null;
            }
        }

        /// <summary>
        /// Lazily built from OutliersVariable2List; it is rebuilt only after the list setter has
        /// set the cache to null.
        /// </summary>
        [XmlIgnore]
        public TextDisplay OutliersDisplay2
        {
            get
            {
                if (m_OutliersDisplay2 == null && OutliersVariable2List != null)
                {
                    m_OutliersDisplay2 = InputDescriptor.TextDisplayForVariables(OutliersVariable2List);
                }

                return (m_OutliersDisplay2);

            }
        }

        #endregion

        #region Lists of Variables and Text Lables -- Outliers3

        /// <summary>
        /// Slot 3 follows the same string, array and display scheme, using ThirdOutliers and
        /// OutliersVariable3List.
        /// </summary>
        private TextDisplay m_OutliersDisplay3 = new TextDisplay();

        public bool ShouldSerializeOutliersVariable3List()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }

        public string[] OutliersVariable3List
        {
            get
            {
                if (m_list_OutliersVariable3 == null && m_sThirdOutliers != null)
                {
                    m_list_OutliersVariable3 = InputDescriptor.VariablesStringToArray(m_sThirdOutliers);
                    m_sThirdOutliers = null;
                }

                return (m_list_OutliersVariable3);
            }

            set
            {
                m_OutliersDisplay3 = null;
                m_sThirdOutliers = null;
                m_list_OutliersVariable3 = value;

                OnPropertyChanged("Outlier3Visibility");
                OnPropertyChanged("OutliersDisplay3");
            }
        }

        private string[] m_list_OutliersVariable3;

        public string m_sThirdOutliers;

        public string ThirdOutliers
        {
            get
            {
                // Used during de-serilization when variables are treated as string types ("FirstIndependentVarible":"[VAR3]")
                // rather than array types ("FirstIndependentVarible":["VAR3","VAR1","VAR5",]).  Serialization is then done only
                // if an array is passed.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return (string.Format("\"{0}\"", MacroValue(OutliersDisplay3)));
                }
                else
                {
                    return (m_sThirdOutliers);
                }
            }

            set
            {
                m_sThirdOutliers = value;
                m_list_OutliersVariable3 = null;
            }
        }

        [XmlIgnore]
        public TextDisplay OutliersDisplay3
        {
            get
            {
                if (m_OutliersDisplay3 == null && OutliersVariable3List != null)
                {
                    m_OutliersDisplay3 = InputDescriptor.TextDisplayForVariables(OutliersVariable3List);
                }

                return (m_OutliersDisplay3);

            }
        }
        #endregion

        #region Lists of Variables and Text Lables -- Outliers4

        /// <summary>
        /// Slot 4 follows the same string, array and display scheme, using FourthOutliers and
        /// OutliersVariable4List.
        /// </summary>
        private TextDisplay m_OutliersDisplay4 = new TextDisplay();

        public bool ShouldSerializeOutliersVariable4List()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }

        public string[] OutliersVariable4List
        {
            get
            {
                if (m_list_OutliersVariable4 == null && m_sFourthOutliers != null)
                {
                    m_list_OutliersVariable4 = InputDescriptor.VariablesStringToArray(m_sFourthOutliers);
                    m_sFourthOutliers = null;
                }

                return (m_list_OutliersVariable4);
            }

            set
            {
                m_OutliersDisplay4 = null;
                m_sFourthOutliers = null;
                m_list_OutliersVariable4 = value;

                OnPropertyChanged("Outlier4Visibility");
                OnPropertyChanged("OutliersDisplay4");
            }
        }

        private string[] m_list_OutliersVariable4;

        public string m_sFourthOutliers;

        public string FourthOutliers
        {
            get
            {
                // Used during de-serilization when variables are treated as string types ("FirstIndependentVarible":"[VAR3]")
                // rather than array types ("FirstIndependentVarible":["VAR3","VAR1","VAR5",]).  Serialization is then done only
                // if an array is passed.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return (string.Format("\"{0}\"", MacroValue(OutliersDisplay4)));
                }
                else
                {
                    return (m_sFourthOutliers);
                }
            }

            set
            {
                m_sFourthOutliers = value;
                m_list_OutliersVariable4 = null;
            }
        }

        [XmlIgnore]
        public TextDisplay OutliersDisplay4
        {
            get
            {
                if (m_OutliersDisplay4 == null && OutliersVariable4List != null)
                {
                    m_OutliersDisplay4 = InputDescriptor.TextDisplayForVariables(OutliersVariable4List);
                }

                return (m_OutliersDisplay4);

            }
        }

        #endregion

        #region Lists of Variables and Text Lables -- Outliers5

        /// <summary>
        /// Slot 5 follows the same string, array and display scheme, using FifthOutliers and
        /// OutliersVariable5List.
        /// </summary>
        private TextDisplay m_OutliersDisplay5 = new TextDisplay();

        public bool ShouldSerializeOutliersVariable5List()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }

        public string[] OutliersVariable5List
        {
            get
            {
                if (m_list_OutliersVariable5 == null && m_sFifthOutliers != null)
                {
                    m_list_OutliersVariable5 = InputDescriptor.VariablesStringToArray(m_sFifthOutliers);
                    m_sFifthOutliers = null;
                }

                return (m_list_OutliersVariable5);
            }

            set
            {
                m_OutliersDisplay5 = null;
                m_sFifthOutliers = null;
                m_list_OutliersVariable5 = value;

                OnPropertyChanged("Outlier5Visibility");
                OnPropertyChanged("OutliersDisplay5");
            }
        }

        private string[] m_list_OutliersVariable5;

        public string m_sFifthOutliers;

        public string FifthOutliers
        {
            get
            {
                // Used during de-serilization when variables are treated as string types ("FirstIndependentVarible":"[VAR3]")
                // rather than array types ("FirstIndependentVarible":["VAR3","VAR1","VAR5",]).  Serialization is then done only
                // if an array is passed.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return (string.Format("\"{0}\"", MacroValue(OutliersDisplay5)));
                }
                else
                {
                    return (m_sFifthOutliers);
                }
            }

            set
            {
                m_sFifthOutliers = value;
                m_list_OutliersVariable5 = null;
            }
        }

        [XmlIgnore]
        public TextDisplay OutliersDisplay5
        {
            get
            {
                if (m_OutliersDisplay5 == null && OutliersVariable5List != null)
                {
                    m_OutliersDisplay5 = InputDescriptor.TextDisplayForVariables(OutliersVariable5List);
                }

                return (m_OutliersDisplay5);

            }
        }

        #endregion

        #region Lists of Variables and Text Lables -- Outliers6

        /// <summary>
        /// Slot 6 follows the same string, array and display scheme, using SixthOutliers and
        /// OutliersVariable6List.
        /// </summary>
        private TextDisplay m_OutliersDisplay6 = new TextDisplay();

        public bool ShouldSerializeOutliersVariable6List()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }

        public string[] OutliersVariable6List
        {
            get
            {
                if (m_list_OutliersVariable6 == null && m_sSixthOutliers != null)
                {
                    m_list_OutliersVariable6 = InputDescriptor.VariablesStringToArray(m_sSixthOutliers);
                    m_sSixthOutliers = null;
                }

                return (m_list_OutliersVariable6);
            }

            set
            {
                m_OutliersDisplay6 = null;
                m_sSixthOutliers = null;
                m_list_OutliersVariable6 = value;

                OnPropertyChanged("Outlier6Visibility");
                OnPropertyChanged("OutliersDisplay6");
            }
        }

        private string[] m_list_OutliersVariable6;

        public string m_sSixthOutliers;

        public string SixthOutliers
        {
            get
            {
                // Used during de-serilization when variables are treated as string types ("FirstIndependentVarible":"[VAR3]")
                // rather than array types ("FirstIndependentVarible":["VAR3","VAR1","VAR5",]).  Serialization is then done only
                // if an array is passed.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return (string.Format("\"{0}\"", MacroValue(OutliersDisplay6)));
                }
                else
                {
                    return (m_sSixthOutliers);
                }
            }

            set
            {
                m_sSixthOutliers = value;
                m_list_OutliersVariable6 = null;
            }
        }

        [XmlIgnore]
        public TextDisplay OutliersDisplay6
        {
            get
            {
                if (m_OutliersDisplay6 == null && OutliersVariable6List != null)
                {
                    m_OutliersDisplay6 = InputDescriptor.TextDisplayForVariables(OutliersVariable6List);
                }

                return (m_OutliersDisplay6);

            }
        }

        #endregion

        #region Lists of Variables and Text Lables -- Outliers7

        /// <summary>
        /// Slot 7 follows the same string, array and display scheme, using SeventhOutliers and
        /// OutliersVariable7List.
        /// </summary>
        private TextDisplay m_OutliersDisplay7 = new TextDisplay();

        public bool ShouldSerializeOutliersVariable7List()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }

        public string[] OutliersVariable7List
        {
            get
            {
                if (m_list_OutliersVariable7 == null && m_sSeventhOutliers != null)
                {
                    m_list_OutliersVariable7 = InputDescriptor.VariablesStringToArray(m_sSeventhOutliers);
                    m_sSeventhOutliers = null;
                }

                return (m_list_OutliersVariable7);
            }

            set
            {
                m_OutliersDisplay7 = null;
                m_sSeventhOutliers = null;
                m_list_OutliersVariable7 = value;

                OnPropertyChanged("Outlier7Visibility");
                OnPropertyChanged("OutliersDisplay7");
            }
        }

        private string[] m_list_OutliersVariable7;

        public string m_sSeventhOutliers;

        public string SeventhOutliers
        {
            get
            {
                // Used during de-serilization when variables are treated as string types ("FirstIndependentVarible":"[VAR3]")
                // rather than array types ("FirstIndependentVarible":["VAR3","VAR1","VAR5",]).  Serialization is then done only
                // if an array is passed.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return (string.Format("\"{0}\"", MacroValue(OutliersDisplay7)));
                }
                else
                {
                    return (m_sSeventhOutliers);
                }
            }

            set
            {
                m_sSeventhOutliers = value;
                m_list_OutliersVariable7 = null;
            }
        }

        [XmlIgnore]
        public TextDisplay OutliersDisplay7
        {
            get
            {
                if (m_OutliersDisplay7 == null && OutliersVariable7List != null)
                {
                    m_OutliersDisplay7 = InputDescriptor.TextDisplayForVariables(OutliersVariable7List);
                }

                return (m_OutliersDisplay7);

            }
        }

        #endregion

        #region Lists of Variables and Text Lables -- Outliers8

        /// <summary>
        /// Slot 8 follows the same string, array and display scheme, using EighthOutliers and
        /// OutliersVariable8List.
        /// </summary>
        private TextDisplay m_OutliersDisplay8 = new TextDisplay();

        public bool ShouldSerializeOutliersVariable8List()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }

        public string[] OutliersVariable8List
        {
            get
            {
                if (m_list_OutliersVariable8 == null && m_sEighthOutliers != null)
                {
                    m_list_OutliersVariable8 = InputDescriptor.VariablesStringToArray(m_sEighthOutliers);
                    m_sEighthOutliers = null;
                }

                return (m_list_OutliersVariable8);
            }

            set
            {
                m_OutliersDisplay8 = null;
                m_sEighthOutliers = null;
                // After assigning, the slot's visibility reads Visible for any non-null array,
                // even an empty one, because only null hides it.
                m_list_OutliersVariable8 = value;

                OnPropertyChanged("Outlier8Visibility");
                OnPropertyChanged("OutliersDisplay8");
            }
        }

        private string[] m_list_OutliersVariable8;

        public string m_sEighthOutliers;

        public string EighthOutliers
        {
            get
            {
                // Used during de-serilization when variables are treated as string types ("FirstIndependentVarible":"[VAR3]")
                // rather than array types ("FirstIndependentVarible":["VAR3","VAR1","VAR5",]).  Serialization is then done only
                // if an array is passed.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return (string.Format("\"{0}\"", MacroValue(OutliersDisplay8)));
                }
                else
                {
                    return (m_sEighthOutliers);
                }
            }

            set
            {
                m_sEighthOutliers = value;
                m_list_OutliersVariable8 = null;
            }
        }

        [XmlIgnore]
        public TextDisplay OutliersDisplay8
        {
            get
            {
                if (m_OutliersDisplay8 == null && OutliersVariable8List != null)
                {
                    m_OutliersDisplay8 = InputDescriptor.TextDisplayForVariables(OutliersVariable8List);
                }

                return (m_OutliersDisplay8);

            }
        }

        #endregion


        #region Min and Max Values for Upper Limit and Lower Limit Array

        /// <summary>
        /// Per-slot lower values, numbered to match the outlier slots. These have no XmlIgnore, so
        /// they are serialized, and they default to 0 when no stored value is loaded. The setters
        /// store any double without range checks.
        /// </summary>
        private double m_dMin1NumUpDown;
        public double Min1NumUpDown
        {
            get { return m_dMin1NumUpDown; }
            set
            {
                m_dMin1NumUpDown = value;
                OnPropertyChanged("Min1NumUpDown");
            }
        }

        private double m_dMin2NumUpDown;
        public double Min2NumUpDown
        {
            get { return m_dMin2NumUpDown; }
            set
            {
                m_dMin2NumUpDown = value;
                OnPropertyChanged("Min2NumUpDown");
            }
        }

        private double m_dMin3NumUpDown;
        public double Min3NumUpDown
        {
            get { return m_dMin3NumUpDown; }
            set
            {
                m_dMin3NumUpDown = value;
                OnPropertyChanged("Min3NumUpDown");
            }
        }

        private double m_dMin4NumUpDown;
        public double Min4NumUpDown
        {
            get { return m_dMin4NumUpDown; }
            set
            {
                m_dMin4NumUpDown = value;
                OnPropertyChanged("Min4NumUpDown");
            }
        }

        private double m_dMin5NumUpDown;
        public double Min5NumUpDown
        {
            get { return m_dMin5NumUpDown; }
            set
            {
                m_dMin5NumUpDown = value;
                OnPropertyChanged("Min5NumUpDown");
            }
        }

        private double m_dMin6NumUpDown;
        public double Min6NumUpDown
        {
            get { return m_dMin6NumUpDown; }
            set
            {
                m_dMin6NumUpDown = value;
                OnPropertyChanged("Min6NumUpDown");
            }
        }

        private double m_dMin7NumUpDown;
        public double Min7NumUpDown
        {
            get { return m_dMin7NumUpDown; }
            set
            {
                m_dMin7NumUpDown = value;
                OnPropertyChanged("Min7NumUpDown");
            }
        }

        private double m_dMin8NumUpDown;
        public double Min8NumUpDown
        {
            get { return m_dMin8NumUpDown; }
            set
            {
                m_dMin8NumUpDown = value;
                OnPropertyChanged("Min8NumUpDown");
            }
        }


        /// <summary>
        /// Per-slot upper values, paired by number with the Min properties above; nothing here
        /// enforces Min not exceeding Max.
        /// </summary>
        private double m_dMax1NumUpDown;
        public double Max1NumUpDown
        {
            get { return m_dMax1NumUpDown; }
            set
            {
                m_dMax1NumUpDown = value;
                OnPropertyChanged("Max1NumUpDown");
            }
        }

        private double m_dMax2NumUpDown;
        public double Max2NumUpDown
        {
            get { return m_dMax2NumUpDown; }
            set
            {
                m_dMax2NumUpDown = value;
                OnPropertyChanged("Max2NumUpDown");
            }
        }

        private double m_dMax3NumUpDown;
        public double Max3NumUpDown
        {
            get { return m_dMax3NumUpDown; }
            set
            {
                m_dMax3NumUpDown = value;
                OnPropertyChanged("Max3NumUpDown");
            }
        }

        private double m_dMax4NumUpDown;
        public double Max4NumUpDown
        {
            get { return m_dMax4NumUpDown; }
            set
            {
                m_dMax4NumUpDown = value;
                OnPropertyChanged("Max4NumUpDown");
            }
        }

        private double m_dMax5NumUpDown;
        public double Max5NumUpDown
        {
            get { return m_dMax5NumUpDown; }
            set
            {
                m_dMax5NumUpDown = value;
                OnPropertyChanged("Max5NumUpDown");
            }
        }

        private double m_dMax6NumUpDown;
        public double Max6NumUpDown
        {
            get { return m_dMax6NumUpDown; }
            set
            {
                m_dMax6NumUpDown = value;
                OnPropertyChanged("Max6NumUpDown");
            }
        }

        private double m_dMax7NumUpDown;
        public double Max7NumUpDown
        {
            get { return m_dMax7NumUpDown; }
            set
            {
                m_dMax7NumUpDown = value;
                OnPropertyChanged("Max7NumUpDown");
            }
        }

        private double m_dMax8NumUpDown;
        public double Max8NumUpDown
        {
            get { return m_dMax8NumUpDown; }
            set
            {
                m_dMax8NumUpDown = value;
                OnPropertyChanged("Max8NumUpDown");
            }
        }


        /// <summary>
        /// The upper bound offered by the numeric controls. It is XmlIgnore, so every instance
        /// starts with the 1e19 field default rather than a saved value.
        /// </summary>
        [XmlIgnore]
        public double OutLierMaxNumUpDown
        {
            get { return m_dOutLierMaxNumUpDown; }
            set
            {
                m_dOutLierMaxNumUpDown = value;
                OnPropertyChanged("OutLierMaxNumUpDown");
            }
        }
        private double m_dOutLierMaxNumUpDown = 1e19;

        /// <summary>
        /// The matching lower bound, also not serialized, which starts at -1e18 on every new
        /// instance.
        /// </summary>
        [XmlIgnore]
        public double OutLierMinNumUpDown
        {
            get { return m_dOutLierMinNumUpDown; }
            set
            {
                m_dOutLierMinNumUpDown = value;
                OnPropertyChanged("OutLierMinNumUpDown");
            }
        }
        private double m_dOutLierMinNumUpDown = -1e18;

        #endregion

        #region Visibility

        /// <summary>
        /// Visible when slot 1 has an array and Hidden otherwise. Hidden keeps the element's layout
        /// space in WPF, so the dialog layout does not shift as slots fill.
        /// </summary>
        [XmlIgnore]
        public Visibility Outlier1Visibility
        {
            get
            {
                // Reading the list can parse a pending FirstOutliers string, so the first
                // visibility check also fills the array cache.
                if (OutliersVariable1List != null)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
            // Assigning only raises a notification; the getter always recomputes from the list.
            set
            {
                OnPropertyChanged("Outlier1Visibility");
            }
        }

        /// <summary>
        /// Slots 2 through 8 repeat this rule against their own lists, and each list setter
        /// announces its matching visibility name.
        /// </summary>
        [XmlIgnore]
        public Visibility Outlier2Visibility
        {
            get
            {
                if (OutliersVariable2List != null)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }

            set
            {
                OnPropertyChanged("Outlier2Visibility");
            }
        }


        [XmlIgnore]
        public Visibility Outlier3Visibility
        {
            get
            {
                if (OutliersVariable3List != null)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }

            set
            {
                OnPropertyChanged("Outlier3Visibility");
            }
        }


        [XmlIgnore]
        public Visibility Outlier4Visibility
        {
            get
            {
                if (OutliersVariable4List != null)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }

            set
            {
                OnPropertyChanged("Outlier4Visibility");
            }
        }


        [XmlIgnore]
        public Visibility Outlier5Visibility
        {
            get
            {
                if (OutliersVariable5List != null)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }

            set
            {
                OnPropertyChanged("Outlier5Visibility");
            }
        }


        [XmlIgnore]
        public Visibility Outlier6Visibility
        {
            get
            {
                if (OutliersVariable6List != null)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }

            set
            {
                OnPropertyChanged("Outlier6Visibility");
            }
        }


        [XmlIgnore]
        public Visibility Outlier7Visibility
        {
            get
            {
                if (OutliersVariable7List != null)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }

            set
            {
                OnPropertyChanged("Outlier7Visibility");
            }
        }


        [XmlIgnore]
        public Visibility Outlier8Visibility
        {
            get
            {
                if (OutliersVariable8List != null)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }

            set
            {
                OnPropertyChanged("Outlier8Visibility");
            }
        }

        /// <summary>
        /// Always Hidden for this plot, and the setter only notifies; the property exists for views
        /// bound to it.
        /// </summary>
        [XmlIgnore]
        public Visibility YCategoriesVisibility
        {
            get { return Visibility.Hidden; }

            set
            {
                OnPropertyChanged("YCategoriesVisibility");
            }
        }

        /// <summary>
        /// Always Collapsed, so unlike Hidden the element takes no layout space; the setter only
        /// raises a notification.
        /// </summary>
        [XmlIgnore]
        public Visibility ZCoordinateItemVisibility
        {
            get
            {
                return Visibility.Collapsed;
            }

            set
            {
                OnPropertyChanged("ZCoordinateItemVisibility");
            }
        }

        /// <summary>
        /// Same fixed Collapsed value as the Z item.
        /// </summary>
        [XmlIgnore]
        public Visibility VCoordinateItemVisibility
        {
            get
            {
                return Visibility.Collapsed;
            }

            set
            {
                OnPropertyChanged("VCoordinateItemVisibility");
            }
        }

        #endregion

        /// <summary>
        /// Always false for this plot type; assigning any value only raises a change notification.
        /// </summary>
        [XmlIgnore]
        public bool FittedFunctionOptions2Enabled
        {
            get
            {
                return false;
            }
  
            set
            {
                OnPropertyChanged("FittedFunctionOptions2Enabled");
            }
            
        }


    }
}
