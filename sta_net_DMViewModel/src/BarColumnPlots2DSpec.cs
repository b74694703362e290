/*
 * Holds the settings of a 2D bar or column plot: the graph type, four numeric values and four
 * reference-line flags, each raising a change notification when set. WireCommands must run before
 * the case-labels command is used. It stores the parameters object and creates the command. The
 * command then reaches the model on each call through the parameters object's ModelInterface.
 * Properties fixed to Collapsed or false switch off controls of the shared graph base that this
 * plot does not use. The ShouldSerialize overrides keep the inherited histogram and category
 * settings out of the saved XML.
 */
using System;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;

namespace AlreRen.DataMinerNodes.ViewModel
{
    public class BarColumnPlots2DSpec : GraphsCommonSpecifications
    {
        #region LocalVariables

        /// <summary>
        /// Backing fields for the Y1, Y2, X1 and X2 NumUpDown properties; they start at 0 and are
        /// not range-checked anywhere in this class.
        /// </summary>
        private double m_dY1NumUpDown;
        private double m_dY2NumUpDown;
        private double m_dX1NumUpDown;
        private double m_dX2NumUpDown;
        /// <summary>
        /// Backing fields for the four ReferenceLine flags, all false by default; nothing in this
        /// class links them to the numeric values.
        /// </summary>
        private bool m_bReferenceLineY1;
        private bool m_bReferenceLineY2;
        private bool m_bReferenceLineX1;
        private bool m_bReferenceLineX2;

        /// <summary>
        /// Starts as the vertical type, which GraphTypeIndex reports as 1.
        /// </summary>
        private global::STATISTICA.TypeOfBarColumnPlot m_iGraphType = global::STATISTICA.TypeOfBarColumnPlot.tbcpVert;

        #endregion

        /// <summary>
        /// Base wiring runs first. Storing ParametersObject here is what lets CommandsInterface
        /// find the model later. Until this method has run, SelectCaseLabelsVariableCommand is
        /// null.
        /// </summary>
        public override void WireCommands(Object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);

            ParametersObject = pMainParametersObject;

            SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
        }

        /// <summary>
        /// Looked up again on every access, not cached. It yields null when ParametersObject is
        /// unset, is not a GraphsViewModelMainBase, has no ModelInterface, or when that model does
        /// not implement IBarColumnPlots2DModel, since the "as" cast then gives null.
        /// </summary>
        private ViewModel.Nodes.Graphs.IBarColumnPlots2DModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase localRef = ParametersObject as GraphsViewModelMainBase;

