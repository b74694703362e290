using System;
using System.Windows;
using System.Runtime.CompilerServices;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using Resource = AlreRen.DataMinerNodes.ViewModel.Support.Resource;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
#if DM
using AlreRen.DataMiner.Graphs;
using STATISTICA.Workflow;
using AlreRen.DataMiner.SystemServices;
#endif

// ReSharper disable RedundantUsingDirective
using AlreRen.STATISTICA.NET.Include;

namespace AlreRen.DataMinerNodes.ViewModel
{
    public class CategorizedMissingRangeDataPlots2DSpec : GraphsCommonSpecifications
    {
        #region Commands
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;

            SelectFirstVariableCodeCommand = new RelayCommand(this.FirstVariabletCodesSelection);
            SelectMultipleSubsetCommand = new RelayCommand(this.MultipleSubsetSelection);
            SelectBoundaryCommand = new RelayCommand(this.HistogramBoundarySelection);
            BoundaryOKCommand = new RelayCommand(this.HistogramBoundaryOK);
            SelectCaseLabelsVariableCommand = new RelayCommand(this.CaseLabelsVariableSelection);
            SelectOutlier1Command = new RelayCommand(this.Outlier1Selection);
            SelectOutlier2Command = new RelayCommand(this.Outlier2Selection);
            SelectOutlier3Command = new RelayCommand(this.Outlier3Selection);
            SelectOutlier4Command = new RelayCommand(this.Outlier4Selection);
            SelectOutlier5Command = new RelayCommand(this.Outlier5Selection);
            SelectOutlier6Command = new RelayCommand(this.Outlier6Selection);
            SelectOutlier7Command = new RelayCommand(this.Outlier7Selection);
            SelectOutlier8Command = new RelayCommand(this.Outlier8Selection);
            DeSelectOutlier1Command = new RelayCommand(this.Outlier1DeSelection);
            DeSelectOutlier2Command = new RelayCommand(this.Outlier2DeSelection);
            DeSelectOutlier3Command = new RelayCommand(this.Outlier3DeSelection);
            DeSelectOutlier4Command = new RelayCommand(this.Outlier4DeSelection);
            DeSelectOutlier5Command = new RelayCommand(this.Outlier5DeSelection);
            DeSelectOutlier6Command = new RelayCommand(this.Outlier6DeSelection);
            DeSelectOutlier7Command = new RelayCommand(this.Outlier7DeSelection);
            DeSelectOutlier8Command = new RelayCommand(this.Outlier8DeSelection);
        }
        #endregion

        private AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs.ICategorizedMissingRangeDataPlots2DModel CommandsInterface => (ParametersObject != null && ParametersObject is GraphsViewModelMainBase) ? (((GraphsViewModelMainBase)ParametersObject).ModelInterface != null ? (ParametersObject as GraphsViewModelMainBase).ModelInterface as AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs.ICategorizedMissingRangeDataPlots2DModel : null) : null;

        #region ViewConditionLists
        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
        public void CaseLabelsVariableSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectMultipleSubsetCommand { get; private set; }
        public void MultipleSubsetSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectFirstVariableCodeCommand { get; private set; }
        public void FirstVariabletCodesSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__SelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        #endregion

        #region Input

        protected override string VariablesInternalUse => IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? $"\"{MacroValue(FirstVariableDisplay)} | {MacroValue(SecondVariableDisplay)} \"" : m_VariablesStringForMacro;

        #endregion

        #region Options
        public bool LayoutSeperate
        {
            get { return m_bLayoutSeperate; }
            set
            {
                if (value)
                {
                    LayoutOverlaid = false;
                }
                m_bLayoutSeperate = value;
                OnPropertyChanged("LayoutSeperate");
                OnPropertyChanged("Overlaid");
            }
        }
        bool m_bLayoutSeperate = true;

        public bool LayoutOverlaid
        {
            get { return m_bLayoutOverlaid; }
            set
            {
                if (value)
                {
                    LayoutSeperate = false;
                }
                m_bLayoutOverlaid = value;
                OnPropertyChanged("LayoutOverlaid");
                OnPropertyChanged("LayoutSeperate");
            }
        }
        bool m_bLayoutOverlaid;

        public bool YCategoriesOn
        {
            get
            {
                return m_bYCategoriesOn;
            }
            set
            {
                m_bYCategoriesOn = value;
                OnPropertyChanged("YCategoriesOn");
                OnPropertyChanged("YCategoriesEnabled");
            }
        }
        bool m_bYCategoriesOn;
        #endregion

        #region QuickAdvanced
        [XmlIgnore]
        public string QuickLabel
        {
            get
            {
                switch (MissingDataComboBoxIndex)
                {
                    case 0:
                        return Resource.ID_GRAPHS_MISSINGRANGEDATA_LABEL_MISSINGDATAPLOT;
                    case 1:
                        return Resource.ID_GRAPHS_MISSINGRANGEDATA_LABEL_MISSINGOUTLIERPLOT;
                    case 2:
                        return Resource.ID_GRAPHS_MISSINGRANGEDATA_LABEL_MISSINGDATAANDOUTLIERPLOT;
                    default:
                        return m_sQuickLabel;
                }
            }
            set
            { m_sQuickLabel = value; OnPropertyChanged("QuickLabel"); }
        }
        string m_sQuickLabel = Resource.ID_GRAPHS_MISSINGRANGEDATA_LABEL_MISSINGDATAPLOT;

