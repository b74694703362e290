/*
 * View-model settings for a 3D ternary plot dialog. Graph type and fit type are stored as enums,
 * and integer index properties mirror them for list controls. Changing the graph type resets or
 * restores the fit type. A model interface, reached through ParametersObject, opens the case-label
 * and multiple-subset dialogs. Enablement and visibility properties are computed from the current
 * state, and each setter raises change notifications for every derived property that reads it.
 * WireCommands must run before either command is used, because it stores ParametersObject and
 * creates both commands.
 */
using System;
using STATISTICA;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Windows;
using AlreRen.STATISTICA.NET.Include.Support;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

using System.Xml.Serialization;


namespace AlreRen.DataMinerNodes.ViewModel
{
    public class TernaryPlots3DSpec : GraphsCommonSpecifications
    {
        #region Stock Code
        #region constructor

        #region master function
        /// <summary>
        /// Runs the base and graph wiring first, then stores the parameters object and creates the
        /// two commands; until this runs, both command properties stay null.
        /// </summary>
        public override void  WireCommands (object pMainParametersObject)
        {
            base.WireCommands (pMainParametersObject);
            WireGraphsCommands (pMainParametersObject);

        ParametersObject = pMainParametersObject;
        SelectMultipleSubsetCommand = new RelayCommand(MultipleSubsetSelection);
        SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
    }
		#endregion

        /// <summary>
        /// Resolves the model only when ParametersObject is a GraphsViewModelMainBase whose
        /// ModelInterface is set; the final "as" cast also yields null when that model does not
        /// implement ITernaryPlots3DModel, so every caller must null-check.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs.ITernaryPlots3DModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase lMainViewModelObject = ParametersObject as GraphsViewModelMainBase;
                    if (lMainViewModelObject.ModelInterface != null)
                    {

                        return lMainViewModelObject.ModelInterface as AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs.ITernaryPlots3DModel;
                    }
                }

