/*
 * Holds the settings of a 3D raw-data plot node and connects them to the owning graphs view model.
 * WireCommands stores that owner and creates the case-label selection command.
 * CaseLabelsVariableSelection then reaches the owner's model through CommandsInterface, and it
 * does nothing until a suitable model is attached. GraphType is the one stored plot-type value,
 * and GraphTypesIndex converts it to and from a list position. Several "Enabled" flags are always
 * false, and a long run of ShouldSerialize overrides keeps every histogram and category setting
 * out of the saved XML.
 */
using System.Xml.Serialization;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Settings for the 3D raw-data plot node; the serialized form drops every histogram and
    /// category setting through the ShouldSerialize overrides below.
    /// </summary>
    public class RawDataPlots3DSpec : GraphsCommonSpecifications
    {


        /// <summary>
        /// Keeps the owning view model as ParametersObject so that commands can reach its model
        /// interface later; call this again whenever that owner changes.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            // The base wiring runs first, and then ParametersObject is set to the object passed
            // here, so CommandsInterface resolves against this owner whatever the base call
            // stored.
            base.WireCommands(pMainParametersObject);

            ParametersObject = pMainParametersObject;

            // The command is rebuilt on each wiring, so a binding made before WireCommands holds a
            // stale instance or null.
            SelectCaseLabelsVariableCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(CaseLabelsVariableSelection);

        }

        /// <summary>
        /// Null when the owner is not a GraphsViewModelMainBase, has no model yet, or its model
        /// does not implement IRawDataPlots3DModel; callers must check for null.
        /// </summary>
        private IRawDataPlots3DModel CommandsInterface
        {
            get
            {
                // Both tests must pass, and any other owner type falls through to the final return
                // null.
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase GraphsVMB = ParametersObject as GraphsViewModelMainBase;

                    // The "as" cast gives null when the attached model does not implement
                    // IRawDataPlots3DModel, so this branch can also return null.
                    if (GraphsVMB.ModelInterface != null)
                        return GraphsVMB.ModelInterface as IRawDataPlots3DModel;
                }

                return null;
            }
        }

        #region RelayCommands

        /// <summary>
        /// XmlIgnore keeps the command out of the saved settings, and the private setter means only
        /// WireCommands assigns it.
        /// </summary>
        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand SelectCaseLabelsVariableCommand { get; private set; }

        #endregion // RelayCommands

        #region Methods

        /// <summary>
        /// Does nothing while no suitable model is attached; otherwise hands the model the
        /// selection together with the owning view model.
        /// </summary>
        public void CaseLabelsVariableSelection(object val)
        {
            // Each read of CommandsInterface runs the getter again against the current
            // ParametersObject, so the check and the call each resolve the model afresh.
            if (CommandsInterface != null)
            {
                // The selection value is passed through unchanged, and a new ViewModelEventArgs
                // wrapping the owner is built on every call.
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        #endregion // Methods

        #region Properties

        /// <summary>
        /// While a macro is being recorded, only the first variable is written, quoted, e.g.
        /// "\"X\"". Otherwise the string kept for macros is returned unchanged.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                // The flag is read on every get, so the same spec yields different text depending
                // on whether a macro is being recorded at that moment.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", MacroValue(FirstVariableDisplay));
                }
                else
                {
                    return m_VariablesStringForMacro;
                }
            }
        }

        /// <summary>
        /// If this field holds any value other than the eight plot types handled in
        /// GraphTypesIndex, reading that property throws.
        /// </summary>
        private TypeOf3DRawDataPlot m_iGraphType;
        /// <summary>
        /// This is the serialized value; GraphTypesIndex is derived from it and is never stored.
        /// </summary>
        public TypeOf3DRawDataPlot GraphType
        {
            get { return m_iGraphType; }
            set 
            {
                m_iGraphType = value;
                // Only "GraphType" is announced here. Setting GraphType directly raises no
                // GraphTypesIndex notification, while setting GraphTypesIndex raises both, first
                // from this setter and then its own.
                OnPropertyChanged("GraphType");
            }
        }

        /// <summary>
        /// Maps plot types to list positions 0 to 7 in a fixed order that must match the order of
        /// the items in the view. Any other type or index throws.
        /// </summary>
        [XmlIgnore]
        public int GraphTypesIndex
        {
            get
            {
                // For example, GraphType set to kTypeOf3DRawDataPlot_Whirler reads back as index
                // 2.
                switch (GraphType)
                {
                    case TypeOf3DRawDataPlot.kTypeOf3DRawDataPlot_XYXYMatrix:
                        return 0;
                    case TypeOf3DRawDataPlot.kTypeOf3DRawDataPlot_SpaceRotation:
                        return 1;
                    case TypeOf3DRawDataPlot.kTypeOf3DRawDataPlot_Whirler:
                        return 2;
                    case TypeOf3DRawDataPlot.kTypeOf3DRawDataPlot_GridLine:
                        return 3;
                    case TypeOf3DRawDataPlot.kTypeOf3DRawDataPlot_Sunflower:
                        return 4;
                    case TypeOf3DRawDataPlot.kTypeOf3DRawDataPlot_Profile:
                        return 5;
                    case TypeOf3DRawDataPlot.kTypeOf3DRawDataPlot_Contour:
                        return 6;
                    case TypeOf3DRawDataPlot.kTypeOf3DRawDataPlot_RibbonPlot:
                        return 7;
                    default:
                        // A plain System.Exception with no message is thrown, so the unmapped type
                        // cannot be told from the exception.
                        throw new System.Exception();
                }
            }
            set
            {
                // For example, 5 selects kTypeOf3DRawDataPlot_Profile. An index such as 8 or -1
                // throws before any assignment, leaving GraphType unchanged and raising no
                // notification.
                switch (value)
                {
                    case 0:
                        GraphType = TypeOf3DRawDataPlot.kTypeOf3DRawDataPlot_XYXYMatrix;
                        break;
                    case 1:
                        GraphType = TypeOf3DRawDataPlot.kTypeOf3DRawDataPlot_SpaceRotation;
                        break;
                    case 2:
                        GraphType = TypeOf3DRawDataPlot.kTypeOf3DRawDataPlot_Whirler;
                        break;
                    case 3:
                        GraphType = TypeOf3DRawDataPlot.kTypeOf3DRawDataPlot_GridLine;
                        break;
                    case 4:
                        GraphType = TypeOf3DRawDataPlot.kTypeOf3DRawDataPlot_Sunflower;
                        break;
                    case 5:
                        GraphType = TypeOf3DRawDataPlot.kTypeOf3DRawDataPlot_Profile;
                        break;
                    case 6:
                        GraphType = TypeOf3DRawDataPlot.kTypeOf3DRawDataPlot_Contour;
                        break;
                    case 7:
                        GraphType = TypeOf3DRawDataPlot.kTypeOf3DRawDataPlot_RibbonPlot;
                        break;
                    default:
                        throw new System.Exception();
                }
                // This is raised after the GraphType setter has already announced "GraphType", so
                // listeners see the stored type change before the index change.
                OnPropertyChanged("GraphTypesIndex");
            }
        }

        /// <summary>
        /// These flags are always false. Their setters store nothing and only raise the change
        /// notification.
        /// </summary>
        [XmlIgnore]
        public bool GraphLayoutOptions2Enabled
        {
            // The getter is a constant, so no value written to the setter is ever read back.
            get { return false; }
            set
            {
                // The incoming value is ignored, and the notification only makes bindings read the
                // constant false again.
                OnPropertyChanged("GraphLayoutOptions2Enabled");
            }
        }

        [XmlIgnore]
        public bool DisplayOptionsEnabled
        {
            // Like GraphLayoutOptions2Enabled, this is fixed at false and never saved.
            get { return false; }
            set
            {
                OnPropertyChanged("DisplayOptionsEnabled");
            }
        }

        [XmlIgnore]
        public bool HistDisplayTextLabelsOptions1Enabled
        {
            // Fixed at false, and the setter discards the value it is given.
            get { return false; }
            set
            {
                OnPropertyChanged("HistDisplayTextLabelsOptions1Enabled");
            }
        }

        [XmlIgnore]
        public bool ScalingOptions1Enabled
        {
            // Fixed at false, and the setter discards the value it is given.
            get { return false; }
            set
            {
                OnPropertyChanged("ScalingOptions1Enabled");
            }
        }

        [XmlIgnore]
        public bool FittedFunctionOptions2Enabled
        {
            // Fixed at false, and the setter discards the value it is given.
            get { return false; }
            set
            {
                OnPropertyChanged("FittedFunctionOptions2Enabled");
            }
        }


        #endregion // Properties

        #region Unused specifications

        #region Fitted Function Properties

        #region Advanced Properties

        #region Histogram Layout

        /// <summary>
        /// Returning false leaves out every histogram and category property when this node is
        /// saved, so these values never travel through copies or defaults.
        /// </summary>
        public override bool ShouldSerializeHistXCatOn()
        {
            // XmlSerializer calls a ShouldSerializeName method before writing the matching
            // property and leaves out that element when it returns false. On loading, those
            // properties keep whatever value the object had after construction.
            return false;
        }
        /// <summary>
        /// This is the Y-axis counterpart of the X-axis category switch. Every X setting below has
        /// a matching Y override, and both return false.
        /// </summary>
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
        /// <summary>
        /// The category mode, sort order, boundary, code and subset choices for the X axis are all
        /// suppressed, one override per property.
        /// </summary>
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
        /// <summary>
        /// These are the same category choices for the Y axis, suppressed in the same way.
        /// </summary>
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

        /// <summary>
        /// The histogram layout and overlay settings are dropped as well, so no layout choice for
        /// histograms reaches the saved node.
        /// </summary>
        public override bool ShouldSerializeHistLayout()
        {
            return false;
        }
        public override bool ShouldSerializeHistOverlaid()
        {
            return false;
        }

        /// <summary>
        /// The multiple-subset condition text for the X axis is left out of the saved node.
        /// </summary>
        public override bool ShouldSerializeXCatMulSubsetsConditions()
        {
            return false;
        }

        public override bool ShouldSerializeYCatMulSubsetsConditions()
        {
            return false;
        }

        /// <summary>
        /// Both the condition text and its parsed form are suppressed, so neither side of the pair
        /// can be saved without the other.
        /// </summary>
        public override bool ShouldSerializeXCatMulSubsetsConditionsParsed()
        {
            return false;
        }

        public override bool ShouldSerializeYCatMulSubsetsConditionsParsed()
        {
            return false;
        }
        /// <summary>
        /// The category variables for the X and Y axes are not written either.
        /// </summary>
        public override bool ShouldSerializeXCategoryVariable()
        {
            return false;
        }

        public override bool ShouldSerializeYCategoryVariable()
        {
            return false;
        }

        /// <summary>
        /// The flags for specifying a boundary range and entering an upper boundary are suppressed
        /// on both axes.
        /// </summary>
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

        /// <summary>
        /// The X boundary minimum, interval, maximum and text are left out, so no partial boundary
        /// definition is saved.
        /// </summary>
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
        /// <summary>
        /// The Y boundary values are suppressed in the same way as the X ones above.
        /// </summary>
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

        /// <summary>
        /// The overall boundary definitions are dropped for both axes, which completes the set of
        /// category settings kept out of the XML.
        /// </summary>
        public override bool ShouldSerializeXCatBoundariesDefintion()
        {
            return false;
        }

        public override bool ShouldSerializeYCatBoundariesDefintion()
        {
            return false;
        }

        #endregion // Histogram Layout

        #endregion // Advanced Properties

        #endregion // Fitted Function Properties

        #endregion // Unused specifications
    }
}