        [XmlIgnore]
        public override string DialogTitle1
        {
            get
            {
                return Resource.ID_GRAPHS_SPECIFY_BOUNDARIES + SecondVariableString;
            }
            set
            { m_sDialogTitle1 = value; OnPropertyChanged("DialogTitle1"); }
        }
        string m_sDialogTitle1 = "";
        #endregion

        #region Intuitive controls

        [XmlIgnore]
        public int MissingDataComboBoxIndex
        {
            get
            {
                switch (GraphType)
                {
                    case global::STATISTICA.TypeOfMissingDataAndRangePlot.MissingDataGraph: return 0;
                    case global::STATISTICA.TypeOfMissingDataAndRangePlot.MissingOutlierGraph: return 1;
                    case global::STATISTICA.TypeOfMissingDataAndRangePlot.MissingAndOutlierGraph: return 2;
                    default: throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0: GraphType = global::STATISTICA.TypeOfMissingDataAndRangePlot.MissingDataGraph; break;
                    case 1: GraphType = global::STATISTICA.TypeOfMissingDataAndRangePlot.MissingOutlierGraph; break;
                    case 2: GraphType = global::STATISTICA.TypeOfMissingDataAndRangePlot.MissingAndOutlierGraph; break;
                    default: throw new Exception();
                }
                OnPropertyChanged("MissingDataComboBox");
                OnPropertyChanged("OutliersEnabled");
                OnPropertyChanged("QuickLabel");
            }
        }
        public global::STATISTICA.TypeOfMissingDataAndRangePlot GraphType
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
        global::STATISTICA.TypeOfMissingDataAndRangePlot m_iGraphType;

        [XmlIgnore]
        public bool OutliersEnabled
        {
            get
            {
                if (MissingDataComboBoxIndex == 0)
                {
                    return false;
                }
                return true;
            }
            set { OnPropertyChanged("OutliersEnabled"); }
        }

        [XmlIgnore]
        public bool UniqueValuesEnabled
        {
            get
            {
                if (IntervalsUniqueValues) return true;
                return false;
            }
            set { OnPropertyChanged("UniqueValuesEnabled"); }
        }

        [XmlIgnore]
        public bool BoundariesCodesEnabled
        {
            get
            {
                if (FirstVariableString != null) return true;
                return false;
            }
            set { OnPropertyChanged("BoundariesCodesEnabled"); }
        }

        [XmlIgnore]
        public bool CodesButtonEnabled
        {
            get
            {
                if (IntervalsCodes) return true;
                return false;
            }
            set
            { m_bCodesButtonEnabled = value; OnPropertyChanged("CodesButtonEnabled"); }
        }
        bool m_bCodesButtonEnabled;

        public bool IntervalAuto
        {
            get { return m_bIntervalAuto; }
            set { m_bIntervalAuto = value; OnPropertyChanged("IntervalAuto"); }
        }
        bool m_bIntervalAuto = true;

        public bool IntervalsIntegerMode
        {
            get
            {
                return m_bIntervalsIntegerMode;
            }
            set
            {
                if (value)
                {
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsSubsets = false;
                }
                m_bIntervalsIntegerMode = value;
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
            }
        }
        bool m_bIntervalsIntegerMode = true;

        public bool IntervalsUniqueValues
        {
            get
            {
                return m_bIntervalsUniqueValues;
            }
            set
            {
                if (value)
                {
                    IntervalsIntegerMode = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsSubsets = false;
                }
                m_bIntervalsUniqueValues = value;
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("UniqueValuesEnabled");
            }
        }
        bool m_bIntervalsUniqueValues;

        public bool IntervalsCategories
        {
            get
            {
                return m_bIntervalsCategories;
            }
            set
            {
                if (value)
                {
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCodes = false;
                    IntervalsSubsets = false;
                    IntervalsBoundaries = false;
                }
                m_bIntervalsCategories = value;
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsSubsets");
            }
        }
        bool m_bIntervalsCategories;

        public bool IntervalsCodes
        {
            get
            {
                return m_bIntervalsCodes;
            }
            set
            {
                if (value)
                {
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsSubsets = false;
                    IntervalsBoundaries = false;
                }
                m_bIntervalsCodes = value;
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("IntervalsCodesVisibility");
                OnPropertyChanged("CodesButtonEnabled");
            }
        }
        bool m_bIntervalsCodes;

        public bool IntervalsSubsets
        {
            get
            {
                return m_bIntervalsSubsets;
            }
            set
            {
                if (value)
                {
                    IntervalsIntegerMode = false;
                    IntervalsUniqueValues = false;
                    IntervalsCategories = false;
                    IntervalsCodes = false;
                    IntervalsBoundaries = false;
                }
                m_bIntervalsSubsets = value;
                OnPropertyChanged("IntervalsSubsets");
                OnPropertyChanged("IntervalsCodes");
                OnPropertyChanged("IntervalsCategories");
                OnPropertyChanged("IntervalsUniqueValues");
                OnPropertyChanged("IntervalsIntegerMode");
                OnPropertyChanged("IntervalsSubsetVisibility");
                OnPropertyChanged("SecondVariableDisplay");
            }
        }
        bool m_bIntervalsSubsets;

