/*
 * Holds every 2D range plot option on top of GraphsCommonSpecifications and exposes it to XAML
 * bindings and the XML serializer. Enum-valued settings are stored once and mirrored as integer
 * indexes for list controls. Paired booleans act as radio groups that clear their partner when set
 * true. Visibility and enabled properties are computed, and their setters only raise change
 * notifications. WireCommands must run before the case-label command exists, and the
 * ShouldSerialize overrides keep the inherited histogram and category settings out of the saved
 * XML.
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
    /// Range plots 2D specifications part of specified node's view model.
    /// </summary>
    public class RangePlots2DSpec : GraphsCommonSpecifications
    {
        /// <summary>
        /// Absolute range mode and shifted layout start selected, so each radio pair begins with
        /// one member on and its partner false.
        /// </summary>
        private bool m_bModeRangeAbsolute = true;
        private bool m_bMultiplePlotShifted = true;
        private bool m_bDisplayRangeBorders;
        private bool m_bModeRangeRelative;
        private bool m_bMultiplePlotOverlaid;
        /// <summary>
        /// Both enums start at their default(T) value until set; the index getters throw if that
        /// value is not one they map.
        /// </summary>
        private TypeOfRangePlot m_iGraphType;
        private TypeOfFit m_iFitType;

        /// <summary>
        /// Wires the commands used by the specification file
        /// </summary>
        /// <param name="pMainParametersObject">The p main parameters object.</param>
        public override void WireCommands(object pMainParametersObject)
        {
            // Runs the base wiring first, then records the main view model so CommandsInterface
            // can reach its model, and only then creates SelectCaseLabelsVariableCommand; before
            // this call the command is null.
            base.WireCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;
            SelectCaseLabelsVariableCommand = new RelayCommand(
                new Action<object>(CaseLabelsVariableSelection));
        }
        /// <summary>
        /// Returns null unless ParametersObject is a GraphsViewModelMainBase whose ModelInterface
        /// is non-null and implements IRangePlots2DModel; the as-cast turns any other model into
        /// null instead of throwing.
        /// </summary>
        private IRangePlots2DModel CommandsInterface
        {
            get
            {
                if (ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase viewModel = ParametersObject as GraphsViewModelMainBase;
                    if (viewModel.ModelInterface != null)
                        return viewModel.ModelInterface as IRangePlots2DModel;
                }
                return null;
            }
        }
        /// <summary>
        /// Created in WireCommands; XmlIgnore keeps it out of the XML, so a deserialized spec has
        /// no command until wired again.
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
        /// While a macro is being recorded, builds a quoted list of the three variable displays,
        /// each passed through MacroValue and joined by " | ". If MacroValue gives X, Y and Z, the
        /// result is "X | Y | Z" including the outer quotes. At other times it returns the stored
        /// macro string unchanged.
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

        public bool DisplayRangeBorders
        {
            get { return m_bDisplayRangeBorders; }
            set { m_bDisplayRangeBorders = value; OnPropertyChanged("DisplayRangeBorders"); }
        }

        /// <summary>
        /// Setting true first sets ModeRangeRelative false; that inner call takes its false branch
        /// and does not call back, so there is no recursion. Setting false leaves the partner
        /// untouched, so both modes can be false at once. Both label visibilities are refreshed
        /// because they derive from these flags.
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
        /// Mirror of ModeRangeAbsolute: assigning true runs ModeRangeAbsolute = false, which stores
        /// false and raises the same four notifications before this setter raises them again.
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

        public TypeOfRangePlot GraphType
        {
            get { return m_iGraphType; }
            set { m_iGraphType = value; OnPropertyChanged("GraphType"); }
        }
        /// <summary>
        /// Quick-dialog index that knows only two graph types: Bar is 0, HlcAverageBar is 1, and
        /// any other GraphType reads as -1. The setter ignores values other than 0 and 1 but still
        /// raises both index notifications.
        /// </summary>
        [XmlIgnore]
        public int GraphTypesQuickIndex
        {
            get
            {
                if (GraphType == TypeOfRangePlot.Bar)
                    return 0;
                else if (GraphType == TypeOfRangePlot.HlcAverageBar)
                    return 1;
                else
                    return -1;
            }
            set
            {
                if (value == 0)
                    GraphType = TypeOfRangePlot.Bar;
                else if (value == 1)
                    GraphType = TypeOfRangePlot.HlcAverageBar;

                OnPropertyChanged("GraphTypesQuickIndex");
                OnPropertyChanged("GraphTypesIndex");
            }
        }
        /// <summary>
        /// Full index for the standard list, 0 to 3 for Bar, HlcAverageBar, Disposition and
        /// Hlc__50. Reading it when GraphType holds any other value throws, as does assigning a
        /// number outside 0 to 3; in the setter the exception comes before any notification.
        /// </summary>
        [XmlIgnore]
        public int GraphTypesIndex
        {
            get
            {
                switch (GraphType)
                {
                    case TypeOfRangePlot.Bar:
                        return 0;
                    case TypeOfRangePlot.HlcAverageBar:
                        return 1;
                    case TypeOfRangePlot.Disposition:
                        return 2;
                    case TypeOfRangePlot.Hlc__50:
                        return 3;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        GraphType = TypeOfRangePlot.Bar;
                        break;
                    case 1:
                        GraphType = TypeOfRangePlot.HlcAverageBar;
                        break;
                    case 2:
                        GraphType = TypeOfRangePlot.Disposition;
                        break;
                    case 3:
                        GraphType = TypeOfRangePlot.Hlc__50;
                        break;
                    default:
                        throw new Exception();
                }
                // Assigning through GraphType has already raised GraphType; these refresh the
                // derived index views so bound controls re-read them.
                OnPropertyChanged("GraphTypesIndex");
                OnPropertyChanged("FitTypeIndex");
                OnPropertyChanged("GraphTypesQuickIndex");
            }
        }

        /// <summary>
        /// Shifted and overlaid form a second radio pair with the same rule as the range modes:
        /// true clears the partner, false clears nothing.
        /// </summary>
        public bool MultiplePlotShifted
        {
            get { return m_bMultiplePlotShifted; }
            set
            {
                if (value)
                    MultiplePlotOverlaid = false;
                m_bMultiplePlotShifted = value;
                OnPropertyChanged("MultiplePlotShifted");
                OnPropertyChanged("MultiplePlotOverlaid");
            }
        }
        public bool MultiplePlotOverlaid
        {
            get { return m_bMultiplePlotOverlaid; }
            set
            {
                if (value)
                    MultiplePlotShifted = false;
                m_bMultiplePlotOverlaid = value;
                OnPropertyChanged("MultiplePlotOverlaid");
                OnPropertyChanged("MultiplePlotShifted");
            }
        }

        public TypeOfFit FitType
        {
            get { return m_iFitType; }
            set { m_iFitType = value; OnPropertyChanged("FitType"); }
        }
        /// <summary>
        /// Maps the nine fit types to 0 to 8 in the order listed; for example Spline reads 5, and
        /// writing 8 selects MovingMedian. Out-of-range numbers and unmapped enum values throw.
        /// </summary>
        [XmlIgnore]
        public int FitTypeIndex
        {
            get
            {
                switch (FitType)
                {
                    case TypeOfFit.NoFit:
                        return 0;
                    case TypeOfFit.Polynomial:
                        return 1;
                    case TypeOfFit.LowessRobustFormula1:
                        return 2;
                    case TypeOfFit.LowessRobustFormula2:
                        return 3;
                    case TypeOfFit.Kernel:
                        return 4;
                    case TypeOfFit.Spline:
                        return 5;
                    case TypeOfFit.MovingAverage:
                        return 6;
                    case TypeOfFit.GridStandard:
                        return 7;
                    case TypeOfFit.MovingMedian:
                        return 8;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        FitType = TypeOfFit.NoFit;
                        break;
                    case 1:
                        FitType = TypeOfFit.Polynomial;
                        break;
                    case 2:
                        FitType = TypeOfFit.LowessRobustFormula1;
                        break;
                    case 3:
                        FitType = TypeOfFit.LowessRobustFormula2;
                        break;
                    case 4:
                        FitType = TypeOfFit.Kernel;
                        break;
                    case 5:
                        FitType = TypeOfFit.Spline;
                        break;
                    case 6:
                        FitType = TypeOfFit.MovingAverage;
                        break;
                    case 7:
                        FitType = TypeOfFit.GridStandard;
                        break;
                    case 8:
                        FitType = TypeOfFit.MovingMedian;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("FitTypeIndex");
            }
        }

        #endregion

        #region Properties (forXAML) / Visibility


        /// <summary>
        /// Visible only in absolute mode, otherwise Hidden, which in WPF still reserves the label's
        /// space. The setter ignores the value and only asks bindings to re-read both label
        /// visibilities.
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
        /// Counterpart driven by ModeRangeRelative; when both modes are false, both labels are
        /// Hidden.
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

        /// <summary>
        /// Always Collapsed, so the Z and V coordinate items take no space in a 2D layout; the
        /// setters only raise notifications.
        /// </summary>
        [XmlIgnore]
        public Visibility ZCoordinateItemVisibility
        {
            get { return Visibility.Collapsed; }
            set
            {
                OnPropertyChanged("ZCoordinateItemVisibility");
            }
        }
        [XmlIgnore]
        public Visibility VCoordinateItemVisibility
        {
            get { return Visibility.Collapsed; }
            set
            {
                OnPropertyChanged("VCoordinateItemVisibility");
            }
        }

        #endregion

        #region IsEnabled properties

        /// <summary>
        /// Always false; assigning any value leaves it false and only raises the notification.
        /// </summary>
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

        #endregion

        #region help functions to support serialization
        /// <summary>
        /// XmlSerializer calls ShouldSerialize&lt;Property&gt; before writing each property.
        /// Returning false here means these inherited histogram settings are never written, so
        /// loading this spec's XML leaves them at their initial values.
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
        /// Same exclusion for the Y-axis histogram category settings.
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
        /// Histogram layout and overlay flags are omitted as well.
        /// </summary>
        public override bool ShouldSerializeHistLayout() { return false; }
        public override bool ShouldSerializeHistOverlaid() { return false; }

        /// <summary>
        /// Multiple-subset condition strings, raw and parsed, are left out for both axes.
        /// </summary>
        public override bool ShouldSerializeXCatMulSubsetsConditions() { return false; }
        public override bool ShouldSerializeYCatMulSubsetsConditions() { return false; }
        public override bool ShouldSerializeXCatMulSubsetsConditionsParsed() { return false; }
        public override bool ShouldSerializeYCatMulSubsetsConditionsParsed() { return false; }

        /// <summary>
        /// Category variables and boundary definitions for both axes are also omitted, so none of
        /// the category settings round-trip through this spec's XML.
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
