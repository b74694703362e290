/*
 * Holds the settings behind a 3D scatter plot graph node and keeps them usable by a dialog, a
 * model and XML persistence. ScatterPlots3D creates its specifications object in its constructor.
 * Wiring with a model passes the node down to those specifications. ScatterPlots3DSpec, given such
 * an owner, reaches the owner's IScatterPlots3DModel to run its selection dialogs. Validate checks
 * the settings before OK and reports problems by throwing ValidateOnOKException, which tells the
 * dialog what to do next. Copies and saved defaults travel as XML, and while a macro is being
 * recorded some properties switch to compact macro forms.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM clients reach this
    /// node through the interfaces it implements, such as IScatterPlots3D.
    /// </summary>
    [Guid("c9e2a409-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ScatterPlots3D : GraphsViewModelMainBase, IScatterPlots3D
    {
        #region properties

        #region quick specifications
        /// <summary>
        /// Returns the same instance as Specifications, so edits through either property change one
        /// object. XmlIgnore keeps it from being written a second time.
        /// </summary>
        [XmlIgnore]
        public override Specifications QuickSpecifications
        {
            get { return this.Specifications; }
        }
        #endregion
        /// <summary>
        /// This is the serialized state. LoadThisObject and LoadDefaultForNode replace it
        /// wholesale, so references held to an older instance stop tracking the node.
        /// </summary>
        public ScatterPlots3DSpecifications Specifications { set; get; }
        #region visible
        /// <summary>
        /// Case and weight selectors are always shown for this graph.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleCase
        {
            get { return true; }
        }
        [XmlIgnore]
        public override bool VisibleWeight
        {
            get { return true; }
        }
        #endregion
        #endregion
        #region validate
        /// <summary>
        /// Returns true only when every check passes; a failure is never reported by returning
        /// false, only by throwing. The first failing check wins, so the order of the checks below
        /// decides which message the user sees.
        /// </summary>
        public override bool Validate()
        {
            // Without a first variable nothing else is checked. The exception asks the UI to call
            // event_SelectVariables instead of just redisplaying the dialog.
            if (this.Specifications.FirstVariableString == null)
                throw new ValidateOnOKException
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate { MethodToCall = "event_SelectVariables" }
                };
            // The X category checks apply only when this option is true.
            if (this.Specifications.HistXCatOn == true)
            {
                // With no X category variable list, the first setting that needs one picks the
                // error: subsets off, then boundaries on, then codes on. For example,
                // HistXCatSubsets false with HistXCatCodes true gives the category-variable
                // message, not the codes one.
                if (this.Specifications.XCategoryVariableList == null)
                {
                    if (this.Specifications.HistXCatSubsets == false)
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    if (this.Specifications.HistXCatBoundaries == true)
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    if (this.Specifications.HistXCatCodes == true)
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                }
                else //Multiple Subsets Variables have been selected
                {
                    // When a list is present, only the codes option adds a requirement:
                    // FifthVariableCode must be set.
                    if (this.Specifications.HistXCatCodes == true)
                    {
                        if (this.Specifications.FifthVariableCode == null)
                        {
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                    }
                }
            }
            // The Y category checks run only when both the Y and the X category options are on, so
            // Y settings with X off pass unchecked.
            if (this.Specifications.HistYCatOn == true && this.Specifications.HistXCatOn == true)
            {
                // Mirrors the X branch, with SixthVariableCode as the requirement for codes.
                if (this.Specifications.YCategoryVariableList == null)
                {
                    if (this.Specifications.HistYCatSubsets == false)
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    if (this.Specifications.HistYCatBoundaries == true)
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    if (this.Specifications.HistYCatCodes == true)
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                }
                else //Multiple Subsets Variables have been selected
                {
                    if (this.Specifications.HistYCatCodes == true)
                    {
                        if (this.Specifications.SixthVariableCode == null)
                        {
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                    }
                }
            }
            // A case label type index of 1 requires a case label variable list.
            if (this.Specifications.CaseLabelTypeIndex == 1 && this.Specifications.CaseLabelVariableList == null)
            {
                throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
                {
                    Action = DialogAction.ShowDialogAgain
                };
            }
            return true;
        }
        #endregion
        #region constructors
        /// <summary>
        /// Starts with fresh specifications whose commands stay unwired until WireCommands runs.
        /// </summary>
        public ScatterPlots3D()
        {
            this.Specifications = new ScatterPlots3DSpecifications();
        }
        /// <summary>
        /// Chains to the parameterless constructor so that Specifications exists before
        /// WireCommands uses it.
        /// </summary>
        public ScatterPlots3D(IModel model)
            : this()
        {
            WireCommands(model);
        }
        #endregion
        #region WireCommands
        /// <summary>
        /// Base wiring runs first. Then the specifications receive this node as their parameters
        /// object, which is how their commands later find the model.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            this.Specifications.WireCommands(this);
        }
        #endregion

        #region abstract
        /////////////////////////////////////////////////////
        /// abstract
        /////////////////////////////////////////////////////
        protected override object CreateCopyViewModel()
        {
            // Makes a deep copy by a round trip through this node's own XML. Only what SaveXML
            // writes reaches the copy, including its macro-recording edits.
            return Serialization.DeserializeObject<ScatterPlots3D>(this.SaveXML());
        }
        protected override string SaveXMLViewModel()
        {
            // Setting the owner before serializing lets specification getters such as
            // MultipleSubsets hand it to nested objects while they are being written.
            if (this.Specifications != null)
                this.Specifications.ParametersObject = this;
            string save = Serialization.SerializeObject(this);
            if (this.Specifications != null)
            {
                // Each non-null subset condition rewrites its own part of the XML for macro
                // recording. The paths spell out the root and property element names, so renaming
                // this class or these properties requires changing the strings too.
                if (this.Specifications.MultipleSubsets != null)
                    this.Specifications.MultipleSubsets.ModifyXMLForMacroRecording(ref save, "ScatterPlots3D/Specifications/MultipleSubsets");
                if (this.Specifications.XCatMultipleSubsets != null)
                    this.Specifications.XCatMultipleSubsets.ModifyXMLForMacroRecording(ref save, "ScatterPlots3D/Specifications/XCatMultipleSubsets");
                if (this.Specifications.YCatMultipleSubsets != null)
                    this.Specifications.YCatMultipleSubsets.ModifyXMLForMacroRecording(ref save, "ScatterPlots3D/Specifications/YCatMultipleSubsets");
            }
            return save;
        }
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Takes the other node's specifications instance itself, so both nodes share it
            // afterwards. obj is expected to be a ScatterPlots3D.
            this.Specifications = (obj as ScatterPlots3D).Specifications;
        }
        public override void LoadDefaultForNode(string xml)
        {
            // Only Specifications is taken from the XML; everything else on this node, including
            // base class state, keeps its current value.
            ScatterPlots3D inFactory = Serialization.DeserializeObject<ScatterPlots3D>(xml);
            this.Specifications = inFactory.Specifications;
        }
        public override string SaveDefaultForNode()
        {
            // Defaults are stored in the same XML form that SaveXML produces, which
            // LoadDefaultForNode reads back.
            return this.SaveXML();
        }
        #endregion
    }

    #region specifications
    /// <summary>
    /// Holds the 3D scatter options the dialog binds to: the graph type selectors, the plane count
    /// and deviation inputs, the multiple-subset toggle, and the visibility and enabled flags
    /// derived from the graph type. Its commands reach the model through ParametersObject.
    /// </summary>
    public class ScatterPlots3DSpec : GraphsCommonSpecifications
    {
        /// <summary>
        /// Backing field for SubsetOnOffDisplay; the getter overwrites it on every read.
        /// </summary>
        private TextDisplay m_SubsetOnOffDisplay = new TextDisplay();
        /// <summary>
        /// The number of planes starts at 5.
        /// </summary>
        private int m_iNumberOfPlanesNumUpDown = 5;

        #region method
        /// <summary>
        /// Sets ParametersObject and creates both relay commands anew. The commands are XmlIgnore,
        /// so an instance rebuilt from XML needs this call before its buttons do anything.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            this.WireGraphsCommands(pMainParametersObject);
            this.ParametersObject = pMainParametersObject;
            this.SelectMultipleSubsetCommand = new RelayCommand(MultipleSubsetSelection);
            this.SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
        }
        /// <summary>
        /// Resolves the model on each access. It returns null unless the owner is a
        /// GraphsViewModelMainBase whose ModelInterface exists and implements IScatterPlots3DModel.
        /// Both command handlers do nothing while it is null.
        /// </summary>
        private IScatterPlots3DModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase parametersODH = ParametersObject as GraphsViewModelMainBase;
                    if (parametersODH.ModelInterface != null)
                    {
                        return parametersODH.ModelInterface as IScatterPlots3DModel;
                    }
                }
                return null;
            }
        }
        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
        /// <summary>
        /// Forwards to the model's case label selection and passes the owner, wrapped in
        /// ViewModelEventArgs, so the model can act on the node.
        /// </summary>
        public void CaseLabelsVariableSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        [XmlIgnore]
        public RelayCommand SelectMultipleSubsetCommand { get; private set; }
        /// <summary>
        /// Toggles multiple subsets. When on, it switches off and shows Off without opening a
        /// dialog. When off, it switches on, opens the model's subset dialog, then reads the
        /// result: a non-empty TextFileString shows On, while an empty one shows None and switches
        /// back off. For example, a dialog that leaves TextFileString empty ends with the flag
        /// false and the display None.
        /// </summary>
        public void MultipleSubsetSelection(object val)
        {
            if (CommandsInterface != null)
            {
                if (this.MultipleSubsetSelectionOn == true)
                {
                    this.MultipleSubsetSelectionOn = false;
                    this.SubsetOnOffDisplay = new TextDisplay(Support.Resource.RESOURCE_DISPLAY_OFF, Support.Resource.RESOURCE_DISPLAY_OFF, Support.Resource.RESOURCE_DISPLAY_OFF);
                    return;
                }
                else
                {
                    this.MultipleSubsetSelectionOn = true;
                    CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(this.ParametersObject));
                    if (this.MultipleSubsets.TextFileString != "" && this.MultipleSubsets != null)
                    {
                        this.SubsetOnOffDisplay = new TextDisplay(Support.Resource.RESOURCE_DISPLAY_ON, Support.Resource.RESOURCE_DISPLAY_ON, Support.Resource.RESOURCE_DISPLAY_ON);
                    }
                    if (this.MultipleSubsets.TextFileString == "" || this.MultipleSubsets == null)
                    {
                        this.SubsetOnOffDisplay = new TextDisplay(Support.Resource.RESOURCE_DISPLAY_NONE, Support.Resource.RESOURCE_DISPLAY_NONE, Support.Resource.RESOURCE_DISPLAY_NONE);
                        this.MultipleSubsetSelectionOn = false;
                    }
                }
            }
        }
        private bool m_bMultipleSubsetSelectionOn;
        /// <summary>
        /// Notifies only for itself; MultipleSubsetSelection sets SubsetOnOffDisplay separately.
        /// </summary>
        public bool MultipleSubsetSelectionOn
        {
            get { return m_bMultipleSubsetSelectionOn; }
            set { this.m_bMultipleSubsetSelectionOn = value; OnPropertyChanged("MultipleSubsetSelectionOn"); }
        }
        #endregion
        #region properties

        /// <summary>
        /// While a macro is being recorded, it returns the three axis variable displays as one
        /// quoted, pipe-separated string; MacroValue results A, B and C become "A | B | C"
        /// including the quotes. Otherwise it returns the stored m_VariablesStringForMacro.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                if (this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == true)
                {
                    return String.Format("\"{0} | {1} | {2}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay));
                }
                else
                {
                    return m_VariablesStringForMacro;
                }
            }
        }

        /// <summary>
        /// The getter derives the text from the current state and ignores what the setter stored:
        /// On while selection is on, None when it is off and TextFileString is empty, Off
        /// otherwise. The setter matters mainly for its change notification.
        /// </summary>
        [XmlIgnore]
        public TextDisplay SubsetOnOffDisplay
        {
            get
            {
                if (this.MultipleSubsetSelectionOn == true)
                {
                    return this.m_SubsetOnOffDisplay = new TextDisplay(Support.Resource.RESOURCE_DISPLAY_ON, Support.Resource.RESOURCE_DISPLAY_ON, Support.Resource.RESOURCE_DISPLAY_ON);
                }
                if (this.MultipleSubsetSelectionOn == false)
                {
                    if (this.MultipleSubsets.TextFileString == "" || this.MultipleSubsets == null)
                    {
                        return this.m_SubsetOnOffDisplay = new TextDisplay(Support.Resource.RESOURCE_DISPLAY_NONE, Support.Resource.RESOURCE_DISPLAY_NONE, Support.Resource.RESOURCE_DISPLAY_NONE);
                    }
                }
                return this.m_SubsetOnOffDisplay = new TextDisplay(Support.Resource.RESOURCE_DISPLAY_OFF, Support.Resource.RESOURCE_DISPLAY_OFF, Support.Resource.RESOURCE_DISPLAY_OFF);
            }
            set { m_SubsetOnOffDisplay = value; OnPropertyChanged("SubsetOnOffDisplay"); }
        }

        /// <summary>
        /// A quick selector that covers only the first two graph types and reads -1 for any other.
        /// Writing a value other than 0 or 1 leaves GraphType unchanged but still raises all the
        /// notifications.
        /// </summary>
        [XmlIgnore]
        public int GraphTypesQuickIndex
        {
            get
            {
                if (this.GraphType == global::STATISTICA.TypeOf3DScatterPlot.ObservationsInXYZSpace)
                {
                    return 0;
                }
                else if (this.GraphType == global::STATISTICA.TypeOf3DScatterPlot.ObservationsInXDPlanes)
                {
                    return 1;
                }
                return -1;
            }
            set
            {
                if (value == 0)
                {
                    GraphType = global::STATISTICA.TypeOf3DScatterPlot.ObservationsInXYZSpace;
                }
                else if (value == 1)
                {
                    GraphType = global::STATISTICA.TypeOf3DScatterPlot.ObservationsInXDPlanes;
                }
                OnPropertyChanged("GraphTypesQuickIndex");

                /// Keep in Sync with Combo Box
                OnPropertyChanged("GraphTypesIndex");
                // These getters depend on GraphType, so they are raised here to refresh their
                // bindings.
                OnPropertyChanged("NumberOfPlanesVisibility");
                OnPropertyChanged("DeviationLevelVisibility");
                OnPropertyChanged("DeviationLevelEnabled");
            }
        }

        private MultipleSubsetCondition m_MultipleSubsetCondition;
        /// <summary>
        /// When no macro is being recorded, a missing condition is created on read, so it is never
        /// null then. During recording it stays null unless it was set. Every read hands the
        /// condition the current ParametersObject.
        /// </summary>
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
                    m_MultipleSubsetCondition.ParametersObject = this.ParametersObject; 
                }
                return m_MultipleSubsetCondition;
            }
            set
            {
                m_MultipleSubsetCondition = value;
            }
        }
        /// <summary>
        /// Follows XmlSerializer's ShouldSerialize naming. Outside macro recording the subsets are
        /// always written; during recording they are written only when selection is on and a text
        /// file string is present.
        /// </summary>
        public bool ShouldSerializeMultipleSubsets()
        {
            return (this.MultipleSubsetSelectionOn == true & this.MultipleSubsets.TextFileString != "") || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        private global::STATISTICA.TypeOf3DScatterPlot m_iGraphType;
        /// <summary>
        /// Setting GraphType directly notifies only GraphType. The two index setters also raise the
        /// dependent visibility and enabled properties.
        /// </summary>
        public global::STATISTICA.TypeOf3DScatterPlot GraphType
        {
            get { return m_iGraphType; }
            set { m_iGraphType = value; OnPropertyChanged("GraphType"); }
        }

        [XmlIgnore]
        public int GraphTypesIndex
        {
            get
            {
                switch (this.GraphType)
                {
                    case global::STATISTICA.TypeOf3DScatterPlot.ObservationsInXYZSpace:
                        return 0;

                    case global::STATISTICA.TypeOf3DScatterPlot.ObservationsInXDPlanes:
                        return 1;

                    case global::STATISTICA.TypeOf3DScatterPlot.PlanarSectionsOfDensitySurface:
                        return 2;

                    case global::STATISTICA.TypeOf3DScatterPlot.RegressionPlane:
                        return 3;

                    case global::STATISTICA.TypeOf3DScatterPlot.FittedNormalDensity:
                        return 4;
                }
                throw new Exception();
            }
            set
            {
                switch (value)
                {
                    case 0:
                        this.GraphType = global::STATISTICA.TypeOf3DScatterPlot.ObservationsInXYZSpace;
                        break;

                    case 1:
                        this.GraphType = global::STATISTICA.TypeOf3DScatterPlot.ObservationsInXDPlanes;
                        break;

                    case 2:
                        this.GraphType = global::STATISTICA.TypeOf3DScatterPlot.PlanarSectionsOfDensitySurface;
                        break;

                    case 3:
                        this.GraphType = global::STATISTICA.TypeOf3DScatterPlot.RegressionPlane;
                        break;

                    case 4:
                        this.GraphType = global::STATISTICA.TypeOf3DScatterPlot.FittedNormalDensity;
                        break;
                    default: throw new Exception();

                }
                // Both selectors read GraphType, so each index setter notifies the other as well.
                OnPropertyChanged("GraphTypesQuickIndex");

                /// Keep in Sync with Combo Box
                OnPropertyChanged("GraphTypesIndex");
                OnPropertyChanged("NumberOfPlanesVisibility");
                OnPropertyChanged("DeviationLevelVisibility");
                OnPropertyChanged("DeviationLevelEnabled");
            }
        }
        private bool m_bStatisticsMultiple;
        public bool StatisticsMultiple
        {
            get { return this.m_bStatisticsMultiple; }
            set { this.m_bStatisticsMultiple = value; OnPropertyChanged("StatisticsMultiple"); }
        }
        private double m_dDeviationLevelNumUpDown;
        public double DeviationLevelNumUpDown
        {
            get { return this.m_dDeviationLevelNumUpDown; }
            set { this.m_dDeviationLevelNumUpDown = value; OnPropertyChanged("DeviationLevelNumUpDown"); }
        }
        public int NumberOfPlanesNumUpDown
        {
            get { return this.m_iNumberOfPlanesNumUpDown; }
            set { this.m_iNumberOfPlanesNumUpDown = value; OnPropertyChanged("NumberOfPlanesNumUpDown"); }
        }

        #region Visibilities
        /// <summary>
        /// Visible only at graph type index 2, PlanarSectionsOfDensitySurface. Hidden rather than
        /// Collapsed keeps the control's layout space. The setter ignores its value and only
        /// re-raises notifications.
        /// </summary>
        [XmlIgnore]
        public Visibility NumberOfPlanesVisibility
        {
            get
            {
                if (this.GraphTypesIndex == 2)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("NumberOfPlanesVisibility");
                OnPropertyChanged("DeviationLevelVisibility");
            }
        }
        /// <summary>
        /// The exact complement of NumberOfPlanesVisibility, so exactly one of the two controls
        /// shows at a time.
        /// </summary>
        [XmlIgnore]
        public Visibility DeviationLevelVisibility
        {
            get
            {
                if (this.GraphTypesIndex != 2)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("DeviationLevelVisibility");
                OnPropertyChanged("NumberOfPlanesVisibility");
            }
        }
        /// <summary>
        /// Enabled only at indices 1 and 3, ObservationsInXDPlanes and RegressionPlane. At index 0
        /// the deviation level is visible but disabled.
        /// </summary>
        [XmlIgnore]
        public bool DeviationLevelEnabled
        {
            get
            {
                if (this.GraphTypesIndex == 1 || this.GraphTypesIndex == 3)
                {
                    return true;
                }
                return false;
            }
            set
            {
                OnPropertyChanged("DeviationLevelEnabled");
            }
        }
        #endregion

        #region disabled properties
        /// <summary>
        /// These options are always off for this graph. Their setters discard the value and only
        /// notify.
        /// </summary>
        [XmlIgnore]
        public override bool ScalingTypeEnabled
        {
            get { return false; }
            set
            {
                OnPropertyChanged("ScalingTypeEnabled");
            }
        }
        [XmlIgnore]
        public override bool AxisScalingEnabled
        {
            get { return false; }
            set
            {
                OnPropertyChanged("AxisScalingEnabled");
            }
        }
        [XmlIgnore]
        public bool GraphLayoutOptions2Enabled
        {
            get { return false; }
            set
            {
                OnPropertyChanged("GraphLayoutOptions2Enabled");
            }
        }

        #endregion
        #endregion
    }
    #endregion
}