        public bool IntervalsBoundaries
        {
            get
            {
                return m_bIntervalsBoundaries;
            }
            set
            {
                if (value)
                {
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
                OnPropertyChanged("IntervalsBoundariesVisibility");
            }
        }
        bool m_bIntervalsBoundaries;

        public bool QuickUnsorted
        {
            get
            {
                return m_bQuickUnsorted;
            }
            set
            {
                if (value)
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
        bool m_bQuickUnsorted = true;

        public bool QuickAsc
        {
            get
            {
                return m_bQuickAsc;
            }
            set
            {
                if (value)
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
        bool m_bQuickAsc;

        public bool QuickDesc
        {
            get
            {
                return m_bQuickDesc;
            }
            set
            {
                if (value)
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
        bool m_bQuickDesc;

        public int CategoriesNumUpDown
        {
            get { return m_iCategoriesNumUpDown; }
            set
            { m_iCategoriesNumUpDown = value; OnPropertyChanged("CategoriesNumUpDown"); }
        }
        int m_iCategoriesNumUpDown = 10;

        MultipleSubsetCondition m_MultipleSubsetCondition;
        public MultipleSubsetCondition MultipleSubsets
        {
            get
            {
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_MultipleSubsetCondition == null)
                {
                    m_MultipleSubsetCondition = new MultipleSubsetCondition();
                }
                if (m_MultipleSubsetCondition != null)
                {
                    m_MultipleSubsetCondition.ParametersObject = ParametersObject;
                }
                return m_MultipleSubsetCondition;
            }
            set
            { m_MultipleSubsetCondition = value; }
        }

        public bool ShouldSerializeMultipleSubsets()
        {
            return (IntervalsSubsets && MultipleSubsets != null && MultipleSubsets.TextFileString != "") || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /*
             Advanced boundaries HistogramBoundarySelection
         */
        #region Advanced

        TextDisplay m_AdvBoundaryDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay AdvBoundaryDisplay
        {
            get { return AdvPreviousBoundaryDisplay; }
            set { m_AdvBoundaryDisplay = value; OnPropertyChanged("AdvBoundaryDisplay"); }
        }

        TextDisplay m_AdvPreviousBoundaryDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay AdvPreviousBoundaryDisplay
        {
            get
            {
                if (SpecifyBoundaryRange == true)
                {
                    String tInfo = $"{BoundaryMin} / {BoundaryInterval} / {BoundaryMax}";
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(tInfo, tInfo, tInfo);
                }
                else
                {
                    String tInfo = BoundaryText;
                    m_AdvPreviousBoundaryDisplay = new TextDisplay(tInfo, tInfo, tInfo);
                }
                return m_AdvPreviousBoundaryDisplay;
            }
            set { m_AdvPreviousBoundaryDisplay = value; OnPropertyChanged("AdvPreviousBoundaryDisplay"); OnPropertyChanged("AdvBoundaryDisplay"); }
        }

        [XmlIgnore]
        public RelayCommand BoundaryOKCommand { get; private set; }
        public void HistogramBoundaryOK(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_HistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectBoundaryCommand { get; private set; }
        public void HistogramBoundarySelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_GetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }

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
                OnPropertyChanged("EnableSpecifyBoundaryRange");
                OnPropertyChanged("EnableEnterUpperBoundary");
            }
        }
        bool m_bSpecifyBoundaryRange;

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
        bool m_bEnterUpperBoundary = true;

        public double BoundaryMin
        {
            get { return m_dBoundaryMin; }
            set
            { m_dBoundaryMin = value; OnPropertyChanged("BoundaryMin"); }
        }
        double m_dBoundaryMin;

        public double BoundaryInterval
        {
            get { return m_dBoundaryInterval; }
            set
            { m_dBoundaryInterval = value; OnPropertyChanged("BoundaryInterval"); }
        }
        double m_dBoundaryInterval = 1;

        public double BoundaryMax
        {
            get { return m_dBoundaryMax; }
            set
            { m_dBoundaryMax = value; OnPropertyChanged("BoundaryMax"); }
        }
        double m_dBoundaryMax;

        public String BoundaryText
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return $"\"{m_sBoundaryText}\"";
                }
                return m_sBoundaryText;
            }
            set
            {
                m_sBoundaryText = value;
                if (SpecifyBoundaryRange == true)
                {
                    AdvPreviousBoundaryDisplay = new TextDisplay(value, value, value); 

                }
                OnPropertyChanged("BoundaryText");
            }
        }
        String m_sBoundaryText;

        [XmlIgnore]
        public bool EnableSpecifyBoundaryRange
        {
            get
            {
                if (SpecifyBoundaryRange == true) return true;
                return false;
            }
            set { OnPropertyChanged("EnableSpecifyBoundaryRange"); }
        }

        [XmlIgnore]
        public bool EnableEnterUpperBoundary
        {
            get
            {
                if (EnterUpperBoundary == true) return true;
                return false;
            }
            set { OnPropertyChanged("EnableEnterUpperBoundary"); }
        }

        public TypeBoundaryDef BoundariesDefintion
        {
            get { return m_BoundariesDefintion; }
            set { m_BoundariesDefintion = value; OnPropertyChanged("BoundariesDefintion"); }
        }
        TypeBoundaryDef m_BoundariesDefintion;

        [XmlIgnore]
        public int BoundariesDefinitionIndex
        {
            get
            {
                switch (BoundariesDefintion)
                {
                    case global::STATISTICA.TypeBoundaryDef.BoundariesIntervalEnds: return 0;
                    case global::STATISTICA.TypeBoundaryDef.BoundariesMidpoints: return 1;
                    default: throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0: BoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BoundariesIntervalEnds; break;
                    case 1: BoundariesDefintion = global::STATISTICA.TypeBoundaryDef.BoundariesMidpoints; break;
                    default: throw new Exception();
                }
                OnPropertyChanged("BoundariesDefinitionIndex");
                OnPropertyChanged("BoundariesDefintion");
            }
        }
        #endregion

        [XmlIgnore]
        public Visibility IntervalsBoundariesVisibility
        {
            get
            {
                if (IntervalsBoundaries)
                {
                    return System.Windows.Visibility.Visible;
                }
                else
                {
                    return System.Windows.Visibility.Hidden;
                }
            }
            set
            { OnPropertyChanged("IntervalsBoundariesVisibility"); }
        }

        [XmlIgnore]
        public Visibility IntervalsCodesVisibility
        {
            get
            {
                if (IntervalsCodes)
                {
                    return System.Windows.Visibility.Visible;
                }
                else
                {
                    return System.Windows.Visibility.Hidden;
                }
            }
            set
            { OnPropertyChanged("IntervalsCodesVisibility"); }
        }

        [XmlIgnore]
        public Visibility IntervalsSubsetVisibility
        {
            get
            {
                if (IntervalsSubsets)
                {
                    return System.Windows.Visibility.Visible;
                }
                else
                {
                    return System.Windows.Visibility.Hidden;
                }
            }
            set
            { OnPropertyChanged("IntervalsSubsetVisibility"); OnPropertyChanged("IntervalsBoundariesVisibility"); }
        }
        #endregion

        /*
            Outliers
        */
        #region Outliers
        [XmlIgnore]
        public RelayCommand SelectOutlier1Command { get; private set; }
        public void Outlier1Selection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__Outliers1Selection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        [XmlIgnore]
        public RelayCommand SelectOutlier2Command { get; private set; }
        public void Outlier2Selection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__Outliers2Selection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        [XmlIgnore]
        public RelayCommand SelectOutlier3Command { get; private set; }
        public void Outlier3Selection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__Outliers3Selection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        [XmlIgnore]
        public RelayCommand SelectOutlier4Command { get; private set; }
        public void Outlier4Selection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__Outliers4Selection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        [XmlIgnore]
        public RelayCommand SelectOutlier5Command { get; private set; }
        public void Outlier5Selection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__Outliers5Selection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        [XmlIgnore]
        public RelayCommand SelectOutlier6Command { get; private set; }
        public void Outlier6Selection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__Outliers6Selection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        [XmlIgnore]
        public RelayCommand SelectOutlier7Command { get; private set; }
        public void Outlier7Selection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__Outliers7Selection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        [XmlIgnore]
        public RelayCommand SelectOutlier8Command { get; private set; }
        public void Outlier8Selection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__Outliers8Selection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        [XmlIgnore]
        public RelayCommand DeSelectOutlier1Command { get; private set; }
        public void Outlier1DeSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__Outliers1DeSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        [XmlIgnore]
        public RelayCommand DeSelectOutlier2Command { get; private set; }
        public void Outlier2DeSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__Outliers2DeSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        [XmlIgnore]
        public RelayCommand DeSelectOutlier3Command { get; private set; }
        public void Outlier3DeSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__Outliers3DeSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        [XmlIgnore]
        public RelayCommand DeSelectOutlier4Command { get; private set; }
        public void Outlier4DeSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__Outliers4DeSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        [XmlIgnore]
        public RelayCommand DeSelectOutlier5Command { get; private set; }
        public void Outlier5DeSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__Outliers5DeSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        [XmlIgnore]
        public RelayCommand DeSelectOutlier6Command { get; private set; }
        public void Outlier6DeSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__Outliers6DeSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        [XmlIgnore]
        public RelayCommand DeSelectOutlier7Command { get; private set; }
        public void Outlier7DeSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__Outliers7DeSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        [XmlIgnore]
        public RelayCommand DeSelectOutlier8Command { get; private set; }
        public void Outlier8DeSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__Outliers8DeSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }


        public bool ShouldSerializeOutliersVariable1List()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        string[] m_list_OutliersVariable1;
        public string[] OutliersVariable1List
        {
            get
            {
                if (m_list_OutliersVariable1 == null && m_sFirstOutliers != null)
                {
                    m_list_OutliersVariable1 = InputDescriptor.VariablesStringToArray(m_sFirstOutliers);
                    m_sFirstOutliers = null;
                }
                return m_list_OutliersVariable1;
            }
            set { m_OutliersDisplay1 = null; m_sFirstOutliers = null; m_list_OutliersVariable1 = value; OnPropertyChanged("Outlier1Visibility"); OnPropertyChanged("OutliersDisplay1"); }
        }
        public string m_sFirstOutliers;
        public string FirstOutliers
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return $"\"{MacroValue(OutliersDisplay1)}\"";
                }
                return m_sFirstOutliers;
            }
            set { m_sFirstOutliers = value; m_list_OutliersVariable1 = null; }
        }
        TextDisplay m_OutliersDisplay1 = new TextDisplay();
        [XmlIgnore]
        public TextDisplay OutliersDisplay1
        {
            get
            {
                if (m_OutliersDisplay1 == null && OutliersVariable1List != null)
                {
                    m_OutliersDisplay1 = InputDescriptor.TextDisplayForVariables(OutliersVariable1List);
                }
                return m_OutliersDisplay1;
            }
        }

        public bool ShouldSerializeOutliersVariable2List()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        string[] m_list_OutliersVariable2;
        public string[] OutliersVariable2List
        {
            get
            {
                if (m_list_OutliersVariable2 == null && m_sSecondOutliers != null)
                {
                    m_list_OutliersVariable2 = InputDescriptor.VariablesStringToArray(m_sSecondOutliers);
                    m_sSecondOutliers = null;
                }
                return m_list_OutliersVariable2;
            }
            set { m_OutliersDisplay2 = null; m_sSecondOutliers = null; m_list_OutliersVariable2 = value; OnPropertyChanged("Outlier2Visibility"); OnPropertyChanged("OutliersDisplay2"); }
        }
        public string m_sSecondOutliers;
        public string SecondOutliers
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return $"\"{MacroValue(OutliersDisplay2)}\"";
                }
                return m_sSecondOutliers;
            }
            set { m_sSecondOutliers = value; m_list_OutliersVariable2 = null; }
        }
        TextDisplay m_OutliersDisplay2 = new TextDisplay();
        [XmlIgnore]
        public TextDisplay OutliersDisplay2
        {
            get
            {
                if (m_OutliersDisplay2 == null && OutliersVariable2List != null)
                {
                    m_OutliersDisplay2 = InputDescriptor.TextDisplayForVariables(OutliersVariable2List);
                }
                return m_OutliersDisplay2;
            }
        }

        public bool ShouldSerializeOutliersVariable3List()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        string[] m_list_OutliersVariable3;
        public string[] OutliersVariable3List
        {
            get
            {
                if (m_list_OutliersVariable3 == null && m_sThirdOutliers != null)
                {
                    m_list_OutliersVariable3 = InputDescriptor.VariablesStringToArray(m_sThirdOutliers);
                    m_sThirdOutliers = null;
                }
                return m_list_OutliersVariable3;
            }
            set { m_OutliersDisplay3 = null; m_sThirdOutliers = null; m_list_OutliersVariable3 = value; OnPropertyChanged("Outlier3Visibility"); OnPropertyChanged("OutliersDisplay3"); }
        }
        public string m_sThirdOutliers;
        public string ThirdOutliers
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return $"\"{MacroValue(OutliersDisplay3)}\"";
                }
                return m_sThirdOutliers;
            }
            set { m_sThirdOutliers = value; m_list_OutliersVariable3 = null; }
        }
        TextDisplay m_OutliersDisplay3 = new TextDisplay();
        [XmlIgnore]
        public TextDisplay OutliersDisplay3
        {
            get
            {
                if (m_OutliersDisplay3 == null && OutliersVariable3List != null)
                {
                    m_OutliersDisplay3 = InputDescriptor.TextDisplayForVariables(OutliersVariable3List);
                }
                return m_OutliersDisplay3;
            }
        }

        public bool ShouldSerializeOutliersVariable4List()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        string[] m_list_OutliersVariable4;
        public string[] OutliersVariable4List
        {
            get
            {
                if (m_list_OutliersVariable4 == null && m_sFourthOutliers != null)
                {
                    m_list_OutliersVariable4 = InputDescriptor.VariablesStringToArray(m_sFourthOutliers);
                    m_sFourthOutliers = null;
                }
                return m_list_OutliersVariable4;
            }
            set { m_OutliersDisplay4 = null; m_sFourthOutliers = null; m_list_OutliersVariable4 = value; OnPropertyChanged("Outlier4Visibility"); OnPropertyChanged("OutliersDisplay4"); }
        }
        public string m_sFourthOutliers;
        public string FourthOutliers
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return $"\"{MacroValue(OutliersDisplay4)}\"";
                }
                return m_sFourthOutliers;
            }
            set { m_sFourthOutliers = value; m_list_OutliersVariable4 = null; }
        }
        TextDisplay m_OutliersDisplay4 = new TextDisplay();
        [XmlIgnore]
        public TextDisplay OutliersDisplay4
        {
            get
            {
                if (m_OutliersDisplay4 == null && OutliersVariable4List != null)
                {
                    m_OutliersDisplay4 = InputDescriptor.TextDisplayForVariables(OutliersVariable4List);
                }
                return m_OutliersDisplay4;
            }
        }

        public bool ShouldSerializeOutliersVariable5List()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        string[] m_list_OutliersVariable5;
        public string[] OutliersVariable5List
        {
            get
            {
                if (m_list_OutliersVariable5 == null && m_sFifthOutliers != null)
                {
                    m_list_OutliersVariable5 = InputDescriptor.VariablesStringToArray(m_sFifthOutliers);
                    m_sFifthOutliers = null;
                }
                return m_list_OutliersVariable5;
            }
            set { m_OutliersDisplay5 = null; m_sFifthOutliers = null; m_list_OutliersVariable5 = value; OnPropertyChanged("Outlier5Visibility"); OnPropertyChanged("OutliersDisplay5"); }
        }
        public string m_sFifthOutliers;
        public string FifthOutliers
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return $"\"{MacroValue(OutliersDisplay5)}\"";
                }
                return m_sFifthOutliers;
            }
            set { m_sFifthOutliers = value; m_list_OutliersVariable5 = null; }
        }
        TextDisplay m_OutliersDisplay5 = new TextDisplay();
        [XmlIgnore]
        public TextDisplay OutliersDisplay5
        {
            get
            {
                if (m_OutliersDisplay5 == null && OutliersVariable5List != null)
                {
                    m_OutliersDisplay5 = InputDescriptor.TextDisplayForVariables(OutliersVariable5List);
                }
                return m_OutliersDisplay5;
            }
        }

        public bool ShouldSerializeOutliersVariable6List()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        string[] m_list_OutliersVariable6;
        public string[] OutliersVariable6List
        {
            get
            {
                if (m_list_OutliersVariable6 == null && m_sSixthOutliers != null)
                {
                    m_list_OutliersVariable6 = InputDescriptor.VariablesStringToArray(m_sSixthOutliers);
                    m_sSixthOutliers = null;
                }
                return m_list_OutliersVariable6;
            }
            set { m_OutliersDisplay6 = null; m_sSixthOutliers = null; m_list_OutliersVariable6 = value; OnPropertyChanged("Outlier6Visibility"); OnPropertyChanged("OutliersDisplay6"); }
        }
        public string m_sSixthOutliers;
        public string SixthOutliers
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return $"\"{MacroValue(OutliersDisplay6)}\"";
                }
                return m_sSixthOutliers;
            }
            set { m_sSixthOutliers = value; m_list_OutliersVariable6 = null; }
        }
        TextDisplay m_OutliersDisplay6 = new TextDisplay();
        [XmlIgnore]
        public TextDisplay OutliersDisplay6
        {
            get
            {
                if (m_OutliersDisplay6 == null && OutliersVariable6List != null)
                {
                    m_OutliersDisplay6 = InputDescriptor.TextDisplayForVariables(OutliersVariable6List);
                }
                return m_OutliersDisplay6;
            }
        }

        public bool ShouldSerializeOutliersVariable7List()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        string[] m_list_OutliersVariable7;
        public string[] OutliersVariable7List
        {
            get
            {
                if (m_list_OutliersVariable7 == null && m_sSeventhOutliers != null)
                {
                    m_list_OutliersVariable7 = InputDescriptor.VariablesStringToArray(m_sSeventhOutliers);
                    m_sSeventhOutliers = null;
                }
                return m_list_OutliersVariable7;
            }
            set { m_OutliersDisplay7 = null; m_sSeventhOutliers = null; m_list_OutliersVariable7 = value; OnPropertyChanged("Outlier7Visibility"); OnPropertyChanged("OutliersDisplay7"); }
        }
        public string m_sSeventhOutliers;
        public string SeventhOutliers
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return $"\"{MacroValue(OutliersDisplay7)}\"";
                }
                return m_sSeventhOutliers;
            }
            set { m_sSeventhOutliers = value; m_list_OutliersVariable7 = null; }
        }
        TextDisplay m_OutliersDisplay7 = new TextDisplay();
        [XmlIgnore]
        public TextDisplay OutliersDisplay7
        {
            get
            {
                if (m_OutliersDisplay7 == null && OutliersVariable7List != null)
                {
                    m_OutliersDisplay7 = InputDescriptor.TextDisplayForVariables(OutliersVariable7List);
                }
                return m_OutliersDisplay7;
            }
        }

        public bool ShouldSerializeOutliersVariable8List()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        string[] m_list_OutliersVariable8;
        public string[] OutliersVariable8List
        {
            get
            {
                if (m_list_OutliersVariable8 == null && m_sEighthOutliers != null)
                {
                    m_list_OutliersVariable8 = InputDescriptor.VariablesStringToArray(m_sEighthOutliers);
                    m_sEighthOutliers = null;
                }
                return m_list_OutliersVariable8;
            }
            set { m_OutliersDisplay8 = null; m_sEighthOutliers = null; m_list_OutliersVariable8 = value; OnPropertyChanged("Outlier8Visibility"); OnPropertyChanged("OutliersDisplay8"); }
        }
        public string m_sEighthOutliers;
        public string EighthOutliers
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return $"\"{MacroValue(OutliersDisplay8)}\"";
                }
                return m_sEighthOutliers;
            }
            set { m_sEighthOutliers = value; m_list_OutliersVariable8 = null; }
        }
        TextDisplay m_OutliersDisplay8 = new TextDisplay();
        [XmlIgnore]
        public TextDisplay OutliersDisplay8
        {
            get
            {
                if (m_OutliersDisplay8 == null && OutliersVariable8List != null)
                {
                    m_OutliersDisplay8 = InputDescriptor.TextDisplayForVariables(OutliersVariable8List);
                }
                return m_OutliersDisplay8;
            }
        }
        #endregion

        #region Outlier Parameters
        double m_dMin1NumUpDown;
        public double Min1NumUpDown
        {
            get { return m_dMin1NumUpDown; }
            set { m_dMin1NumUpDown = value; OnPropertyChanged("Min1NumUpDown"); }
        }
        double m_dMin2NumUpDown;
        public double Min2NumUpDown
        {
            get { return m_dMin2NumUpDown; }
            set { m_dMin2NumUpDown = value; OnPropertyChanged("Min2NumUpDown"); }
        }
        double m_dMin3NumUpDown;
        public double Min3NumUpDown
        {
            get { return m_dMin3NumUpDown; }
            set { m_dMin3NumUpDown = value; OnPropertyChanged("Min3NumUpDown"); }
        }
        double m_dMin4NumUpDown;
        public double Min4NumUpDown
        {
            get { return m_dMin4NumUpDown; }
            set { m_dMin4NumUpDown = value; OnPropertyChanged("Min4NumUpDown"); }
        }
        double m_dMin5NumUpDown;
        public double Min5NumUpDown
        {
            get { return m_dMin5NumUpDown; }
            set { m_dMin5NumUpDown = value; OnPropertyChanged("Min5NumUpDown"); }
        }
        double m_dMin6NumUpDown;
        public double Min6NumUpDown
        {
            get { return m_dMin6NumUpDown; }
            set { m_dMin6NumUpDown = value; OnPropertyChanged("Min6NumUpDown"); }
        }
        double m_dMin7NumUpDown;
        public double Min7NumUpDown
        {
            get { return m_dMin7NumUpDown; }
            set { m_dMin7NumUpDown = value; OnPropertyChanged("Min7NumUpDown"); }
        }
        double m_dMin8NumUpDown;
        public double Min8NumUpDown
        {
            get { return m_dMin8NumUpDown; }
            set { m_dMin8NumUpDown = value; OnPropertyChanged("Min8NumUpDown"); }
        }
        double m_dMax1NumUpDown;
        public double Max1NumUpDown
        {
            get { return m_dMax1NumUpDown; }
            set { m_dMax1NumUpDown = value; OnPropertyChanged("Max1NumUpDown"); }
        }
        double m_dMax2NumUpDown;
        public double Max2NumUpDown
        {
            get { return m_dMax2NumUpDown; }
            set { m_dMax2NumUpDown = value; OnPropertyChanged("Max2NumUpDown"); }
        }
        double m_dMax3NumUpDown;
        public double Max3NumUpDown
        {
            get { return m_dMax3NumUpDown; }
            set { m_dMax3NumUpDown = value; OnPropertyChanged("Max3NumUpDown"); }
        }
        double m_dMax4NumUpDown;
        public double Max4NumUpDown
        {
            get { return m_dMax4NumUpDown; }
            set { m_dMax4NumUpDown = value; OnPropertyChanged("Max4NumUpDown"); }
        }
        double m_dMax5NumUpDown;
        public double Max5NumUpDown
        {
            get { return m_dMax5NumUpDown; }
            set { m_dMax5NumUpDown = value; OnPropertyChanged("Max5NumUpDown"); }
        }
        double m_dMax6NumUpDown;
        public double Max6NumUpDown
        {
            get { return m_dMax6NumUpDown; }
            set { m_dMax6NumUpDown = value; OnPropertyChanged("Max6NumUpDown"); }
        }
        double m_dMax7NumUpDown;
        public double Max7NumUpDown
        {
            get { return m_dMax7NumUpDown; }
            set { m_dMax7NumUpDown = value; OnPropertyChanged("Max7NumUpDown"); }
        }
        double m_dMax8NumUpDown;
        public double Max8NumUpDown
        {
            get { return m_dMax8NumUpDown; }
            set { m_dMax8NumUpDown = value; OnPropertyChanged("Max8NumUpDown"); }
        }
        #endregion

        [XmlIgnore]
        public Visibility Outlier1Visibility
        {
            get
            {
                if (OutliersVariable1List != null)
                {
                    return System.Windows.Visibility.Visible;
                }
                else
                {
                    return System.Windows.Visibility.Hidden;
                }
            }
            set
            { OnPropertyChanged("Outlier1Visibility"); }
        }

        [XmlIgnore]
        public Visibility Outlier2Visibility
        {
            get
            {
                if (OutliersVariable2List != null)
                {
                    return System.Windows.Visibility.Visible;
                }
                else
                {
                    return System.Windows.Visibility.Hidden;
                }
            }
            set
            { OnPropertyChanged("Outlier2Visibility"); }
        }

        [XmlIgnore]
        public Visibility Outlier3Visibility
        {
            get
            {
                if (OutliersVariable3List != null)
                {
                    return System.Windows.Visibility.Visible;
                }
                else
                {
                    return System.Windows.Visibility.Hidden;
                }
            }
            set
            { OnPropertyChanged("Outlier3Visibility"); }
        }

        [XmlIgnore]
        public Visibility Outlier4Visibility
        {
            get
            {
                if (OutliersVariable4List != null)
                {
                    return System.Windows.Visibility.Visible;
                }
                else
                {
                    return System.Windows.Visibility.Hidden;
                }
            }
            set
            { OnPropertyChanged("Outlier4Visibility"); }
        }

        [XmlIgnore]
        public Visibility Outlier5Visibility
        {
            get
            {
                if (OutliersVariable5List != null)
                {
                    return System.Windows.Visibility.Visible;
                }
                else
                {
                    return System.Windows.Visibility.Hidden;
                }
            }
            set
            { OnPropertyChanged("Outlier5Visibility"); }
        }

        [XmlIgnore]
        public Visibility Outlier6Visibility
        {
            get
            {
                if (OutliersVariable6List != null)
                {
                    return System.Windows.Visibility.Visible;
                }
                else
                {
                    return System.Windows.Visibility.Hidden;
                }
            }
            set
            { OnPropertyChanged("Outlier6Visibility"); }
        }

        [XmlIgnore]
        public Visibility Outlier7Visibility
        {
            get
            {
                if (OutliersVariable7List != null)
                {
                    return System.Windows.Visibility.Visible;
                }
                else
                {
                    return System.Windows.Visibility.Hidden;
                }
            }
            set
            { OnPropertyChanged("Outlier7Visibility"); }
        }

        [XmlIgnore]
        public Visibility Outlier8Visibility
        {
            get
            {
                if (OutliersVariable8List != null)
                {
                    return System.Windows.Visibility.Visible;
                }
                else
                {
                    return System.Windows.Visibility.Hidden;
                }
            }
            set
            { OnPropertyChanged("Outlier8Visibility"); }
        }

        [XmlIgnore]
        public Visibility ZCoordinateItemVisibility
        {
            get
            { return System.Windows.Visibility.Collapsed; }
            set
            { OnPropertyChanged("ZCoordinateItemVisibility"); }
        }

        [XmlIgnore]
        public Visibility VCoordinateItemVisibility
        {
            get
            { return System.Windows.Visibility.Collapsed; }
            set { OnPropertyChanged("VCoordinateItemVisibility"); }
        }

        [XmlIgnore]
        public bool DisplayOptionsEnabled
        {
            get
            {
                return true;
            }
            set
            { OnPropertyChanged("DisplayOptionsEnabled"); }
        }

        [XmlIgnore]
        public bool HistDisplayTextLabelsOptions1Enabled
        {
            get
            {
                return false;
            }
            set
            { OnPropertyChanged("HistDisplayTextLabelsOptions1Enabled"); }
        }

        #region Unused
        public override bool ShouldSerializeHistXCatOn()
        {
            return false;
        }

        public override bool ShouldSerializeHistYCatOn()
        {
            return false;
        }

        public override bool ShouldSerializeHistNumXCatCategories()
        {
            return false;
        }

        public override bool ShouldSerializeHistNumYCatCategories()
        {
            return false;
        }

        public override bool ShouldSerializeHistXCatIntMode()
        {
            return false;
        }
        public override bool ShouldSerializeHistXCatAuto()
        {
            return false;
        }

        public override bool ShouldSerializeHistXCatUnique()
        {
            return false;
        }

        public override bool ShouldSerializeHistXCatUnsorted()
        {
            return false;
        }

        public override bool ShouldSerializeHistXCatAsc()
        {
            return false;
        }

        public override bool ShouldSerializeHistXCatDesc()
        {
            return false;
        }

        public override bool ShouldSerializeHistXCatBoundaries()
        {
            return false;
        }

        public override bool ShouldSerializeHistXCatCategories()
        {
            return false;
        }

        public override bool ShouldSerializeHistXCatCodes()
        {
            return false;
        }

        public override bool ShouldSerializeHistXCatSubsets()
        {
            return false;
        }

        public override bool ShouldSerializeHistYCatIntMode()
        {
            return false;
        }
        public override bool ShouldSerializeHistYCatAuto()
        {
            return false;
        }

        public override bool ShouldSerializeHistYCatUnique()
        {
            return false;
        }

        public override bool ShouldSerializeHistYCatUnsorted()
        {
            return false;
        }

        public override bool ShouldSerializeHistYCatAsc()
        {
            return false;
        }

        public override bool ShouldSerializeHistYCatDesc()
        {
            return false;
        }

        public override bool ShouldSerializeHistYCatBoundaries()
        {
            return false;
        }

        public override bool ShouldSerializeHistYCatCategories()
        {
            return false;
        }

        public override bool ShouldSerializeHistYCatCodes()
        {
            return false;
        }

        public override bool ShouldSerializeHistYCatSubsets()
        {
            return false;
        }

        public override bool ShouldSerializeHistLayout()
        {
            return false;
        }

        public override bool ShouldSerializeHistOverlaid()
        {
            return false;
        }

        public override bool ShouldSerializeXCatMulSubsetsConditions()
        {
            return false;
        }

        public override bool ShouldSerializeYCatMulSubsetsConditions()
        {
            return false;
        }

        public override bool ShouldSerializeXCatMulSubsetsConditionsParsed()
        {
            return false;
        }

        public override bool ShouldSerializeYCatMulSubsetsConditionsParsed()
        {
            return false;
        }

        public override bool ShouldSerializeXCategoryVariable()
        {
            return false;
        }

        public override bool ShouldSerializeYCategoryVariable()
        {
            return false;
        }

        public override bool ShouldSerializeXCatSpecifyBoundaryRange()
        {
            return false;
        }
        public override bool ShouldSerializeYCatSpecifyBoundaryRange()
        {
            return false;
        }

        public override bool ShouldSerializeXCatEnterUpperBoundary()
        {
            return false;
        }
        public override bool ShouldSerializeYCatEnterUpperBoundary()
        {
            return false;
        }

        public override bool ShouldSerializeXCatBoundaryMin()
        {
            return false;
        }
        public override bool ShouldSerializeXCatBoundaryInterval()
        {
            return false;
        }
        public override bool ShouldSerializeXCatBoundaryMax()
        {
            return false;
        }
        public override bool ShouldSerializeXCatBoundaryText()
        {
            return false;
        }

        public override bool ShouldSerializeYCatBoundaryMin()
        {
            return false;
        }
        public override bool ShouldSerializeYCatBoundaryInterval()
        {
            return false;
        }
        public override bool ShouldSerializeYCatBoundaryMax()
        {
            return false;
        }
        public override bool ShouldSerializeYCatBoundaryText()
        {
            return false;
        }

        public override bool ShouldSerializeXCatBoundariesDefintion()
        {
            return false;
        }

        public override bool ShouldSerializeYCatBoundariesDefintion()
        {
            return false;
        }

        [XmlIgnore]
        public override TextDisplay SecondVariableDisplay
        {
            get
            {
                if (IntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return m_SecondVariableDisplayWithMultipleSubset = new TextDisplay(Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS);
                }

                if (m_CategoricalPredictor == null && InputDescriptor != null)
                {
                    m_CategoricalPredictor = InputDescriptor.TextDisplayForVariables(SecondVariableString);

                }
                return m_CategoricalPredictor;
            }
        }
        #endregion
    }
}
