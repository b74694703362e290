/*
 * Holds the settings of a 2D variability plot node as bindable, XML-serializable properties on top
 * of the shared graph specifications. The owning view model calls WireCommands, which stores that
 * view model in ParametersObject and creates the relay commands. Each command handler resolves the
 * model through CommandsInterface at the moment it runs and passes the command parameter on,
 * together with a ViewModelEventArgs that wraps ParametersObject. Plain settings keep a value in a
 * backing field and raise change notification under their own name. Some visibility and enabled
 * flags are fixed, and a run of inherited ShouldSerialize overrides returns false so that
 * histogram categorization settings are not written.
 */
using System;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include;
using STATISTICA;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Settings for the 2D variability plot node. Commands are created in WireCommands rather than
    /// the constructor, so they stay null until the owning view model wires them.
    /// </summary>
    public class VariabilityPlots2DSpec : GraphsCommonSpecifications
    {

        /// <summary>
        /// Backing field for TypeRawBox. It has no initializer, so a new node starts at 0.
        /// </summary>
        int m_iTypeRawBox;
        /// <summary>
        /// Commands are marked XmlIgnore because WireCommands rebuilds them and they are never
        /// saved. The private setter means only this class assigns them.
        /// </summary>
        [XmlIgnore]
        public RelayCommand HistogramBoundaryCommand { get; private set; }
        /// <summary>
        /// Calls HistogramBoundaryOK, the confirming half of the histogram boundary pair.
        /// </summary>
        [XmlIgnore]
        public RelayCommand BoundaryOKCommand { get; private set; }
        /// <summary>
        /// Calls XCategoryFirstVariabletCodesSelection, which asks the model for code selection on
        /// the first X category variable.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectXCategoryFirstVariableCodeCommand { get; private set; }

        /// <summary>
        /// Base wiring runs first, then ParametersObject is set. Each command handler reads
        /// ParametersObject through CommandsInterface at invocation time, so the order only matters
        /// once a command fires.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            // Base and shared graph wiring run before any of this node's own commands are created.
            base.WireCommands(pMainParametersObject);
            WireGraphsCommands(pMainParametersObject);
            // The lambdas below capture this object, not the parameter, so every call reads
            // ParametersObject as it stands when the command fires.
            ParametersObject = pMainParametersObject;
            // Each RelayCommand hands its command parameter unchanged to the matching public
            // handler method.
            HistogramBoundaryCommand = new RelayCommand((val) => HistogramBoundarySelection(val));
            BoundaryOKCommand = new RelayCommand((val) => HistogramBoundaryOK(val));
            SelectXCategoryFirstVariableCodeCommand = new RelayCommand((val) => XCategoryFirstVariabletCodesSelection(val));
            // These two commands are declared further down the class but are created here together
            // with the others.
            SelectCaseLabelsVariableCommand = new RelayCommand((val) => CaseLabelsVariableSelection(val));
            SelectMultipleSubsetCommand = new RelayCommand((val) => MultipleSubsetSelection(val));
        }

        /// <summary>
        /// Returns null when ParametersObject is not a GraphsViewModelMainBase, when it has no
        /// model interface, or when that interface is not an IVariabilityPlots2DModel. Every
        /// command handler checks for null and then does nothing.
        /// </summary>
        private IVariabilityPlots2DModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    // The cast cannot produce null here, because the type test on the line above
                    // has already passed.
                    GraphsViewModelMainBase l_avmb_param = (ParametersObject as GraphsViewModelMainBase);
                    if (l_avmb_param.ModelInterface != null)
                    {
                        // Uses as rather than a hard cast, so a model interface of another type
                        // yields null instead of throwing.
                        return l_avmb_param.ModelInterface as IVariabilityPlots2DModel;
                    }
                }
                return null;
            }
        }

        #region Label Variable command

        /// <summary>
        /// Excluded from XML like the other commands, and assigned only in WireCommands.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }

        /// <summary>
        /// Public so it can be called directly as well as through SelectCaseLabelsVariableCommand.
        /// </summary>
        public void CaseLabelsVariableSelection(object val)
        {
            // CommandsInterface is evaluated again on each read, so the test and the call each
            // walk from ParametersObject to the model interface.
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        #endregion

        /// <summary>
        /// When a macro is being recorded, only the first variable is written, quoted. A
        /// variability plot takes a single variable here, unlike the wafer plot, which lists three.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                // The macro flag is checked on each read, so the same object returns different
                // text during macro recording and during a normal save.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // Puts literal double quotes around the macro form of the first variable; for
                    // example, a MacroValue result of Length becomes "Length" with the quote
                    // characters included.
                    return string.Format("\"{0}\"", MacroValue(FirstVariableDisplay));
                }
                else
                {
                    // Outside macro recording, the stored macro string from the base is returned
                    // as it is.
                    return m_VariablesStringForMacro;
                }
            }
        }

        #region XCategoryFirstVariable command

        /// <summary>
        /// Sits in this region even though it opens the multiple subset dialog and is not tied to
        /// the X category codes.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectMultipleSubsetCommand { get; private set; }

        /// <summary>
        /// Passes val and the wrapped ParametersObject to the model's multiple subset dialog
        /// request, and does nothing when no model interface is available.
        /// </summary>
        public void MultipleSubsetSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// The model receives the wrapped ParametersObject, so it can find out which view model
        /// made the request.
        /// </summary>
        public void XCategoryFirstVariabletCodesSelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__XCategorySelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        #endregion

        #region OK and Cancel for histogram boundary setting command

        /// <summary>
        /// Called by BoundaryOKCommand to confirm the histogram boundary settings. It does nothing
        /// when CommandsInterface is null.
        /// </summary>
        public void HistogramBoundaryOK(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_HistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        #endregion

        #region Histogram boundary

        /// <summary>
        /// Asks the model for the histogram boundary dialog, and pairs with HistogramBoundaryOK,
        /// which BoundaryOKCommand calls.
        /// </summary>
        public void HistogramBoundarySelection(object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters_GetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        #endregion

        #region SecondVariableString

        /// <summary>
        /// Enabled only when a second variable is chosen. The setter ignores its value and only
        /// raises change notification so bindings re-read the getter.
        /// </summary>
        [XmlIgnore]
        public bool BoundariesCodesEnabled
        {
            get
            {
                // Any non-null SecondVariableString counts as chosen, so an empty string still
                // enables the boundaries and codes.
                if (SecondVariableString == null) return false;
                else return true;
            }

            set
            {
                OnPropertyChanged("BoundariesCodesEnabled");
            }
        }


        /// <summary>
        /// No range check is made here, and the setter notifies on every assignment, even when the
        /// value is unchanged. The same holds for the plain settings below.
        /// </summary>
        public int TypeRawBox
        {
            get
            {
                return m_iTypeRawBox;
            }

            set
            {
                m_iTypeRawBox = value;
                OnPropertyChanged("TypeRawBox");
            }

        }
        #endregion
        #region Identify factors

        /// <summary>
        /// Holds the enum's zero value on a new node. If that value is not one of First to Fourth,
        /// IdentifyFactorsIndex throws until a valid value is assigned.
        /// </summary>
        TypeOfLastFactorsIdentify m_iIdentifyFactors;

        /// <summary>
        /// This enum is what gets saved. IdentifyFactorsIndex is marked XmlIgnore and only maps to
        /// and from it for the combo box.
        /// </summary>
        public TypeOfLastFactorsIdentify IdentifyFactors
        {
            get
            {
                return m_iIdentifyFactors;
            }

            set
            {
                m_iIdentifyFactors = value;
                OnPropertyChanged("IdentifyFactors");
            }

        }

        /// <summary>
        /// Maps the enum to a combo box index from 0 to 3. Any enum value outside First to Fourth
        /// throws from the getter.
        /// </summary>
        [XmlIgnore]
        public int IdentifyFactorsIndex
        {
            get
            {
                // For example, Third maps to 2 and Fourth maps to 3.
                switch (IdentifyFactors)
                {
                    case TypeOfLastFactorsIdentify.First:
                        return 0;
                    case TypeOfLastFactorsIdentify.Second:
                        return 1;
                    case TypeOfLastFactorsIdentify.Third:
                        return 2;
                    case TypeOfLastFactorsIdentify.Fourth:
                        return 3;
                    default:
                        throw new Exception();
                }
            }

            // An index outside 0 to 3 leaves IdentifyFactors unchanged, but both notifications are
            // still raised.
            set
            {
                // For example, value 2 sets Third. The IdentifyFactors setter already raises its
                // own notification, so a valid index raises "IdentifyFactors" twice.
                switch (value)
                {
                    case 0:
                        IdentifyFactors = TypeOfLastFactorsIdentify.First;
                        break;
                    case 1:
                        IdentifyFactors = TypeOfLastFactorsIdentify.Second;
                        break;
                    case 2:
                        IdentifyFactors = TypeOfLastFactorsIdentify.Third;
                        break;
                    case 3:
                        IdentifyFactors = TypeOfLastFactorsIdentify.Fourth;
                        break;

                }
                // Raised even for an out-of-range index, so a bound combo box reads the getter
                // again and falls back to the stored choice.
                OnPropertyChanged("IdentifyFactorsIndex");
                OnPropertyChanged("IdentifyFactors");
            }
        }

        #endregion

        #region Replication

        /// <summary>
        /// Starts false, so replication is off for a new node.
        /// </summary>
        bool m_bReplication;

        /// <summary>
        /// Saved under its property name, since it is a public read-write property without
        /// XmlIgnore.
        /// </summary>
        public bool Replication
        {
            get
            {
                return m_bReplication;
            }

            set
            {
                m_bReplication = value;
                OnPropertyChanged("Replication");
            }

        }
        #endregion

        #region Include empty cells

        /// <summary>
        /// Starts false, so empty cells are left out for a new node.
        /// </summary>
        bool m_bDisplayEmptyCells;

        public bool DisplayEmptyCells
        {
            get
            {
                return m_bDisplayEmptyCells;
            }

            set
            {
                m_bDisplayEmptyCells = value;
                OnPropertyChanged("DisplayEmptyCells");
            }

        }
        #endregion

        #region View jitter width

        /// <summary>
        /// Starts at 1, so a new node selects the second entry of the mean/median choice.
        /// </summary>
        int m_iMeanMedianIndex = 1;

        /// <summary>
        /// Any int is accepted. The stored value is not checked against the number of mean and
        /// median choices.
        /// </summary>
        public int MeanMedianIndex
        {
            get
            {
                return m_iMeanMedianIndex;
            }

            set
            {
                m_iMeanMedianIndex = value;
                OnPropertyChanged("MeanMedianIndex");
            }
        }

        /// <summary>
        /// Default jitter width is 50 in the numeric up-down's units.
        /// </summary>
        int m_iJitterWidthNumUpDown = 50;

        /// <summary>
        /// The value is not clamped here, so limits are left to the bound control.
        /// </summary>
        public int JitterWidthNumUpDown
        {
            get
            {
                return m_iJitterWidthNumUpDown;
            }

            set
            {
                m_iJitterWidthNumUpDown = value;
                OnPropertyChanged("JitterWidthNumUpDown");
            }

        }

        /// <summary>
        /// Starts at 0, so a new node selects the first jitter entry.
        /// </summary>
        int m_iJitterIndex;

        public int JitterIndex
        {
            get
            {
                return m_iJitterIndex;
            }

            set
            {
                m_iJitterIndex = value;
                OnPropertyChanged("JitterIndex");
            }

        }

        #endregion

        #region Put boxes around factor groups
        /// <summary>
        /// Starts true, unlike the other boolean settings in this class, so a new node draws the
        /// boxes around factor groups.
        /// </summary>
        bool m_bPutBoxesAroundFactorGroups = true;

        public bool PutBoxesAroundFactorGroups
        {
            get
            {
                return m_bPutBoxesAroundFactorGroups;
            }

            set
            {
                m_bPutBoxesAroundFactorGroups = value;
                OnPropertyChanged("PutBoxesAroundFactorGroups");
            }

        }
        #endregion

        #region Show overall mean/median

        /// <summary>
        /// Starts false, so a new node does not show the overall mean or median.
        /// </summary>
        bool m_bShowOverallMeanMedian;

        public bool ShowOverallMeanMedian
        {
            get
            {
                return m_bShowOverallMeanMedian;
            }

            set
            {
                m_bShowOverallMeanMedian = value;
                OnPropertyChanged("ShowOverallMeanMedian");
            }

        }
        #endregion
        #region disable z and v axis items

        
        /// <summary>
        /// Always collapsed, because this 2D plot has no Z axis. The setter exists only so bindings
        /// can request a refresh.
        /// </summary>
        [XmlIgnore]
        public System.Windows.Visibility ZCoordinateItemVisibility
        {
            get
            {
                return System.Windows.Visibility.Collapsed;
            }

            set
            {
                OnPropertyChanged("ZCoordinateItemVisibility");
            }
        }

        
        /// <summary>
        /// Works like ZCoordinateItemVisibility: it is fixed at Collapsed because this plot has no
        /// V axis, and its setter only notifies.
        /// </summary>
        [XmlIgnore]
        public System.Windows.Visibility VCoordinateItemVisibility
        {
            get
            {
                return System.Windows.Visibility.Collapsed;
            }

            set
            {
                OnPropertyChanged("VCoordinateItemVisibility");
            }
        }
        #endregion
        #region ShouldSerializeX methods
        /// <summary>
        /// Fixed to false for this node. Setters only raise notification.
        /// </summary>
        [XmlIgnore]
        public bool GraphLayoutOptions2Enabled { get { return false; } set { OnPropertyChanged("GraphLayoutOptions2Enabled"); } }

        /// <summary>
        /// Fixed at false like GraphLayoutOptions2Enabled above, and its setter only raises change
        /// notification.
        /// </summary>
        [XmlIgnore]
        public bool FittedFunctionOptions2Enabled { get { return false; } set { OnPropertyChanged("FittedFunctionOptions2Enabled"); } } 


        /// <summary>
        /// Histogram categorization settings inherited from the base never apply to this plot.
        /// Returning false keeps them out of saved XML and recorded macros.
        /// </summary>
        public override bool ShouldSerializeHistXCatOn()
        {
            return false;
        }

        /// <summary>
        /// Y axis counterpart of the X categorization override above. Every Hist, XCat and YCat
        /// override that follows returns false for the same reason.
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

        /// <summary>
        /// Boundary, category, code and subset settings for both axes are left out of the XML as
        /// well.
        /// </summary>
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

        /// <summary>
        /// Histogram layout and overlay choices do not apply to a variability plot, so they are not
        /// saved either.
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
        /// Both the raw and the parsed multiple subset conditions are left out, so neither form can
        /// reappear on load.
        /// </summary>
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

        /// <summary>
        /// The inherited X and Y category variables are not saved. This node stores its variables
        /// through the base variable handling instead.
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
        /// The boundary range and upper boundary switches for both axes are dropped together with
        /// the values they control.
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
        /// The minimum, interval, maximum and text for manual boundaries on each axis are never
        /// written.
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
        /// Style selection is not persisted for this node either.
        /// </summary>
        public override bool ShouldSerializeUseGraphStyle()
        {
            return false;
        }

        public override bool ShouldSerializeUseDocumentStyle()
        {
            return false;
        }

        /// <summary>
        /// The serializer finds this method by matching ShouldSerialize plus the exact inherited
        /// property name, so it must not be renamed on its own.
        /// </summary>
        public override bool ShouldSerializeXCatBoundariesDefintion()
        {
            return false;
        }

        /// <summary>
        /// Y axis counterpart of the boundaries definition override above.
        /// </summary>
        public override bool ShouldSerializeYCatBoundariesDefintion()

        {
            return false;
        }
        #endregion


    }
}
