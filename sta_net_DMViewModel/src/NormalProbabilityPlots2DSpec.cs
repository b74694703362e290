/*
 * Holds the normal probability plot options (plot type, confidence band level, Shapiro-Wilk test,
 * rank assignment and plot layout) on top of the common graph specifications, raising a
 * property-changed notification from each setter. Index properties convert between enum values and
 * 0-based list positions in both directions and throw on anything outside their mapping.
 * WireCommands must run before commands are used: it stores the parameters object, and
 * CommandsInterface derives the model from it on every use. Several properties are fixed UI
 * states, such as collapsed visibilities and disabled options, whose setters only raise
 * notifications and never change the value.
 */
using System;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;

namespace AlreRen.DataMinerNodes.ViewModel
{
    #region NormalProbabilityPlots2DSpec
    public class NormalProbabilityPlots2DSpec : GraphsCommonSpecifications
    {
        bool m_bPlotLayout;
        bool m_bShapiroWilkTest;
        /// <summary>
        /// Defaults: DoNotAssignRanks starts true, and the confidence band level starts at V99_9,
        /// which is index 3 in ConfBandsLevelIndex.
        /// </summary>
        bool m_bDoNotAssignRanks = true;
        bool m_bDisplayConfBands;
        global::STATISTICA.TypeFitDistConfBandsLevel m_ConfBandsLevel = TypeFitDistConfBandsLevel.V99_9;
        global::STATISTICA.TypeProbabilityPlot m_iGraphType;
        bool m_bEnableBoundariesCodes = false;

        /// <summary>
        /// Base and graph wiring run before ParametersObject is set, and the case label command is
        /// created last; CommandsInterface returns null until ParametersObject is set.
        /// </summary>
        public override void WireCommands(Object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            WireGraphsCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;

            SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
        }

