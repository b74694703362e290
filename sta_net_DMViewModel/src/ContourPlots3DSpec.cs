/*
 * Adds the contour-specific options of the 3D contour plot to the common graph specifications:
 * surface fit type, raw data points, the two mutually exclusive contour styles, and overlaying
 * several contour plots. Each stored option raises change notification for itself and for the
 * derived enable and visibility flags that depend on it. Those flags are computed on every read,
 * are not serialized, and have setters that only re-raise notification. WireCommands records the
 * main object and creates the case label command, which forwards to the model interface found
 * through that object.
 */
using System;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Windows;
using System.Xml.Serialization;
namespace AlreRen.DataMinerNodes.ViewModel
{
    #region Contour Plots 3D Specifications
    public class ContourPlots3DSpec : GraphsCommonSpecifications
    {
        #region Command Wiring
        public override void WireCommands(object pMainParametersObject)
        {
            // Base and graph wiring run first, then ParametersObject is set, so CommandsInterface
            // stays null until this point.
            base.WireCommands(pMainParametersObject);
            WireGraphsCommands(pMainParametersObject);

            ParametersObject = pMainParametersObject;
            SelectCaseLabelsVariableCommand = new RelayCommand(new Action<Object>(CaseLabelsVariableSelection));

        }
        /// <summary>
        /// Yields null unless ParametersObject is a graphs main object with a model interface of
        /// the contour plot type; the as-cast also gives null for any other model.
        /// </summary>
        private  Nodes.Graphs.IContourPlots3DModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase contourPlots3DObject = ParametersObject as GraphsViewModelMainBase;
                    if (contourPlots3DObject.ModelInterface != null)
                        return contourPlots3DObject.ModelInterface as Nodes.Graphs.IContourPlots3DModel;
                }
                return null;
            }
        }

        #endregion

        #region Command Functions
        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand
        {
            get;
            private set;
        }

        public void CaseLabelsVariableSelection(object val)
        {
            // Does nothing while no contour model is reachable, for example before wiring. The
            // model receives the main object inside the event arguments.
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        #endregion

        #region Options Functions
        protected override string VariablesInternalUse
        {
            get
            {
                // During macro recording, builds one quoted string of the three display names
                // joined by " | ", so values A, B and C become "A | B | C" including the quotes.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return  String.Format("\"{0} | {1} | {2}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay));
                else
                    return m_VariablesStringForMacro;

            }
        }

        /// <summary>
        /// Defaults to POLYNOMIAL, which FitTypeIndex reports as 2.
        /// </summary>
        global::STATISTICA.TypeOf3DXYZFit m_iFitType = global::STATISTICA.TypeOf3DXYZFit.POLYNOMIAL;
        public global::STATISTICA.TypeOf3DXYZFit FitType
        {
            get
            {
                return m_iFitType;
            }
            set
            {
                m_iFitType = value;
                // Setting FitType directly notifies only FitType. Bindings to FitTypeIndex and
                // ContourStyleEnabled are notified only when the change goes through FitTypeIndex.
                OnPropertyChanged("FitType");
            }
        }
        [XmlIgnore]
        public int FitTypeIndex
        {
            get
            {
                // Maps the six fit types to indexes 0 to 5 for list controls; any other enum value
                // throws.
                switch (FitType)
                {
                    case global::STATISTICA.TypeOf3DXYZFit.FITNONE:
                        return 0;
                    case global::STATISTICA.TypeOf3DXYZFit.AUTOFIT:
                        return 1;
                    case global::STATISTICA.TypeOf3DXYZFit.POLYNOMIAL:
                        return 2;
                    case global::STATISTICA.TypeOf3DXYZFit.MOVING:
                        return 3;
                    case global::STATISTICA.TypeOf3DXYZFit.NEAREST:
                        return 4;
                    case global::STATISTICA.TypeOf3DXYZFit.WEIGHTEDPOLYNOMIAL:
                        return 5;
                    default:
                        throw new System.Exception();
                }
            }
            set
            {
                // An index outside 0 to 5 throws before anything changes or is notified.
                switch (value)
                {
                    case 0:
                        FitType = global::STATISTICA.TypeOf3DXYZFit.FITNONE;
                        break;
                    case 1:
                        FitType = global::STATISTICA.TypeOf3DXYZFit.AUTOFIT;
                        break;
                    case 2:
                        FitType = global::STATISTICA.TypeOf3DXYZFit.POLYNOMIAL;
                        break;
                    case 3:
                        FitType = global::STATISTICA.TypeOf3DXYZFit.MOVING;
                        break;
                    case 4:
                        FitType = global::STATISTICA.TypeOf3DXYZFit.NEAREST;
                        break;
                    case 5:
                        FitType = global::STATISTICA.TypeOf3DXYZFit.WEIGHTEDPOLYNOMIAL;
                        break;
                    default:
                        throw new System.Exception();
                }
                OnPropertyChanged("FitTypeIndex");
                // ContourStyleEnabled depends on the index, so it is notified here too.
                OnPropertyChanged("ContourStyleEnabled");
            }
        }


        bool m_bShowRawDataPoints = false;
        public bool ShowRawDataPoints
        {
            get
            {
                return m_bShowRawDataPoints;
            }
            set
            {
                m_bShowRawDataPoints = value;
                OnPropertyChanged("ShowRawDataPoints");
            }
        }

        bool m_bContourStyleLines = true;
        public bool ContourStyleLines
        {
            get
            {
                return m_bContourStyleLines;
            }
            set
            {
                // Writes the field of the other style directly, bypassing its setter, so both
                // notifications are raised here. Turning a style off does not turn the other on,
                // so both can end up false.
                if (value == true)
                    m_bContourStyleAreas = false;
                m_bContourStyleLines = value;
                OnPropertyChanged("ContourStyleLines");
                OnPropertyChanged("ContourStyleAreas");
                // Both overlay flags depend on ContourStyleLines.
                OnPropertyChanged("OverlaidContourPlotCheckBoxEnabled");
                OnPropertyChanged("OverlaidContourPlotListBoxEnabled");
            }
        }
        bool m_bContourStyleAreas = false;
        public bool ContourStyleAreas
        {
            get
            {
                return m_bContourStyleAreas;
            }
            set
            {
                // Mirrors ContourStyleLines. For example, with lines on, setting areas to true
                // turns lines off.
                if (value == true)
                    m_bContourStyleLines = false;
                m_bContourStyleAreas = value;
                OnPropertyChanged("ContourStyleAreas");
                OnPropertyChanged("ContourStyleLines");
                OnPropertyChanged("OverlaidContourPlotCheckBoxEnabled");
                OnPropertyChanged("OverlaidContourPlotListBoxEnabled");
            }
        }


        bool m_bOverlaidContourPlot = false;
        public bool OverlaidContourPlot
        {
            get
            {
                return m_bOverlaidContourPlot;
            }
            set
            {
                m_bOverlaidContourPlot = value;
                OnPropertyChanged("OverlaidContourPlot");
                // Notifies both views that depend on this flag.
                OnPropertyChanged("OverlaidContourPlotListBoxEnabled");
                OnPropertyChanged("ListViewDistributionVisibility");
            }
        }

        [XmlIgnore]
        public bool OverlaidContourPlotListBoxEnabled
        {
            get
            {
                // Enabled only for overlaid plots drawn as lines with a third variable chosen.
                if (OverlaidContourPlot && ContourStyleLines && ThirdVariableString != null)
                    return true;
                return false;
            }
            set
            {
                // The assigned value is ignored; the setter only lets callers refresh bindings.
                OnPropertyChanged("OverlaidContourPlotListBoxEnabled");
            }
        }

        [XmlIgnore]
        public bool OverlaidContourPlotCheckBoxEnabled
        {
            get
            {
                // Overlaying needs line style and at least two third variables. For example, two
                // variables with line style gives true, and the same variables with area style
                // give false.
                if (ContourStyleLines && ThirdVariablesCount > 1)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("OverlaidContourPlotCheckBoxEnabled");
            }
        }
        [XmlIgnore]
        public bool ContourStyleEnabled
        {
            get
            {
                // Index 5, the weighted polynomial fit, disables the style choice. Because this
                // reads FitTypeIndex, it throws whenever that does.
                if (FitTypeIndex == 5)
                    return false;
                return true;
            }
            set
            {
                OnPropertyChanged("ContourStyleEnabled");
            }
        }
        #endregion

        #region Options Display Variables
        [XmlIgnore]
        public Visibility CategorizedLayoutVisibility
        {
            // Hidden for every setting of this plot; WPF's Hidden still reserves the control's
            // layout space.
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
        public bool GraphLayoutOptions2Enabled
        {
            get
            {
                // Disabled for every setting of this plot, like ScalingOptions1Enabled.
                return false;
            }
            set
            {
                OnPropertyChanged("GraphLayoutOptions2Enabled");
            }
        }
        [XmlIgnore]
        public Visibility ListViewDistributionVisibility
        {
            get
            {
                // The per-variable distribution list is shown only while plots are overlaid.
                if (OverlaidContourPlot)
                    return Visibility.Visible;
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("ListViewDistributionVisibility");
            }
        }
        [XmlIgnore]
        public bool ScalingOptions1Enabled
        {
            get
            {
                return false;
            }
            set
            {
                OnPropertyChanged("ScalingOptions1Enabled");
            }
        }
        #endregion
    }
    #endregion
}