                return null;
            }
        }

        #region case label selection



        [XmlIgnore]

        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }

        /// <summary>
        /// Forwards the request to the model, wrapping ParametersObject in the event args; it does
        /// nothing when no model interface is available.
        /// </summary>
        public void CaseLabelsVariableSelection(object val)
        {

            if (CommandsInterface != null)
            {

                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
            }


    }
		#endregion
		#region multiple subset selection
		[XmlIgnore]
		public RelayCommand SelectMultipleSubsetCommand { get; private set; }

		/// <summary>
		/// Toggles subset selection. Turning it off shows the Off text at once. Turning it on opens
		/// the dialog through the model and then inspects the result.
		/// </summary>
		public void MultipleSubsetSelection(object val)
		{

			if (CommandsInterface != null)
			{
				if (MultipleSubsetSelectionOn)
				{
					MultipleSubsetSelectionOn = false;
					SubsetOnOffDisplay = new TextDisplay(Support.Resource.RESOURCE_DISPLAY_OFF, Support.Resource.RESOURCE_DISPLAY_OFF, Support.Resource.RESOURCE_DISPLAY_OFF);
				}
				else
				{
					MultipleSubsetSelectionOn = true;
					CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
                    // The two checks run in sequence, so an empty TextFileString ends with the
                    // second branch. For example, after a cancelled dialog, the display becomes
                    // None and selection turns back off.
                    if (MultipleSubsets.TextFileString != "" || MultipleSubsets != null)
                    {
                        SubsetOnOffDisplay = new TextDisplay(Support.Resource.RESOURCE_DISPLAY_ON, Support.Resource.RESOURCE_DISPLAY_ON, Support.Resource.RESOURCE_DISPLAY_ON);

                    }
                    if (MultipleSubsets.TextFileString == "" || MultipleSubsets == null)
                    {
                        SubsetOnOffDisplay = new TextDisplay(Support.Resource.RESOURCE_DISPLAY_NONE, Support.Resource.RESOURCE_DISPLAY_NONE, Support.Resource.RESOURCE_DISPLAY_NONE);
						MultipleSubsetSelectionOn = false;
					}
                }
			} 
		}

        #endregion
        #endregion

        #region fields
        private bool m_bMultipleSubsetSelectionOn;
        private bool m_bPlotPseudoComponents;
        /// <summary>
        /// The default graph (index 3) is one of the types that shows fits, and the default fit
        /// MeanPoint matches the remembered fit index 1 below.
        /// </summary>
        private TypeOfTernary m_iGraphType = TypeOfTernary.CategorizedTernaryPoints;
        private TypeOfTernaryFit m_iFitType = TypeOfTernaryFit.MeanPoint;

		#endregion

		#region properties
	  
		/// <summary>
		/// The setter also notifies DataRangeEnabled, because that property's getter reads this
		/// flag.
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
				OnPropertyChanged("MultipleSubsetSelectionOn");
				OnPropertyChanged("DataRangeEnabled");
            }

        }
		#endregion
		#endregion

		/// <summary>
		/// While a macro is being recorded, the four variable displays are quoted and joined with "
		/// | ". Otherwise the stored macro string is passed through unchanged.
		/// </summary>
		protected override string VariablesInternalUse
		{
			get
			{
				if (IsFlagSet (XMLSerializationIdentifiers.xmlrecordMacro))
				{
					return String.Format ("\"{0} | {1} | {2} | {3}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay), MacroValue(FourthVariableDisplay));
				}
				// If it is not true, then generate information not about what variables are selected but rather passing internal variables string construct 
				return m_VariablesStringForMacro;      
			}
		}

		private TextDisplay m_SubsetOnOffDisplay = new TextDisplay();

		/// <summary>
		/// The getter ignores any stored value and rebuilds the text from the current state. It
		/// returns On when selection is on, None when it is off and TextFileString is empty, and
		/// Off otherwise. The setter only stores the value and notifies, so bindings re-read the
		/// computed value.
		/// </summary>
		[XmlIgnore]
		public TextDisplay SubsetOnOffDisplay
        {
            get
            {


					if (MultipleSubsetSelectionOn)
					{
						return m_SubsetOnOffDisplay = new TextDisplay(Support.Resource.RESOURCE_DISPLAY_ON,Support.Resource.RESOURCE_DISPLAY_ON,Support.Resource.RESOURCE_DISPLAY_ON);
					}
					else if(MultipleSubsetSelectionOn == false)

                    {
                        if (MultipleSubsets.TextFileString == "" || MultipleSubsets == null)
                        {
                            return m_SubsetOnOffDisplay = new TextDisplay(Support.Resource.RESOURCE_DISPLAY_NONE, Support.Resource.RESOURCE_DISPLAY_NONE, Support.Resource.RESOURCE_DISPLAY_NONE);
                        }
                    }
                        return m_SubsetOnOffDisplay = new TextDisplay(Support.Resource.RESOURCE_DISPLAY_OFF,Support.Resource.RESOURCE_DISPLAY_OFF,Support.Resource.RESOURCE_DISPLAY_OFF);

            }
            set
            {
                m_SubsetOnOffDisplay = value;
                OnPropertyChanged("SubsetOnOffDisplay");
            }
		}

		#region Quick Access

		/// <summary>
		/// Exposes only three graph types, numbered 0, 1 and 3 like GraphTypesIndex, so the numbers
		/// agree between both controls. Any other graph type reads as -1.
		/// </summary>
		[XmlIgnore]
        public int GraphTypesQuickIndex
        {
            get
            {
                if (GraphType == TypeOfTernary.TernaryPoints)
                {
                    return 0;
                }
                else if (GraphType == TypeOfTernary.TernaryMarginalPoints)
                {
                    return 1;
                }
                else if (GraphType == TypeOfTernary.CategorizedTernaryPoints)
                {
                    return 3;
                }
                return -1;
            }
            // Values other than 0, 1 and 3 leave GraphType unchanged, but the fit type is still
            // reset below.
            set
            {
                if (value == 0)
                {
                    GraphType = TypeOfTernary.TernaryPoints;
                }
                else if (value == 1)
                {
                    GraphType = TypeOfTernary.TernaryMarginalPoints;
                }
                else if (value == 3)
                {
                    GraphType = TypeOfTernary.CategorizedTernaryPoints;
                }

				// GraphType is assigned first so this check sees the new type. Point graphs and
				// the 3D histogram (indexes 0, 1, 5) force the fit to Off. The other types restore
				// the last fit chosen while fits were shown.
				if (GraphTypesIndex == 0 || GraphTypesIndex == 1 || GraphTypesIndex == 5)
                {
                    FitTypesIndex = 0;
				}
				else
				{
					FitTypesIndex = PreviousNonOffFitType;
				}

				OnPropertyChanged ("GraphTypesQuickIndex");
				OnPropertyChanged ("GraphTypesIndex");

            }
        }

        #endregion

		#region multiple subsets settings
		private MultipleSubsetCondition m_MultipleSubsetCondition;
		/// <summary>
		/// Creates the condition on first read except while a macro is being recorded, so in that
		/// mode this can return null. Each read pushes the current ParametersObject into the
		/// condition.
		/// </summary>
		public MultipleSubsetCondition MultipleSubsets
		{
            get
            {
				if( !IsFlagSet (XMLSerializationIdentifiers.xmlrecordMacro) && m_MultipleSubsetCondition == null)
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
		/// Serializer hook. Because != binds tighter than &amp; and &amp; binds tighter than ||,
		/// subsets are always written outside macro recording. During recording they are written
		/// only when selection is on and TextFileString is not empty.
		/// </summary>
		public bool ShouldSerializeMultipleSubsets()
		{
			return MultipleSubsetSelectionOn & MultipleSubsets.TextFileString != "" || !IsFlagSet (XMLSerializationIdentifiers.xmlrecordMacro);
		}
		#endregion

		#region graph types
		public TypeOfTernary GraphType
        {
            get
            {
                return m_iGraphType;
            }
            set
            {
                m_iGraphType = value;
                OnPropertyChanged ("GraphType");
            }
        }

        /// <summary>
        /// Maps all six graph types to 0–5 for list binding, and an unknown enum value throws. The
        /// setter throws on out-of-range input before changing anything.
        /// </summary>
        [XmlIgnore]
        public int GraphTypesIndex
        {
            get
            {
                switch( GraphType)
                {
                    case TypeOfTernary.TernaryPoints:
                        return 0;
                    case TypeOfTernary.TernaryMarginalPoints:
                        return 1;
                    case TypeOfTernary.ContoursTernary:
                        return 2;
                    case TypeOfTernary.CategorizedTernaryPoints:
                        return 3;
                    case TypeOfTernary.CategorizedContours:
                        return 4;
                    case TypeOfTernary.Histogram3D:
                        return 5;
                    default:
                        throw new System.Exception();
                }
            }
            set
            {
                switch( value)
                {
                    case 0:
                        GraphType = TypeOfTernary.TernaryPoints;
                        break;
                    case 1:
                        GraphType = TypeOfTernary.TernaryMarginalPoints;
                        break;
                    case 2:
                        GraphType = TypeOfTernary.ContoursTernary;
                        break;
                    case 3:
                        GraphType = TypeOfTernary.CategorizedTernaryPoints;
                        break;
                    case 4:
                        GraphType = TypeOfTernary.CategorizedContours;
                        break;
                    case 5:
                        GraphType = TypeOfTernary.Histogram3D;
                        break;
                    default:
                        throw new System.Exception();
                }

				// Worked example: with a contour graph and fit 3, switching to index 0 sets the
				// fit to Off. The remembered fit stays 3, because FitTypesIndex records only for
				// indexes 2–4, so switching back to index 4 restores fit 3.
				if (GraphTypesIndex == 0 || GraphTypesIndex == 1 || GraphTypesIndex == 5)
                {
                    FitTypesIndex = 0;
				}
				else
				{
					FitTypesIndex = PreviousNonOffFitType;
				}

				OnPropertyChanged("GraphTypesQuickIndex");
				OnPropertyChanged("GraphTypesIndex");

				// Fit visibility and categorized-layout enablement both depend on the graph index,
				// so they are refreshed here.
				OnPropertyChanged("FitTypesVisibility");

				OnPropertyChanged ("CategorizedLayoutEnabled");
			}
        }
		#endregion

		#region fit types
		public TypeOfTernaryFit FitType
        {
            get
            {
                return m_iFitType;
            }
            set
            {
                m_iFitType = value;
                OnPropertyChanged ("FitType");
            }
        }

        /// <summary>
        /// Maps the five fit types to 0–4, and an unknown value or index throws.
        /// </summary>
        [XmlIgnore]
        public int FitTypesIndex
        {
            get
            {
                switch( FitType)
                {
                    case TypeOfTernaryFit.Off:
                        return 0;
                    case TypeOfTernaryFit.MeanPoint:
                        return 1;
                    case TypeOfTernaryFit.OrthogonalPlane:
                        return 2;
                    case TypeOfTernaryFit.QuadraticSurface:
                        return 3;
                    case TypeOfTernaryFit.QuarticSurface:
                        return 4;
                    default:
                        throw new System.Exception();
                }
            }
            set
            {
                switch( value)
                {
                    case 0:
                        FitType = TypeOfTernaryFit.Off;
                        break;
                    case 1:
                        FitType = TypeOfTernaryFit.MeanPoint;
                        break;
                    case 2:
                        FitType = TypeOfTernaryFit.OrthogonalPlane;
                        break;
                    case 3:
                        FitType = TypeOfTernaryFit.QuadraticSurface;
                        break;
                    case 4:
                        FitType = TypeOfTernaryFit.QuarticSurface;
                        break;
                    default:
                        throw new System.Exception();
                }

				// Only fits chosen while a fit-capable graph (2–4) is active are remembered. This
				// keeps the forced Off from point graphs out of the remembered value.
				if (GraphTypesIndex == 2 || GraphTypesIndex== 3 || GraphTypesIndex == 4)
                {
                   PreviousNonOffFitType = value;
				}

				OnPropertyChanged ("FitTypesIndex");
				OnPropertyChanged("GraphTypesQuickIndex");
				OnPropertyChanged("GraphTypesIndex");

                OnPropertyChanged("FitTypesVisibility");
				// IgnoreCasesEnabled is notified here as well, although its getter reads only
				// PlotPseudoComponents.
				OnPropertyChanged ("IgnoreCasesEnabled");

			}
        }

        /// <summary>
        /// Index 1 matches the default MeanPoint fit, so the first switch to a fit-capable graph
        /// restores MeanPoint.
        /// </summary>
        private int m_iPreviousNonOffFitType = 1;

        [XmlIgnore]
        public int PreviousNonOffFitType
        {
            get
            {
                return m_iPreviousNonOffFitType;
            }
            set
            {
                m_iPreviousNonOffFitType = value;
                OnPropertyChanged("PreviousNonOffFitType");
            }
        }

		#endregion

		#region graph options
		
        public bool PlotPseudoComponents
        {
            get
            {
                return m_bPlotPseudoComponents;
            }
            set
            {
				// Turning pseudo components on forces IgnoreCases on. Turning them off leaves
				// IgnoreCases as it was.
				if( value)
				{
					IgnoreCases = true;
				}
				m_bPlotPseudoComponents = value;
                OnPropertyChanged("PlotPseudoComponents");
				OnPropertyChanged ("ExpectedSumEnabled");
				OnPropertyChanged ("IgnoreCasesEnabled");
            }
        }

		bool m_bIgnoreCases;

        public bool IgnoreCases
        {
            get
            {
                return m_bIgnoreCases;
            }
            set
            {
                m_bIgnoreCases = value;
				OnPropertyChanged("IgnoreCases");
				OnPropertyChanged ("ExpectedSumEnabled");
            }
        }

		/// <summary>
		/// Disabled while pseudo components are plotted, since they force IgnoreCases on. The
		/// setter discards its value and only re-notifies, like the other derived flags.
		/// </summary>
		[XmlIgnore]
		public bool IgnoreCasesEnabled
		{
			get
			{
				if (PlotPseudoComponents)
				{
					return false;
				}
				return true;
			}
			set
			{
				OnPropertyChanged ("IgnoreCasesEnabled");
			}
		}

		/// <summary>
		/// The expected-sum control is enabled when either option is on. For example, turning
		/// IgnoreCases off enables nothing while pseudo components stay on.
		/// </summary>
		[XmlIgnore]
		public bool ExpectedSumEnabled
		{
			get
			{
				if (IgnoreCases || PlotPseudoComponents)
				{
					return true;
				}
				return false;
			}
			set
			{
				OnPropertyChanged ("ExpectedSumEnabled");
			}
		}

		/// <summary>
		/// The data range is disabled while multiple subsets are selected.
		/// </summary>
		[XmlIgnore]
		public bool DataRangeEnabled
		{
			get
			{
				if (MultipleSubsetSelectionOn)
				{
					return false;
				}
				return true;
			}
			set
			{
				OnPropertyChanged ("DataRangeEnabled");
			}
		}

        private int m_iExpectedSumNumUpDown = 1;

        public int ExpectedSumNumUpDown
        {
            get
            {
                return m_iExpectedSumNumUpDown;
            }
            set
            {
                m_iExpectedSumNumUpDown = value;
                OnPropertyChanged("ExpectedSumNumUpDown");
            }
        }
		#endregion

		#region visibility
        /// <summary>
        /// Fit options are shown only for graph indexes 2–4, the same range in which FitTypesIndex
        /// remembers choices.
        /// </summary>
        [XmlIgnore]
        public System.Windows.Visibility FitTypesVisibility
        {
            get
            {
				if (GraphTypesIndex >= 2 && GraphTypesIndex <= 4)
                {
					return Visibility.Visible;
                }
                return System.Windows.Visibility.Collapsed;
            }
            set
            {
                OnPropertyChanged("FitTypesVisibility");
            }
		}

		/// <summary>
		/// Always Hidden, which in WPF keeps the control's layout space, unlike Collapsed.
		/// </summary>
		[XmlIgnore]
		public System.Windows.Visibility YCategoriesVisibility
		{
			get
			{
				return System.Windows.Visibility.Hidden;
			}
			set
			{
				OnPropertyChanged ("YCategoriesVisibility");
			}
		}
		#endregion

		#region ITreeViewEnablement
		/// <summary>
		/// Always disabled. Setting the property only re-notifies.
		/// </summary>
		[XmlIgnore]
		public bool GraphLayoutOptions2Enabled
		{
			get
			{
				return false;
			}
			set
			{
				OnPropertyChanged ("GraphLayoutOptions2Enabled");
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
				OnPropertyChanged ("ScalingOptions1Enabled");
			}
		}

		/// <summary>
		/// Disabled for graph indexes 2–4 and enabled for 0, 1 and 5.
		/// </summary>
		[XmlIgnore]
		public bool CategorizedLayoutEnabled
		{
			get
			{
				if (GraphTypesIndex >= 2 && GraphTypesIndex <= 4)
				{
					return false;
				}
				return true;
			}
			set
			{
				OnPropertyChanged ("CategorizedLayoutEnabled");
			}
		}
		#endregion
			
    }
}
