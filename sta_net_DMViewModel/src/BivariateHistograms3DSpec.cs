/*
 * Holds the settings behind a three-dimensional bivariate histogram: how X and Y values are
 * grouped into intervals, the histogram boundaries, sort order and two statistics flags. It also
 * passes the dialog's button commands to the graph model. WireCommands stores the parameters
 * object and builds the RelayCommands. Each command handler then finds the model through
 * CommandsInterface and hands it the command argument together with a ViewModelEventArgs that
 * wraps that same parameters object. Several boolean properties act as radio-button groups:
 * setting one to true clears the others and raises change notifications for the whole group and
 * for the visibility properties that depend on it. While the xmlrecordMacro flag is set, some text
 * values come back in quotes and the multiple-subset objects are not created on demand. The
 * ShouldSerialize methods decide which properties XmlSerializer writes.
 */
using System;
using System.Xml.Serialization;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel
{
	using System.Windows;

	using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
	using AlreRen.DataMinerNodes.ViewModel.Support;
	using AlreRen.STATISTICA.NET.Include.Command;
	/// <summary>
	/// Summary description for BivariateHistograms3DSpec.
	/// </summary>
	public class BivariateHistograms3DSpec : GraphsCommonSpecifications
	{
		/// <summary>
		/// Must run before any of the commands below are used. Until it does, every command
		/// property is null and CommandsInterface has no parameters object to resolve a model from.
		/// </summary>
		public override void WireCommands(object pMainParametersObject)
		{
			// The base wiring runs first, so this class's assignments come after whatever the base
			// class sets up.
			base.WireCommands(pMainParametersObject);
			// CommandsInterface reads this field on every call, so every handler below depends on
			// it being set here.
			ParametersObject = pMainParametersObject;

			// Each RelayCommand wraps one public handler of this class. A handler runs only when
			// the view executes the bound command.
			HistogramBoundaryCommand = new RelayCommand(HistogramBoundarySelection);
			BoundaryOKCommand = new RelayCommand(HistogramBoundaryOK);
			YHistogramBoundaryCommand = new RelayCommand(YHistogramBoundarySelection);
			YBoundaryOKCommand = new RelayCommand(YHistogramBoundaryOK);
			SelectXCategoryFirstVariableCodeCommand = new RelayCommand(XCategoryFirstVariabletCodesSelection);
			SelectYCategoryFirstVariableCodeCommand = new RelayCommand(YCategoryFirstVariabletCodesSelection);
			SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
			SelectMultipleSubsetCommand = new RelayCommand(MultipleSubsetSelection);
			YSelectMultipleSubsetCommand = new RelayCommand(YMultipleSubsetSelection);
		}

		/// <summary>
		/// Gets interface to specification model
		/// </summary>
		private IBivariateHistograms3DModel CommandsInterface
		{
			get
			{
				// The model is looked up again on every access and not cached. The result is null
				// when the parameters object is missing, is not a GraphsViewModelMainBase, has no
				// ModelInterface, or has a model that does not implement
				// IBivariateHistograms3DModel (the as cast then yields null). That is why every
				// handler checks for null before calling it.
				if (ParametersObject != null)
				{
					if (ParametersObject is GraphsViewModelMainBase)
					{
						GraphsViewModelMainBase vmGraphs = ParametersObject as GraphsViewModelMainBase;
						if (vmGraphs.ModelInterface != null)
						{
							return vmGraphs.ModelInterface as IBivariateHistograms3DModel;
						}
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Starting values for each axis: typing upper boundaries is the selected mode and the
		/// interval step is 1. The Y fields mirror the X fields.
		/// </summary>
		private bool m_bEnterUpperBoundary = true;
		private double m_dBoundaryInterval = 1;
		private bool m_bYEnterUpperBoundary = true;
		private double m_dYBoundaryInterval = 1;
		private string m_sDialogTitle3 = "";

		/// <summary>
		/// XmlIgnore keeps the command object out of the saved XML. Commands are rebuilt by
		/// WireCommands and are not persisted.
		/// </summary>
		[XmlIgnore()]
		public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }

		/// <summary>
		/// Passes the command argument and the wrapped parameters object to the model. When no
		/// model can be resolved, the handler does nothing and raises no error.
		/// </summary>
		public void CaseLabelsVariableSelection(object val)
		{
			if (CommandsInterface != null)
			{
				CommandsInterface._Parameters__CaseLabelsVariableSelection(val,
					new ViewModelEventArgs(ParametersObject));
			}
		}

		[XmlIgnore()]
		public RelayCommand SelectXCategoryFirstVariableCodeCommand { get; private set; }

		/// <summary>
		/// Same forwarding pattern as the other handlers, here for choosing the first variable's
		/// codes on the X category side.
		/// </summary>
		public void XCategoryFirstVariabletCodesSelection(object val)
		{
			if (CommandsInterface != null)
			{
				CommandsInterface._Parameters__XCategorySelectFirstVariableCode(val,
					 new ViewModelEventArgs(ParametersObject));
			}
		}

		[XmlIgnore()]
		public RelayCommand SelectYCategoryFirstVariableCodeCommand { get; private set; }

		public void YCategoryFirstVariabletCodesSelection(object val)
		{
			if (CommandsInterface != null)
			{
				CommandsInterface._Parameters__YCategorySelectFirstVariableCode(val,
					new ViewModelEventArgs(ParametersObject));
			}
		}

		[XmlIgnore()]
		public RelayCommand BoundaryOKCommand { get; private set; }

		/// <summary>
		/// The AdvPreviousBoundaryDisplay notification is raised even when no model is found. Any
		/// view bound to it therefore re-reads the boundary summary, which that getter rebuilds
		/// from the current boundary fields.
		/// </summary>
		public void HistogramBoundaryOK(object val)
		{
			if (CommandsInterface != null)
			{
				CommandsInterface._Parameters_HistogramBoundaryOK(val,
					new ViewModelEventArgs(ParametersObject));
			}
			OnPropertyChanged("AdvPreviousBoundaryDisplay");

		}

		[XmlIgnore()]
		public RelayCommand HistogramBoundaryCommand { get; private set; }

		/// <summary>
		/// Asks the model to open the X boundary dialog. The values entered there come back through
		/// the Boundary properties below, and BoundaryOKCommand confirms them.
		/// </summary>
		public void HistogramBoundarySelection(object val)
		{
			if (CommandsInterface != null)
			{
				CommandsInterface._Parameters_GetHistogramBoundaryDialog(val,
					new ViewModelEventArgs(ParametersObject));
			}
		}
		// These are specifying the boundaries for histograms ...................
		private bool 
			m_bSpecifyBoundaryRange;
		public bool SpecifyBoundaryRange
		{
			get
			{
				return m_bSpecifyBoundaryRange;
			}
			set
			{
				// Only a true value clears the other mode. The backing field is written directly,
				// not through EnterUpperBoundary's setter, so the two setters cannot call each
				// other endlessly. Setting this to false leaves EnterUpperBoundary as it is, so
				// both modes can be false at the same time.
				if (value) m_bEnterUpperBoundary = false;
				m_bSpecifyBoundaryRange = value;           
				OnPropertyChanged("SpecifyBoundaryRange");
				OnPropertyChanged("EnterUpperBoundary");
				OnPropertyChanged("EnableSpecifyBoundaryRange");
				OnPropertyChanged("EnableEnterUpperBoundary");
			}
		}
		public bool EnterUpperBoundary
		{
			get
			{
				return m_bEnterUpperBoundary;
			}
			set
			{
				// Mirror of SpecifyBoundaryRange: true clears the range mode's field directly,
				// false leaves it untouched. All four related names are notified so both options
				// and their Enable flags refresh together.
				if (value) m_bSpecifyBoundaryRange = false;
				m_bEnterUpperBoundary = value;
				OnPropertyChanged("EnterUpperBoundary");
				OnPropertyChanged("SpecifyBoundaryRange");
				OnPropertyChanged("EnableEnterUpperBoundary");
				OnPropertyChanged("EnableSpecifyBoundaryRange");
			}
		}
		private double
			m_dBoundaryMin,
			m_dBoundaryMax;
		private string
			m_sBoundaryText;
		private TypeBoundaryDef m_BoundariesDefintion;
		/// <summary>
		/// BoundaryMin, BoundaryInterval and BoundaryMax are used only in range mode. The boundary
		/// summary joins them as min / interval / max, so 0, 1 and 10 appear as "0 / 1 / 10".
		/// </summary>
		public double BoundaryMin
		{
			get
			{
				return m_dBoundaryMin;
			}
			set
			{
				m_dBoundaryMin = value;
				OnPropertyChanged("BoundaryMin");
			}
		}
		public double BoundaryInterval
		{
			get
			{
				return m_dBoundaryInterval;
			}
			set
			{
				m_dBoundaryInterval = value;
				OnPropertyChanged("BoundaryInterval");
			}
		}
		public double BoundaryMax
		{
			get
			{
				return m_dBoundaryMax;
			}
			set
			{
				m_dBoundaryMax = value;
				OnPropertyChanged("BoundaryMax");
			}
		}
		public string BoundaryText
		{
			get
			{
				// While a macro is being recorded the text is returned in double quotes, so 1 2 5
				// is read back as "1 2 5" in quotes. The stored field itself is left unquoted.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					return string.Format("\"{0}\"", m_sBoundaryText);
				}
				return m_sBoundaryText;
			}
			set
			{
				m_sBoundaryText = value;
				OnPropertyChanged("BoundaryText");
			}
		}

		[XmlIgnore()]
		public bool EnableSpecifyBoundaryRange
		{
			get
			{
				// Read-only in effect: the getter mirrors SpecifyBoundaryRange. The setter ignores
				// its value and only raises a notification, which lets a binding force a refresh.
				if (this.SpecifyBoundaryRange) { return true; }
				else { return false; }
			}
			set
			{
				OnPropertyChanged("EnableSpecifyBoundaryRange");
			}
		}

		[XmlIgnore()]
		public bool EnableEnterUpperBoundary
		{
			get
			{
				if (this.EnterUpperBoundary) { return true; }
				else { return false; }
			}
			set
			{
				OnPropertyChanged("EnableEnterUpperBoundary");
			}
		}

		/// <summary>
		/// Stores which way boundaries are defined. BoundariesDefinitionIndex below exposes the
		/// same value as an integer for index-based controls.
		/// </summary>
		public TypeBoundaryDef BoundariesDefintion
		{
			get
			{
				return m_BoundariesDefintion;
			}
			set
			{
				m_BoundariesDefintion = value;
				OnPropertyChanged("BoundariesDefintion");
			}
		}

		[XmlIgnore]
		public int BoundariesDefinitionIndex
		{
			get
			{
				// Maps the enum to a position: bdConstant is 0 and bdClassical is 1. Any other
				// enum value makes the getter throw, so the stored value must stay one of these
				// two.
				switch (BoundariesDefintion)
				{
					case TypeBoundaryDef.bdConstant: return 0;
					case TypeBoundaryDef.bdClassical: return 1;
					default: throw new Exception();
				}
			}
			set
			{
				// Out-of-range indexes throw before anything changes or is notified. A valid index
				// goes through the BoundariesDefintion setter, which raises its own notification,
				// and both names are then notified again here.
				switch (value)
				{
					case 0: BoundariesDefintion = TypeBoundaryDef.bdConstant; break;
					case 1: BoundariesDefintion = TypeBoundaryDef.bdClassical; break;
					default: throw new Exception();
				}
				OnPropertyChanged("BoundariesDefinitionIndex");
				OnPropertyChanged("BoundariesDefintion");
			}
		}

		[XmlIgnore()]
		public override string DialogTitle3
		{
			get
			{
				// The title is always built from the boundaries resource text followed by
				// SecondVariableString. The setter's stored value is never read by this getter.
				return Resource.ID_GRAPHS_SPECIFY_BOUNDARIES + SecondVariableString;
			}
			set
			{
				m_sDialogTitle3 = value;
				OnPropertyChanged("DialogTitle3");
			}
		}

		[XmlIgnore()]
		public RelayCommand YBoundaryOKCommand { get; private set; }

		/// <summary>
		/// Y-axis counterpart of HistogramBoundaryOK. It refreshes the Y boundary summary whether
		/// or not a model was found.
		/// </summary>
		public void YHistogramBoundaryOK(object val)
		{
			if (CommandsInterface != null)
			{
				CommandsInterface._Parameters_YHistogramBoundaryOK(val,
					new ViewModelEventArgs(ParametersObject));
			}
			OnPropertyChanged("YAdvPreviousBoundaryDisplay");
		}

		[XmlIgnore()]
		public RelayCommand YHistogramBoundaryCommand { get; private set; }

		/// <summary>
		/// Asks the model to open the Y boundary dialog, using the same forwarding pattern as the X
		/// version.
		/// </summary>
		public void YHistogramBoundarySelection(object val)
		{
			if (CommandsInterface != null)
			{
				CommandsInterface._Parameters_YGetHistogramBoundaryDialog(val,
					new ViewModelEventArgs(ParametersObject));
			}
		}

		// These are specifying the boundaries for histograms ...................
		private bool m_bYSpecifyBoundaryRange;
		public bool YSpecifyBoundaryRange
		{
			get
			{
				return m_bYSpecifyBoundaryRange;
			}
			set
			{
				// Same exclusion rule as the X pair: a true value clears the Y upper-boundary
				// field directly, and false clears nothing.
				if (value) m_bYEnterUpperBoundary = false;
				m_bYSpecifyBoundaryRange = value;
				OnPropertyChanged("YSpecifyBoundaryRange");
				OnPropertyChanged("YEnterUpperBoundary");
				OnPropertyChanged("YEnableSpecifyBoundaryRange");
				OnPropertyChanged("YEnableEnterUpperBoundary");
			}
		}
		public bool YEnterUpperBoundary
		{
			get
			{
				return m_bYEnterUpperBoundary;
			}
			set
			{
				// True clears the Y range field directly, mirroring YSpecifyBoundaryRange.
				if (value) m_bYSpecifyBoundaryRange = false;
				m_bYEnterUpperBoundary = value;
				OnPropertyChanged("YEnterUpperBoundary");
				OnPropertyChanged("YSpecifyBoundaryRange");
				OnPropertyChanged("YEnableEnterUpperBoundary");
				OnPropertyChanged("YEnableSpecifyBoundaryRange");
			}
		}
		private double
			m_dYBoundaryMin,
			m_dYBoundaryMax;
		private string
			m_sYBoundaryText;
		private TypeBoundaryDef m_YBoundariesDefintion;
		public double YBoundaryMin
		{
			get
			{
				return m_dYBoundaryMin;
			}
			set
			{
				m_dYBoundaryMin = value;
				OnPropertyChanged("YBoundaryMin");
			}
		}
		public double YBoundaryInterval
		{
			get
			{
				return m_dYBoundaryInterval;
			}
			set
			{
				m_dYBoundaryInterval = value;
				OnPropertyChanged("YBoundaryInterval");
			}
		}
		public double YBoundaryMax
		{
			get
			{
				return m_dYBoundaryMax;
			}
			set
			{
				m_dYBoundaryMax = value;
				OnPropertyChanged("YBoundaryMax");
			}
		}
		public string YBoundaryText
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					return string.Format("\"{0}\"", m_sYBoundaryText);
				}
				return m_sYBoundaryText;
			}
			set
			{
				m_sYBoundaryText = value;
				// In range mode, writing text also assigns a display built from the new text,
				// which notifies YAdvPreviousBoundaryDisplay and YAdvBoundaryDisplay. Their getter
				// rebuilds the display on every read, and in range mode it shows the min /
				// interval / max numbers rather than this text.
				if (YSpecifyBoundaryRange)
				{
					YAdvPreviousBoundaryDisplay = new TextDisplay(value, value, value);
				}
				OnPropertyChanged("YBoundaryText");
			}
		}

		[XmlIgnore()]
		public bool YEnableSpecifyBoundaryRange
		{
			get
			{
				if (this.YSpecifyBoundaryRange) { return true; }
				else { return false; }
			}
			set
			{
				OnPropertyChanged("YEnableSpecifyBoundaryRange");
			}
		}

		[XmlIgnore()]
		public bool YEnableEnterUpperBoundary
		{
			get
			{
				if (this.YEnterUpperBoundary) { return true; }
				else { return false; }
			}
			set
			{
				OnPropertyChanged("YEnableEnterUpperBoundary");
			}
		}

		public TypeBoundaryDef YBoundariesDefintion
		{
			get
			{
				return m_YBoundariesDefintion;
			}
			set
			{
				m_YBoundariesDefintion = value;
				OnPropertyChanged("YBoundariesDefintion");
			}
		}

		[XmlIgnore]
		public int YBoundariesDefinitionIndex
		{
			get
			{
				// Same 0 and 1 mapping as the X index. Any other enum value throws.
				switch (YBoundariesDefintion)
				{
					case TypeBoundaryDef.bdConstant: return 0;
					case TypeBoundaryDef.bdClassical: return 1;
					default: throw new Exception();
				}
			}
			set
			{
				// Invalid indexes throw before the Y definition changes.
				switch (value)
				{
					case 0: YBoundariesDefintion = TypeBoundaryDef.bdConstant; break;
					case 1: YBoundariesDefintion = TypeBoundaryDef.bdClassical; break;
					default: throw new Exception();
				}
				OnPropertyChanged("YBoundariesDefinitionIndex");
				OnPropertyChanged("YBoundariesDefintion");
			}
		}
		protected override string VariablesInternalUse
		{
			get
			{
				// While a macro is recorded, the two variable displays are joined as one quoted
				// string with a bar between them, so displays whose macro values are A and B
				// become "A | B" in quotes. Otherwise the base class's m_VariablesStringForMacro
				// is returned unchanged.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					return string.Format("\"{0} | {1}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay));
				}
				else
				{
					return m_VariablesStringForMacro;
				}
			}
		}

		[XmlIgnore()]
		public bool EnableQuickUniqueValues
		{
			get
			{
				// Mirrors XIntervalsUniqueValues. The XIntervalsUniqueValues setter raises this
				// name so bound controls update.
				if (this.XIntervalsUniqueValues) { return true; }
				else { return false; }
			}
			set
			{
				OnPropertyChanged("EnableQuickUniqueValues");
			}
		}

		[XmlIgnore()]
		public bool EnableQuickCodes
		{
			get
			{
				// True whenever a first variable string exists, even an empty one, because only
				// null is tested.
				if (this.FirstVariableString != null) { return true; }
				else { return false; }
			}
			set
			{
				OnPropertyChanged("EnableQuickCodes");
			}
		}

		[XmlIgnore()]
		public bool EnableYQuickUniqueValues
		{
			get
			{
				// Mirrors YIntervalsUniqueValues. The YIntervalsUniqueValues setter raises this
				// name.
				if (this.YIntervalsUniqueValues) { return true; }
				else { return false; }
			}
			set
			{
				OnPropertyChanged("EnableYQuickUniqueValues");
			}
		}

		// X-axis in histograms ...................................
		private bool m_bXIntervalsIntegerMode = true;
		public bool XIntervalsIntegerMode
		{
			get
			{
				return m_bXIntervalsIntegerMode;
			}
			set
			{
				// A chained assignment runs right to left, so XIntervalsSubsets is set false first
				// and XIntervalsUniqueValues last. Each sibling setter receives false, clears
				// nothing further and raises its own notifications, so one change does not cascade
				// around the group.
				if (value)
				{
					XIntervalsUniqueValues =
						XIntervalsCategories =
						XIntervalsCodes =
						XIntervalsBoundaries =
						XIntervalsSubsets = false;
				}
				// The field is written after the siblings are cleared. Notifications raised by
				// those sibling setters therefore still see this mode's old value, and the
				// notifications below publish the final state.
				m_bXIntervalsIntegerMode = value;
				OnPropertyChanged("XIntervalsIntegerMode");
				OnPropertyChanged("XIntervalsUniqueValues");
				OnPropertyChanged("XIntervalsCategories");
				OnPropertyChanged("XIntervalsCodes");
				OnPropertyChanged("XIntervalsBoundaries");
				OnPropertyChanged("XIntervalsSubsets");
				// The three visibility properties are derived from the codes, subsets and
				// boundaries modes, so they are re-announced whenever the group changes.
				OnPropertyChanged("HistAdvIntervalsCodesVisibility");
				OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
				OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
			}
		}
		private bool m_bYIntervalsIntegerMode = true;
		public bool YIntervalsIntegerMode
		{
			get
			{
				return m_bYIntervalsIntegerMode;
			}
			set
			{
				// Y-axis radio group with the same right-to-left clearing as the X group. Each
				// cleared sibling raises its own set of notifications before this field is stored.
				if (value)
				{
					YIntervalsUniqueValues =
						YIntervalsCategories =
						YIntervalsCodes =
						YIntervalsBoundaries =
						YIntervalsSubsets = false;
				}
				m_bYIntervalsIntegerMode = value;
				OnPropertyChanged("YIntervalsIntegerMode");
				OnPropertyChanged("YIntervalsUniqueValues");
				OnPropertyChanged("YIntervalsCategories");
				OnPropertyChanged("YIntervalsCodes");
				OnPropertyChanged("YIntervalsBoundaries");
				OnPropertyChanged("YIntervalsSubsets");
				OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
				OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
				OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
			}
		}
		private bool m_bXIntervalsUniqueValues;
		public bool XIntervalsUniqueValues
		{
			get
			{
				return m_bXIntervalsUniqueValues;
			}
			set
			{
				// Choosing unique values clears the other five X modes. It also raises
				// EnableQuickUniqueValues, which reads this property.
				if (value)
				{
					XIntervalsIntegerMode =
						XIntervalsCategories =
						XIntervalsCodes =
						XIntervalsBoundaries =
						XIntervalsSubsets = false;
				}
				m_bXIntervalsUniqueValues = value;
				OnPropertyChanged("XIntervalsIntegerMode");
				OnPropertyChanged("XIntervalsUniqueValues");
				OnPropertyChanged("XIntervalsCategories");
				OnPropertyChanged("XIntervalsCodes");
				OnPropertyChanged("EnableQuickUniqueValues");
				OnPropertyChanged("XIntervalsBoundaries");
				OnPropertyChanged("HistAdvIntervalsCategories");
				OnPropertyChanged("XIntervalsSubsets");
				OnPropertyChanged("HistAdvIntervalsCodesVisibility");
				OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
				OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
			}
		}
		private bool m_bYIntervalsUniqueValues;
		public bool YIntervalsUniqueValues
		{
			get
			{
				return m_bYIntervalsUniqueValues;
			}
			set
			{
				// Choosing unique values clears the other five Y modes and refreshes
				// EnableYQuickUniqueValues.
				if (value)
				{
					YIntervalsIntegerMode =
						YIntervalsCategories =
						YIntervalsCodes =
						YIntervalsBoundaries =
						YIntervalsSubsets = false;
				}
				m_bYIntervalsUniqueValues = value;
				OnPropertyChanged("YIntervalsIntegerMode");
				OnPropertyChanged("YIntervalsUniqueValues");
				OnPropertyChanged("YIntervalsCategories");
				OnPropertyChanged("YIntervalsCodes");
				OnPropertyChanged("EnableYQuickUniqueValues");
				OnPropertyChanged("YIntervalsBoundaries");
				OnPropertyChanged("YIntervalsSubsets");
				OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
				OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
				OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
			}
		}
		private bool m_bXIntervalsCategories;
		public bool XIntervalsCategories
		{
			get
			{
				return m_bXIntervalsCategories;
			}
			set
			{
				// Choosing categories clears the other five X modes. XCategories then supplies the
				// number of categories.
				if (value)
				{
					XIntervalsIntegerMode =
						XIntervalsUniqueValues =
						XIntervalsCodes =
						XIntervalsBoundaries =
						XIntervalsSubsets = false;
				}
				m_bXIntervalsCategories = value;
				OnPropertyChanged("XIntervalsIntegerMode");
				OnPropertyChanged("XIntervalsUniqueValues");
				OnPropertyChanged("XIntervalsCategories");
				OnPropertyChanged("XIntervalsCodes");
				OnPropertyChanged("XIntervalsBoundaries");
				OnPropertyChanged("XIntervalsSubsets");
				OnPropertyChanged("HistAdvIntervalsCodesVisibility");
				OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
				OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
			}
		}
		private bool m_bYIntervalsCategories;
		public bool YIntervalsCategories
		{
			get
			{
				return m_bYIntervalsCategories;
			}
			set
			{
				// Y counterpart: clears the other Y modes, and YCategories supplies the count.
				if (value)
				{
					YIntervalsIntegerMode =
						YIntervalsUniqueValues =
						YIntervalsCodes =
						YIntervalsBoundaries =
						YIntervalsSubsets = false;
				}
				m_bYIntervalsCategories = value;
				OnPropertyChanged("YIntervalsIntegerMode");
				OnPropertyChanged("YIntervalsUniqueValues");
				OnPropertyChanged("YIntervalsCategories");
				OnPropertyChanged("YIntervalsCodes");
				OnPropertyChanged("YIntervalsBoundaries");
				OnPropertyChanged("YIntervalsSubsets");
				OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
				OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
				OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
			}
		}
		private bool m_bXIntervalsCodes;
		public bool XIntervalsCodes
		{
			get
			{
				return m_bXIntervalsCodes;
			}
			set
			{
				// Choosing codes clears the other X modes and makes
				// HistAdvIntervalsCodesVisibility return Visible.
				if (value)
				{
					XIntervalsIntegerMode =
						XIntervalsUniqueValues =
						XIntervalsCategories =
						XIntervalsBoundaries =
						XIntervalsSubsets = false;
				}
				m_bXIntervalsCodes = value;
				OnPropertyChanged("XIntervalsIntegerMode");
				OnPropertyChanged("XIntervalsUniqueValues");
				OnPropertyChanged("XIntervalsCategories");
				OnPropertyChanged("XIntervalsCodes");
				OnPropertyChanged("HistAdvIntervalsUnique");
				OnPropertyChanged("XIntervalsBoundaries");
				OnPropertyChanged("XIntervalsSubsets");
				OnPropertyChanged("HistAdvIntervalsCodesVisibility");
				OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
				OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
			}
		}
		private bool m_bYIntervalsCodes;
		public bool YIntervalsCodes
		{
			get
			{
				return m_bYIntervalsCodes;
			}
			set
			{
				// Choosing Y codes clears the other Y modes and shows the Y codes area.
				if (value)
				{
					YIntervalsIntegerMode =
						YIntervalsUniqueValues =
						YIntervalsCategories =
						YIntervalsBoundaries =
						YIntervalsSubsets = false;
				}
				m_bYIntervalsCodes = value;
				OnPropertyChanged("YIntervalsIntegerMode");
				OnPropertyChanged("YIntervalsUniqueValues");
				OnPropertyChanged("YIntervalsCategories");
				OnPropertyChanged("YIntervalsCodes");
				OnPropertyChanged("YIntervalsBoundaries");
				OnPropertyChanged("YIntervalsSubsets");
				OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
				OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
				OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
			}
		}
		/// <summary>
		/// Unsorted, XAsc and XDesc form a three-way group. Unsorted is the default.
		/// </summary>
		private bool m_bXUnsorted = true;
		public bool XUnsorted
		{
			get
			{
				return m_bXUnsorted;
			}
			set
			{
				// True clears both sort directions through their setters. Each of those receives
				// false and clears nothing further.
				if (value)
				{
					XAsc =
						XDesc = false;
				}
				m_bXUnsorted = value;
				OnPropertyChanged("XUnsorted");
				OnPropertyChanged("XDesc");
				OnPropertyChanged("XAsc");
			}
		}
		// for Y ..........................
		private bool m_bYUnsorted = true;
		public bool YUnsorted
		{
			get
			{
				return m_bYUnsorted;
			}
			set
			{
				if (value)
				{
					YAsc =
						YDesc = false;
				}
				m_bYUnsorted = value;
				OnPropertyChanged("YUnsorted");
				OnPropertyChanged("YDesc");
				OnPropertyChanged("YAsc");
			}
		}
		private bool
			m_bXAsc;
		public bool XAsc
		{
			get
			{
				return m_bXAsc;
			}
			set
			{
				// True clears Unsorted and Desc. Setting this to false selects no other option, so
				// all three can end up false.
				if (value) { XUnsorted = XDesc = false; }
				m_bXAsc = value;
				OnPropertyChanged("XUnsorted");
				OnPropertyChanged("XAsc");
				OnPropertyChanged("XDesc");
			}
		}
		private bool m_bYAsc;
		public bool YAsc
		{
			get
			{
				return m_bYAsc;
			}
			set
			{
				// Y counterpart of XAsc. True clears YUnsorted and YDesc, and false leaves the
				// group with nothing selected.
				if (value) { YUnsorted = YDesc = false; }
				m_bYAsc = value;
				OnPropertyChanged("YUnsorted");
				OnPropertyChanged("YAsc");
				OnPropertyChanged("YDesc");
			}
		}
		private bool
			m_bXDesc;
		public bool XDesc
		{
			get
			{
				return m_bXDesc;
			}
			set
			{
				// True clears Unsorted and Asc.
				if (value) { XUnsorted = XAsc = false; }
				m_bXDesc = value;
				OnPropertyChanged("XDesc");
				OnPropertyChanged("XUnsorted");
				OnPropertyChanged("XAsc");
			}
		}
		private bool m_bYDesc;
		public bool YDesc
		{
			get
			{
				return m_bYDesc;
			}
			set
			{
				if (value) { YUnsorted = YAsc = false; }
				m_bYDesc = value;
				OnPropertyChanged("YDesc");
				OnPropertyChanged("YUnsorted");
				OnPropertyChanged("YAsc");
			}
		}

		/// <summary>
		/// Ten categories are used by default for each axis when the categories mode is chosen.
		/// </summary>
		private int m_iXCategories = 10;
		public int XCategories
		{
			get
			{
				return m_iXCategories;
			}
			set
			{
				m_iXCategories = value;
				OnPropertyChanged("XCategories");
			}
		}

		private int m_iYCategories = 10;

		public int YCategories
		{
			get
			{
				return m_iYCategories;
			}
			set
			{
				m_iYCategories = value;
				OnPropertyChanged("YCategories");
			}
		}

		private MultipleSubsetCondition m_XIntervalMultipleSubsets;
		public MultipleSubsetCondition XIntervalMultipleSubsets
		{
			get
			{
				// Outside macro recording the condition object is created on first read, so the
				// getter does not return null there. While recording, nothing is created and the
				// getter can return null.
				if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					if (m_XIntervalMultipleSubsets == null)
					{
						m_XIntervalMultipleSubsets = new MultipleSubsetCondition();
					}
				}
				if (m_XIntervalMultipleSubsets != null)
				{
					// Every read copies the current parameters object into the condition, so it
					// follows whatever object WireCommands stored most recently.
					m_XIntervalMultipleSubsets.ParametersObject = ParametersObject;
				}
				return m_XIntervalMultipleSubsets;
			}
			set
			{
				m_XIntervalMultipleSubsets = value;
			}
		}
		public bool  ShouldSerializeXIntervalMultipleSubsets()
		{
			// XmlSerializer calls ShouldSerializeXIntervalMultipleSubsets to decide whether to
			// write that property. It is written whenever no macro is being recorded. While
			// recording, it is written only when subsets mode is on and the condition's
			// TextFileString is not empty. The & evaluates both operands.
			return (this.XIntervalsSubsets & (XIntervalMultipleSubsets.TextFileString != "")) ||
				(!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
		}

		private MultipleSubsetCondition m_YIntervalMultipleSubsets;

		public MultipleSubsetCondition YIntervalMultipleSubsets
		{
			get
			{
				// Same lazy creation as the X condition: it is skipped while a macro is recorded,
				// so null can be returned then.
				if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					if (m_YIntervalMultipleSubsets == null)
					{
						m_YIntervalMultipleSubsets = new MultipleSubsetCondition();
					}
				}
				if (m_YIntervalMultipleSubsets != null)
				{
					m_YIntervalMultipleSubsets.ParametersObject = ParametersObject;
				}
				return m_YIntervalMultipleSubsets;
			}
			set
			{
				m_YIntervalMultipleSubsets = value;
			}
		}
		public bool ShouldSerializeYIntervalMultipleSubsets()
		{
			// Same serialization rule as the X condition, using YIntervalsSubsets and the Y
			// condition's TextFileString.
			return (this.YIntervalsSubsets & (YIntervalMultipleSubsets.TextFileString != "")) ||
				(!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
		}

		private bool
			m_bTotalCount,
			m_bChiSquare;
		/// <summary>
		/// TotalCount and ChiSquare are plain stored flags that raise their own notification when
		/// set.
		/// </summary>
		public bool TotalCount
		{
			get
			{
				return m_bTotalCount;
			}
			set
			{
				m_bTotalCount = value;
				OnPropertyChanged("TotalCount");
			}
		}
		public bool ChiSquare
		{
			get
			{
				return m_bChiSquare;
			}
			set
			{
				m_bChiSquare = value;
				OnPropertyChanged("ChiSquare");
			}
		}

		[XmlIgnore()]
		public bool EnableBoundariesCodes
		{
			get
			{
				// EnableBoundariesCodes and EnableAdvCodes use the same test as EnableQuickCodes:
				// true when FirstVariableString is not null.
				if (this.FirstVariableString != null) { return true; }
				else { return false; }
			}
			set
			{
				OnPropertyChanged("EnableBoundariesCodes");
			}
		}

		[XmlIgnore()]
		public bool EnableAdvCodes
		{
			get
			{
				if (this.FirstVariableString != null) { return true; }
				else { return false; }
			}
			set
			{
				OnPropertyChanged("EnableAdvCodes");
			}
		}

		private bool m_bXIntervalsBoundaries;
		public bool XIntervalsBoundaries
		{
			get
			{
				return m_bXIntervalsBoundaries;
			}
			set
			{
				// Choosing boundaries clears the other X modes. The boundary values themselves
				// live in the Boundary properties above.
				if (value)
				{
					XIntervalsIntegerMode =
						XIntervalsUniqueValues =
						XIntervalsCategories =
						XIntervalsCodes =
						XIntervalsSubsets = false;
				}
				m_bXIntervalsBoundaries = value;
				OnPropertyChanged("XIntervalsIntegerMode");
				OnPropertyChanged("XIntervalsUniqueValues");
				OnPropertyChanged("XIntervalsCategories");
				OnPropertyChanged("XIntervalsCodes");
				OnPropertyChanged("XIntervalsSubsets");
				OnPropertyChanged("XIntervalsBoundaries");
				OnPropertyChanged("HistAdvIntervalsCodesVisibility");
				OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
				OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
			}
		}
		private bool m_bYIntervalsBoundaries;
		public bool YIntervalsBoundaries
		{
			get
			{
				return m_bYIntervalsBoundaries;
			}
			set
			{
				// Y counterpart: clears the other Y modes. The Y boundary values come from the
				// YBoundary properties.
				if (value)
				{
					YIntervalsIntegerMode =
						YIntervalsUniqueValues =
						YIntervalsCategories =
						YIntervalsCodes =
						YIntervalsSubsets = false;
				}
				m_bYIntervalsBoundaries = value;
				OnPropertyChanged("YIntervalsIntegerMode");
				OnPropertyChanged("YIntervalsUniqueValues");
				OnPropertyChanged("YIntervalsCategories");
				OnPropertyChanged("YIntervalsCodes");
				OnPropertyChanged("YIntervalsSubsets");
				OnPropertyChanged("YIntervalsBoundaries");
				OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
				OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
				OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
			}
		}
		private bool m_bXIntervalsSubsets;
		public bool XIntervalsSubsets
		{
			get
			{
				return m_bXIntervalsSubsets;
			}
			set
			{
				// Choosing subsets clears the other X modes.
				if (value)
				{
					XIntervalsIntegerMode =
						XIntervalsUniqueValues =
						XIntervalsBoundaries =
						XIntervalsCategories =
						XIntervalsCodes = false;
				}
				m_bXIntervalsSubsets = value;
				OnPropertyChanged("XIntervalsIntegerMode");
				OnPropertyChanged("XIntervalsUniqueValues");
				OnPropertyChanged("XIntervalsBoundaries");
				OnPropertyChanged("XIntervalsCategories");
				OnPropertyChanged("XIntervalsCodes");
				OnPropertyChanged("XIntervalsSubsets");
				OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
				OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
				OnPropertyChanged("HistAdvIntervalsCodesVisibility");
				// FirstVariableDisplay is notified because its getter shows a fixed
				// multiple-subsets label while this mode is on.
				OnPropertyChanged("FirstVariableDisplay");
			}
		}
		private bool m_bYIntervalsSubsets;

		public bool YIntervalsSubsets
		{
			get
			{
				return m_bYIntervalsSubsets;
			}
			set
			{
				if (value)
				{
					YIntervalsIntegerMode =
						YIntervalsUniqueValues =
						YIntervalsBoundaries =
						YIntervalsCategories =
						YIntervalsCodes = false;
				}
				m_bYIntervalsSubsets = value;
				OnPropertyChanged("YIntervalsIntegerMode");
				OnPropertyChanged("YIntervalsUniqueValues");
				OnPropertyChanged("YIntervalsBoundaries");
				OnPropertyChanged("YIntervalsCategories");
				OnPropertyChanged("YIntervalsCodes");
				OnPropertyChanged("YIntervalsSubsets");
				OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
				OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
				OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
				// SecondVariableDisplay depends on YIntervalsSubsets in the same way, so it is
				// re-announced here.
				OnPropertyChanged("SecondVariableDisplay");
			}
		}

		private bool
			m_bHistIntervalAuto = true;

		/// <summary>
		/// HistIntervalAuto and YHistIntervalAuto are stored flags that start as true.
		/// </summary>
		public bool HistIntervalAuto
		{
			get
			{
				return m_bHistIntervalAuto;
			}
			set
			{
				m_bHistIntervalAuto = value;
				OnPropertyChanged("HistIntervalAuto");
			}
		}
		private bool
			m_bYHistIntervalAuto = true;

		public bool YHistIntervalAuto
		{
			get
			{
				return m_bYHistIntervalAuto;
			}
			set
			{
				m_bYHistIntervalAuto = value;
				OnPropertyChanged("YHistIntervalAuto");
			}
		}

		private TextDisplay m_AdvBoundaryDisplay = new TextDisplay();
		[XmlIgnore()]
		public TextDisplay AdvBoundaryDisplay
		{
			get
			{
				// The getter returns the summary that AdvPreviousBoundaryDisplay computes, not
				// this property's own stored value.
				return AdvPreviousBoundaryDisplay;
			}
			set
			{
				m_AdvBoundaryDisplay = value;
				OnPropertyChanged("AdvBoundaryDisplay");
			}
		}
		private TextDisplay m_AdvPreviousBoundaryDisplay = new TextDisplay();
		[XmlIgnore()]
		public TextDisplay AdvPreviousBoundaryDisplay
		{
			get
			{
				// The display is rebuilt on every read from the current mode. In range mode it
				// reads "min / interval / max", for example "2.5 / 0.5 / 10" for BoundaryMin 2.5,
				// BoundaryInterval 0.5 and BoundaryMax 10. Otherwise it shows BoundaryText, which
				// carries quotes while a macro is recorded. The same string fills all three
				// TextDisplay slots.
				if (this.SpecifyBoundaryRange)
				{
					string stringValue = string.Format("{0} / {1} / {2}", BoundaryMin, BoundaryInterval, BoundaryMax);
					m_AdvPreviousBoundaryDisplay = new TextDisplay(stringValue, stringValue, stringValue);
				}
				else
				{
					string stringValue = this.BoundaryText;
					m_AdvPreviousBoundaryDisplay = new TextDisplay(stringValue, stringValue, stringValue);
				}
				return m_AdvPreviousBoundaryDisplay;
			}
			set
			{
				// An assigned value lasts only until the next read, when the getter replaces it.
				// The setter's real effect is to notify both display names.
				m_AdvPreviousBoundaryDisplay = value;
				OnPropertyChanged("AdvPreviousBoundaryDisplay");
				OnPropertyChanged("AdvBoundaryDisplay");
			}
		}

		private TextDisplay
			m_YAdvBoundaryDisplay = new TextDisplay();
		[XmlIgnore()]
		public TextDisplay YAdvBoundaryDisplay
		{
			get
			{
				return YAdvPreviousBoundaryDisplay;
			}
			set
			{
				m_YAdvBoundaryDisplay = value;
				OnPropertyChanged("YAdvBoundaryDisplay");
			}
		}
		private TextDisplay m_YAdvPreviousBoundaryDisplay = new TextDisplay();
		[XmlIgnore()]
		public TextDisplay YAdvPreviousBoundaryDisplay
		{
			get
			{
				// Y version of the rebuilt summary, using YBoundaryMin, YBoundaryInterval and
				// YBoundaryMax, or YBoundaryText.
				if (YSpecifyBoundaryRange)
				{
					string stringValue = string.Format("{0} / {1} / {2}", YBoundaryMin, YBoundaryInterval, YBoundaryMax);
					m_YAdvPreviousBoundaryDisplay = new TextDisplay(stringValue, stringValue, stringValue);
				}
				else
				{
					string stringValue = YBoundaryText;
					m_YAdvPreviousBoundaryDisplay = new TextDisplay(stringValue, stringValue, stringValue);
				}
				return m_YAdvPreviousBoundaryDisplay;
			}
			set
			{
				m_YAdvPreviousBoundaryDisplay = value;
				OnPropertyChanged("YAdvPreviousBoundaryDisplay");
				OnPropertyChanged("YAdvBoundaryDisplay");
			}
		}

		[XmlIgnore()]
		public System.Windows.Visibility HistAdvIntervalsBoundariesVisibility
		{
			get
			{
				// Hidden keeps the control's layout space, so the dialog does not shift when the
				// interval mode changes. The visibility setters ignore their value and only
				// re-raise the notification.
				if (XIntervalsBoundaries) return System.Windows.Visibility.Visible;
				else return System.Windows.Visibility.Hidden;
			}
			set
			{
				OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
			}
		}
		[XmlIgnore()]
		public System.Windows.Visibility HistAdvIntervalsCodesVisibility
		{
			get
			{
				if (this.XIntervalsCodes) return System.Windows.Visibility.Visible;
				else return System.Windows.Visibility.Hidden;
			}
			set
			{
				OnPropertyChanged("HistAdvIntervalsCodesVisibility");
			}
		}
		[XmlIgnore()]
		public System.Windows.Visibility HistAdvIntervalsSubsetVisibility
		{
			get
			{
				if (this.XIntervalsSubsets) return System.Windows.Visibility.Visible;
				else return System.Windows.Visibility.Hidden;
			}
			set
			{
				OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
			}
		}
		[XmlIgnore()]
		public System.Windows.Visibility YHistAdvIntervalsBoundariesVisibility
		{
			get
			{
				if (this.YIntervalsBoundaries) return System.Windows.Visibility.Visible;
				else return System.Windows.Visibility.Hidden;
			}
			set
			{
				OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
			}
		}
		[XmlIgnore()]
		public System.Windows.Visibility YHistAdvIntervalsCodesVisibility
		{
			get
			{
				if (this.YIntervalsCodes) return System.Windows.Visibility.Visible;
				else return System.Windows.Visibility.Hidden;
			}
			set
			{
				OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
			}
		}
		[XmlIgnore()]
		public System.Windows.Visibility YHistAdvIntervalsSubsetVisibility
		{
			get
			{
				if (this.YIntervalsSubsets) return System.Windows.Visibility.Visible;
				else return System.Windows.Visibility.Hidden;
			}
			set
			{
				OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
			}
		}

		[XmlIgnore()]
		public RelayCommand SelectMultipleSubsetCommand { get; private set; }
		/// <summary>
		/// Opens the model's X multiple-subset dialog, using the same null-guarded forwarding as
		/// the other handlers.
		/// </summary>
		public void MultipleSubsetSelection(object val)
		{
			if (CommandsInterface != null)
			{
				CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val,
					new ViewModelEventArgs(ParametersObject));
			}
		}

		[XmlIgnore()]
		public RelayCommand YSelectMultipleSubsetCommand { get; private set; }

		/// <summary>
		/// Opens the model's Y multiple-subset dialog.
		/// </summary>
		public void YMultipleSubsetSelection(object val)
		{
			if (CommandsInterface != null)
			{
				CommandsInterface._Parameters__YMultipleSubsetSelectionDialog(val,
					new ViewModelEventArgs(ParametersObject));
			}
		}

		[XmlIgnore()]
		public bool DisplayOptionsEnabled
		{
			get
			{
				// Always false, so any control bound to this stays disabled. The same holds for
				// the four Enabled properties that follow.
				return false;
			}
			set
			{
				OnPropertyChanged("DisplayOptionsEnabled");
			}
		}

		[XmlIgnore()]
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
		[XmlIgnore()]
		public bool GraphLayoutOptions2Enabled
		{
			get
			{
				return false;
			}
			set
			{
				OnPropertyChanged("GraphLayoutOptions2Enabled");
			}
		}
		[XmlIgnore()]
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
		[XmlIgnore()]
		public bool ScalingOptions1Enabled
		{
			get
			{
				return false;
			}
			set
			{
				OnPropertyChanged("ScalingOptions1Enabled");
			}
		}
		[XmlIgnore()]
		public override TextDisplay FirstVariableDisplay
		{
			get
			{
				// In X subsets mode, outside macro recording, a fixed multiple-subsets label is
				// returned and stored in the base field. The macro-mode check lets
				// VariablesInternalUse record the real variable instead.
				if (XIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					return m_FirstVariableDisplayWithMultipleSubset = new TextDisplay(
						Resource.ID_GRAPHS_MULT_SUBSETS,
						Resource.ID_GRAPHS_MULT_SUBSETS,
						Resource.ID_GRAPHS_MULT_SUBSETS);
				}
				// The variable display is resolved from InputDescriptor once and cached. It stays
				// null while no InputDescriptor exists. Once cached, later reads return it without
				// looking again at FirstVariableString.
				if (m_DependentVariable == null && InputDescriptor != null)
				{
					m_DependentVariable = InputDescriptor.TextDisplayForVariables(FirstVariableString);
				}
				return m_DependentVariable;
			}
		}
		[XmlIgnore()]
		public override TextDisplay SecondVariableDisplay
		{
			get
			{
				// Y counterpart: in Y subsets mode, outside macro recording, the fixed label
				// replaces the second variable's display.
				if (YIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					return m_SecondVariableDisplayWithMultipleSubset = new TextDisplay(
						Resource.ID_GRAPHS_MULT_SUBSETS,
						Resource.ID_GRAPHS_MULT_SUBSETS,
						Resource.ID_GRAPHS_MULT_SUBSETS);
				}
				// Cached the same way as the first variable's display, in m_CategoricalPredictor,
				// and resolved from SecondVariableString.
				if (m_CategoricalPredictor == null && InputDescriptor != null)
				{
					m_CategoricalPredictor = InputDescriptor.TextDisplayForVariables(SecondVariableString);
				}
				return m_CategoricalPredictor;
			}
		}
		/// <summary>
		/// XmlSerializer uses each ShouldSerializeName method to decide whether to write the
		/// matching property. Every override from here to the end returns false, so the HistXCat
		/// and HistYCat settings named by these methods are never written for this spec.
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
		//YCategory................................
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
		/// Layout and overlay settings are left out of the XML in the same way.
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
		/// The multiple-subset conditions and category variables named here are never written. This
		/// spec saves its subsets through XIntervalMultipleSubsets and YIntervalMultipleSubsets.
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
		public override bool ShouldSerializeXCategoryVariable()
		{
			return false;
		}
		public override bool ShouldSerializeYCategoryVariable()
		{
			return false;
		}

		/// <summary>
		/// The category boundary settings named by these methods are never written. This spec saves
		/// its boundaries through its own Boundary and YBoundary properties.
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
		public override bool ShouldSerializeXCatBoundariesDefintion()
		{
			return false;
		}
		public override bool ShouldSerializeYCatBoundariesDefintion()
		{
			return false;
		}
	}
}
