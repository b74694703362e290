/*
 * Holds the 3D range plot options on top of GraphsCommonSpecifications for XAML binding and XML
 * storage. The graph type is stored as an enum and exposed as a 0-to-5 index for list controls.
 * The absolute and relative range modes behave as a radio pair that drives two label visibilities,
 * and several option groups are reported as permanently disabled. WireCommands must run before the
 * case-label command exists, and the ShouldSerialize overrides keep inherited histogram and
 * category settings out of the XML.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Windows;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Range plots 3D specifications part of specified node's view model.
    /// </summary>
    public class RangePlots3DSpec : GraphsCommonSpecifications
    {
        /// <summary>
        /// Absolute mode starts selected and relative mode cleared; the graph type starts at
        /// default(TypeOf3DSequentialPlot).
        /// </summary>
        private bool m_bModeRangeAbsolute = true;
        private bool m_bModeRangeRelative;
        private TypeOf3DSequentialPlot m_iGraphType;
        /// <summary>
        /// Wires the commands used by the specification file
        /// </summary>
        /// <param name="pMainParametersObject">The p main parameters object.</param>
        public override void WireCommands(object pMainParametersObject)
        {
            // Base wiring runs first, then the main view model is kept so CommandsInterface can
            // find the model, then the case-label command is built; the command stays null until
            // this runs.
            base.WireCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;
            SelectCaseLabelsVariableCommand = new RelayCommand(
                new Action<object>(CaseLabelsVariableSelection));
        }
        /// <summary>
        /// Null unless ParametersObject is a GraphsViewModelMainBase with a non-null ModelInterface
        /// that implements IRangePlots3DModel.
        /// </summary>
        private IRangePlots3DModel CommandsInterface
        {
            get
            {
                if (ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase viewModel = ParametersObject as GraphsViewModelMainBase;
                    if (viewModel.ModelInterface != null)
                        return viewModel.ModelInterface as IRangePlots3DModel;
                }
                return null;
            }
        }
        /// <summary>
        /// Not serialized, so a spec loaded from XML has no command until WireCommands runs.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
        /// <summary>
        /// Calls the dialog action from the model to select a case labels variable
        /// </summary>
        /// <param name="val">The val.</param>
        public void CaseLabelsVariableSelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
        }
        /// <summary>
        /// During macro recording, returns the three variable displays run through MacroValue,
        /// joined by " | " and wrapped in double quotes; at other times returns the stored
        /// m_VariablesStringForMacro.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format(@"""{0} | {1} | {2}""", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay));
                }
                else
                    return m_VariablesStringForMacro;
            }
        }
        #region Properties (read/write)

        public TypeOf3DSequentialPlot GraphType
        {
            get { return m_iGraphType; }
            set { m_iGraphType = value; OnPropertyChanged("GraphType"); }
        }
        /// <summary>
        /// Positions 0 to 5 follow Bar, Layered_AverageBar, Layered_DeviationBar, Layered_MinMax,
        /// Layered_Disposition_25 and Layered_Hlc__50; for example, writing 3 selects
        /// Layered_MinMax. Any other enum value on read, or any other number on write, throws
        /// Exception.
        /// </summary>
        [XmlIgnore]
        public int GraphTypesIndex
        {
            get
            {
                switch (GraphType)
                {
                    case TypeOf3DSequentialPlot.Bar:
                        return 0;
                    case TypeOf3DSequentialPlot.Layered_AverageBar:
                        return 1;
                    case TypeOf3DSequentialPlot.Layered_DeviationBar:
                        return 2;
                    case TypeOf3DSequentialPlot.Layered_MinMax:
                        return 3;
                    case TypeOf3DSequentialPlot.Layered_Disposition_25:
                        return 4;
                    case TypeOf3DSequentialPlot.Layered_Hlc__50:
                        return 5;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        GraphType = TypeOf3DSequentialPlot.Bar;
                        break;
                    case 1:
                        GraphType = TypeOf3DSequentialPlot.Layered_AverageBar;
                        break;
                    case 2:
                        GraphType = TypeOf3DSequentialPlot.Layered_DeviationBar;
                        break;
                    case 3:
                        GraphType = TypeOf3DSequentialPlot.Layered_MinMax;
                        break;
                    case 4:
                        GraphType = TypeOf3DSequentialPlot.Layered_Disposition_25;
                        break;
                    case 5:
                        GraphType = TypeOf3DSequentialPlot.Layered_Hlc__50;
                        break;
                    default:
                        throw new Exception();
                }

                OnPropertyChanged("GraphTypesIndex");
            }
        }


        /// <summary>
        /// Assigning true clears ModeRangeRelative through its setter, which takes its false branch
        /// and does not call back. Assigning false leaves the partner alone, so both may end up
        /// false and both labels Hidden. Notifications fire for both flags and both label
        /// visibilities.
        /// </summary>
        public bool ModeRangeAbsolute
        {
            get { return m_bModeRangeAbsolute; }
            set
            {
                if (value)
                    ModeRangeRelative = false;
                m_bModeRangeAbsolute = value;
                OnPropertyChanged("ModeRangeAbsolute");
                OnPropertyChanged("ModeRangeRelative");
                OnPropertyChanged("UpperLowerErrorLabelVisibility");
                OnPropertyChanged("MaxMinLabelVisibility");
            }
        }
        /// <summary>
        /// Symmetric to ModeRangeAbsolute; a true assignment raises the four notifications twice,
        /// once from the partner's setter and once here.
        /// </summary>
        public bool ModeRangeRelative
        {
            get { return m_bModeRangeRelative; }
            set
            {
                if (value)
                    ModeRangeAbsolute = false;
                m_bModeRangeRelative = value;
                OnPropertyChanged("ModeRangeRelative");
                OnPropertyChanged("ModeRangeAbsolute");
                OnPropertyChanged("UpperLowerErrorLabelVisibility");
                OnPropertyChanged("MaxMinLabelVisibility");
            }
        }
        #endregion

        #region Properties (forXAML) / Visibility


        /// <summary>
        /// Visible in absolute mode, else Hidden so the label keeps its layout space; the setter
        /// discards the value and only re-notifies both labels.
        /// </summary>
        [XmlIgnore]
        public Visibility MaxMinLabelVisibility
        {
            get
            {
                if (ModeRangeAbsolute)
                    return Visibility.Visible;
                else
                    return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("MaxMinLabelVisibility");
                OnPropertyChanged("UpperLowerErrorLabelVisibility");
            }
        }
        /// <summary>
        /// Visible only while ModeRangeRelative is true.
        /// </summary>
        [XmlIgnore]
        public Visibility UpperLowerErrorLabelVisibility
        {
            get
            {
                if (ModeRangeRelative)
                    return Visibility.Visible;
                else
                    return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("UpperLowerErrorLabelVisibility");
                OnPropertyChanged("MaxMinLabelVisibility");
            }
        }


        #endregion

        #region IsEnabled properties

        /// <summary>
        /// These five option groups always report false; their setters store nothing and only raise
        /// the change notification.
        /// </summary>
        [XmlIgnore]
        public bool GraphLayoutOptions2Enabled
        {
            get { return false; }
            set { OnPropertyChanged("GraphLayoutOptions2Enabled"); }
        }
        [XmlIgnore]
        public bool FittedFunctionOptions2Enabled
        {
            get { return false; }
            set { OnPropertyChanged("FittedFunctionOptions2Enabled"); }
        }
        [XmlIgnore]
        public bool DisplayOptionsEnabled
        {
            get { return false; }
            set { OnPropertyChanged("DisplayOptionsEnabled"); }
        }
        [XmlIgnore]
        public bool HistDisplayTextLabelsOptions1Enabled
        {
            get { return false; }
            set { OnPropertyChanged("HistDisplayTextLabelsOptions1Enabled"); }
        }
        [XmlIgnore]
        public bool ScalingOptions1Enabled
        {
            get { return false; }
            set { OnPropertyChanged("ScalingOptions1Enabled"); }
        }

        #endregion


        #region help functions to support serialization
        /// <summary>
        /// Returning false from XmlSerializer's ShouldSerialize&lt;Property&gt; hooks keeps these
        /// inherited histogram X-category settings out of the saved XML.
        /// </summary>
        public override bool ShouldSerializeHistXCatOn() { return false; }
        public override bool ShouldSerializeHistYCatOn() { return false; }
        public override bool ShouldSerializeHistNumXCatCategories() { return false; }
        public override bool ShouldSerializeHistNumYCatCategories() { return false; }
        public override bool ShouldSerializeHistXCatIntMode() { return false; }
        public override bool ShouldSerializeHistXCatAuto() { return false; }
        public override bool ShouldSerializeHistXCatUnique() { return false; }
        public override bool ShouldSerializeHistXCatUnsorted() { return false; }
        public override bool ShouldSerializeHistXCatAsc() { return false; }
        public override bool ShouldSerializeHistXCatDesc() { return false; }
        public override bool ShouldSerializeHistXCatBoundaries() { return false; }
        public override bool ShouldSerializeHistXCatCategories() { return false; }
        public override bool ShouldSerializeHistXCatCodes() { return false; }
        public override bool ShouldSerializeHistXCatSubsets() { return false; }

        /// <summary>
        /// Y-category histogram settings are excluded the same way.
        /// </summary>
        public override bool ShouldSerializeHistYCatIntMode() { return false; }
        public override bool ShouldSerializeHistYCatAuto() { return false; }
        public override bool ShouldSerializeHistYCatUnique() { return false; }
        public override bool ShouldSerializeHistYCatUnsorted() { return false; }
        public override bool ShouldSerializeHistYCatAsc() { return false; }
        public override bool ShouldSerializeHistYCatDesc() { return false; }
        public override bool ShouldSerializeHistYCatBoundaries() { return false; }
        public override bool ShouldSerializeHistYCatCategories() { return false; }
        public override bool ShouldSerializeHistYCatCodes() { return false; }
        public override bool ShouldSerializeHistYCatSubsets() { return false; }

        /// <summary>
        /// Layout and overlay flags too.
        /// </summary>
        public override bool ShouldSerializeHistLayout() { return false; }
        public override bool ShouldSerializeHistOverlaid() { return false; }

        /// <summary>
        /// Subset conditions for both axes, raw and parsed, are not written.
        /// </summary>
        public override bool ShouldSerializeXCatMulSubsetsConditions() { return false; }
        public override bool ShouldSerializeYCatMulSubsetsConditions() { return false; }
        public override bool ShouldSerializeXCatMulSubsetsConditionsParsed() { return false; }
        public override bool ShouldSerializeYCatMulSubsetsConditionsParsed() { return false; }

        /// <summary>
        /// Category variables and boundary settings for both axes are omitted, so none of the
        /// inherited category options survive a save and load.
        /// </summary>
        public override bool ShouldSerializeXCategoryVariable() { return false; }
        public override bool ShouldSerializeYCategoryVariable() { return false; }
        public override bool ShouldSerializeXCatSpecifyBoundaryRange() { return false; }
        public override bool ShouldSerializeYCatSpecifyBoundaryRange() { return false; }
        public override bool ShouldSerializeXCatEnterUpperBoundary() { return false; }
        public override bool ShouldSerializeYCatEnterUpperBoundary() { return false; }
        public override bool ShouldSerializeXCatBoundaryMin() { return false; }
        public override bool ShouldSerializeXCatBoundaryInterval() { return false; }
        public override bool ShouldSerializeXCatBoundaryMax() { return false; }
        public override bool ShouldSerializeXCatBoundaryText() { return false; }
        public override bool ShouldSerializeYCatBoundaryMin() { return false; }
        public override bool ShouldSerializeYCatBoundaryInterval() { return false; }
        public override bool ShouldSerializeYCatBoundaryMax() { return false; }
        public override bool ShouldSerializeYCatBoundaryText() { return false; }
        public override bool ShouldSerializeXCatBoundariesDefintion() { return false; }
        public override bool ShouldSerializeYCatBoundariesDefintion() { return false; }
        #endregion
    }
}
