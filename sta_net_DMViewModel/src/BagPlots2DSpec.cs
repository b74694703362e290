/*
 * Holds the options of a two-dimensional bag plot dialog as properties that raise change
 * notifications for WPF bindings. The options are graph type, whisker style, ellipse mode and
 * coefficient, fence and bag coefficients, showing points and outliers, and subset selection.
 * Index properties turn the GraphType and WhiskerType enums into list positions. Enabled flags and
 * visibilities are computed from GraphType, so the index setters also raise notifications for
 * those dependents. WireCommands stores the parameters object, and CommandsInterface finds the
 * model through it; the two relay commands forward to that model and do nothing without it. During
 * macro recording, an empty subset condition is left out of the XML and the variables are written
 * as one joined string.
 */
using System.Collections.Generic;
using System.Windows;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.Support;
using instances = AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;

namespace AlreRen.DataMinerNodes.ViewModel
{
	public class BagPlots2DSpec : GraphsCommonSpecifications
	{
		#region WireCommands

            /// <summary>
            /// ParametersObject is set after the base wiring, so CommandsInterface returns null
            /// until this point and the command handlers do nothing.
            /// </summary>
            public override void WireCommands(object pMainParametersObject)
            {
                base.WireCommands(pMainParametersObject);
                this.WireGraphsCommands(pMainParametersObject);
                this.ParametersObject = pMainParametersObject;

                // Both commands call instance methods of this object, so each call looks up
                // CommandsInterface afresh and uses a model attached after wiring.
                this.SelectMultipleSubsetCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(MultipleSubsetSelection);
                this.SelectCaseLabelsVariableCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(CaseLabelsVariableSelection);
            }
        #endregion

