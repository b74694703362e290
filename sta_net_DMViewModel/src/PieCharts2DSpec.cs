/*
 * Holds the settings of a pie chart dialog and raises a property-change notification on each
 * change, so that bound controls and macro generation stay in step. Several groups of boolean
 * properties act as radio groups: setting one member to true clears the others through their own
 * setters, and then notifies every member and any visibility or enabled state that depends on
 * them. Index properties convert the stored enum values to and from radio-group positions, and
 * throw on values they do not map. The dialog commands forward to an IPieCharts2DModel taken from
 * the parameters object, so WireCommands must run before any command exists or can reach that
 * model. When the macro-recording flag is set, some getters wrap their text in quotes, and the
 * multiple-subset placeholder is not shown.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using AlreRen.STATISTICA.NET.Include.Command;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel
{
	/// <summary>
	/// Class containing all the properties which can be set in the PieCharts2D dialog.
	/// Object of this class plays the role of 'Model' in MVVM design pattern. It was also
	/// marshalled as input parameters, and returned as Output from Interop layer
	/// </summary>
	public class PieCharts2DSpec : GraphsCommonSpecifications
	{
        /// <summary>
        /// Defaults give a 3D, elliptical pie with integer intervals, unsorted order, automatic
        /// intervals and the legend at the bottom. Each flag pair or group starts with exactly one
        /// member set to true.
        /// </summary>
        private bool m_bType3D = true;
        private bool m_bType2D = false;
        private bool m_bShapeEllipse = true;
        private bool m_bShapeCircle = false;
        private bool m_bExplodedSlice = false;
        /// <summary>
        /// Slice number used when ExplodedSlice is on. It is stored as given, with no range check
        /// here.
        /// </summary>
        private int m_iExplodeSliceNumUpDown = 1;
        private bool m_bIntervalsIntegerMode = true;
        private bool m_bIntervalsUniqueValues = false;
        private bool m_bIntervalsCategories = false;
        private bool m_bIntervalsCodes = false;
        /// <summary>
        /// Written by the CodesButtonEnabled setter. The getter of that property derives its result
        /// from IntervalsCodes and does not read this field.
        /// </summary>
        private bool m_bCodesButtonEnabled=false;
        private bool m_bIntervalsBoundaries = false;
        private bool m_bQuickUnsorted = true;
        private bool m_bQuickAsc = false;
        private bool m_bQuickDesc = false;
        /// <summary>
        /// Default count of categories, 10, used by the categories interval mode.
        /// </summary>
        private int m_iCategoriesNumUpDown = 10;
        private bool m_bIntervalAuto = true;
        private bool m_bIntervalsSubsets = false;
        /// <summary>
        /// Created lazily by the MultipleSubsets getter, so it can stay null while a macro is being
        /// recorded.
        /// </summary>
        private MultipleSubsetCondition m_MultipleSubsetCondition = null;
        private TypeOfPiePlot m_iGraphType = TypeOfPiePlot.TypePiePlot_Pie;
        private PiePlotMode m_iGraphTypes2 = PiePlotMode.TypePiePlotMode_FrequencyIntervals;
        private PieLegendStyle m_iPieLegend = PieLegendStyle.LegendAtTheBottom;
        /// <summary>
        /// Receives values assigned to AdvBoundaryDisplay. Reads of that property come from
        /// m_AdvPreviousBoundaryDisplay instead.
        /// </summary>
        private TextDisplay m_AdvBoundaryDisplay = new TextDisplay();
        private TextDisplay m_AdvPreviousBoundaryDisplay = new TextDisplay();
        private bool m_bSpecifyBoundaryRange = false;
        private bool m_bEnterUpperBoundary = true;
        private double m_dBoundaryMin;
        private double m_dBoundaryMax;
        /// <summary>
        /// The boundary step starts at 1, while the minimum and maximum start at 0.
        /// </summary>
        private double m_dBoundaryInterval= 1;
        /// <summary>
        /// Holds the unquoted boundary list. BoundaryText adds quotes only when it is read during
        /// macro recording.
        /// </summary>
        string m_sBoundaryText;
        private TypeBoundaryDef m_BoundariesDefintion = TypeBoundaryDef.TypeDef_BoundariesIntervals;
        /// <summary>
        /// Cache for FirstIntervalVariableDisplay. It is rebuilt from FirstVariableString on the
        /// next read after ResetIntervalesDisplayOnVariableSelection sets it to null.
        /// </summary>
        protected TextDisplay m_FirstIntervalVariableDisplay;

		/// <summary>
		/// Calls the base wiring first, then stores the parameters object and builds each
		/// RelayCommand. The lambdas call handlers that read CommandsInterface at execution time,
		/// so a model attached later is still found. Before this method runs, every command
		/// property is null.
		/// </summary>
		public override void WireCommands(object pMainParametersObject)
		{
			base.WireCommands(pMainParametersObject);
			WireGraphsCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;
            SelectFirstVariableCodeCommand = new RelayCommand((val) => FirstVariabletCodesSelection(val));
            SelectMultipleSubsetCommand = new RelayCommand((val) => MultipleSubsetSelection(val));
            SelectBoundaryCommand = new RelayCommand((val) => HistogramBoundarySelection(val));
            BoundaryOKCommand = new RelayCommand((val) => HistogramBoundaryOK(val));
            SelectCaseLabelsVariableCommand = new RelayCommand((val) => CaseLabelsVariableSelection(val));
		}
        /// <summary>
        /// Resolves the model only when ParametersObject is a GraphsViewModelMainBase with a
        /// non-null ModelInterface. The "as" cast yields null when that model does not implement
        /// IPieCharts2DModel, so callers must handle null.
        /// </summary>
        private IPieCharts2DModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase graphsmodel = ParametersObject as GraphsViewModelMainBase;
                    if (graphsmodel.ModelInterface != null)
                    {
                        return graphsmodel.ModelInterface as IPieCharts2DModel;
                    }
                    //should not happen
                }
                return null;
            }
        }

        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
        /// <summary>
        /// Like each command handler in this class, this does nothing when no model is resolved. It
        /// passes the command argument on together with event args that carry the parameters
        /// object.
        /// </summary>
        public void CaseLabelsVariableSelection(Object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val,new ViewModelEventArgs(ParametersObject));
            }
        }
        //Multiple Subset
        [XmlIgnore]
        public RelayCommand SelectMultipleSubsetCommand { get; private set; }
        public void MultipleSubsetSelection(Object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val,new ViewModelEventArgs(ParametersObject));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectFirstVariableCodeCommand { get; private set; }
        public void FirstVariabletCodesSelection(Object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__SelectFirstVariableCode(val,new ViewModelEventArgs(ParametersObject));
            }
        }
        /// <summary>
        /// During macro recording this returns the macro value of FirstVariableDisplay wrapped in
        /// double quotes. Otherwise it returns the inherited m_VariablesStringForMacro unchanged.
        /// </summary>
        protected override string VariablesInternalUse
		{
			get
			{
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return "\"" + MacroValue(FirstVariableDisplay) + "\"";
                }
                else
                    return m_VariablesStringForMacro;
            }
		}
        /// <summary>
        /// Type2D and Type3D form a two-member radio pair. Setting one to true sets the other to
        /// false through its setter, and that inner call stops there because its value is false.
        /// Setting one to false leaves the other unchanged, so both can end up false.
        /// </summary>
        public bool Type2D
        {
            get
            {
                return m_bType2D;
            }
            set
            {
                if (value)
                    Type3D = false;
                m_bType2D = value;
                OnPropertyChanged("Type2D");
                OnPropertyChanged("Type3D");
            }
        }
        public bool Type3D
        {
            get
            {
                return m_bType3D;
            }
            set
            {
                if (value)
                    Type2D = false;
                m_bType3D = value;
                OnPropertyChanged("Type3D");
                OnPropertyChanged("Type2D");
            }
        }
        /// <summary>
        /// ShapeEllipse and ShapeCircle follow the same pair rule as Type2D and Type3D. Only an
        /// assignment of true clears the partner.
        /// </summary>
        public bool ShapeEllipse
        {
            get
            {
                return m_bShapeEllipse;
            }
            set
            {
                if (value)
                    ShapeCircle = false;
                m_bShapeEllipse = value;
                OnPropertyChanged("ShapeEllipse");
                OnPropertyChanged("ShapeCircle");
            }
        }
        public bool ShapeCircle
        {
            get
            {
                return m_bShapeCircle;
            }
            set
            {
                if (value)
                    ShapeEllipse = false;
                m_bShapeCircle = value;
                OnPropertyChanged("ShapeCircle");
                OnPropertyChanged("ShapeEllipse");
            }
        }
        public bool ExplodedSlice
        {
            get
            {
                return m_bExplodedSlice;
            }
            set
            {
                m_bExplodedSlice = value;
                OnPropertyChanged("ExplodedSlice");
            }
        }
        public int ExplodeSliceNumUpDown
        {
            get
            {
                return m_iExplodeSliceNumUpDown;
            }
            set
            {
                m_iExplodeSliceNumUpDown = value;
                OnPropertyChanged("ExplodeSliceNumUpDown");
            }
        }
        public TypeOfPiePlot GraphType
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
        /// Maps the plot type to its radio position: Pie is 0 and FunctionalPie is 1. The value is
        /// derived, so it is excluded from XML, and any other enum value throws in the getter.
        /// </summary>
        [XmlIgnore]
        public int GraphTypesIndex
        {
            get
            {
                switch (GraphType)
                {
                    case TypeOfPiePlot.TypePiePlot_Pie:
                        return 0;
                    case TypeOfPiePlot.TypePiePlot_FunctionalPie:
                        return 1;
                    default:
                        throw new Exception();
                }
            }
            // Besides changing GraphType, this raises the enabled states that depend on it. For
            // example, choosing 1 makes FrequencyIntervalsEnabled false and PieLabelsEnabled true.
            // Assigning GraphType directly notifies only GraphType.
            set
            {
                switch (value)
                {
                    case 0://TypeOfPiePlot.TypePiePlot_Pie:
                        GraphType = TypeOfPiePlot.TypePiePlot_Pie;
                        break;
                    case 1://TypeOfPiePlot.TypePiePlot_FunctionalPie:
                        GraphType = TypeOfPiePlot.TypePiePlot_FunctionalPie;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("GraphTypesIndex");//update VisualBasic and macro
                OnPropertyChanged("FrequencyIntervalsEnabled");
                OnPropertyChanged("BoundariesCodesEnabled");
                OnPropertyChanged("PieLabelsEnabled");
                OnPropertyChanged("DisplayOptionsEnabled");
            }

        }
        public PiePlotMode GraphTypes2
        {
            get
            {
                return m_iGraphTypes2;
            }
            set
            {
                m_iGraphTypes2 = value;
                OnPropertyChanged("GraphTypes2");
            }
        }
        /// <summary>
        /// Frequency intervals map to 0 and categories map to 1. Any other index or enum value
        /// throws.
        /// </summary>
        [XmlIgnore]
        public int GraphTypes2Index
        {
            get
            {
                switch (GraphTypes2)
                {
                    case PiePlotMode.TypePiePlotMode_FrequencyIntervals:
                        return 0;
                    case PiePlotMode.TypePiePlotMode_Categories:
                        return 1;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0://TypePiePlotMode_FrequencyIntervals:
                        GraphTypes2 = PiePlotMode.TypePiePlotMode_FrequencyIntervals;
                        break;
                    case 1://TypePiePlotMode_Categories:
                        GraphTypes2 = PiePlotMode.TypePiePlotMode_Categories;
                        break;
                    default:
                        throw new Exception();
                }
                //GraphTypesIndex still maintains the old index
                OnPropertyChanged("GraphTypesIndex");
            }
        }
        /// <summary>
        /// Stored as an enum for serialization. PieLegendIndex exposes it as a radio-group
        /// position.
        /// </summary>
        public PieLegendStyle PieLegend
        {
            get
            {
                return m_iPieLegend;
            }
            set
            {
                m_iPieLegend = value;
                OnPropertyChanged("PieLegend");
            }
        }
        //telling us which item is flagged in  the PieLegend radio group.
        //useful basically for macros generation and for reloading specifications.
        [XmlIgnore]
        public int PieLegendIndex
        {
            get
            {
                switch (PieLegend)
                {
                    case PieLegendStyle.LegendOff:
                        return 0;
                    case PieLegendStyle.Legend:
                        return 1;
                    case PieLegendStyle.LegendAtTheSide:
                        return 2;
                    case PieLegendStyle.LegendAtTheBottom:
                        return 3;
                    case PieLegendStyle.LegendInFirstSlice:
                        return 4;
                    case PieLegendStyle.LegendAtTheCenter:
                        return 5;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0://LegendOff:
                        PieLegend = PieLegendStyle.LegendOff;
                        break;
                    case 1://Legend:
                        PieLegend = PieLegendStyle.Legend;
                        break;
                    case 2://LegendAtTheSide:
                        PieLegend = PieLegendStyle.LegendAtTheSide;
                        break;
                    case 3://LegendAtTheBottom:
                        PieLegend = PieLegendStyle.LegendAtTheBottom;
                        break;
                    case 4://LegendInFirstSlice:
                        PieLegend = PieLegendStyle.LegendInFirstSlice;
                        break;
                    case 5://LegendAtTheCenter:
                        PieLegend = PieLegendStyle.LegendAtTheCenter;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("PieLegend");
            }
        }
        /// <summary>
        /// Derived from GraphTypesIndex, so it throws in the same cases that getter does. The
        /// setter ignores its value and only re-raises the notification, so bound controls can
        /// refresh the state.
        /// </summary>
        [XmlIgnore]
        public bool FrequencyIntervalsEnabled //read only
        {
            get
            {
                if (GraphTypesIndex == 1)//Functional pie 
                {
                    return false;
                }
                return true;
            }
            set
            {
                OnPropertyChanged("FrequencyIntervalsEnabled");
            }


        }
        /// <summary>
        /// The inverse of FrequencyIntervalsEnabled: pie labels are enabled only for the functional
        /// pie.
        /// </summary>
        [XmlIgnore]
        public bool PieLabelsEnabled//read only
        {
            get
            {
                if (GraphTypesIndex == 1)//Functional Pie
                {
                    return true;
                }
                return false;
            }
            set
            {
                OnPropertyChanged("PieLabelsEnabled");
            }
        }
        //for visual basic
        [XmlIgnore]
        public bool UniqueValuesEnabled
        {
            get
            {
                if (IntervalsUniqueValues)
                {
                    return true;
                }
                return false;
            }
            set
            {
                OnPropertyChanged("UniqueValuesEnabled");
            }
        }
        /// <summary>
        /// True only when a first variable has been chosen (FirstVariableString not null) and the
        /// plot is not the functional pie.
        /// </summary>
        [XmlIgnore]
        public bool BoundariesCodesEnabled//read only
        {
            get
            {
                if (FirstVariableString != null && GraphTypesIndex != 1)
                {
                    return true;
                }
                return false;
            }
            set
            {
                OnPropertyChanged("BoundariesCodesEnabled");
            }
        }
        [XmlIgnore]
        public bool CodesButtonEnabled//read only
        {
            get
            {
                if (IntervalsCodes)
                {
                    return true;
                }
                return false;
            }
            set
            {
                m_bCodesButtonEnabled = value;
                OnPropertyChanged("CodesButtonEnabled");
            }
        }
        //intervals - Automatic
        public bool IntervalAuto
        {
            get
            {
                return m_bIntervalAuto;
            }
            set
            {
                m_bIntervalAuto = value;
                OnPropertyChanged("IntervalAuto");
            }
        }
        /// <summary>
        /// radio button 'integer'
        /// </summary>
        public bool IntervalsIntegerMode
        {
            get
            {
                return m_bIntervalsIntegerMode;
            }
            set
            {
                if (value)
                {//reset all others if this is set to true
                    IntervalsUniqueValues = false;
                    IntervalsBoundaries = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsSubsets = false;
                }
                m_bIntervalsIntegerMode = value;
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsBoundaries");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
                //modify hidden edit boxes
                OnPropertyChanged("IntervalsCodesVisibility");
                OnPropertyChanged("IntervalsBoundariesVisibility");
                OnPropertyChanged("IntervalsSubsetVisibility");
            }
        }

        /// <summary>
        /// Also raises UniqueValuesEnabled, which is derived from this flag.
        /// </summary>
        public bool IntervalsUniqueValues
        {
            get
            {
                return m_bIntervalsUniqueValues;
            }
            set
            {
                if (value)
                {//reset all others if this is set to true
                    IntervalsIntegerMode = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsSubsets = false;
                    IntervalsBoundaries = false;
                }
                m_bIntervalsUniqueValues = value;
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsBoundaries");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
                //modify hidden edit boxes
                OnPropertyChanged("UniqueValuesEnabled");
                OnPropertyChanged("IntervalsCodesVisibility");
                OnPropertyChanged("IntervalsBoundariesVisibility");
                OnPropertyChanged("IntervalsSubsetVisibility");

            }
        }
        public bool IntervalsCategories
        {
            get
            {
                return m_bIntervalsCategories;
            }
            set
            {
                if (value)
                {//reset all others if this is set to true
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCodes = false;
                    IntervalsSubsets = false;
                    IntervalsBoundaries = false;
                }
                m_bIntervalsCategories = value;
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsBoundaries");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
                //modify hidden edit boxes
                OnPropertyChanged("IntervalsCodesVisibility");
                OnPropertyChanged("IntervalsBoundariesVisibility");
                OnPropertyChanged("IntervalsSubsetVisibility");

            }
        }
        /// <summary>
        /// Also raises CodesButtonEnabled, whose getter follows this flag.
        /// </summary>
        public bool IntervalsCodes
        {
            get
            {
                return m_bIntervalsCodes;
            }
            set
            {
                if (value)
                {//reset all others if this is set to true
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsSubsets = false;
                    IntervalsBoundaries = false;
                }
                m_bIntervalsCodes = value;
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsBoundaries");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsSubsets");
                //modify hidden edit boxes
                OnPropertyChanged("IntervalsCodesVisibility");
                OnPropertyChanged("IntervalsBoundariesVisibility");
                OnPropertyChanged("CodesButtonEnabled");
                OnPropertyChanged("IntervalsSubsetVisibility");
            }
        }

        /// <summary>
        /// Multiple subsets
        /// </summary>
        public bool IntervalsSubsets
        {
            get
            {
                return m_bIntervalsSubsets;
            }
            set
            {
                if (value)
                {//reset all others if this is set to true
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsBoundaries = false;
                }
                m_bIntervalsSubsets = value;
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("IntervalsBoundaries");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                //modify hidden edit boxes
                OnPropertyChanged("IntervalsSubsetVisibility");
                OnPropertyChanged("IntervalsCodesVisibility");
                OnPropertyChanged("IntervalsBoundariesVisibility");
                //modify first variable,as it can be overriden by Multiple subset
                OnPropertyChanged("FirstVariableDisplay");
                OnPropertyChanged("FirstIntervalVariableDisplay");
            }
        }
        public bool IntervalsBoundaries
        {
            get
            {
                return m_bIntervalsBoundaries;
            }
            set
            {
                if (value)
                {//reset all others if this is set to true
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsSubsets = false;
                }
                m_bIntervalsBoundaries = value;
                OnPropertyChanged("IntervalsBoundaries");
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                //modify hidden edit boxes
                OnPropertyChanged("IntervalsBoundariesVisibility");
                OnPropertyChanged("IntervalsCodesVisibility");
                OnPropertyChanged("IntervalsSubsetVisibility");

            }

        }
        /// <summary>
        /// Unsorted, ascending and descending form a three-way radio group. Setting one to true
        /// clears the other two through their setters.
        /// </summary>
        public bool QuickUnsorted
        {
            get
            {
                return m_bQuickUnsorted;
            }
            set
            {
                if (value)
                //reset all others if this is set to true
                {
                    QuickAsc = false;
                    QuickDesc = false;
                }
                m_bQuickUnsorted = value;
                OnPropertyChanged("HistUnsorted");
                OnPropertyChanged("HistDesc");
                OnPropertyChanged("HistAsc");
            }
        }
        public bool QuickAsc
        {
            get
            {
                return m_bQuickAsc;
            }
            set
            {
                if (value)//reset all others if this is set to true
                {
                    QuickUnsorted = false;
                    QuickDesc = false;
                }
                m_bQuickAsc = value;
                OnPropertyChanged("QuickUnsorted");
                OnPropertyChanged("QuickAsc");
                OnPropertyChanged("QuickDesc");
            }
        }
        public bool QuickDesc
        {
            get
            {
                return m_bQuickDesc;
            }
            set
            {
                if (value)//reset all others if this is set to true
                {
                    QuickUnsorted = false;
                    QuickAsc = false;
                }
                m_bQuickDesc = value;
                OnPropertyChanged("QuickDesc");
                OnPropertyChanged("QuickUnsorted");
                OnPropertyChanged("QuickAsc");
            }
        }
        /// <summary>
        /// Stored as given, with no range check here.
        /// </summary>
        public int CategoriesNumUpDown
        {
            get
            {
                return m_iCategoriesNumUpDown;
            }
            set
            {
                m_iCategoriesNumUpDown = value;
                OnPropertyChanged("CategoriesNumUpDown");
            }

        }
        /// <summary>
        /// The getter creates the condition on demand unless a macro is being recorded, in which
        /// case it may return null. On each read it pushes the current ParametersObject into the
        /// condition, so the condition follows the owner even after deserialization replaces it
        /// through the setter.
        /// </summary>
        public MultipleSubsetCondition MultipleSubsets
        {
            set
            {
                //workaround for Serialization 
                m_MultipleSubsetCondition = value;
            }
            get
            {
                //This is_MultipleSubsetCondition tell if we have a 'Macro recording'
                // in that case we do not need a Multidimensional condition.
                if (null == m_MultipleSubsetCondition && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    m_MultipleSubsetCondition = new MultipleSubsetCondition();
                }
                if (null != m_MultipleSubsetCondition)
                {
                    m_MultipleSubsetCondition.ParametersObject = ParametersObject;
                }
                return m_MultipleSubsetCondition;
            }
        }
        /// <summary>
        /// Call the DefaultResource ToString for MultipleSubsetCondition if IntervalsSubsets, or when no macro is being recorded - for Graphs only
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeMultipleSubsets()
        {
            return (IntervalsSubsets && (MultipleSubsets.TextFileString != "")) || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
////////////////////////////
        [XmlIgnore]
        public TextDisplay AdvBoundaryDisplay
        {
            get
            {
                return AdvPreviousBoundaryDisplay;
            }
            set
            {
                m_AdvBoundaryDisplay = value;
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }
        /// <summary>
        /// This is the signal variable being operated upon by the advanced pannel
        /// </summary>
        [XmlIgnore]
        public TextDisplay AdvPreviousBoundaryDisplay
        {
            get
            {
                return m_AdvPreviousBoundaryDisplay;
            }
            set
            {
                m_AdvPreviousBoundaryDisplay = value;
                OnPropertyChanged("AdvPreviousBoundaryDisplay");	//this is internal use, so care for the default macro serialization
                OnPropertyChanged("AdvBoundaryDisplay");
            }
        }
        ////////////////////////////////////
        //Commands
        ////////////////////////////////////
        [XmlIgnore]
        public RelayCommand BoundaryOKCommand { get; private set; }
        /// <summary>
        /// Forwards the OK action of the boundary dialog to the model, doing nothing when no model
        /// is resolved.
        /// </summary>
        public void HistogramBoundaryOK(Object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_HistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        [XmlIgnore]
        public RelayCommand SelectBoundaryCommand { get; private set; }
        /// <summary>
        /// Asks the model to open the boundary dialog, doing nothing when no model is resolved.
        /// </summary>
        public void HistogramBoundarySelection(Object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_GetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        //should there be user defined boundaries
        public bool SpecifyBoundaryRange
        {
            get
            {
                return m_bSpecifyBoundaryRange;
            }
            set
            {
                if (value)
                {
                    m_bEnterUpperBoundary = false;
                }
                m_bSpecifyBoundaryRange = value;
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");	//for MacroManager
                OnPropertyChanged("EnableEnterUpperBoundary");
            }
        }
        /// <summary>
        /// should there be one boundary defined
        /// </summary>
        public bool EnterUpperBoundary
        {
            get
            {
                return m_bEnterUpperBoundary;
            }
            set
            {
                if (value)
                {
                    m_bSpecifyBoundaryRange = false;
                }
                m_bEnterUpperBoundary = value;
                OnPropertyChanged("EnterUpperBoundary");
                OnPropertyChanged("SpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
                OnPropertyChanged("EnableSpecifyBoundaryRange");
            }
        }
        //Minimum boundary
        public double BoundaryMin
        {
            get
            {
                return m_dBoundaryMin;
            }
            set
            {
                m_dBoundaryMin = value;
                OnPropertyChanged("BoundaryMin");
            }
        }
        //Boundary Interval
        public double BoundaryInterval
        {
            get
            {
                return m_dBoundaryInterval;
            }
            set
            {
                m_dBoundaryInterval = value;
                OnPropertyChanged("BoundaryInterval");
            }
        }
        //Maximum boundary
        public double BoundaryMax
        {
            get
            {
                return m_dBoundaryMax;
            }
            set
            {
                m_dBoundaryMax = value;
                OnPropertyChanged("BoundaryMax");

            }
        }
        /// <summary>
        /// The list of boundaries
        /// </summary>
        public string BoundaryText
        {
            // During macro recording the list is returned wrapped in double quotes. For example, a
            // stored 1;2;3 reads as "1;2;3" with the quotes. A null list reads as two quote
            // characters, because string concatenation treats null as empty.
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return "\"" + m_sBoundaryText + "\"";
                }
                else
                    return m_sBoundaryText;
            }
            // When a range is being specified, the new list also becomes the text of
            // AdvPreviousBoundaryDisplay. That setter in turn notifies both advanced boundary
            // display properties.
            set
            {
                m_sBoundaryText = value;
                if (SpecifyBoundaryRange)
                {
                    AdvPreviousBoundaryDisplay = new TextDisplay(value, value, value);
                }
                OnPropertyChanged("BoundaryText");
            }
        }
        /// <summary>
        /// Mirrors SpecifyBoundaryRange. Both pair setters raise this notification for the macro
        /// generator.
        /// </summary>
        [XmlIgnore]
        public bool EnableSpecifyBoundaryRange
        {
            get
            {
                if (SpecifyBoundaryRange)
                {
                    return true;
                }
                return false;
            }
            set
            {
                OnPropertyChanged("EnableSpecifyBoundaryRange");
            }
        }
        [XmlIgnore]
        public bool EnableEnterUpperBoundary
        {
            get
            {
                if (EnterUpperBoundary)
                {
                    return true;
                }
                return false;
            }
            set
            {
                OnPropertyChanged("EnableEnterUpperBoundary");
            }
        }
        //Boundaries: Intervals/Midpoints
        public TypeBoundaryDef BoundariesDefintion
        {
            get
            {
                return m_BoundariesDefintion;
            }
            set
            {
                m_BoundariesDefintion = value;
                OnPropertyChanged("BoundariesDefintion");

            }
        }
        /// <remarks>
        /// A convenient way to get/set the above values into an index to be passed back/forth to the generic radio group
        /// </remarks>
        [XmlIgnore]
        public int BoundariesDefinitionIndex
        {
            get
            {
                switch (BoundariesDefintion)
                {
                    case TypeBoundaryDef.TypeDef_BoundariesIntervals:
                        return 0;
                    case TypeBoundaryDef.TypeDef_Midpoints:
                        return 1;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        BoundariesDefintion = TypeBoundaryDef.TypeDef_BoundariesIntervals;
                        break;
                    case 1:
                        BoundariesDefintion = TypeBoundaryDef.TypeDef_Midpoints;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("BoundariesDefinitionIndex");
                OnPropertyChanged("BoundariesDefintion");
            }
        }	
        /////////////
        //interface
        [XmlIgnore]
        public Visibility IntervalsBoundariesVisibility
        {
            // Hidden, unlike Collapsed in WPF, keeps the control's layout space. The edit boxes
            // therefore do not move when a different interval mode is chosen.
            get
            {
                if (IntervalsBoundaries)
                {
                    return Visibility.Visible;
                }
                else//all the others are hidden
                {
                    return Visibility.Hidden;

                }
            }
            set
            {
                OnPropertyChanged("IntervalsBoundariesVisibility");
            }
        }
        [XmlIgnore]
        public Visibility IntervalsCodesVisibility
        {
            get
            {
                if (IntervalsCodes)
                {
                    return Visibility.Visible;
                }
                else//all the others are hidden
                {
                    return Visibility.Hidden;

                }
            }
            set
            {
                OnPropertyChanged("IntervalsCodesVisibility");
            }
        }
        [XmlIgnore]
        public Visibility IntervalsSubsetVisibility
        {
            get
            {
                if (IntervalsSubsets)
                {
                    return Visibility.Visible;
                }
                else//all the others are hidden
                {
                    return Visibility.Hidden;

                }
            }
            // The setter ignores its value and re-raises this visibility and the boundaries
            // visibility.
            set
            {
                OnPropertyChanged("IntervalsSubsetVisibility");
                OnPropertyChanged("IntervalsBoundariesVisibility");
            }
        }

        [XmlIgnore]
        public Visibility CategorizedLayoutVisibility
        {
            // Always Hidden, so the categorized layout area never appears for pie charts while
            // still keeping its space.
            get
            {
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("CategorizedLayoutVisibility");
            }
        }
        [XmlIgnore]
        public Visibility ZCoordinateItemVisibility
        {
            get
            {
                // Collapsed removes the item from layout entirely, because the pie chart has no Z
                // or V coordinate. VCoordinateItemVisibility does the same.
                return Visibility.Collapsed;
            }
            set
            {
                OnPropertyChanged("ZCoordinateItemVisibility");
            }
        }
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
        [XmlIgnore]
        public bool DisplayOptionsEnabled //read only
        {
            // The display options, and the two option groups below, are always disabled for this
            // chart. Their setters only re-raise the notification.
            get{
                return false;
            }
            set
            {
                OnPropertyChanged("DisplayOptionsEnabled");
            }  
        }
        [XmlIgnore]
        public bool HistDisplayTextLabelsOptions1Enabled //read only
        {
            get
            {
                return false;
            }
            set
            {
                OnPropertyChanged("HistDisplayTextLabelsOptions1Enabled");
            }
        }
        [XmlIgnore]
        public bool FittedFunctionOptions2Enabled //read only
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
        /////////////////////////////////
        public void ResetIntervalesDisplayOnVariableSelection()
        {
            // Clears the interval display cache so that the next read of
            // FirstIntervalVariableDisplay rebuilds it from the newly selected variable.
            m_FirstIntervalVariableDisplay = null;
        }
        [XmlIgnore]
        public virtual TextDisplay FirstIntervalVariableDisplay//variable names
        {
            get
            {
                // In subsets mode outside macro recording, this returns a new placeholder built
                // from the multiple-subsets resource and also stores it in the inherited
                // m_FirstVariableDisplayWithMultipleSubset.
                if (IntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return m_FirstVariableDisplayWithMultipleSubset = new TextDisplay(Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS);
                }
                else
                {
                    //TextDisplay recalc when FirstVariableDisplay is set to NULL
                    if (null == m_FirstIntervalVariableDisplay && null != InputDescriptor)
                    {
                        m_FirstIntervalVariableDisplay = new TextDisplay(FirstVariableString, FirstVariableString, FirstVariableString);
                    }
                    return m_FirstIntervalVariableDisplay;
                }
            }
        }		
        [XmlIgnore]
        public override TextDisplay FirstVariableDisplay//variable names
        {
            get
            {
                // Uses the same placeholder rule as FirstIntervalVariableDisplay, so the variable
                // box shows the subsets text while that mode is on.
                if (IntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return m_FirstVariableDisplayWithMultipleSubset = new TextDisplay(Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS);
                }
                else
                {
                    //TextDisplay recalc when FirstVariableDisplay is set to NULL
                    if (null == m_DependentVariable && null != InputDescriptor)
                    {
                        m_DependentVariable = InputDescriptor.TextDisplayForVariables(FirstVariableString);
                    }
                    return m_DependentVariable;
                }
            }
           
        }
        	
		//other properties are inherited from the base class GraphsCommonSpecifications
	}
	/// <summary>
	/// To conform to COM naming conventions which requires suppression of the leading character
	/// on interface names. It is used (a bit unofficially) as the source interface in the dispatch interface metadata.
	/// </summary>
	/// <remarks> 
	/// This interface has no methods, to make 'common usage' parameter object
	///  which can be either ProbabilityProbabilityPlots2DSpecifications or FrequencyDistributions2DSpecifications etc.
	/// </remarks>
	[
	   ComVisible(true),
	   Guid("c9e2a448-3d45-11d4-9ff4-00c04fa0d540"),
	   ClassInterface(ClassInterfaceType.None)
	]
	public class ProbabilityProbabilityPlots2DSpecifications : ProbabilityProbabilityPlots2DSpec, IProbabilityProbabilityPlots2DSpecifications
	{
		/// <summary>
		/// A public parameterless constructor lets COM clients create the object.
		/// ClassInterfaceType.None means no class interface is generated, so clients reach it
		/// through the implemented interface.
		/// </summary>
		public ProbabilityProbabilityPlots2DSpecifications()
		{
		}
	}
}
