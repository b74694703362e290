/*
 * Holds the settings of a two-dimensional scatter plot (plot type, fit type, regression bands,
 * ellipses, statistics flags and a multiple-subset condition) and derives from them the enabled
 * flags and Visibility values that a view binds to. Index properties translate between list
 * positions and the TypeOfScatterPlot and TypeOfFit enums. Their setters raise change
 * notifications for every dependent property so bound controls refresh together. Exclusive option
 * groups stay consistent because setting one member true clears its siblings. The two commands are
 * created in WireCommands and reach the model through ParametersObject, which must be assigned
 * before they run.
 */
using System;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Xml.Serialization;
using System.Collections;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Support;
using STATISTICA;
using System.Windows.Controls;
using System.Windows;


namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Adds scatter-plot options to the shared graph specifications; the defaults are a regular
    /// plot with a linear fit, regression bands off and ellipses off.
    /// </summary>
    public class ScatterPlots2DSpec : GraphsCommonSpecifications
    {
            /// <summary>
            /// Cached result of the FitTypesLinear getter, which recomputes it from FitTypeIndex on
            /// every read.
            /// </summary>
            bool m_bFitTypesLinear = true;
            bool m_bRegressionBandsOff = true;
            double m_dRegressionBandConfidenceNumUpDown = 0.95;
            /// <summary>
            /// Created lazily by the MultipleSubsets getter unless a macro is being recorded.
            /// </summary>
            MultipleSubsetCondition m_MultipleSubsetCondition;
            bool m_bMultipleSubsetSelectionOn = false;
            /// <summary>
            /// Last display assigned; the SubsetOnOffDisplay getter replaces it with a freshly
            /// computed value on each read.
            /// </summary>
            TextDisplay m_SubsetOnOffDisplay = new TextDisplay();
            /// <summary>
            /// Starts as the linear label so it agrees with the initial Linear value of m_iFitType;
            /// the FitTypesLinear setter looks this label up to choose the fit.
            /// </summary>
            string m_sFitTypeLabel = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_FITTYPE_LABEL_LINEAR;
            bool m_bRegressionBandsConfidence;
            bool m_bRegressionBandsPrediction;
            bool m_bRSquare;
            bool m_bCorrAndP;
            bool m_bRegressionFitEq;
            /// <summary>
            /// Off, Normal and Range form one exclusive group, as do the three regression band
            /// flags; the Off member of each group starts true.
            /// </summary>
            bool m_bEllipseOff = true;
            bool m_bEllipseNormal;
            bool m_bEllipseRange;
            double m_dEllipseCoefficientNumUpDown = 0.95;
            TypeOfScatterPlot m_iGraphType = TypeOfScatterPlot.Regular;
            TypeOfFit m_iFitType = TypeOfFit.Linear;
        /// <summary>
        /// Runs the base and graph wiring first, then stores the parameters object that
        /// CommandsInterface reads, and only then creates the two relay commands; until this runs
        /// both command properties are null, so bindings to them do nothing.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            WireGraphsCommands(pMainParametersObject);
           
                ParametersObject = pMainParametersObject;
                SelectMultipleSubsetCommand = new RelayCommand(MultipleSubsetSelection);
                SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
           

        }
        /// <summary>
        /// Resolves the scatter-plot model through the parameters object. It yields null when the
        /// parameters object is not a GraphsViewModelMainBase, has no model interface, or its model
        /// does not implement IScatterPlot2DModel; the command handlers then do nothing.
        /// </summary>
        IScatterPlot2DModel CommandsInterface
        {
            get
            {
                if (this.ParametersObject != null && this.ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase oBaseModel = this.ParametersObject as GraphsViewModelMainBase;
                    if (oBaseModel.ModelInterface != null)
                    {
                        return (oBaseModel.ModelInterface) as IScatterPlot2DModel;
                    }
                }
                return null;
            }
        }
        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }

        /// <summary>
        /// Forwards the command argument and the parameters object to the model's case-label
        /// selection handler; nothing happens while no model can be resolved.
        /// </summary>
        public void CaseLabelsVariableSelection(object val)
        {
            if (this.CommandsInterface != null)
            {
                this.CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }

        /// <summary>
        /// Outside macro recording the getter never returns null, because it creates an empty
        /// condition on first read; during recording it returns whatever was assigned, possibly
        /// null. Each read copies the current ParametersObject into the condition so it points at
        /// the live parameters.
        /// </summary>
        public MultipleSubsetCondition MultipleSubsets
        {
            get
            {
              if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == false && m_MultipleSubsetCondition == null)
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
            {
                m_MultipleSubsetCondition = value;
            }
        }

        /// <summary>
        /// Follows the XmlSerializer ShouldSerialize pattern. Since &amp; binds tighter than ||,
        /// the condition is written whenever no macro is recorded, and while recording only if
        /// subset selection is on and its condition text is non-empty.
        /// </summary>
        public bool ShouldSerializeMultipleSubsets()
        {
            return this.MultipleSubsetSelectionOn & this.MultipleSubsets.TextFileString != "" || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        [XmlIgnore]
        public RelayCommand SelectMultipleSubsetCommand { get; private set; }

        /// <summary>
        /// Toggles subset selection. Turning it off only updates the display; turning it on opens
        /// the model's selection dialog and then checks whether a condition text came back.
        /// </summary>
        public void MultipleSubsetSelection(object val)
        {
            if (this.CommandsInterface != null)
            { 


                if (this.MultipleSubsetSelectionOn == true)
                {
                    this.MultipleSubsetSelectionOn = false;
                    this.SubsetOnOffDisplay = new TextDisplay(

                                                              Resource.RESOURCE_DISPLAY_OFF
                                                              , Resource.RESOURCE_DISPLAY_OFF
                                                              , Resource.RESOURCE_DISPLAY_OFF);
                }
                else
                {
                    this.MultipleSubsetSelectionOn = true;
                    // The flag is set true before the dialog opens, and the display and flag are
                    // settled only after the dialog returns.
                    this.CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(this.ParametersObject));

                    if (this.MultipleSubsets.TextFileString != "" || this.MultipleSubsets != null)
                    {
                        this.SubsetOnOffDisplay = new TextDisplay(
                             Resource.RESOURCE_DISPLAY_ON
                             , Resource.RESOURCE_DISPLAY_ON
                             , Resource.RESOURCE_DISPLAY_ON);

                    }
                    // An empty condition text after the dialog means nothing was chosen, so the
                    // display shows NONE and selection reverts to off; the next invocation opens
                    // the dialog again.
                    if (this.MultipleSubsets.TextFileString == "" || this.MultipleSubsets == null)
                    {
                        this.SubsetOnOffDisplay = new TextDisplay(Resource.RESOURCE_DISPLAY_NONE, Resource.RESOURCE_DISPLAY_NONE, Resource.RESOURCE_DISPLAY_NONE);

                        this.MultipleSubsetSelectionOn = false;
                    }
                }
            }
        }

        /// <summary>
        /// Raises only its own notification; MultipleSubsetSelection assigns SubsetOnOffDisplay
        /// after changing this flag, and that assignment raises the display's notification.
        /// </summary>
        public bool MultipleSubsetSelectionOn
        {
            get
            {
                return m_bMultipleSubsetSelectionOn;
            }
            set
            {
                m_bMultipleSubsetSelectionOn = value;
                this.OnPropertyChanged("MultipleSubsetSelectionOn");
            }
        }
        /// <summary>
        /// While a macro is recorded, builds a quoted, pipe-separated list of the MacroValue
        /// results: three variables for a Multiple plot, two for every other type, in the form "a |
        /// b" with the quotes included. Otherwise it returns the inherited
        /// m_VariablesStringForMacro unchanged.
        /// </summary>
        protected override string VariablesInternalUse
        {
        get
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                 if(this.GraphType == TypeOfScatterPlot.Multiple)
                    return "\"" + MacroValue(FirstVariableDisplay) + " | "  + MacroValue(SecondVariableDisplay) + " | "+ MacroValue(ThirdVariableDisplay) + "\"";
                else
                   return "\"" + MacroValue(FirstVariableDisplay) + " | " + MacroValue(SecondVariableDisplay) + "\"";

            }
            else
                return m_VariablesStringForMacro;
        }
        }
        /// <summary>
        /// The getter ignores any assigned value and recomputes from the flag and the condition
        /// text: ON while selection is on, NONE when it is off and the text is empty, OFF when it
        /// is off but a condition text remains. The setter stores a value and raises the change
        /// notification.
        /// </summary>
        [XmlIgnore]
        public TextDisplay SubsetOnOffDisplay
        {
            get
            {

                if (this.MultipleSubsetSelectionOn == true)
                {
                    return m_SubsetOnOffDisplay = new TextDisplay(
                                                       Resource.RESOURCE_DISPLAY_ON
                                                       , Resource.RESOURCE_DISPLAY_ON
                                                       , Resource.RESOURCE_DISPLAY_ON);
                }
                else
                {
                    if (this.MultipleSubsetSelectionOn == false)
                    {
                        if (this.MultipleSubsets.TextFileString == "" || this.MultipleSubsets == null)
                        {
                            return m_SubsetOnOffDisplay = new TextDisplay(Resource.RESOURCE_DISPLAY_NONE
                                                                          , Resource.RESOURCE_DISPLAY_NONE, Resource.RESOURCE_DISPLAY_NONE);
                        }
                    }
                    return m_SubsetOnOffDisplay = new TextDisplay(Resource.RESOURCE_DISPLAY_OFF
                                                                 , Resource.RESOURCE_DISPLAY_OFF, Resource.RESOURCE_DISPLAY_OFF);

                }
             
            }
            set
            {
                m_SubsetOnOffDisplay = value;
                this.OnPropertyChanged("SubsetOnOffDisplay");
            }
        }
        /// <summary>
        /// Position in the short plot-type list, which holds only Regular (0) and Categorized (1);
        /// every other plot type reads as -1. Values other than 0 or 1 leave GraphType unchanged
        /// but still raise the notifications.
        /// </summary>
        [XmlIgnore]
        public int GraphTypesQuickIndex
        {
            get
            {

                if (this.GraphType == TypeOfScatterPlot.Regular)
                    return 0;
                else if (this.GraphType == TypeOfScatterPlot.Categorized)
                    return 1;
             
                else
                    return -1;

            }

            set
            {
                if (value == 0)
                    this.GraphType = TypeOfScatterPlot.Regular;
                else if (value == 1)
                    this.GraphType = TypeOfScatterPlot.Categorized;
                
                // Notifying the full index and the dependent visibility and enabled flags keeps
                // both type lists and the dependent panels in step.
                this.OnPropertyChanged("GraphTypesQuickIndex");
                this.OnPropertyChanged("GraphTypesIndex");
                this.OnPropertyChanged("WeightVisibility");
                this.OnPropertyChanged("DoubleYVisibility");
                this.OnPropertyChanged("RegularVisibility");
                this.OnPropertyChanged("XCatFullEnabled");
                this.OnPropertyChanged("YCatFullEnabled");

            }
        }
        /// <summary>
        /// Reading this has side effects: for a fit index from 1 to 9 it resets FitTypeLabel
        /// through its setter and returns true; for 0, no fit, it returns false. FitTypeIndex
        /// throws first for an unknown fit, before the default case is reached.
        /// </summary>
        [XmlIgnore]
        public bool FitTypesLinear
        {
            get
            {
                switch (this.FitTypeIndex)
                {
                    case 0:                                                            
                        m_bFitTypesLinear = false;
                        break;
                    case 1:
                        this.FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LINEAR;
                        m_bFitTypesLinear = true;
                        break;
                    case 2:
                        this.FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_POLYNOMIAL;
                        m_bFitTypesLinear = true;
                        break;
                    case 3:
                        this.FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGARITHMIC;
                        m_bFitTypesLinear = true;
                        break;
                    case 4:
                        this.FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL;
                        m_bFitTypesLinear = true;
                        break;
                    case 5:
                        this.FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_DISTANCEWEIGHTEDLS;
                        m_bFitTypesLinear = true;
                        break;
                    case 6:
                        this.FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_NEGEXPONWEIGHTEDLS;
                        m_bFitTypesLinear = true;
                        break;
                    case 7:
                        this.FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_SPLINE;
                        m_bFitTypesLinear = true;
                        break;
                    case 8:
                        this.FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOWESS;
                        m_bFitTypesLinear = true;
                        break;
                    case 9:
                        this.FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_ORTHOGONAL;
                        m_bFitTypesLinear = true;
                        break;
                    default:
                        throw new Exception();
                }
                return m_bFitTypesLinear;  
            }
            set
            {
                // Setting true restores the fit named by FitTypeLabel, e.g. the polynomial label
                // maps to TypeOfFit.Polynomial. The label must be one of these nine keys, since a
                // missing key gives null and the enum cast then throws. Setting false selects
                // NoFit but keeps the label, so a later true restores the previous fit.
                if (value == true)
                {
                    Hashtable oHash = new Hashtable();
                    oHash.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_LINEAR, TypeOfFit.Linear);
                    oHash.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_POLYNOMIAL, TypeOfFit.Polynomial);
                    oHash.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_LOGARITHMIC, TypeOfFit.Logarithmic);
                    oHash.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL, TypeOfFit.Exponential);
                    oHash.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_DISTANCEWEIGHTEDLS, TypeOfFit.DistanceWeightedLeastSquares);
                    oHash.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_NEGEXPONWEIGHTEDLS, TypeOfFit.NegExponentialWeightedLeastSquares);
                    oHash.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_SPLINE, TypeOfFit.Spline);
                    oHash.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_LOWESS, TypeOfFit.Lowess);
                    oHash.Add(Resource.ID_GRAPHS_FITTYPE_LABEL_ORTHOGONAL, TypeOfFit.Orthogonal);
                    this.FitType = (TypeOfFit)oHash[this.FitTypeLabel];
                }
                else
                    this.FitType = TypeOfFit.NoFit;
            
                m_bFitTypesLinear = value;
                this.OnPropertyChanged("FitTypesLinear");
                this.OnPropertyChanged("EnableRSquare");
                this.OnPropertyChanged("FitTypeIndex");
            }

        }
        /// <summary>
        /// The setter ignores the value passed in and derives the label from FitTypeIndex, so
        /// FitType has to be set first. At index 0, which includes every Matrix plot, the label
        /// stays unchanged; unknown indices throw.
        /// </summary>
        [XmlIgnore]
        public string FitTypeLabel
        {
            get
            {
                return m_sFitTypeLabel;
            }
            set
            {
                switch (this.FitTypeIndex)
                {
                    case 0:
                        break;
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
                    case 9:
                        m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_ORTHOGONAL;
                        break;
                    default:                        
                        throw new Exception();               
                        
                }
                this.OnPropertyChanged("FitTypeLabel");
                this.OnPropertyChanged("FitTypeIndex");
            }
        }

        /// <summary>
        /// Bands are available only for linear (1) and polynomial (2) fits; the setter only raises
        /// the notification.
        /// </summary>
        [XmlIgnore]
        public bool RegressionBandsEnabled
        {
            get
            {
                if (this.FitTypeIndex == 1 || this.FitTypeIndex == 2)
                {
                    return true; //enabled
                }
                else
                    return false; //disabled

            }
            set
            {
                this.OnPropertyChanged("RegressionBandsEnabled");
            }
        }

        /// <summary>
        /// Enabled whenever a band type other than Off is chosen; the setter only raises the
        /// notification.
        /// </summary>
        [XmlIgnore]
        public bool RegressionBandConfidenceEnabled
        {
            get
            {
                return this.RegressionBandsOff == true ? false : true;
            }
            set
            {
                OnPropertyChanged("RegressionBandConfidenceEnabled");
            }
        }
        /// <summary>
        /// Off, Confidence and Prediction act as radio options: setting one true clears the other
        /// two through their setters. Setting one false clears nothing, so all three can be false
        /// together. The mutual calls end because only a true value triggers clearing.
        /// </summary>
        [XmlIgnore]
        public bool RegressionBandsOff
        {
            get
            {
                return m_bRegressionBandsOff;
            }
            set
            {
                if (value == true)
                {
                    this.RegressionBandsConfidence = false;
                    this.RegressionBandsPrediction = false;
                }
                m_bRegressionBandsOff = value;
                this.OnPropertyChanged("RegressionBandsOff");
                this.OnPropertyChanged("RegressionBandsPrediction");
                this.OnPropertyChanged("RegressionBandConfidenceEnabled");
            }
        }
        /// <summary>
        /// Serialized, unlike RegressionBandsOff, so when deserialization assigns true here this
        /// setter also clears RegressionBandsOff.
        /// </summary>
        public bool RegressionBandsConfidence
        {
            get
            {
                return m_bRegressionBandsConfidence;
            }
            set
            {
                if (value == true)
                {
                    this.RegressionBandsOff = false;
                    this.RegressionBandsPrediction = false;
                }
                m_bRegressionBandsConfidence = value;
                this.OnPropertyChanged("RegressionBandsConfidence");
                this.OnPropertyChanged("RegressionBandsOff");
                this.OnPropertyChanged("RegressionBandsPrediction");
            }
        }
        /// <summary>
        /// Same exclusive rule as RegressionBandsConfidence: a true value clears Off and
        /// Confidence.
        /// </summary>
        public bool RegressionBandsPrediction
        {
            get
            {
                return m_bRegressionBandsPrediction;
            }
            set
            {
                if (value == true)
                {
                    this.RegressionBandsOff = false;
                    this.RegressionBandsConfidence = false;
                }
                m_bRegressionBandsPrediction = value;
                this.OnPropertyChanged("RegressionBandsPrediction");
                this.OnPropertyChanged("RegressionBandsConfidence");
                this.OnPropertyChanged("RegressionBandsRegressionBandsOff");
            }
        }
        /// <summary>
        /// Confidence level for the bands, 0.95 by default; no range is enforced here.
        /// </summary>
        public double RegressionBandConfidenceNumUpDown
        {
            get
            {
                return m_dRegressionBandConfidenceNumUpDown;
            }
            set
            {
                m_dRegressionBandConfidenceNumUpDown = value;
                this.OnPropertyChanged("RegressionBandConfidenceNumUpDown");

            }
        }
        /// <summary>
        /// The serialized plot type; the index properties and the visibility and enabled flags are
        /// all derived from it.
        /// </summary>
        public TypeOfScatterPlot GraphType
        {
            get
            {
                return m_iGraphType;
            }
            set
            {
                m_iGraphType = value;
                this.OnPropertyChanged("GraphType");

            }
        }
        /// <summary>
        /// Full plot-type list position: Regular 0, Categorized 1, Multiple 2, Spectrum 3, Weighted
        /// 4, Space 5, Matrix 6. Any other enum value or index throws. The setter also notifies
        /// FitTypeIndex, because a Matrix plot forces that index to 0.
        /// </summary>
        [XmlIgnore]
        public int GraphTypesIndex
        {
            get
            {

                switch (this.GraphType)
                {
                    case TypeOfScatterPlot.Regular:
                        return 0;
                    case TypeOfScatterPlot.Categorized:
                        return 1;
                    case TypeOfScatterPlot.Multiple:
                        return 2;
                    case TypeOfScatterPlot.Spectrum:
                        return 3;
                    case TypeOfScatterPlot.Weighted:
                        return 4;
                    case TypeOfScatterPlot.Space:
                        return 5;
                    case TypeOfScatterPlot.Matrix:
                        return 6;
                    default:
                        throw new Exception();

                }
            }

            set
            {
                switch (value)
                {
                    case 0:
                        this.GraphType = TypeOfScatterPlot.Regular;
                        break;
                    case 1:
                        this.GraphType = TypeOfScatterPlot.Categorized;
                        break;
                    case 2:
                        this.GraphType = TypeOfScatterPlot.Multiple;
                        break;
                    case 3:
                        this.GraphType = TypeOfScatterPlot.Spectrum;
                        break;
                    case 4:
                        this.GraphType = TypeOfScatterPlot.Weighted;
                        break;
                    case 5:
                        this.GraphType = TypeOfScatterPlot.Space;
                        break;
                    case 6:
                        this.GraphType = TypeOfScatterPlot.Matrix;
                        break;
                    default:
                        throw new Exception();
                }
                this.OnPropertyChanged("GraphTypesIndex");
                this.OnPropertyChanged("GraphTypesQuickIndex");
                this.OnPropertyChanged("SubsetButtonEnabled");
                this.OnPropertyChanged("GraphTypesIndex");
                this.OnPropertyChanged("FitTypeIndex");
                this.OnPropertyChanged("DoubleYVisibility");
                this.OnPropertyChanged("RegularVisibility");
                this.OnPropertyChanged("WeightVisibility");
                this.OnPropertyChanged("FitTypesVisibility");
                this.OnPropertyChanged("XCatFullEnabled");
                this.OnPropertyChanged("YCatFullEnabled");
                this.OnPropertyChanged("SubsetDisplayVisibility");

            }
        }
        /// <summary>
        /// Only a Regular plot (index 0) enables this, and YCatFullEnabled uses the same test; both
        /// setters only raise the notification.
        /// </summary>
        [XmlIgnore]
        public bool XCatFullEnabled
        {
            get
            {
                if (this.GraphTypesIndex == 0)
                {
                    return true; //enabled
                }
                else
                    return false; //disabled

            }
            set
            {
                this.OnPropertyChanged("XCatFullEnabled");
            }
        }     
        [XmlIgnore]
        public bool YCatFullEnabled
        {
            get
            {
                if (this.GraphTypesIndex == 0)
                {
                    return true; //enabled
                }
                else
                    return false; //disabled

            }
            set
            {
                this.OnPropertyChanged("YCatFullEnabled");
            }
        }
        /// <summary>
        /// Ellipse coefficient, 0.95 by default; the setter raises notifications for the three
        /// ellipse options rather than for this property.
        /// </summary>
        public double EllipseCoefficientNumUpDown
        {
            get
            {
                return m_dEllipseCoefficientNumUpDown;
            }
            set
            {
                m_dEllipseCoefficientNumUpDown = value;
                this.OnPropertyChanged("EllipseOff");
                this.OnPropertyChanged("EllipseNormal");
                this.OnPropertyChanged("EllipseRange");
            }
        }

        /// <summary>
        /// The serialized fit; FitTypeIndex, FitTypesLinear and the fit label are derived from it.
        /// </summary>
        public TypeOfFit FitType
        {
            get
            {
                return m_iFitType;
            }
            set
            {
                m_iFitType = value;
                OnPropertyChanged("FitType");

            }
        }
        /// <summary>
        /// Fit list position: NoFit 0, Linear 1, Polynomial 2, Logarithmic 3, Exponential 4,
        /// distance-weighted least squares 5, negative-exponential weighted least squares 6, Spline
        /// 7, Lowess 8, Orthogonal 9. A Matrix plot (graph index 6) always reads 0, whatever
        /// FitType holds.
        /// </summary>
        [XmlIgnore]
        public int FitTypeIndex
        {
            get
            {
                if (this.GraphTypesIndex == 6)
                {
                    return 0;
                }
                switch (this.FitType)
                {
                    case TypeOfFit.NoFit:
                        return 0;
                    case TypeOfFit.Linear:
                        return 1;
                    case TypeOfFit.Polynomial:
                        return 2;
                    case TypeOfFit.Logarithmic:
                        return 3;
                    case TypeOfFit.Exponential:
                        return 4;
                    case TypeOfFit.DistanceWeightedLeastSquares:
                        return 5;
                    case TypeOfFit.NegExponentialWeightedLeastSquares:
                        return 6;
                    case TypeOfFit.Spline:
                        return 7;
                    case TypeOfFit.Lowess:
                        return 8;
                    case TypeOfFit.Orthogonal:
                        return 9;
                    default:
                        throw new Exception();

                }
            }
            set
            {
                // Order matters here: FitTypesLinear first sets FitType from the old label, then
                // the switch overwrites FitType and finally calls the label setter, which now sees
                // the new index. For value 3 the fit becomes Logarithmic with the logarithmic
                // label; for 0 the fit is NoFit and the label is kept.
                if (value == 0)
                {
                    this.FitTypesLinear = false;
                }
                else
                {
                    this.FitTypesLinear = true;
                }
                switch (value)
                {
                    case 0:
                        this.FitType = TypeOfFit.NoFit;
                        break;
                    case 1:
                        this.FitType = TypeOfFit.Linear;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LINEAR;
                        break;
                    case 2:
                        this.FitType = TypeOfFit.Polynomial;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_POLYNOMIAL;
                        break;
                    case 3:
                        this.FitType = TypeOfFit.Logarithmic;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGARITHMIC;
                        break;
                    case 4:
                        this.FitType = TypeOfFit.Exponential;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL;
                        break;
                    case 5:
                        this.FitType = TypeOfFit.DistanceWeightedLeastSquares;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_DISTANCEWEIGHTEDLS;
                        break;
                    case 6:
                        this.FitType = TypeOfFit.NegExponentialWeightedLeastSquares;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_NEGEXPONWEIGHTEDLS;
                        break;
                    case 7:
                        this.FitType = TypeOfFit.Spline;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_SPLINE;
                        break;
                    case 8:
                        this.FitType = TypeOfFit.Lowess;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOWESS;
                        break;
                    case 9:
                        this.FitType = TypeOfFit.Orthogonal;
                        FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_ORTHOGONAL;
                        break;
                    // An index outside 0 to 9 throws only after FitTypesLinear has already been
                    // set true.
                    default:
                        throw new Exception();

                }

                this.OnPropertyChanged("FitTypeIndex");
                this.OnPropertyChanged("FitTypesLinear");
                this.OnPropertyChanged("EnableRSquare");
                this.OnPropertyChanged("RegressionBandsEnabled");
                this.OnPropertyChanged("FitTypeLabel");
            }
        }

        /// <summary>
        /// R-square applies only with no fit or a linear fit (index 0 or 1); the setter only raises
        /// the notification.
        /// </summary>
        [XmlIgnore]
        public bool EnableRSquare
        {
            get
            {
                if (this.FitTypeIndex == 0 || this.FitTypeIndex == 1)
                {
                    return true;
                }
                else
                    return false;

            }
            set
            {
                this.OnPropertyChanged("EnableRSquare");
            }
        }
        /// <summary>
        /// RSquare, CorrAndP and RegressionFitEq are stored flags with no rules of their own.
        /// </summary>
        public bool RSquare
        {
            get
            {
                return m_bRSquare;
            }
            set
            {

                m_bRSquare = value;

                this.OnPropertyChanged("RSquare");
            }
        }
        public bool CorrAndP
        {
            get
            {
                return m_bCorrAndP;
            }
            set
            {

                m_bCorrAndP = value;

                this.OnPropertyChanged("CorrAndP");
            }
        }
        public bool RegressionFitEq
        {
            get
            {
                return m_bRegressionFitEq;
            }
            set
            {

                m_bRegressionFitEq = value;

                this.OnPropertyChanged("RegressionFitEq");
            }
        }
        /// <summary>
        /// The coefficient is enabled once an ellipse type other than Off is chosen; the setter
        /// only raises the notification.
        /// </summary>
        [XmlIgnore]
        public bool EnableEllipseCoefficient
        {
            get
            {
                if (this.EllipseOff == true)
                {
                    return false; //disabled
                }
                else
                    return true;  //enabled

            }
            set
            {
                this.OnPropertyChanged("EnableEllipseCoefficient");
            }
        }
        /// <summary>
        /// Off, Normal and Range follow the same exclusive rule as the regression bands; unlike
        /// RegressionBandsOff, all three ellipse flags are serialized.
        /// </summary>
        public bool EllipseOff
        {
            get
            {
                return m_bEllipseOff;
            }
            set
            {
                if (value == true)
                {
                    this.EllipseNormal = false;
                    this.EllipseRange = false;
                }
                m_bEllipseOff = value;
               
                OnPropertyChanged("EllipseOff");
                this.OnPropertyChanged("EllipseNormal");
                this.OnPropertyChanged("EllipseRange");
                this.OnPropertyChanged("EnableEllipseCoefficient");
            }
        }
        /// <summary>
        /// Setting true clears Off and Range; setting false clears nothing.
        /// </summary>
        public bool EllipseNormal
        {
            get
            {
                return m_bEllipseNormal;
            }
            set
            {
                if (value == true)
                {
                    this.EllipseOff = false;
                    this.EllipseRange = false;
                }
                m_bEllipseNormal = value;
                
                OnPropertyChanged("EllipseNormal");
                this.OnPropertyChanged("EllipseRange");
                this.OnPropertyChanged("EllipseOff");

            }
        }
        /// <summary>
        /// Setting true clears Off and Normal; setting false clears nothing.
        /// </summary>
        public bool EllipseRange
        {
            get
            {
                return m_bEllipseRange;
            }
            set
            {
                if (value == true)
                {
                    this.EllipseOff = false;
                    this.EllipseNormal = false;
                }
                m_bEllipseRange = value;
           
                this.OnPropertyChanged("EllipseRange");
                this.OnPropertyChanged("EllipseOff");
                this.OnPropertyChanged("EllipseNormal");
            }
        }

        /// <summary>
        /// Subsets are offered only for Regular (0) and Matrix (6) plots, the same test
        /// SubsetDisplayVisibility uses; the setter only raises notifications.
        /// </summary>
        [XmlIgnore]
        public bool SubsetButtonEnabled
        {
            get
            {
                if (this.GraphTypesIndex == 0 || this.GraphTypesIndex == 6)
                {
                    return true; //enabled
                }
                else
                    return false;

            }
            set
            {
                this.OnPropertyChanged("GraphTypesIndex");
                this.OnPropertyChanged("SubsetButtonEnabled");
            }
        }
        /// <summary>
        /// Hidden rather than Collapsed, so the layout keeps the space for the other plot types.
        /// </summary>
        [XmlIgnore]
        public Visibility SubsetDisplayVisibility
        {
            get
            {
                if (this.GraphTypesIndex == 0 || this.GraphTypesIndex == 6)
                {

                    return Visibility.Visible;
                }
                else
                    return Visibility.Hidden;
            }
            set
            {
                this.OnPropertyChanged("SubsetDisplayVisibility");
            }
        }
        /// <summary>
        /// Shown only for a Multiple plot (index 2), the case in which VariablesInternalUse lists
        /// three variables.
        /// </summary>
        [XmlIgnore]
        public Visibility DoubleYVisibility
        {
            get
            {

                if (this.GraphTypesIndex == 2)
                {

                    return Visibility.Visible;
                }
                else
                    return Visibility.Hidden;
            }
            set
            {
                this.OnPropertyChanged("DoubleYVisibility");
                this.OnPropertyChanged("WeightVisibility");
            }
        }
        /// <summary>
        /// The complement of DoubleYVisibility: visible for every plot type except Multiple.
        /// </summary>
        [XmlIgnore]
        public Visibility RegularVisibility
        {
            get
            {

                if (this.GraphTypesIndex != 2)
                {

                    return Visibility.Visible;
                }
                else
                    return Visibility.Hidden;
            }
            set
            {
                this.OnPropertyChanged("RegularVisibility");
            }
        }
        /// <summary>
        /// Shown only for a Weighted plot (index 4).
        /// </summary>
        [XmlIgnore]
        public Visibility WeightVisibility
        {
            get
            {

                if (this.GraphTypesIndex == 4)
                {
                    return Visibility.Visible;
                }
                else
                    return Visibility.Hidden;
            }
            set
            {
                this.OnPropertyChanged("WeightVisibility");
                this.OnPropertyChanged("DoubleYVisibility");
            }
        }
        /// <summary>
        /// Collapsed for a Matrix plot, which also has FitTypeIndex fixed at 0.
        /// </summary>
        [XmlIgnore]
        public Visibility FitTypesVisibility
        {
            get
            {
                if (this.GraphTypesIndex == 6)
                {
                    return Visibility.Collapsed;
                }
                else
                    return Visibility.Visible;
            }
            set
            {
                this.OnPropertyChanged("FitTypesVisibility");
            }
        }

        /// <summary>
        /// Always collapsed, as is VCoordinateItemVisibility below; both setters only raise the
        /// notification.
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
                this.OnPropertyChanged("ZCoordinateItemVisibility");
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
                this.OnPropertyChanged("VCoordinateItemVisibility");
            }
        }
    }
}