            #region Command Definitions
            /// <summary>
            /// Null unless ParametersObject is a GraphsViewModelMainBase whose ModelInterface
            /// implements IBagPlots2DModel. Callers check for null and then skip the action.
            /// </summary>
            private instances.IBagPlots2DModel CommandsInterface
            {
                get
                {
                    if (this.ParametersObject != null && this.ParametersObject is GraphsViewModelMainBase)
                    {
                        // The as-cast cannot yield null here because the is-check above has
                        // passed.
                        GraphsViewModelMainBase _object = ParametersObject as GraphsViewModelMainBase;
                        if (_object.ModelInterface != null)
                        {
                            // The as-cast returns null when the model is of another type, so a
                            // model of the wrong type gives the same null result as a missing one.
                            return _object.ModelInterface as instances.IBagPlots2DModel;
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// The commands hold delegates and are kept out of the XML serialization of these
            /// settings.
            /// </summary>
            [System.Xml.Serialization.XmlIgnore]
            public AlreRen.STATISTICA.NET.Include.Command.RelayCommand SelectCaseLabelsVariableCommand { get; private set; }

            /// <summary>
            /// BagPlots2D: CaseLabels Variable selection
            /// </summary>
            /// <param name="val"></param>
            public void CaseLabelsVariableSelection(object val)
            {
                if (this.CommandsInterface != null)
                {
                    // The model gets the raw command parameter and event args that wrap
                    // ParametersObject, so it can reach the whole parameter set; this method does
                    // not look at what the model changes.
                    this.CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(this.ParametersObject));
                }
            }

            [System.Xml.Serialization.XmlIgnore]
            public AlreRen.STATISTICA.NET.Include.Command.RelayCommand SelectMultipleSubsetCommand { get; private set; }
            #endregion

            #region Properties

            // Dependent properties
            [System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
            public TextDisplay SubsetOnOffDisplay
            {
                // The getter rebuilds the value each time, so a value assigned through the setter
                // is only kept until the next read. The order is: On while selection is on, None
                // when there is no subset text, Off otherwise.
                get
                {
                    // Example: selection off with subset text "abc" falls through to Off, while
                    // selection off with MultipleSubsets null gives None.
                    if (this.MultipleSubsetSelectionOn)
                    {
                        {
                            this.m_SubsetOnOffDisplay = new TextDisplay(Resource.RESOURCE_DISPLAY_ON, Resource.RESOURCE_DISPLAY_ON, Resource.RESOURCE_DISPLAY_ON); return this.m_SubsetOnOffDisplay;
                        }
                    }
                    else
                    {
                        // Outside macro recording the MultipleSubsets getter creates a condition
                        // on demand, so the null test only matters during recording.
                        if (this.MultipleSubsets == null || this.MultipleSubsets.TextFileString == "")
                        {
                            this.m_SubsetOnOffDisplay = new TextDisplay(Resource.RESOURCE_DISPLAY_NONE, Resource.RESOURCE_DISPLAY_NONE, Resource.RESOURCE_DISPLAY_NONE); return this.m_SubsetOnOffDisplay;
                        }
                    }
                    this.m_SubsetOnOffDisplay = new TextDisplay(Resource.RESOURCE_DISPLAY_OFF, Resource.RESOURCE_DISPLAY_OFF, Resource.RESOURCE_DISPLAY_OFF); return this.m_SubsetOnOffDisplay;
                }
                // Raising the notification makes bindings read the getter again, and the getter
                // recomputes the display from the flag and the subset text;
                // MultipleSubsetSelection depends on this to refresh the display.
                set { this.m_SubsetOnOffDisplay = value; OnPropertyChanged("SubsetOnOffDisplay"); }
            }

            // GraphTypeIndex - Regular (0) and Multiple (1)
            [System.Xml.Serialization.XmlIgnore]
            public System.Int32 GraphTypesQuickIndex
            {
                // Double_Y has no slot in the two-item quick list, so it maps to -1.
                get
                {
                    // Example: Multiple reads as 1 and Double_Y reads as -1, the usual
                    // no-selection index for a list control.
                    switch (this.GraphType)
                    {
                        case TypeOfScatterPlot.Regular:
                            return 0;
                        case TypeOfScatterPlot.Multiple:
                            return 1;
                        case TypeOfScatterPlot.Double_Y:
                            return -1;
                        default:
                            throw new System.Exception();
                    }
                }
                set 
                {
                    // Writing -1 keeps the current graph type but still raises the change
                    // notifications, so the view resyncs.
                    if (value != -1)
                    {
                        // The number is cast straight to the enum, so 0 and 1 select Regular and
                        // Multiple only insofar as those enum members have those numeric values.
                        this.GraphType = (TypeOfScatterPlot)value;
                    }
                    // GraphType's own setter raises only GraphType and FitType, so the index and
                    // category flags that depend on it are raised here.
                    OnPropertyChanged("GraphTypesQuickIndex");
                    OnPropertyChanged("GraphTypeIndex");
                    OnPropertyChanged("XCatFullEnabled");
                    OnPropertyChanged("YCatFullEnabled");
                }
            }

            [System.Xml.Serialization.XmlIgnore]
            public List<RBBListView> RBVLExpList1
            {
                // A fresh list is built on every read, so a value assigned through the setter is
                // replaced on the next get.
                get
                {
                    // The two entries are Regular and Multiple, in the order that matches
                    // GraphTypesQuickIndex 0 and 1.
                    List<RBBListView> _temp = null;
                    _temp = new List<RBBListView>();
                    _temp.Add(new RBBListView { ImageContent = "pack://application:,,,/sta_net_WpfControlLibrary;component/Icon/IMG_1S_RE.BMP", TextContent = Resource.ID_GRAPHS_GRAPHTYPE_LABEL_REGULAR, TestTextContent = "Test1" });
                    _temp.Add(new RBBListView { ImageContent = "pack://application:,,,/sta_net_WpfControlLibrary;component/Icon/IMG_1S_MU.BMP", TextContent = Resource.ID_GRAPHS_GRAPHTYPE_LABEL_MULTIPLE, TestTextContent = "Test2" });

                    // The field is overwritten on each read, so it only holds whatever the last
                    // get built.
                    this.m_lGraphImageList1 = _temp;

                    return this.m_lGraphImageList1;
                }
                set
                {
                    this.m_lGraphImageList1 = value;
                    OnPropertyChanged("RBVLExpList1");
                }
            }
            #endregion

            #region Members
            private TextDisplay m_SubsetOnOffDisplay = new TextDisplay();
            /// <summary>
            /// Subset selection starts off, so a new object shows None until subset text exists, or
            /// Off if it already does.
            /// </summary>
            private bool m_bMultipleSubsetSelectionOn = false;
            private List<RBBListView> m_lGraphImageList1 = null;
            /// <summary>
            /// Defaults for a new object: ellipse coefficient 1, fence coefficient 1.5, bag
            /// coefficient 50, points in the bag and outliers shown. EllipseOff's field further
            /// down starts true, so the ellipse mode begins as Off.
            /// </summary>
            private bool m_bEllipseNormal = false;
            private bool m_bEllipseRange = false;
            private double m_dEllipseCoefficientNumUpDown = 1d;
            private double m_dFenceCoefficientNumUpDown = 1.5;
            private int m_iBagCoefficientNumUpDown = 50;
            private bool m_bShowPointsInBag = true;
            private bool m_bShowOutliers = true;
#endregion

        #region All Properties
        public AlreRen.DataMinerNodes.ViewModel.MultipleSubsetCondition MultipleSubsets
        {
            get
            {
                // While a macro is being recorded, a missing subset condition stays null instead
                // of being created, so it can be left out of the output.
                if (!this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (this.m_MultipleSubsetCondition == null)
                    {
                        this.m_MultipleSubsetCondition = new MultipleSubsetCondition();
                    }
                }
                if (this.m_MultipleSubsetCondition != null)
                {
                    // The condition is pointed at the current ParametersObject on every read, so
                    // one assigned through the setter or created before WireCommands still gets
                    // the latest parameters object.
                    this.m_MultipleSubsetCondition.ParametersObject = this.ParametersObject;
                }
                return this.m_MultipleSubsetCondition;
            }
            // The setter stores the value without a notification and without linking it; the link
            // is made on the next read.
            set { this.m_MultipleSubsetCondition = value; }
        }

		/// <summary>
		/// Outside macro recording this is always serialized. During recording it is written only
		/// when selection is on and there is subset text.
		/// </summary>
		public bool ShouldSerializeMultipleSubsets()
		{
			// XmlSerializer finds this method by its ShouldSerialize-plus-property-name pattern
			// and writes MultipleSubsets only when it returns true.
			return ((this.MultipleSubsetSelectionOn && this.MultipleSubsets.TextFileString != "") || !this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
		}

		private MultipleSubsetCondition m_MultipleSubsetCondition;

        public global::STATISTICA.TypeOfScatterPlot GraphType
        {
            get { return m_iGraphType; }
            set 
            { 
                // Only GraphType and FitType are raised here; the index, enabled and visibility
                // properties are refreshed only when the change comes through GraphTypeIndex or
                // GraphTypesQuickIndex.
                m_iGraphType = value;
                OnPropertyChanged("GraphType");
                OnPropertyChanged("FitType");
            }
        }

		private global::STATISTICA.TypeOfScatterPlot m_iGraphType;

        [System.Xml.Serialization.XmlIgnore]
        public System.Int32 GraphTypeIndex
        {
            // Any GraphType value outside these three makes both the getter and the setter throw.
            get
            {
                // Positions follow the full three-item list, so Double_Y is 2 here but -1 in
                // GraphTypesQuickIndex.
                switch (this.GraphType)
                {
                    case TypeOfScatterPlot.Regular:
                        return 0;
                    case TypeOfScatterPlot.Multiple:
                        return 1;
                    case TypeOfScatterPlot.Double_Y:
                        return 2;
                    default:
                        throw new System.Exception();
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
                        this.GraphType = TypeOfScatterPlot.Multiple;
                        break;
                    case 2:
                        this.GraphType = TypeOfScatterPlot.Double_Y;
                        break;
                    default:
                        throw new System.Exception();
                }
                // Assigning GraphType above already raised GraphType and FitType once; these calls
                // refresh the derived index, enabled and visibility properties as well, so
                // bindings to either index stay in step.
                OnPropertyChanged("GraphTypeIndex");
                OnPropertyChanged("GraphTypesQuickIndex");
                OnPropertyChanged("SubsetButtonEnabled");
                OnPropertyChanged("GraphType");
                OnPropertyChanged("FitType");
                OnPropertyChanged("DoubleYVisibility");
                OnPropertyChanged("RegularVisibility");
                OnPropertyChanged("XCatFullEnabled");
                OnPropertyChanged("YCatFullEnabled");
            }
        }

        public global::STATISTICA.BagPlotWhiskerType WhiskerType
        {
            get { return m_iWhiskerType; }
            set 
            { 
                m_iWhiskerType = value;
                OnPropertyChanged("WhiskerType");
            }
        }

		private global::STATISTICA.BagPlotWhiskerType m_iWhiskerType;

        [System.Xml.Serialization.XmlIgnore]
        public System.Int32 WhiskerTypeIndex 
        {
            get
            {
                // Example: Straight reads as 0, Curved as 1, None as 2; any other value throws.
                switch (this.WhiskerType)
                {
                    case global::STATISTICA.BagPlotWhiskerType.Straight:
                        return 0;
                    case global::STATISTICA.BagPlotWhiskerType.Curved:
                        return 1;
                    case global::STATISTICA.BagPlotWhiskerType.None:
                        return 2;
                    default:
                        throw new System.Exception();
                }
            }
            // Only 0 to 2 are accepted. The cast that follows sets the enum from the raw number
            // again, so it depends on those enum values matching the indices.
            set
            {
                switch (value)
                {
                    case 0:
                        this.WhiskerType = global::STATISTICA.BagPlotWhiskerType.Straight;
                        break;
                    case 1:
                        this.WhiskerType = global::STATISTICA.BagPlotWhiskerType.Curved;
                        break;
                    case 2:
                        this.WhiskerType = global::STATISTICA.BagPlotWhiskerType.None;
                        break;
                    default:
                        throw new System.Exception();
                }
                    this.WhiskerType = (global::STATISTICA.BagPlotWhiskerType)value;
                // Only WhiskerTypeIndex is raised here, since the WhiskerType setter has already
                // raised WhiskerType.
                OnPropertyChanged("WhiskerTypeIndex");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.Boolean XCatFullEnabled
        {
            get
            {
                // Only Regular enables the category options; Multiple and Double_Y give false.
                if (this.GraphType == TypeOfScatterPlot.Regular)
                {
                    return true;
                }
                return false;
            }
            // The assigned value is ignored: any assignment just asks bindings to read the
            // computed getter again. The other computed properties below follow the same pattern.
            set { OnPropertyChanged("XCatFullEnabled"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.Boolean YCatFullEnabled
        {
            get
            {
                if (this.GraphType == TypeOfScatterPlot.Regular)
                {
                    return true;
                }
                return false;
            }
            set { OnPropertyChanged("YCatFullEnabled"); }
        }

        public System.Double EllipseCoefficientNumUpDown
        {
            get { return this.m_dEllipseCoefficientNumUpDown; }
            set 
            { 
                this.m_dEllipseCoefficientNumUpDown = value;
                OnPropertyChanged("EllipseOff");
                OnPropertyChanged("EllipseNormal");
                OnPropertyChanged("EllipseRange");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.Boolean EnableEllipseCoefficient
        {
            get
            {
                // The coefficient input is enabled exactly when EllipseOff is false, even if
                // neither Normal nor Range is set after one of them was turned off.
                if (this.EllipseOff)
                { return false; }
                return true;
            }
            set { OnPropertyChanged("EnableEllipseCoefficient"); }
        }

        /// <summary>
        /// EllipseOff, EllipseNormal and EllipseRange act as radio options: turning one on clears
        /// the other two. Turning one off does not turn another on.
        /// </summary>
        public System.Boolean EllipseOff
        {
            get { return this.m_bEllipseOff; }
            set 
            { 
                // The other two flags are cleared through their setters before this field changes.
                // Those setters only clear others when given true, so passing false does not call
                // back into this setter.
                if (value)
                {
                    this.EllipseNormal = false;
                    this.EllipseRange = false;
                }
                this.m_bEllipseOff = value;
                OnPropertyChanged("EllipseOff");
                OnPropertyChanged("EllipseNormal");
                OnPropertyChanged("EllipseRange");
                // Normal and Range reach this notification by calling the EllipseOff setter, so it
                // is raised on every change of ellipse mode made through these setters.
                OnPropertyChanged("EnableEllipseCoefficient");
            }
        }

        /// <summary>
        /// Starting true makes Off the initial ellipse mode, with the coefficient input disabled.
        /// </summary>
        private System.Boolean m_bEllipseOff = true;

        public System.Boolean EllipseNormal
        {
            get { return this.m_bEllipseNormal; }
            set 
            { 
                if (value)
                {
                    this.EllipseOff = false;
                    this.EllipseRange = false;
                }
                this.m_bEllipseNormal = value;
                OnPropertyChanged("EllipseNormal");
                OnPropertyChanged("EllipseRange");
                OnPropertyChanged("EllipseOff");
            }
        }

        public System.Boolean EllipseRange
        {
            get { return this.m_bEllipseRange; }
            set 
            { 
                // Trace with Off currently on: EllipseOff = false stores false and notifies
                // without clearing anything, EllipseNormal = false does the same, and then Range
                // is stored as true, leaving exactly one flag set.
                if (value)
                {
                    this.EllipseOff = false;
                    this.EllipseNormal = false;
                }
                this.m_bEllipseRange = value;
                OnPropertyChanged("EllipseRange");
                OnPropertyChanged("EllipseOff");
                OnPropertyChanged("EllipseNormal");
            }
        }

        /// <summary>
        /// The setter only re-raises notifications; availability follows GraphType alone, and only
        /// Regular enables subsets.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Boolean SubsetButtonEnabled
        {
            get
            {
                if (this.GraphType == TypeOfScatterPlot.Regular)
                {
                    return true;
                }
                return false;
            }
            set 
            { 
                OnPropertyChanged("GraphType");
                OnPropertyChanged("SubsetButtonEnabled");
            }
        }

        public System.Double FenceCoefficientNumUpDown
        {
            get { return this.m_dFenceCoefficientNumUpDown; }
            set 
            { 
                // Values are stored without any range check.
                this.m_dFenceCoefficientNumUpDown = value;
                OnPropertyChanged("FenceCoefficientNumUpDown");
            }
        }

        public System.Int32 BagCoefficientNumUpDown
        {
            get { return this.m_iBagCoefficientNumUpDown; }
            set 
            { 
                this.m_iBagCoefficientNumUpDown = value;
                OnPropertyChanged("BagCoefficientNumUpDown");
            }
        }

        public System.Boolean ShowPointsInBag
        {
            get { return this.m_bShowPointsInBag; }
            set 
            { 
                this.m_bShowPointsInBag = value;
                OnPropertyChanged("ShowPointsInBag");
            }
        }

        public System.Boolean ShowOutliers
        {
            get { return this.m_bShowOutliers; }
            set 
            { 
                this.m_bShowOutliers = value;
                OnPropertyChanged("ShowOutliers");
            }
        }

        
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility DoubleYVisibility
        {
            get
            {
                // Double_Y shows its own controls and RegularVisibility hides the regular ones, so
                // for any GraphType exactly one of the two groups is visible; Hidden keeps the
                // layout space of the group that is not shown.
                if (this.GraphType == TypeOfScatterPlot.Double_Y)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }
            set { OnPropertyChanged("DoubleYVisibility"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility RegularVisibility
        {
            get
            {
                if (this.GraphType != TypeOfScatterPlot.Double_Y)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Hidden;
            }
            set { OnPropertyChanged("RegularVisibility"); }
        }

    
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility CategorizedLayoutVisibility
        {
            // These are fixed: the categorized layout is always Hidden, which keeps its space,
            // while the Z and V coordinate items are Collapsed and take no space.
            get { return System.Windows.Visibility.Hidden; }
            set { OnPropertyChanged("CategorizedLayoutVisibility"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility ZCoordinateItemVisibility
        {
            get { return System.Windows.Visibility.Collapsed; }
            set { OnPropertyChanged("ZCoordinateItemVisibility"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility VCoordinateItemVisibility
        {
            get { return System.Windows.Visibility.Collapsed; }
            set { OnPropertyChanged("VCoordinateItemVisibility"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.Boolean FittedFunctionOptions2Enabled
        {
            // Always false, so the second set of fitted function options stays disabled whatever
            // is assigned.
            get { return false; }
            set { OnPropertyChanged("FittedFunctionOptions2Enabled"); }
        }
        #endregion

        #region Additional Methods
        /// <summary>
        /// Toggles the subset mode. Turning it on opens the model's dialog, and if no subset text
        /// comes back, the mode is turned off again and None is shown. Nothing happens without a
        /// CommandsInterface.
        /// </summary>
        public void MultipleSubsetSelection(object val)
        {
            if (this.CommandsInterface != null)
            {
                if (this.MultipleSubsetSelectionOn)
                {
                    this.MultipleSubsetSelectionOn = false;
                    // The display assigned here is only a refresh trigger: the getter recomputes
                    // it and shows None instead of Off when there is no subset text.
                    this.SubsetOnOffDisplay = new TextDisplay(Resource.RESOURCE_DISPLAY_OFF, Resource.RESOURCE_DISPLAY_OFF, Resource.RESOURCE_DISPLAY_OFF);
                }
                else
                {
                    this.MultipleSubsetSelectionOn = true;
                    // The flag is already true while the model's dialog runs, and MultipleSubsets
                    // is read only after the dialog returns.
                    this.CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(this.ParametersObject));
                    if (this.MultipleSubsets != null && this.MultipleSubsets.TextFileString != "")
                    {
                        this.SubsetOnOffDisplay = new TextDisplay(Resource.RESOURCE_DISPLAY_ON, Resource.RESOURCE_DISPLAY_ON, Resource.RESOURCE_DISPLAY_ON);
                    }
                    // Example: if the dialog leaves TextFileString empty, the mode drops back to
                    // off and None is shown; with text "x" it stays on and shows On.
                    if (this.MultipleSubsets == null || this.MultipleSubsets.TextFileString == "")
                    {
                        this.SubsetOnOffDisplay = new TextDisplay(Resource.RESOURCE_DISPLAY_NONE, Resource.RESOURCE_DISPLAY_NONE, Resource.RESOURCE_DISPLAY_NONE);
                        this.MultipleSubsetSelectionOn = false;
                    }
                }
            }
        }

        public System.Boolean MultipleSubsetSelectionOn
        {
            get { return this.m_bMultipleSubsetSelectionOn; }
            set 
            { 
                // This setter does not touch the display, so SubsetOnOffDisplay bindings are
                // refreshed only when something assigns that property.
                this.m_bMultipleSubsetSelectionOn = value;
                OnPropertyChanged("MultipleSubsetSelectionOn");
            }
        }

        /// <summary>
        /// During macro recording the variables are written as one quoted string joined by " | ",
        /// with three entries for Double_Y and two otherwise, for example "A | B".
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (GraphType == TypeOfScatterPlot.Double_Y)
                    {
                        return string.Format("\"{0} | {1} | {2}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay));
                    }
                    else
                    {
                        return string.Format("\"{0} | {1}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay));
                    }
                }
                else
                {
                    // Outside macro recording the stored m_VariablesStringForMacro is returned as
                    // it is, with no joining by GraphType.
                    return m_VariablesStringForMacro;
                }
            }
        }

		#endregion
    }
}
