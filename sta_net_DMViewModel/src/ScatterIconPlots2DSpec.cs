/*
 * Specification settings for the 2D scatter icon plot, layered on GraphsCommonSpecifications: the
 * icon type, a case-label selection command, and the variable text used when recording a macro.
 * WireCommands must run before the command is used. It stores the owning view model, from which
 * CommandsInterface reaches the model that handles case-label selection. GraphType is the
 * serialized value, and GraphTypesIndex maps it to a 0–7 list position for the UI. A long series
 * of ShouldSerialize overrides keeps the inherited histogram and category settings out of the
 * saved XML.
 */
using System.Xml.Serialization;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    public class ScatterIconPlots2DSpec : GraphsCommonSpecifications
    {
        #region RelayCommands

        /// <summary>
        /// Null until WireCommands creates it. XmlIgnore keeps it out of saved XML.
        /// </summary>
        [XmlIgnore]
		public STATISTICA.NET.Include.Command.RelayCommand SelectCaseLabelsVariableCommand { get; private set; }

		#endregion // RelayCommands

		#region Methods

		/// <summary>
		/// Forwards the selected value to the model together with the owning view model. When no
		/// suitable model is reachable, the call is silently dropped.
		/// </summary>
		public void CaseLabelsVariableSelection(object val)
		{
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
            }
		}

        /// <summary>
        /// Base wiring runs first. Then the owner is stored so CommandsInterface can find the
        /// model, and the command is created last. Calling this again replaces the command object.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);

            ParametersObject = pMainParametersObject;

            // The command's handler is CaseLabelsVariableSelection, so the value passed on
            // execution goes straight on to the model.
            SelectCaseLabelsVariableCommand = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(CaseLabelsVariableSelection);

        }
		#endregion // Methods
		#region Properties
        
        /// <summary>
        /// Resolves the model by walking from ParametersObject to its ModelInterface. Returns null
        /// when the owner is not a GraphsViewModelMainBase, has no model yet, or has a model that
        /// does not implement IScatterIconPlots2DModel.
        /// </summary>
        private IScatterIconPlots2DModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase GraphsVMB = ParametersObject as GraphsViewModelMainBase;

                    if (GraphsVMB.ModelInterface != null)
                        return GraphsVMB.ModelInterface as IScatterIconPlots2DModel;
                }

                return null;
            }
        }
				
		 /// <summary>
		 /// While the macro-recording flag is set, builds a quoted list of the variable displays
		 /// joined by " | ". For example, if MacroValue yields A, B and C this gives "A | B | C",
		 /// and a fourth value D is appended only when FourthVariableString is non-null. Outside
		 /// macro recording the stored m_VariablesStringForMacro is returned unchanged.
		 /// </summary>
		 protected override string VariablesInternalUse
		 {
		 	  get 
		 	  {
					if (IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro ) )
					{
                        if (FourthVariableString != null)
                        {
                            return string.Format("\"{0} | {1} | {2} | {3}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay), MacroValue(FourthVariableDisplay));
                        }
                        return string.Format("\"{0} | {1} | {2}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay));
					}
					else
					{
						return m_VariablesStringForMacro;
					}
		 	  }
		}
		
		/// <summary>
		/// Backing field for GraphType; this, not GraphTypesIndex, is what gets serialized.
		/// </summary>
		private TypeOfIcon m_iGraphType;
		public TypeOfIcon GraphType
		{
			get { return m_iGraphType; }
			// Notifies only GraphType. Listeners on GraphTypesIndex hear of the change only when
			// it comes through that property's setter.
			set 
			{
				m_iGraphType = value;
				 OnPropertyChanged("GraphType");
			}
		}

        /// <summary>
        /// Maps GraphType to a list position and back, in the order of the cases below: setting 4
        /// stores kTypeOfIcon_HinkixaisRose, and reading it back gives 4. Any other index, or any
        /// enum value not listed, throws System.Exception.
        /// </summary>
        [XmlIgnore]
        public int GraphTypesIndex
        {
            get
            {
                switch (GraphType)
                {
                    case TypeOfIcon.kTypeOfIcon_Registrax:
                        return 0;
                    case TypeOfIcon.kTypeOfIcon_CommandCenter:
                        return 1;
                    case TypeOfIcon.kTypeOfIcon_BallChart:
                        return 2;
                    case TypeOfIcon.kTypeOfIcon_TriMetric:
                        return 3;
                    case TypeOfIcon.kTypeOfIcon_HinkixaisRose:
                        return 4;
                    case TypeOfIcon.kTypeOfIcon_Marquee:
                        return 5;
                    case TypeOfIcon.kTypeOfIcon_Stars:
                        return 6;
                    case TypeOfIcon.kTypeOfIcon_Zhernovs:
                        return 7;
                    default:
                        throw new System.Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        GraphType = TypeOfIcon.kTypeOfIcon_Registrax;
                        break;
                    case 1:
                        GraphType = TypeOfIcon.kTypeOfIcon_CommandCenter;
                        break;
                    case 2:
                        GraphType = TypeOfIcon.kTypeOfIcon_BallChart;
                        break;
                    case 3:
                        GraphType = TypeOfIcon.kTypeOfIcon_TriMetric;
                        break;
                    case 4:
                        GraphType = TypeOfIcon.kTypeOfIcon_HinkixaisRose;
                        break;
                    case 5:
                        GraphType = TypeOfIcon.kTypeOfIcon_Marquee;
                        break;
                    case 6:
                        GraphType = TypeOfIcon.kTypeOfIcon_Stars;
                        break;
                    case 7:
                        GraphType = TypeOfIcon.kTypeOfIcon_Zhernovs;
                        break;
                    default:
                        throw new System.Exception();
                }
                // The GraphType setter has already raised its own notification, so a change made
                // through the index raises two events.
                OnPropertyChanged("GraphTypesIndex");
            }
        }

        /// <summary>
        /// Always reports Collapsed. The setter stores nothing and only raises a change
        /// notification.
        /// </summary>
        [XmlIgnore]
        public System.Windows.Visibility ZCoordinateItemVisibility
        {
            get { return System.Windows.Visibility.Collapsed; }
            set
            {
                OnPropertyChanged("ZCoordinateItemVisibility");
            }
        }

        /// <summary>
        /// Same pattern as ZCoordinateItemVisibility: fixed at Collapsed, and the setter only
        /// notifies.
        /// </summary>
        [XmlIgnore]
        public System.Windows.Visibility VCoordinateItemVisibility
        {
            get { return System.Windows.Visibility.Collapsed; }
            set
            {
                OnPropertyChanged("VCoordinateItemVisibility");
            }
        }
        #endregion //Properties

        #region Unused specifications

        #region Advanced Properties


        #region Histogram Layout

        /// <summary>
        /// XmlSerializer consults ShouldSerialize methods. Each override here returns false, so the
        /// matching inherited histogram property is left out of the XML this spec writes, whatever
        /// its value.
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

        /// <summary>
        /// Layout and overlay settings are dropped from output in the same way.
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
        /// The multiple-subset conditions, raw and parsed, are excluded for both axes.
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
        /// Category variables and boundary settings for X and Y follow, each likewise never
        /// written.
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
        /// The boundary definitions are the last inherited settings excluded here.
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

        #endregion // Unused specifications
    }
}