        /// <summary>
        /// Resolved on each read: null unless ParametersObject is a GraphsViewModelMainBase whose
        /// ModelInterface is set and implements INormalProbabilityPlots2DModel.
        /// </summary>
        INormalProbabilityPlots2DModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase gvm = ParametersObject as GraphsViewModelMainBase;
                    if (gvm.ModelInterface != null)
                        return (gvm.ModelInterface as INormalProbabilityPlots2DModel);
                }
                return null;
            }
        }

        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
        /// <summary>
        /// Forwards the selection to the model with ParametersObject in the event arguments, and
        /// does nothing when no model interface can be resolved.
        /// </summary>
        public void CaseLabelsVariableSelection(Object val)
        {
            if (CommandsInterface != null)
                    CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject ));
        }


        /// <summary>
        /// While macro recording is flagged, the variable text is the first variable's macro value
        /// wrapped in double quotes; otherwise the stored macro string is returned.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return string.Format("\"{0}\"", MacroValue(FirstVariableDisplay));
                return m_VariablesStringForMacro;
            }
        }
        
        public global::STATISTICA.TypeProbabilityPlot GraphType
        {
            get { return m_iGraphType; }
            set { m_iGraphType = value; OnPropertyChanged("GraphType"); }
        }

        /// <summary>
        /// Maps Normal to 0, HalfNormal to 1 and Detrended to 2; any other plot type or index
        /// throws. XmlIgnore because GraphType carries the serialized value.
        /// </summary>
        [XmlIgnore]
        public int GraphTypesIndex
        {
            get
            {
                switch (GraphType)
                {
                    case TypeProbabilityPlot.NormalProbabilityPlot: return 0;
                    case TypeProbabilityPlot.HalfNormalProbabilityPlot: return 1;
                    case TypeProbabilityPlot.DetrendedNormalProbabilityPlot: return 2;
                    default: break;
                }

                throw new Exception();
            }

            set
            {
                switch (value)
                {
                    case 0:
                        GraphType = TypeProbabilityPlot.NormalProbabilityPlot;
                        break;
                    case 1:
                        GraphType = TypeProbabilityPlot.HalfNormalProbabilityPlot;
                        break;
                    case 2:
                        GraphType = TypeProbabilityPlot.DetrendedNormalProbabilityPlot;
                        break;
                    default:
                        throw new Exception();
                }

                // The GraphType setter has already notified GraphType, so bindings to both
                // properties refresh.
                OnPropertyChanged("GraphTypesIndex");
            }
        }

        public bool PlotLayout
        {
            get { return m_bPlotLayout; }
            // Also notifies XCatFullEnabled and YCatFullEnabled, whose getters are derived from
            // PlotLayout.
            set { m_bPlotLayout = value; OnPropertyChanged("PlotLayout"); OnPropertyChanged("XCatFullEnabled"); OnPropertyChanged("YCatFullEnabled"); }
        }

        [XmlIgnore]
        public bool EnableBoundariesCodes
        {
            get
            {

                // Reading this has a side effect: with a variable chosen but FirstVariablesCount
                // below 2, it clears PlotLayout, which notifies its dependents, and returns false.
                // For example, one variable with PlotLayout true yields false and leaves
                // PlotLayout false; two or more variables yield true; no variable yields false
                // without touching PlotLayout.
                if (FirstVariableString == null)
                    return false;
                else if (FirstVariablesCount < 2)
                {
                    PlotLayout = false;
                    return false;
                }
                return true;
            }

            set { m_bEnableBoundariesCodes = value; OnPropertyChanged("EnableBoundariesCodes"); }
        }    
        
        public bool ShapiroWilkTest
        {
            get { return m_bShapiroWilkTest; }
            set { m_bShapiroWilkTest = value; OnPropertyChanged("ShapiroWilkTest"); }
        }

        public bool DoNotAssignRanks
        {
            get { return m_bDoNotAssignRanks; }
            set { m_bDoNotAssignRanks = value; OnPropertyChanged("DoNotAssignRanks"); }
        }

        public bool DisplayConfBands
        {
            get { return m_bDisplayConfBands; }
            set { m_bDisplayConfBands = value; OnPropertyChanged("DisplayConfBands"); }
        }

        public global::STATISTICA.TypeFitDistConfBandsLevel ConfBandsLevel
        {
            get { return m_ConfBandsLevel; }
            set { m_ConfBandsLevel = value; OnPropertyChanged("ConfBandsLevel"); }
        }

        [XmlIgnore]
        public int ConfBandsLevelIndex
        {
            // V90 is 0, V95 1, V99 2, V99_9 3 and V99_99 4; any other level or index throws.
            // XmlIgnore because ConfBandsLevel carries the serialized value.
            get
            {
                switch (ConfBandsLevel)
                {
                    case global::STATISTICA.TypeFitDistConfBandsLevel.V90:    return 0;
                    case global::STATISTICA.TypeFitDistConfBandsLevel.V95:    return 1;
                    case global::STATISTICA.TypeFitDistConfBandsLevel.V99:    return 2;
                    case global::STATISTICA.TypeFitDistConfBandsLevel.V99_9:  return 3;
                    case global::STATISTICA.TypeFitDistConfBandsLevel.V99_99: return 4;
                    default: break;
                }

                throw new Exception();
            }

            set
            {
                switch (value)
                {
                    case 0:
                        ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.V90;
                        break;
                    case 1:
                        ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.V95;
                        break;
                    case 2:
                        ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.V99;
                        break;
                    case 3:
                        ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.V99_9;
                        break;
                    case 4:
                        ConfBandsLevel = global::STATISTICA.TypeFitDistConfBandsLevel.V99_99;
                        break;
                    default:
                        throw new Exception();
                }

                OnPropertyChanged("ConfBandsLevelIndex");
            }
        }


        [XmlIgnore]
        public bool XCatFullEnabled
        {
            // X category full settings are enabled only while PlotLayout is false; the setter
            // ignores its value and only notifies.
            get
            {
                if (this.PlotLayout==true)
                    return false ;

                return true;
            }
            set
            { OnPropertyChanged("XCatFullEnabled"); }

        }
        [XmlIgnore]
        public bool YCatFullEnabled
        {
            // Same rule as XCatFullEnabled, for the Y categories.
            get
            {
                if (this.PlotLayout == true)
                    return false;
                
                return true;
            }
            set
            { OnPropertyChanged("YCatFullEnabled"); }

        }

        /// <summary>
        /// Z and V coordinate items are always collapsed; their setters only notify.
        /// </summary>
        [XmlIgnore]
        public System.Windows.Visibility ZCoordinateItemVisibility
        {
            get { return System.Windows.Visibility.Collapsed; }
            set { OnPropertyChanged("ZCoordinateItemVisibility"); }
        }

        [XmlIgnore]
        public System.Windows.Visibility VCoordinateItemVisibility
        {
            get { return System.Windows.Visibility.Collapsed; }
            set { OnPropertyChanged("VCoordinateItemVisibility"); }
        }
         /// <summary>
         /// Display options, text label options and fitted function options always report disabled.
         /// </summary>
         [XmlIgnore]
        public bool DisplayOptionsEnabled
        {
           get{return false;}
           set{OnPropertyChanged("DisplayOptionsEnabled");}
        }
         [XmlIgnore]
        public  bool HistDisplayTextLabelsOptions1Enabled
         {
            get { return false; }
            set { OnPropertyChanged("HistDisplayTextLabelsOptions1Enabled"); }
        }
        [XmlIgnore]
         public bool FittedFunctionOptions2Enabled
        {
            get { return false; }
            set { OnPropertyChanged("FittedFunctionOptions2Enabled"); }
        }
    }
    #endregion
}