                    if (localRef.ModelInterface != null)
                    {
                        return localRef.ModelInterface as ViewModel.Nodes.Graphs.IBarColumnPlots2DModel;
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Left out of the XML because a command cannot be serialized; WireCommands rebuilds it
        /// after loading.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Forwards the selection to the model, with ParametersObject wrapped in
        /// ViewModelEventArgs. When no model can be resolved, the call is dropped without any
        /// error.
        /// </summary>
        public void CaseLabelsVariableSelection(Object val)
        {
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        #region Parameters
        /// <summary>
        /// While a macro is being recorded, this returns the first variable's macro text wrapped in
        /// double quotes, so a MacroValue result of v1 becomes "v1" with quotes. At any other time
        /// it returns the stored m_VariablesStringForMacro unchanged.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {    if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return String.Format("\"{0}\"", MacroValue(FirstVariableDisplay));
                }

               return m_VariablesStringForMacro;
            }
        }

        /// <summary>
        /// Setting this raises a notification only for GraphType. GraphTypeIndex raises its own
        /// notification when it is the one being set.
        /// </summary>
        public global::STATISTICA.TypeOfBarColumnPlot GraphType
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

        /// <summary>
        /// Maps the enum to a list index for the UI: tbcpHref is 0 and tbcpVert is 1. Any other
        /// enum value makes the getter throw. It is ignored by XML because GraphType already
        /// carries the same state.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int GraphTypeIndex
        {
            get
            {
                switch (GraphType)
                {
                    #region Grouped Bar Plot
                    case global::STATISTICA.TypeOfBarColumnPlot.tbcpHref:
                        #region
                        return 0;
                    #endregion
                    #endregion
                    #region Grouped Column Plot
                    case global::STATISTICA.TypeOfBarColumnPlot.tbcpVert:
                        #region
                        return 1;
                    #endregion
                    #endregion

                    default:
                        throw new System.Exception();
                }

            }
            // Goes through GraphType, so notifications fire for both GraphType and GraphTypeIndex,
            // in that order. Setting 0 stores tbcpHref. A value such as 2 throws before anything
            // changes.
            set
            {
                switch (value)
                {
                    #region Grouped Bar Plot
                    case 0:
                        #region
                        GraphType = global::STATISTICA.TypeOfBarColumnPlot.tbcpHref;
                        #endregion
                        break;
                    #endregion
                    #region Grouped Column Plot
                    case 1:
                        #region
                        GraphType = global::STATISTICA.TypeOfBarColumnPlot.tbcpVert;
                        #endregion
                        break;
                    #endregion

                    default:
                        throw new System.Exception();
                }

                OnPropertyChanged("GraphTypeIndex");
            }
        }        

        /// <summary>
        /// Stores any double without checks and raises the notification on every set, even when the
        /// value is unchanged; the other three numeric properties behave the same way.
        /// </summary>
        public double Y1NumUpDown
        {
            get
            {
                return m_dY1NumUpDown;
            }
            set
            {
                m_dY1NumUpDown = value;

                OnPropertyChanged("Y1NumUpDown");
            }
        }
        public double Y2NumUpDown
        {
            get
            {
                return m_dY2NumUpDown;
            }
            set
            {
                m_dY2NumUpDown = value;

                OnPropertyChanged("Y2NumUpDown");
            }
        }


        public double X1NumUpDown
        {
            get
            {
                return m_dX1NumUpDown;
            }
            set
            {
                m_dX1NumUpDown = value;

                OnPropertyChanged("X1NumUpDown");
            }
        }
        public double X2NumUpDown
        {
            get
            {
                return m_dX2NumUpDown;
            }
            set
            {
                m_dX2NumUpDown = value;

                OnPropertyChanged("X2NumUpDown");
            }
        }



        /// <summary>
        /// Stored and notified on every set; the other three ReferenceLine flags follow the same
        /// pattern.
        /// </summary>
        public bool ReferenceLineY1
        {
            get
            {
                return m_bReferenceLineY1;
            }
            set
            {
                m_bReferenceLineY1 = value;

                OnPropertyChanged("ReferenceLineY1");
            }
        }

        public bool ReferenceLineY2
        {
            get
            {
                return m_bReferenceLineY2;
            }
            set
            {
                m_bReferenceLineY2 = value;

                OnPropertyChanged("ReferenceLineY2");
            }
        }

        public bool ReferenceLineX1
        {
            get
            {
                return m_bReferenceLineX1;
            }
            set
            {
                m_bReferenceLineX1 = value;

                OnPropertyChanged("ReferenceLineX1");
            }
        }
        public bool ReferenceLineX2
        {
            get
            {
                return m_bReferenceLineX2;
            }
            set
            {
                m_bReferenceLineX2 = value;

                OnPropertyChanged("ReferenceLineX2");
            }
        }

        #region For inheritece override

        #region Dependently on Graph type

        /// <summary>
        /// Always reads Collapsed. The setter throws away the value and only raises the
        /// notification, so any binding re-reads the property and gets Collapsed again. The next
        /// three properties work the same way with their fixed values.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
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

        [System.Xml.Serialization.XmlIgnore]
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

        /// <summary>
        /// Always false, so the control bound to it stays disabled.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool FittedFunctionOptions2Enabled
        {
            get
            {
                return false;
            }
            set
            {
                OnPropertyChanged("FittedFunctionOptions2Enabled");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool HistDisplayTextLabelsOptions1Enabled
        {
            get
            {
                return false;
            }
            set
            {
                OnPropertyChanged("HistDisplayTextLabelsOptions1Enabled");
            }
        }

        /// <summary>
        /// Scaling type is editable only when ScalingAxisIndex is not 0, 2 or 3. An index of 1
        /// gives true, 3 gives false, and any index outside 0 to 3 also gives true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override bool ScalingTypeEnabled
        {
            get
            {
                if (ScalingAxisIndex == 0 || ScalingAxisIndex == 2 || ScalingAxisIndex == 3)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            // The assigned value is ignored; raising the notification makes the UI recompute the
            // getter from ScalingAxisIndex.
            set
            {
                OnPropertyChanged("ScalingTypeEnabled");
            }
        }

        #endregion

        #region Serialization functions

        /// <summary>
        /// XmlSerializer calls a ShouldSerialize method named after each property to decide whether
        /// to write it. Every override here returns false, so these inherited histogram category
        /// settings are never saved for this plot.
        /// </summary>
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
        /// <summary>
        /// Keeps both the raw and the parsed multiple-subset conditions for each axis out of the
        /// XML.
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
        /// From here to the end, the category variables and their boundary settings for both axes
        /// are also left out.
        /// </summary>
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

        /// <summary>
        /// Each method name must match the inherited property name exactly, spelling included, or
        /// the serializer will not pair it with that property.
        /// </summary>
        public override bool ShouldSerializeXCatBoundariesDefintion()
        {
            return false;
        }

        public override bool ShouldSerializeYCatBoundariesDefintion()
        {
            return false;
        }

        #endregion
        #endregion
        #endregion
    }
}
