/*
 * Holds the settings of a categorized scatter plot step, where the X axis and the Y axis each get
 * their own interval mode, boundary range or list, sorting order, category count and
 * multiple-subset condition. Most setters store a value and then raise change notifications for
 * every property whose displayed value depends on it, so bound controls refresh together. Groups
 * of flags act as radio groups: setting one member to true clears the others through their
 * setters. The fit is persisted only as the FitType enum, and the index, label and on/off flag are
 * derived from it. Dialog commands are created by WireCommands and forward to an
 * ICategorizedScatterPlots2DModel resolved from ParametersObject on every call. When the
 * macro-recording flag is set, serialization quotes strings, joins the variable displays and can
 * leave out empty subset conditions, while the inherited categorized-histogram properties are
 * never written.
 */
using System;
using System.Windows;
using System.Xml.Serialization;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel
{
	/// <summary>
	/// Settings model for the categorized two-variable scatter plot step. The X side and the Y side
	/// each keep their own categorization mode, boundaries, sorting and multiple-subset condition.
	/// Dialogs are opened through the graph model found by CommandsInterface.
	/// </summary>
	public class CategorizedScatterPlots2DSpec : GraphsCommonSpecifications
	{
#region Dependent and first Variable
		/// <summary>
		/// Backing store for XCatFirstVariable. The setter keeps the array reference it is given,
		/// so later changes to that array's elements show through without a notification.
		/// </summary>
		string[] m_sXCatFirstVariable;

		/// <summary>
		/// The command properties are marked XmlIgnore so they are never serialized. Their setters
		/// are private, so only this class assigns them, and they stay null until WireCommands
		/// runs.
		/// </summary>
		[XmlIgnore]
		public RelayCommand SelectCaseLabelsVariableCommand
		{
			get;
			private set;
		}

		/// <summary>
		/// Every command handler below does nothing when CommandsInterface is null, which is the
		/// case until WireCommands has set ParametersObject to a graphs main view model.
		/// </summary>
		public void CaseLabelsVariableSelection(object val)
		{
			if (CommandsInterface != null)
			{
				// A new ViewModelEventArgs wrapping ParametersObject is built for each call, so
				// the model always receives the owner that is current at the time of the click.
				CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
			}
		}
		/// <summary>
		/// WireCommands binds this command to XCategoryFirstVariabletCodesSelection.
		/// </summary>
		[XmlIgnore]
		public RelayCommand SelectXCategoryFirstVariableCodeCommand { get; private set; }

		/// <summary>
		/// Forwards to the model's X-category code dialog. It does nothing when CommandsInterface
		/// resolves to null.
		/// </summary>
		public void XCategoryFirstVariabletCodesSelection(object val)
		{
			if (CommandsInterface != null)
			{
				CommandsInterface._Parameters__XCategorySelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
			}
		}

		/// <summary>
		/// Public and not marked XmlIgnore, so XmlSerializer writes it. Each assignment raises a
		/// XCatFirstVariable notification, even when the same array is assigned again.
		/// </summary>
		public string[] XCatFirstVariable
		{
			get
			{
				return m_sXCatFirstVariable;
			}

			set
			{
				m_sXCatFirstVariable = value;
				OnPropertyChanged("XCatFirstVariable");
			}
		}
		/// <summary>
		/// WireCommands binds this command to YCategoryFirstVariabletCodesSelection, which mirrors
		/// the X handler for the Y axis.
		/// </summary>
		[XmlIgnore]
		public RelayCommand SelectYCategoryFirstVariableCodeCommand { get; private set; }

		public void YCategoryFirstVariabletCodesSelection(object val)
		{
			if (CommandsInterface != null)
			{
				CommandsInterface._Parameters__YCategorySelectFirstVariableCode(val, new ViewModelEventArgs(ParametersObject));
			}
		}
		[XmlIgnore]
		public RelayCommand SelectFirstVariableCodeCommand { get; private set; }
#endregion  // Dependent and first Variable

#region Boundaries
		/// <summary>
		/// WireCommands binds this command to HistogramBoundaryOK, the confirm action of the X
		/// boundary dialog.
		/// </summary>
		[XmlIgnore]
		public RelayCommand BoundaryOKCommand { get; private set; }

		/// <summary>
		/// Called when the boundary dialog is confirmed. The summary is re-announced afterwards so
		/// the bound text reflects the values the model has just written back.
		/// </summary>
		public void HistogramBoundaryOK(object val)
		{
			if (CommandsInterface != null)
			{
				// The model is expected to write the confirmed boundary values back through this
				// object's setters before returning.
				CommandsInterface._Parameters_HistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
			}
			// Runs even when CommandsInterface is null, so the summary is still re-read from the
			// values already stored here.
			OnPropertyChanged("AdvPreviousBoundaryDisplay");
		}
		[XmlIgnore]
		public RelayCommand HistogramBoundaryCommand { get; private set; }

		/// <summary>
		/// Opens the X boundary dialog through the model, using HistogramBoundaryCommand.
		/// </summary>
		public void HistogramBoundarySelection(object val)
		{
			if (CommandsInterface != null)
			{
				CommandsInterface._Parameters_GetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
			}
		}
		/// <summary>
		/// SpecifyBoundaryRange and EnterUpperBoundary act as a radio pair.
		/// </summary>
		bool m_bSpecifyBoundaryRange;
		/// <summary>
		/// Setting true clears EnterUpperBoundary. Setting false leaves EnterUpperBoundary
		/// untouched, so both flags can be false, for example after SpecifyBoundaryRange = false on
		/// a fresh instance where EnterUpperBoundary is already false.
		/// </summary>
		public bool SpecifyBoundaryRange
		{
			get
			{
				return m_bSpecifyBoundaryRange;
			}

			set
			{
				// The other flag's field is written directly rather than through its setter, so
				// the two setters never call each other. Both names are then notified explicitly.
				if (value)
				{
					// Setting the field directly prevents re-entry, because the EnterUpperBoundary
					// setter would otherwise clear this flag in turn.
					m_bEnterUpperBoundary = false;
				}

				m_bSpecifyBoundaryRange = value;
				OnPropertyChanged("SpecifyBoundaryRange");
				// The partner flag and both Enable mirrors are announced because the field writes
				// above bypass their setters.
				OnPropertyChanged("EnterUpperBoundary");
				OnPropertyChanged("EnableSpecifyBoundaryRange");
				OnPropertyChanged("EnableEnterUpperBoundary");
			}
		}
		/// <summary>
		/// Defaults to true, so a new instance starts in the upper-boundary-list mode that uses
		/// BoundaryText.
		/// </summary>
		bool m_bEnterUpperBoundary = true;
		/// <summary>
		/// Mirror of SpecifyBoundaryRange: setting true clears the range flag, and setting false
		/// clears only this flag.
		/// </summary>
		public bool EnterUpperBoundary
		{
			get
			{
				return m_bEnterUpperBoundary;
			}

			set
			{
				if (value)
				{
					m_bSpecifyBoundaryRange = false;
				}

				m_bEnterUpperBoundary = value;
				OnPropertyChanged("EnterUpperBoundary");
				OnPropertyChanged("SpecifyBoundaryRange");
				OnPropertyChanged("EnableEnterUpperBoundary");
				OnPropertyChanged("EnableSpecifyBoundaryRange");
			}
		}
		/// <summary>
		/// BoundaryMin, BoundaryInterval and BoundaryMax are used only when SpecifyBoundaryRange is
		/// true. Otherwise BoundaryText is used.
		/// </summary>
		double m_dBoundaryMin;
		/// <summary>
		/// Lower end of the X boundary range. It defaults to 0, so a fresh instance that switches
		/// to range mode shows "0 / 1 / 0" in the summary.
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
		/// <summary>
		/// Step of the X boundary range. It defaults to 1.0, and no range check is applied, so zero
		/// or negative steps are stored as given.
		/// </summary>
		double m_dBoundaryInterval = 1.0;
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
		/// <summary>
		/// Upper end of the X boundary range. It is not checked against BoundaryMin.
		/// </summary>
		double m_dBoundaryMax;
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
		string m_sBoundaryText; // For use with lookup table (i.e., 50 60 70 80
		/// <summary>
		/// The setter stores the text exactly as given. Only the getter adds the macro-recording
		/// quotes, so the stored field never holds them.
		/// </summary>
		public string BoundaryText
		{
			get
			{
				// When a macro is recorded, the text is wrapped in double quotes so it is emitted
				// as one string literal. Example: 50 60 70 becomes "50 60 70". Normal XML saves
				// get the raw text.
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
		/// <summary>
		/// The getter returns SpecifyBoundaryRange. The setter ignores its value and only re-raises
		/// the notification, so the state can change only through SpecifyBoundaryRange.
		/// </summary>
		[XmlIgnore]
		public bool EnableSpecifyBoundaryRange
		{
			get
			{
				if (SpecifyBoundaryRange)
				{
					return true;
				}
				return false;
			}
			set
			{
				OnPropertyChanged("EnableSpecifyBoundaryRange");
			}
		}
		[XmlIgnore]
		public bool EnableEnterUpperBoundary
		{
			get
			{
				if (EnterUpperBoundary)
				{
					return true;
				}
				return false;
			}
			set
			{
				OnPropertyChanged("EnableEnterUpperBoundary");
			}
		}

		/// <summary>
		/// The serialized form of the boundary definition for the X axis. BoundariesDefinitionIndex
		/// is the combo-box view of this value.
		/// </summary>
		TypeBoundaryDef m_BoundariesDefintion;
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
		/// <summary>
		/// Marked XmlIgnore, so only the enum BoundariesDefintion is persisted and this index is
		/// derived from it on every read.
		/// </summary>
		[XmlIgnore]
		public int BoundariesDefinitionIndex
		{
			get
			{
				// Only the lower-limit and upper-limit definitions have a combo index (0 and 1).
				// Any other enum value, or any other index, throws.
				switch (BoundariesDefintion)
				{
					case TypeBoundaryDef.boundaryDef_LowerLimit:
						return 0;
					case TypeBoundaryDef.boundaryDef_UpperLimit:
						return 1;
					default:
						throw new Exception();
				}
			}
			set
			{
				// Example: a combo selection of 1 stores boundaryDef_UpperLimit. A selection of 2
				// or -1 throws before any state or notification changes.
				switch (value)
				{
					case 0:
						BoundariesDefintion = TypeBoundaryDef.boundaryDef_LowerLimit;
						break;
					case 1:
						BoundariesDefintion = TypeBoundaryDef.boundaryDef_UpperLimit;
						break;
					default:
						throw new Exception();
				}
				OnPropertyChanged("BoundariesDefinitionIndex");
				OnPropertyChanged("BoundariesDefintion");
			}
		}

		/// <summary>
		/// The Y boundary members below mirror the X members with separate fields, so the two axes'
		/// boundary settings never share state.
		/// </summary>
		[XmlIgnore]
		public RelayCommand YBoundaryOKCommand { get; private set; }

		/// <summary>
		/// Confirms the Y boundary dialog and then re-announces the Y summary, matching
		/// HistogramBoundaryOK.
		/// </summary>
		public void YHistogramBoundaryOK(object val)
		{
			if (CommandsInterface != null)
			{
				CommandsInterface._Parameters_YHistogramBoundaryOK(val, new ViewModelEventArgs(ParametersObject));
			}
			OnPropertyChanged("YAdvPreviousBoundaryDisplay");
		}
		[XmlIgnore]
		public RelayCommand YHistogramBoundaryCommand { get; private set; }

		/// <summary>
		/// Opens the Y boundary dialog through the model.
		/// </summary>
		public void YHistogramBoundarySelection(object val)
		{
			if (CommandsInterface != null)
			{
				CommandsInterface._Parameters_YGetHistogramBoundaryDialog(val, new ViewModelEventArgs(ParametersObject));
			}
		}
		/// <summary>
		/// Backing field for YSpecifyBoundaryRange. It forms a radio pair with
		/// m_bYEnterUpperBoundary, and the setters write each other's fields directly.
		/// </summary>
		bool m_bYSpecifyBoundaryRange;
		public bool YSpecifyBoundaryRange
		{
			get
			{
				return m_bYSpecifyBoundaryRange;
			}

			set
			{
				if (value)
				{
					m_bYEnterUpperBoundary = false;
				}

				m_bYSpecifyBoundaryRange = value;
				OnPropertyChanged("YSpecifyBoundaryRange");
				OnPropertyChanged("YEnterUpperBoundary");
				OnPropertyChanged("YEnableSpecifyBoundaryRange");
				OnPropertyChanged("YEnableEnterUpperBoundary");
			}
		}
		/// <summary>
		/// Defaults to true, matching the X axis, so the Y axis also starts in upper-boundary-list
		/// mode.
		/// </summary>
		bool m_bYEnterUpperBoundary = true;
		public bool YEnterUpperBoundary
		{
			get
			{
				return m_bYEnterUpperBoundary;
			}

			set
			{
				if (value)
				{
					m_bYSpecifyBoundaryRange = false;
				}

				m_bYEnterUpperBoundary = value;
				OnPropertyChanged("YEnterUpperBoundary");
				OnPropertyChanged("YSpecifyBoundaryRange");
				OnPropertyChanged("YEnableEnterUpperBoundary");
				OnPropertyChanged("YEnableSpecifyBoundaryRange");
			}
		}
		/// <summary>
		/// Y range fields follow the X defaults: min 0, interval 1.0, max 0, with no range checks.
		/// </summary>
		double m_dYBoundaryMin;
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
		double m_dYBoundaryInterval = 1.0;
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
		double m_dYBoundaryMax;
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
		/// <summary>
		/// Quoted during macro recording, in the same way as BoundaryText.
		/// </summary>
		string m_sYBoundaryText; // For use with lookup table (i.e., 50 60 70 80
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
				OnPropertyChanged("YBoundaryText");
			}
		}
		/// <summary>
		/// Read-only mirrors of the Y radio pair. Their setters ignore the assigned value.
		/// </summary>
		[XmlIgnore]
		public bool YEnableSpecifyBoundaryRange
		{
			get
			{
				if (YSpecifyBoundaryRange)
				{
					return true;
				}
				return false;
			}
			set
			{
				OnPropertyChanged("YEnableSpecifyBoundaryRange");
			}
		}
		[XmlIgnore]
		public bool YEnableEnterUpperBoundary
		{
			get
			{
				if (YEnterUpperBoundary)
				{
					return true;
				}
				return false;
			}
			set
			{
				OnPropertyChanged("YEnableEnterUpperBoundary");
			}
		}

		/// <summary>
		/// The serialized Y boundary definition. YBoundariesDefinitionIndex maps it to combo index
		/// 0 or 1 and throws for anything else.
		/// </summary>
		TypeBoundaryDef m_YBoundariesDefintion;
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
		/// <summary>
		/// Marked XmlIgnore, like the X index. Only YBoundariesDefintion reaches the saved XML.
		/// </summary>
		[XmlIgnore]
		public int YBoundariesDefinitionIndex
		{
			get
			{
				switch (YBoundariesDefintion)
				{
					case TypeBoundaryDef.boundaryDef_LowerLimit:
						return 0;
					case TypeBoundaryDef.boundaryDef_UpperLimit:
						return 1;
					default:
						throw new Exception();
				}
			}
			set
			{
				switch (value)
				{
					case 0:
						YBoundariesDefintion = TypeBoundaryDef.boundaryDef_LowerLimit;
						break;
					case 1:
						YBoundariesDefintion = TypeBoundaryDef.boundaryDef_UpperLimit;
						break;
					default:
						throw new Exception();
				}
				OnPropertyChanged("YBoundariesDefinitionIndex");
				OnPropertyChanged("YBoundariesDefintion");
			}
		}
#endregion  // Boundaries

#region VariableString
		/// <summary>
		/// Overrides the base string used for the variables line. The recorded form is rebuilt on
		/// each read from the four current displays, while the normal form is whatever the base
		/// class last stored.
		/// </summary>
		protected override string VariablesInternalUse
		{
			get
			{
				// Example: displays whose macro values are A, B, C and D produce the text A | B |
				// C | D wrapped in one pair of double quotes.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					// For macro recording the four variable displays are joined into one quoted
					// string separated by " | ". Otherwise the base class's stored string is
					// returned unchanged.
					return string.Format("\"{0} | {1} | {2} | {3}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay), MacroValue(FourthVariableDisplay));
				}
				return m_VariablesStringForMacro;
			}
		}
#endregion  // VariableString

#region FitType
		/// <summary>
		/// Defaults to true. The getter overwrites this field on every read from FitTypeIndex, so
		/// the stored value only matters between a set and the next read.
		/// </summary>
		bool m_bFitTypesLinear = true;
		[XmlIgnore]
		public bool FitTypesLinear
		{
			get
			{
				// Index 0 means no fit. This getter also refreshes FitTypeLabel for the current
				// index, so reading it has a side effect on the label.
				switch (FitTypeIndex)
				{
					// Index 0 means the fit is switched off. FitTypeLabel is left alone, so the
					// last chosen fit can be restored later.
					case 0:
						m_bFitTypesLinear = false;
						break;
					case 1:
						// Assigning FitTypeLabel ignores the assigned text and recomputes the
						// label from FitTypeIndex. Each read of FitTypesLinear with a fit selected
						// therefore also raises FitTypeLabel and FitTypeIndex notifications.
						FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LINEAR;
						m_bFitTypesLinear = true;
						break;
					case 2:
						FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_POLYNOMIAL;
						m_bFitTypesLinear = true;
						break;
					case 3:
						FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGARITHMIC;
						m_bFitTypesLinear = true;
						break;
					case 4:
						FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL;
						m_bFitTypesLinear = true;
						break;
					case 5:
						FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_DISTANCEWEIGHTEDLS;
						m_bFitTypesLinear = true;
						break;
					case 6:
						FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_NEGEXPONWEIGHTEDLS;
						m_bFitTypesLinear = true;
						break;
					case 7:
						FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_SPLINE;
						m_bFitTypesLinear = true;
						break;
					case 8:
						FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOWESS;
						m_bFitTypesLinear = true;
						break;
					case 9:
						FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_ORTHOGONAL;
						m_bFitTypesLinear = true;
						break;
					default:
						throw new Exception();
				}
				return m_bFitTypesLinear;
			}
			// Example: with the label at the spline text, setting true looks up 7, sets
			// FitTypeIndex to 7 and so FitType to type_Spline. Setting false sets index 0 and
			// FitType to type_None.
			set
			{
				// Turning the fit on restores the fit last shown in FitTypeLabel. FitTypeLabel
				// must therefore hold one of the nine resource labels: a label missing from the
				// table yields null, and the unboxing cast fails.
				if (value)
				{
					// The table is rebuilt on each set. Its keys are the same resource strings
					// that the FitTypeLabel setter writes, so the lookup matches only when both
					// use the same resource values.
					var hashtableTest = new System.Collections.Hashtable
									{
										{ Resource.ID_GRAPHS_FITTYPE_LABEL_LINEAR , 1},
										{ Resource.ID_GRAPHS_FITTYPE_LABEL_POLYNOMIAL , 2},
										{ Resource.ID_GRAPHS_FITTYPE_LABEL_LOGARITHMIC , 3},
										{ Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL , 4},
										{ Resource.ID_GRAPHS_FITTYPE_LABEL_DISTANCEWEIGHTEDLS , 5},
										{ Resource.ID_GRAPHS_FITTYPE_LABEL_NEGEXPONWEIGHTEDLS , 6},
										{ Resource.ID_GRAPHS_FITTYPE_LABEL_SPLINE , 7},
										{ Resource.ID_GRAPHS_FITTYPE_LABEL_LOWESS , 8},
										{ Resource.ID_GRAPHS_FITTYPE_LABEL_ORTHOGONAL , 9}
									};
					// The FitTypeIndex setter already updates m_bFitTypesLinear, FitType and the
					// label, and raises its own notifications before the lines below run.
					FitTypeIndex = (Int32)hashtableTest[FitTypeLabel];
					        
				}
				else
				{
					// Turning the fit off selects "none" but leaves m_sFitTypeLabel as it was, so
					// switching back on restores the previous fit.
					FitTypeIndex = 0;
				}
				// Writes the same flag value that the FitTypeIndex setter has just stored, then
				// re-announces the dependent properties.
				m_bFitTypesLinear = value;
				OnPropertyChanged("FitTypesLinear");
				OnPropertyChanged("EnableRSquare");
				OnPropertyChanged("FitTypeIndex");
			}
		}
		/// <summary>
		/// Starts at the linear label, so turning the fit on before any fit was chosen selects
		/// index 1, linear.
		/// </summary>
		string m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LINEAR;
		/// <summary>
		/// Marked XmlIgnore. The label is rebuilt from FitType after loading, through the index and
		/// label setters, and is not stored.
		/// </summary>
		[XmlIgnore]
		public string FitTypeLabel
		{
			get
			{
				return m_sFitTypeLabel;
			}

			// Because the label follows FitTypeIndex, callers must set FitType first. Assigning a
			// label while FitType is type_None leaves the old label in place.
			set
			{
				// The assigned value is ignored. The label is always derived from the current
				// FitTypeIndex, and index 0 keeps the previous label.
				switch (FitTypeIndex)
				{
					case 0:
						break;
					case 1:
						m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LINEAR;
						break;
					case 2:
						m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_POLYNOMIAL;
						break;
					case 3:
						m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGARITHMIC;
						break;
					case 4:
						m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL;
						break;
					case 5:
						m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_DISTANCEWEIGHTEDLS;
						break;
					case 6:
						m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_NEGEXPONWEIGHTEDLS;
						break;
					case 7:
						m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_SPLINE;
						break;
					case 8:
						m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOWESS;
						break;
					case 9:
						m_sFitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_ORTHOGONAL;
						break;
					default:
						throw new Exception();
				}
				OnPropertyChanged("FitTypeLabel");
				OnPropertyChanged("FitTypeIndex");
			}
		}
		/// <summary>
		/// The only persisted fit member. FitTypeIndex, FitTypeLabel and FitTypesLinear are all
		/// computed from or kept in step with this enum.
		/// </summary>
		TypeOfFit m_iFitType;
		public TypeOfFit FitType
		{
			get
			{
				return m_iFitType;
			}

			set
			{
				m_iFitType = value;
				OnPropertyChanged("FitType");
			}
		}
		/// <summary>
		/// Marked XmlIgnore, so it is derived from FitType on every read. An enum value outside the
		/// ten listed cases makes the getter throw.
		/// </summary>
		[XmlIgnore]
		public int FitTypeIndex
		{
			get
			{
				// Combo index order: 0 none, 1 linear, 2 polynomial, 3 logarithmic, 4 exponential,
				// 5 distance-weighted LS, 6 negative-exponential-weighted LS, 7 spline, 8 lowess,
				// 9 orthogonal. This order must stay in step with the switches above and the
				// hashtable in FitTypesLinear.
				switch (FitType)
				{
					case TypeOfFit.type_None:
						return 0;
					case TypeOfFit.type_Linear:
						return 1;
					case TypeOfFit.type_Polynomial:
						return 2;
					case TypeOfFit.type_Logarithmic:
						return 3;
					case TypeOfFit.type_Exponential:
						return 4;
					case TypeOfFit.type_DistanceWeightedLS:
						return 5;
					case TypeOfFit.type_NegativeWeightedLS:
						return 6;
					case TypeOfFit.type_Spline:
						return 7;
					case TypeOfFit.type_Lowess:
						return 8;
					case TypeOfFit.type_Orthogonal:
						return 9;
					default:
						throw new Exception();
				}
			}
			set
			{
				// The backing field is written directly so that the FitTypesLinear setter, which
				// itself sets FitTypeIndex, is not re-entered.
				if (value == 0)
				{
					// Index 0 turns the fit flag off, and every other index turns it on, before
					// the switch below picks the enum value.
					m_bFitTypesLinear = false;
				}
				else
				{
					m_bFitTypesLinear = true;
				}

				switch (value)
				{
					case 0:
						// The label is not touched for index 0, which is what lets FitTypesLinear
						// restore the previous fit later.
						FitType = TypeOfFit.type_None;
						break;
					case 1:
						// FitType must be assigned before FitTypeLabel, because the label setter
						// reads FitTypeIndex, which is computed from FitType.
						FitType = TypeOfFit.type_Linear;
						FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LINEAR;
						break;
					case 2:
						FitType = TypeOfFit.type_Polynomial;
						FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_POLYNOMIAL;
						break;
					case 3:
						FitType = TypeOfFit.type_Logarithmic;
						FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOGARITHMIC;
						break;
					case 4:
						FitType = TypeOfFit.type_Exponential;
						FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_EXPONENTIAL;
						break;
					case 5:
						FitType = TypeOfFit.type_DistanceWeightedLS;
						FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_DISTANCEWEIGHTEDLS;
						break;
					case 6:
						FitType = TypeOfFit.type_NegativeWeightedLS;
						FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_NEGEXPONWEIGHTEDLS;
						break;
					case 7:
						FitType = TypeOfFit.type_Spline;
						FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_SPLINE;
						break;
					case 8:
						FitType = TypeOfFit.type_Lowess;
						FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_LOWESS;
						break;
					case 9:
						FitType = TypeOfFit.type_Orthogonal;
						FitTypeLabel = Resource.ID_GRAPHS_FITTYPE_LABEL_ORTHOGONAL;
						break;
				}
				// Four properties depend on the index, so all four are announced after every
				// assignment, including an assignment of the current value.
				OnPropertyChanged("FitTypeIndex");
				OnPropertyChanged("FitTypesLinear");
				OnPropertyChanged("EnableRSquare");
				OnPropertyChanged("FitTypeLabel");
			}
		}
#endregion  // FitType

#region XY_Graph_Specifications:_Histogram_Box
		/// <summary>
		/// The getter returns XIntervalsUniqueValues. The XIntervalsUniqueValues setter raises this
		/// property's notification, and this setter only re-raises it.
		/// </summary>
		[XmlIgnore]
		public bool EnableQuickUniqueValues
		{
			get
			{
				if (XIntervalsUniqueValues)
				{
					return true;
				}
				return false;
			}
			set
			{
				OnPropertyChanged("EnableQuickUniqueValues");
			}
		}
		/// <summary>
		/// True for any non-null FirstVariableString. The property is not re-announced from this
		/// class when that string changes.
		/// </summary>
		[XmlIgnore]
		public bool EnableQuickCodes
		{
			get
			{
				if (FirstVariableString != null)
				{
					return true;
				}
				return false;
			}
			set
			{
				OnPropertyChanged("EnableQuickCodes");
			}
		}
		/// <summary>
		/// Y counterpart of EnableQuickUniqueValues, announced by the YIntervalsUniqueValues
		/// setter.
		/// </summary>
		[XmlIgnore]
		public bool EnableYQuickUniqueValues
		{
			get
			{
				if (YIntervalsUniqueValues)
				{
					return true;
				}
				return false;
			}
			set
			{
				OnPropertyChanged("EnableYQuickUniqueValues");
			}
		}

		/// <summary>
		/// Defaults to true, so integer mode is the starting X interval mode and the other five X
		/// modes start false.
		/// </summary>
		bool m_bXIntervalsIntegerMode = true;
		public bool XIntervalsIntegerMode
		{
			get
			{
				return m_bXIntervalsIntegerMode;
			}

			set
			{
				// The six X interval modes are mutually exclusive. Setting one to true clears the
				// others through their setters. Setting one to false does not select any other
				// mode, so all six can end up false.
				if (value)
				{
					// Each call passes false, and a false assignment does not cascade. One true
					// assignment therefore makes five nested setter calls, each raising its own
					// notifications, and no call loops back.
					XIntervalsUniqueValues = false;
					XIntervalsCategories = false;
					XIntervalsCodes = false;
					XIntervalsBoundaries = false;
					XIntervalsSubsets = false;
				}

				// The field is written after the others are cleared, so this flag cannot be
				// cleared by a nested setter.
				m_bXIntervalsIntegerMode = value;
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
		/// <summary>
		/// Y counterpart of XIntervalsIntegerMode, with the same default of true and the same
		/// one-level cascade over the Y flags.
		/// </summary>
		bool m_bYIntervalsIntegerMode = true;
		public bool YIntervalsIntegerMode
		{
			get
			{
				return m_bYIntervalsIntegerMode;
			}

			set
			{
				if (value)
				{
					YIntervalsUniqueValues = false;
					YIntervalsCategories = false;
					YIntervalsCodes = false;
					YIntervalsBoundaries = false;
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
		/// <summary>
		/// Unique-values mode for X. Its setter also announces EnableQuickUniqueValues, which
		/// mirrors it.
		/// </summary>
		bool m_bXIntervalsUniqueValues;
		public bool XIntervalsUniqueValues
		{
			get
			{
				return m_bXIntervalsUniqueValues;
			}

			set
			{
				if (value)
				{
					XIntervalsIntegerMode = false;
					XIntervalsCategories = false;
					XIntervalsCodes = false;
					XIntervalsBoundaries = false;
					XIntervalsSubsets = false;
				}

				m_bXIntervalsUniqueValues = value;
				OnPropertyChanged("XIntervalsIntegerMode");
				OnPropertyChanged("XIntervalsUniqueValues");
				OnPropertyChanged("XIntervalsCategories");
				OnPropertyChanged("XIntervalsCodes");
				// EnableQuickUniqueValues is derived from this flag, so it must be re-announced
				// here for the bound control's enabled state to follow.
				OnPropertyChanged("EnableQuickUniqueValues");
				OnPropertyChanged("XIntervalsBoundaries");
				OnPropertyChanged("HistAdvIntervalsCategories");
				OnPropertyChanged("XIntervalsSubsets");
				OnPropertyChanged("HistAdvIntervalsCodesVisibility");
				OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
				OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
			}
		}
		bool m_bYIntervalsUniqueValues;
		public bool YIntervalsUniqueValues
		{
			get
			{
				return m_bYIntervalsUniqueValues;
			}

			set
			{
				if (value)
				{
					YIntervalsIntegerMode = false;
					YIntervalsCategories = false;
					YIntervalsCodes = false;
					YIntervalsBoundaries = false;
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
		/// <summary>
		/// Categories mode for X. Besides its own flag, it writes the shared categories field
		/// below.
		/// </summary>
		bool m_bXIntervalsCategories;
		public bool XIntervalsCategories
		{
			get
			{
				return m_bXIntervalsCategories;
			}

			set
			{
				if (value)
				{
					XIntervalsIntegerMode = false;
					XIntervalsUniqueValues = false;
					XIntervalsCodes = false;
					XIntervalsBoundaries = false;
					XIntervalsSubsets = false;
				}

				// Written before the shared field, so both reflect the same value when the
				// notifications below fire.
				m_bXIntervalsCategories = value;
				// The categories mode is also mirrored into m_bHistAdvIntervalsCategories. The Y
				// setter writes the same field, so the last of the two writes wins.
				m_bHistAdvIntervalsCategories = value;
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
		bool m_bYIntervalsCategories;
		public bool YIntervalsCategories
		{
			get
			{
				return m_bYIntervalsCategories;
			}

			set
			{
				if (value)
				{
					YIntervalsIntegerMode = false;
					YIntervalsUniqueValues = false;
					YIntervalsCodes = false;
					YIntervalsBoundaries = false;
					YIntervalsSubsets = false;
				}

				// The Y categories setter writes the same shared field that XIntervalsCategories
				// writes.
				m_bYIntervalsCategories = value;
				m_bHistAdvIntervalsCategories = value;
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
		/// Codes mode for X. It takes part in the six-way exclusion like the other interval flags.
		/// </summary>
		bool m_bXIntervalsCodes;
		public bool XIntervalsCodes
		{
			get
			{
				return m_bXIntervalsCodes;
			}

			set
			{
				if (value)
				{
					XIntervalsIntegerMode = false;
					XIntervalsUniqueValues = false;
					XIntervalsCategories = false;
					XIntervalsBoundaries = false;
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
		/// <summary>
		/// Codes mode for Y. It clears the other five Y interval flags when set to true.
		/// </summary>
		bool m_bYIntervalsCodes;
		public bool YIntervalsCodes
		{
			get
			{
				return m_bYIntervalsCodes;
			}

			set
			{
				if (value)
				{
					YIntervalsIntegerMode = false;
					YIntervalsUniqueValues = false;
					YIntervalsCategories = false;
					YIntervalsBoundaries = false;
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
		//----------X's Unsorted, Asc, Desc
		bool m_bXUnsorted = true;
		/// <summary>
		/// Defaults to true, so each axis starts unsorted with ascending and descending both false.
		/// </summary>
		public bool XUnsorted
		{
			get
			{
				return m_bXUnsorted;
			}

			set
			{
				// Unsorted, ascending and descending form a radio group per axis. Clearing one
				// does not select another.
				if (value)
				{
					// The cleared setters receive false and do not cascade, so a true assignment
					// touches each of the other two flags exactly once.
					XAsc = false;
					XDesc = false;
				}

				// Stored after the other two flags are cleared, so the group ends with only this
				// flag set when the value is true.
				m_bXUnsorted = value;
				OnPropertyChanged("XUnsorted");
				OnPropertyChanged("XDesc");
				OnPropertyChanged("XAsc");
			}
		}
		bool m_bYUnsorted = true;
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
					YAsc = false;
					YDesc = false;
				}

				m_bYUnsorted = value;
				OnPropertyChanged("YUnsorted");
				OnPropertyChanged("YDesc");
				OnPropertyChanged("YAsc");
			}
		}
		/// <summary>
		/// Ascending order for X. Setting it true clears XUnsorted and XDesc.
		/// </summary>
		bool m_bXAsc;
		public bool XAsc
		{
			get
			{
				return m_bXAsc;
			}

			set
			{
				if (value)
				{
					XUnsorted = false;
					XDesc = false;
				}

				m_bXAsc = value;
				OnPropertyChanged("XUnsorted");
				OnPropertyChanged("XAsc");
				OnPropertyChanged("XDesc");
			}
		}
		/// <summary>
		/// Ascending order for Y. Setting it true clears YUnsorted and YDesc.
		/// </summary>
		bool m_bYAsc;
		public bool YAsc
		{
			get
			{
				return m_bYAsc;
			}

			set
			{
				if (value)
				{
					YUnsorted = false;
					YDesc = false;
				}

				m_bYAsc = value;
				OnPropertyChanged("YUnsorted");
				OnPropertyChanged("YAsc");
				OnPropertyChanged("YDesc");
			}
		}
		//--Desc
		bool m_bXDesc;
		/// <summary>
		/// Descending order for X. Setting it true clears XUnsorted and XAsc.
		/// </summary>
		public bool XDesc
		{
			get
			{
				return m_bXDesc;
			}

			set
			{
				if (value)
				{
					XUnsorted = false;
					XAsc = false;
				}

				m_bXDesc = value;
				OnPropertyChanged("XDesc");
				OnPropertyChanged("XUnsorted");
				OnPropertyChanged("XAsc");
			}
		}
		/// <summary>
		/// Descending order for Y. Setting it true clears YUnsorted and YAsc.
		/// </summary>
		bool m_bYDesc;
		public bool YDesc
		{
			get
			{
				return m_bYDesc;
			}

			set
			{
				if (value)
				{
					YUnsorted = false;
					YAsc = false;
				}

				m_bYDesc = value;
				OnPropertyChanged("YDesc");
				OnPropertyChanged("YUnsorted");
				OnPropertyChanged("YAsc");
			}
		}
		/// <summary>
		/// Number of X categories. It defaults to 10, and any int, including zero or negative
		/// values, is stored without a check.
		/// </summary>
		int m_iXCategories = 10;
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
		/// <summary>
		/// Number of Y categories. It defaults to 10 and is unchecked, like XCategories.
		/// </summary>
		int m_iYCategories = 10;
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
#endregion  // XY_Graph_Specifications:_Histogram_Box

#region Window Titles
		string m_sDialogTitle1 = "";
		[XmlIgnore]
		public override string DialogTitle1
		{
			get
			{
				// The title is always built from the resource prefix and the third variable name;
				// the stored m_sDialogTitle1 is not read.
				return Resource.ID_GRAPHS_SPECIFY_BOUNDARIES + ThirdVariableString;
			}
			// The setter stores and notifies, but readers get the computed text. Example: a null
			// ThirdVariableString yields the resource prefix alone, because string concatenation
			// treats null as empty.
			set
			{
				m_sDialogTitle1 = value;
				OnPropertyChanged("DialogTitle1");
			}
		}
		string m_sDialogTitle3 = "";
		[XmlIgnore]
		public override string DialogTitle3
		{
			get
			{
				// Built from the fourth variable name; m_sDialogTitle3 is not read.
				return Resource.ID_GRAPHS_SPECIFY_BOUNDARIES + FourthVariableString;
			}
			// The title is computed in the getter as the boundary resource text followed directly
			// by FourthVariableString, with no separator added.
			set
			{
				m_sDialogTitle3 = value;
				OnPropertyChanged("DialogTitle3");
			}
		}
#endregion  // Window Titles

#region Display
		/// <summary>
		/// Marked XmlIgnore and computed from FitTypeIndex. Example: a polynomial fit gives index
		/// 2, so this returns false. An unmapped FitType throws here through FitTypeIndex.
		/// </summary>
		[XmlIgnore]
		public bool EnableRSquare
		{
			get
			{
				// R square can be offered only with no fit (index 0) or a linear fit (index 1).
				if (FitTypeIndex == 0 || FitTypeIndex == 1)
				{
					return true;
				}
				return false;
			}
			set
			{
				OnPropertyChanged("EnableRSquare");
			}
		}
		/// <summary>
		/// Stored independently of EnableRSquare. Turning the fit to polynomial does not clear an
		/// RSquare that is already true.
		/// </summary>
		bool m_bRSquare;
		public bool RSquare
		{
			get
			{
				return m_bRSquare;
			}

			set
			{
				m_bRSquare = value;
				OnPropertyChanged("RSquare");
			}
		}

		/// <summary>
		/// Plain persisted display flag with no dependent properties.
		/// </summary>
		bool m_bCorrAndP;
		public bool CorrAndP
		{
			get
			{
				return m_bCorrAndP;
			}

			set
			{
				m_bCorrAndP = value;
				OnPropertyChanged("CorrAndP");
			}
		}

		/// <summary>
		/// Plain persisted display flag, stored and announced without side effects.
		/// </summary>
		bool m_bRegressionFitEq;
		public bool RegressionFitEq
		{
			get
			{
				return m_bRegressionFitEq;
			}

			set
			{
				m_bRegressionFitEq = value;
				OnPropertyChanged("RegressionFitEq");
			}
		}

		/// <summary>
		/// Defaults to false. The FourthVariableString setter sets it, so assigning a fourth
		/// variable overwrites any value set here directly.
		/// </summary>
		bool m_bYCategoriesOn = false;
		public bool YCategoriesOn
		{
			get
			{
				return m_bYCategoriesOn;
			}

			set
			{
				// YCategoriesEnabled mirrors this flag, so it is announced together with it.
				m_bYCategoriesOn = value;
				OnPropertyChanged("YCategoriesOn");
				OnPropertyChanged("YCategoriesEnabled");
			}
		}
		/// <summary>
		/// Read-only mirror of YCategoriesOn, marked XmlIgnore so it is not persisted twice.
		/// </summary>
		[XmlIgnore]
		public bool YCategoriesEnabled
		{
			get
			{
				if (YCategoriesOn)
				{
					return true;
				}
				return false;
			}
			set
			{
				OnPropertyChanged("YCategoriesEnabled");
			}
		}
		/// <summary>
		/// Defaults to true, so plots start in separate layout and LayoutOverlaid starts false.
		/// </summary>
		bool m_bLayoutSeperate = true;
		public bool LayoutSeperate
		{
			get
			{
				return m_bLayoutSeperate;
			}

			set
			{
				// Separate and overlaid layouts exclude each other in the same way as the interval
				// modes.
				if (value)
				{
					LayoutOverlaid = false;
				}

				m_bLayoutSeperate = value;
				OnPropertyChanged("LayoutSeperate");
				OnPropertyChanged("Overlaid");
			}
		}
		/// <summary>
		/// Setting true clears LayoutSeperate through its setter, which does not cascade back
		/// because it receives false.
		/// </summary>
		bool m_bLayoutOverlaid;
		public bool LayoutOverlaid
		{
			get
			{
				return m_bLayoutOverlaid;
			}

			set
			{
				if (value)
				{
					LayoutSeperate = false;
				}

				m_bLayoutOverlaid = value;
				OnPropertyChanged("LayoutOverlaid");
				OnPropertyChanged("LayoutSeperate");
			}
		}
#endregion  // Display

#region Advanced
		/// <summary>
		/// True for any non-null FirstVariableString, like EnableQuickCodes.
		/// </summary>
		[XmlIgnore]
		public bool EnableBoundariesCodes
		{
			get
			{
				if (FirstVariableString != null)
				{
					return true;
				}
				return false;
			}
			set
			{
				OnPropertyChanged("EnableBoundariesCodes");
			}
		}
		/// <summary>
		/// Keyed on the fourth variable rather than the first. The FourthVariableString setter
		/// announces it after each change.
		/// </summary>
		[XmlIgnore]
		public bool YBoundariesCodesEnabled
		{
			get
			{
				if (FourthVariableString != null)
				{
					return true;
				}
				return false;
			}
			set
			{
				OnPropertyChanged("YBoundariesCodesEnabled");
			}
		}
		/// <summary>
		/// Another FirstVariableString mirror. Its setter only re-raises the notification.
		/// </summary>
		[XmlIgnore]
		public bool EnableAdvCodes
		{
			get
			{
				if (FirstVariableString != null)
				{
					return true;
				}
				return false;
			}
			set
			{
				OnPropertyChanged("EnableAdvCodes");
			}
		}

		/// <summary>
		/// Boundaries mode for X. Its visibility property, HistAdvIntervalsBoundariesVisibility, is
		/// re-announced on each change.
		/// </summary>
		bool m_bXIntervalsBoundaries;
		public bool XIntervalsBoundaries
		{
			get
			{
				return m_bXIntervalsBoundaries;
			}

			set
			{
				if (value)
				{
					XIntervalsIntegerMode = false;
					XIntervalsUniqueValues = false;
					XIntervalsCategories = false;
					XIntervalsCodes = false;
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
		/// <summary>
		/// Boundaries mode for Y. It takes part in the Y six-way exclusion.
		/// </summary>
		bool m_bYIntervalsBoundaries;
		public bool YIntervalsBoundaries
		{
			get
			{
				return m_bYIntervalsBoundaries;
			}

			set
			{
				if (value)
				{
					YIntervalsIntegerMode = false;
					YIntervalsUniqueValues = false;
					YIntervalsCategories = false;
					YIntervalsCodes = false;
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
		/// <summary>
		/// Subsets mode for X. ThirdVariableDisplay switches to the multiple-subsets label while
		/// this is on, so that display is re-announced here.
		/// </summary>
		bool m_bXIntervalsSubsets;
		public bool XIntervalsSubsets
		{
			get
			{
				return m_bXIntervalsSubsets;
			}

			set
			{
				if (value)
				{
					XIntervalsIntegerMode = false;
					XIntervalsUniqueValues = false;
					XIntervalsBoundaries = false;
					XIntervalsCategories = false;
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
				// Makes the variable field switch between the real third variable and the
				// multiple-subsets label as soon as the mode changes.
				OnPropertyChanged("ThirdVariableDisplay");
			}
		}
		/// <summary>
		/// Subsets mode for Y. It drives FourthVariableDisplay in the same way that
		/// XIntervalsSubsets drives the third display.
		/// </summary>
		bool m_bYIntervalsSubsets;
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
					YIntervalsIntegerMode = false;
					YIntervalsUniqueValues = false;
					YIntervalsBoundaries = false;
					YIntervalsCategories = false;
					YIntervalsCodes = false;
				}

				m_bYIntervalsSubsets = value;
				OnPropertyChanged("YIntervalsIntegerMode");
				OnPropertyChanged("YIntervalsUniqueValues");
				OnPropertyChanged("YIntervalsBoundaries");
				OnPropertyChanged("YIntervalsCategories");
				OnPropertyChanged("YIntervalsCodes");
				OnPropertyChanged("XIntervalsSubsets");
				OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
				OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
				OnPropertyChanged("YistAdvIntervalsCodesVisibility");
				OnPropertyChanged("FourthVariableDisplay");
			}
		}
		/// <summary>
		/// Persisted X automatic-interval flag that defaults to true. It has no partner flag and no
		/// cascade.
		/// </summary>
		bool m_bHistIntervalAuto = true;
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
		/// <summary>
		/// Y counterpart of HistIntervalAuto, which also defaults to true.
		/// </summary>
		bool m_bYHistIntervalAuto = true;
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

		bool m_bHistAdvIntervalsCategories;
		TextDisplay m_AdvBoundaryDisplay = new TextDisplay();
		[XmlIgnore]
		public TextDisplay AdvBoundaryDisplay
		{
			get
			{
				// Returns the freshly rebuilt previous-boundary summary, not m_AdvBoundaryDisplay.
				return AdvPreviousBoundaryDisplay;
			}

			set
			{
				m_AdvBoundaryDisplay = value;
				OnPropertyChanged("AdvBoundaryDisplay");
			}
		}
		/// <summary>
		/// Cache slot that the getter replaces on every read, so each read hands bindings a new
		/// TextDisplay instance.
		/// </summary>
		TextDisplay m_AdvPreviousBoundaryDisplay = new TextDisplay();
		[XmlIgnore]
		public TextDisplay AdvPreviousBoundaryDisplay
		{
			get
			{
				// The summary is rebuilt on every read. Example: min 0, interval 1, max 10 shows
				// "0 / 1 / 10". In text mode it shows BoundaryText, which is quoted while a macro
				// is being recorded.
				if (SpecifyBoundaryRange)
				{
					// String.Format uses the current culture for the doubles, so 0.5 may show as
					// 0,5 under a culture that uses a decimal comma.
					var inputCondition = String.Format("{0} / {1} / {2}", BoundaryMin, BoundaryInterval, BoundaryMax);
					// All three TextDisplay arguments receive the same text, so every form of the
					// summary reads alike.
					m_AdvPreviousBoundaryDisplay = new TextDisplay(inputCondition, inputCondition, inputCondition);
				}
				else
				{
					var inputCondition = BoundaryText;
					m_AdvPreviousBoundaryDisplay = new TextDisplay(inputCondition, inputCondition, inputCondition);
				}
				return m_AdvPreviousBoundaryDisplay;
			}

			set
			{
				m_AdvPreviousBoundaryDisplay = value;
				OnPropertyChanged("AdvPreviousBoundaryDisplay");
				OnPropertyChanged("AdvBoundaryDisplay");
			}
		}
		TextDisplay m_YAdvBoundaryDisplay = new TextDisplay();
		/// <summary>
		/// Text display for the boundary summary at the advance options menu Y.
		/// </summary>
		[XmlIgnore]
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
		/// <summary>
		/// Y summary slot, rebuilt on each read from the Y range or YBoundaryText.
		/// </summary>
		TextDisplay m_YAdvPreviousBoundaryDisplay = new TextDisplay();
		[XmlIgnore]
		public TextDisplay YAdvPreviousBoundaryDisplay
		{
			get
			{
				if (YSpecifyBoundaryRange)
				{
					// Example: YBoundaryMin 10, YBoundaryInterval 5 and YBoundaryMax 50 show "10 /
					// 5 / 50".
					var inputCondition = String.Format("{0} / {1} / {2}", YBoundaryMin, YBoundaryInterval, YBoundaryMax);
					m_YAdvPreviousBoundaryDisplay = new TextDisplay(inputCondition, inputCondition, inputCondition);
				}
				else
				{
					var inputCondition = YBoundaryText;
					m_YAdvPreviousBoundaryDisplay = new TextDisplay(inputCondition, inputCondition, inputCondition);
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
		/// <summary>
		/// Hidden keeps the control's layout space reserved while invisible, unlike Collapsed, so
		/// the options panel does not shift when modes change.
		/// </summary>
		[XmlIgnore]
		public Visibility HistAdvIntervalsBoundariesVisibility
		{
			get
			{
				if (XIntervalsBoundaries)
				{
					return Visibility.Visible;
				}
				return Visibility.Hidden;
			}
			set
			{
				OnPropertyChanged("HistAdvIntervalsBoundariesVisibility");
			}
		}
		[XmlIgnore]
		public Visibility HistAdvIntervalsCodesVisibility
		{
			get
			{
				if (XIntervalsCodes)
				{
					return Visibility.Visible;
				}
				return Visibility.Hidden;
			}
			set
			{
				OnPropertyChanged("HistAdvIntervalsCodesVisibility");
			}
		}
		[XmlIgnore]
		public Visibility HistAdvIntervalsSubsetVisibility
		{
			get
			{
				if (XIntervalsSubsets)
				{
					return Visibility.Visible;
				}
				return Visibility.Hidden;
			}
			set
			{
				OnPropertyChanged("HistAdvIntervalsSubsetVisibility");
			}
		}

		/// <summary>
		/// Y visibility properties follow the Y interval flags in the same Visible or Hidden way.
		/// </summary>
		[XmlIgnore]
		public Visibility YHistAdvIntervalsBoundariesVisibility
		{
			get
			{
				if (YIntervalsBoundaries)
				{
					return Visibility.Visible;
				}
				return Visibility.Hidden;
			}
			set
			{
				OnPropertyChanged("YHistAdvIntervalsBoundariesVisibility");
			}
		}
		[XmlIgnore]
		public Visibility YHistAdvIntervalsCodesVisibility
		{
			get
			{
				if (YIntervalsCodes)
				{
					return Visibility.Visible;
				}
				return Visibility.Hidden;
			}
			set
			{
				OnPropertyChanged("YHistAdvIntervalsCodesVisibility");
			}
		}
		[XmlIgnore]
		public Visibility YHistAdvIntervalsSubsetVisibility
		{
			get
			{
				if (YIntervalsSubsets)
				{
					return Visibility.Visible;
				}
				return Visibility.Hidden;
			}
			set
			{
				OnPropertyChanged("YHistAdvIntervalsSubsetVisibility");
			}
		}
#endregion  // Advanced

#region MultipleSubsets
		/// <summary>
		/// WireCommands binds this command to MultipleSubsetSelection for the X subset dialog.
		/// </summary>
		[XmlIgnore]
		public RelayCommand SelectMultipleSubsetCommand
		{
			get;
			private set;
		}

		public void MultipleSubsetSelection(object val)
		{
			if (CommandsInterface != null)
			{
				// The dialog edits the condition that the model reaches through this object, for
				// example XMultipleSubsets.
				CommandsInterface._Parameters__MultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
			}
		}
		[XmlIgnore]
		public RelayCommand YSelectMultipleSubsetCommand
		{
			get;
			private set;
		}

		public void YMultipleSubsetSelection(object val)
		{
			if (CommandsInterface != null)
			{
				CommandsInterface._Parameters__YMultipleSubsetSelectionDialog(val, new ViewModelEventArgs(ParametersObject));
			}
		}

		/// <summary>
		/// Backing field for the X subset condition. It may stay null while a macro is recorded.
		/// </summary>
		MultipleSubsetCondition m_XMultipleSubsetCondition;
		public MultipleSubsetCondition XMultipleSubsets
		{
			get
			{
				// Outside macro recording, a missing condition is created on demand. During
				// recording, null is kept so the element can be omitted. ParametersObject is
				// reattached on each read, so a deserialized condition gets the current owner.
				if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_XMultipleSubsetCondition == null)
				{
					// Lazy creation means a normal save or any ordinary read always yields a
					// condition object, never null.
					m_XMultipleSubsetCondition = new MultipleSubsetCondition();
				}
				if (m_XMultipleSubsetCondition != null)
				{
					// Reassigned on every read, so the condition follows whichever owner
					// WireCommands last set.
					m_XMultipleSubsetCondition.ParametersObject = ParametersObject;
				}
				return m_XMultipleSubsetCondition;
			}
			set
			{
				m_XMultipleSubsetCondition = value;
			}
		}
		/// <summary>
		/// XmlSerializer calls ShouldSerialize plus the property name to decide whether to write
		/// the element. Example: during recording with XIntervalsSubsets false, this returns false
		/// and the element is left out.
		/// </summary>
		public bool ShouldSerializeXMultipleSubsets()
		{
			// Normal XML always includes the condition. A recorded macro includes it only while
			// subsets mode is on and the condition has non-empty text.
			return (XIntervalsSubsets == true && XMultipleSubsets != null && XMultipleSubsets.TextFileString != "") || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}
		/// <summary>
		/// Backing field for the Y subset condition, with the same lazy creation and owner
		/// reattachment as the X field.
		/// </summary>
		MultipleSubsetCondition m_YMultipleSubsetCondition;
		public MultipleSubsetCondition YMultipleSubsets
		{
			get
			{
				if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_YMultipleSubsetCondition == null)
				{
					m_YMultipleSubsetCondition = new MultipleSubsetCondition();
				}
				if (m_YMultipleSubsetCondition != null)
				{
					m_YMultipleSubsetCondition.ParametersObject = ParametersObject;
				}
				return m_YMultipleSubsetCondition;
			}
			set
			{
				m_YMultipleSubsetCondition = value;
			}
		}
		/// <summary>
		/// Same rule as the X method, using YIntervalsSubsets and the Y condition.
		/// </summary>
		public bool ShouldSerializeYMultipleSubsets()
		{
			return (YIntervalsSubsets == true && YMultipleSubsets != null && YMultipleSubsets.TextFileString != "") || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}
#endregion  // MultipleSubsets

#region Ternary simulator
		/// <summary>
		/// The setter ignores the assigned value and only re-raises the notification.
		/// </summary>
		[XmlIgnore]
		public Visibility ZCoordinateItemVisibility
		{
			get
			{
				// This plot has no Z or V coordinate, so these items stay collapsed whatever is
				// set.
				return Visibility.Collapsed;
			}
			set
			{
				OnPropertyChanged("ZCoordinateItemVisibility");
			}
		}
		/// <summary>
		/// The V coordinate item is collapsed like the Z item, whatever the assigned value.
		/// </summary>
		[XmlIgnore]
		public Visibility VCoordinateItemVisibility
		{
			get
			{
				return Visibility.Collapsed;
			}
			set
			{
				OnPropertyChanged("VCoordinateItemVisibility");
			}
		}
#endregion  // Ternary simulator

#region ShouldSerialize
		/// <summary>
		/// The base class's categorized-histogram properties are never written for this step; it
		/// serializes its own X and Y settings instead.
		/// </summary>
		public override bool ShouldSerializeHistXCatOn()
		{
			return false;
		}

		/// <summary>
		/// The Y categorization switch is carried by this class's own YCategoriesOn instead.
		/// </summary>
		public override bool ShouldSerializeHistYCatOn()
		{
			return false;
		}

		/// <summary>
		/// Category counts are written through XCategories and YCategories instead.
		/// </summary>
		public override bool ShouldSerializeHistNumXCatCategories()
		{
			return false;
		}
		public override bool ShouldSerializeHistNumYCatCategories()
		{
			return false;
		}

		/// <summary>
		/// The X interval modes are written through the six XIntervals flags of this class instead.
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
		/// <summary>
		/// Sorting is carried by XUnsorted, XAsc and XDesc instead.
		/// </summary>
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
		/// X boundaries are written through SpecifyBoundaryRange, BoundaryMin, BoundaryText and the
		/// related members instead.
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
		/// <summary>
		/// Y interval and sorting settings go out through the Y-prefixed members of this class.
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
		/// Layout is carried by LayoutSeperate and LayoutOverlaid, which are public and not marked
		/// XmlIgnore.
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
		/// Subset conditions are written through XMultipleSubsets and YMultipleSubsets with their
		/// own ShouldSerialize rules.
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
		/// Parsed subset conditions are also suppressed, so only this class's conditions reach the
		/// XML.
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
		/// The inherited category variable properties are not written for this step.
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
		/// The boundary mode pair is written through SpecifyBoundaryRange and EnterUpperBoundary
		/// and their Y twins.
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
		/// Boundary values are written through BoundaryMin, BoundaryInterval, BoundaryMax,
		/// BoundaryText and their Y twins.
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
		/// The boundary definitions are written through BoundariesDefintion and
		/// YBoundariesDefintion.
		/// </summary>
		public override bool ShouldSerializeXCatBoundariesDefintion()
		{
			return false;
		}

		public override bool ShouldSerializeYCatBoundariesDefintion()
		{
			return false;
		}
#endregion  // ShouldSerialize

#region VariableProperties
		/// <summary>
		/// Only the setter is changed. Reads go straight to the base property.
		/// </summary>
		public override string FourthVariableString
		{
			get
			{
				return base.FourthVariableString;
			}
			set
			{
				// Any non-empty fourth variable switches Y categorization on. A null or empty
				// value switches it off.
				if (value != null && value != "")
				{
					// Example: assigning a variable name sets YCategoriesOn to true, while
					// assigning null or an empty string sets it to false, which also re-announces
					// YCategoriesEnabled.
					YCategoriesOn = true;
				}
				else
				{
					YCategoriesOn = false;
				}
				// Writes the inherited field directly rather than through the base setter.
				m_string_FourthVariable = value;
				// The cached display objects and the fourth variable code are dropped so they are
				// rebuilt for the new variable.
				m_CountVariable = null;
				// With the cache cleared, the next read of FourthVariableDisplay looks the display
				// up again for the new name once InputDescriptor is available.
				m_list_CountVariable = null;
				FourthVariableCode = null;
				// Announced so bound controls read the rebuilt display and the flags keyed on the
				// fourth variable.
				OnPropertyChanged("FourthVariableDisplay");
				OnPropertyChanged("BoundariesCodesEnabled");
				OnPropertyChanged("YBoundariesCodesEnabled");
				OnPropertyChanged("DependentVariableIndexGraphDisplay");
				// Runs last, after the field, caches and code are already updated.
				UnifyVariableDisplay();
			}
		}
		/// <summary>
		/// Marked XmlIgnore. The display is computed from the variable string and the subset mode.
		/// </summary>
		[XmlIgnore]
		public override TextDisplay ThirdVariableDisplay
		{
			get
			{
				// In subsets mode the dialog shows a fixed "multiple subsets" label. A recorded
				// macro still gets the real variable display.
				if (XIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					// A new label display is built and stored on each read. The cached
					// m_ContinuousPredictor is left untouched, so switching subsets off brings
					// back the earlier display.
					return m_ThirdVariableDisplayWithMultipleSubset = new TextDisplay(Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS);
				}
				else
				{
					// The display is cached after the first lookup and stays null until
					// InputDescriptor is available.
					if (m_ContinuousPredictor == null && InputDescriptor != null)
					{
						// The lookup runs only once per cache reset. If InputDescriptor is still
						// null, the getter returns null and tries again on the next read.
						m_ContinuousPredictor = InputDescriptor.TextDisplayForVariables(ThirdVariableString);
					}
				}
				return m_ContinuousPredictor;
			}
		}
		/// <summary>
		/// Marked XmlIgnore. The fourth display follows YIntervalsSubsets and the m_CountVariable
		/// cache in the same way.
		/// </summary>
		[XmlIgnore]
		public override TextDisplay FourthVariableDisplay
		{
			get
			{
				if (YIntervalsSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					// Built fresh on each read while Y subsets mode is on and no macro is being
					// recorded.
					return m_FourthVariableDisplayWithMultipleSubset = new TextDisplay(Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS, Resource.ID_GRAPHS_MULT_SUBSETS);
				}
				else
				{
					if (m_CountVariable == null && InputDescriptor != null)
					{
						// m_CountVariable is cleared by the FourthVariableString setter, which
						// forces this lookup again after a variable change.
						m_CountVariable = InputDescriptor.TextDisplayForVariables(FourthVariableString);
					}
				}
				return m_CountVariable;
			}
		}
#endregion // VariableProperties

#region Constructor
		/// <summary>
		/// No setup is done here. All defaults come from field initializers, and every command
		/// stays null until WireCommands is called.
		/// </summary>
		public CategorizedScatterPlots2DSpec()
		{
		}
#endregion  // Constructor
		

		/// <summary>
		/// ParametersObject must be set here before any command runs, because CommandsInterface
		/// resolves the graph model from it.
		/// </summary>
		public override void WireCommands(Object pMainParametersObject)
		{
			// The base wiring runs first, then this object's owner and commands are set.
			base.WireCommands(pMainParametersObject);
			// The handlers read ParametersObject at call time, through CommandsInterface and the
			// event args.
			ParametersObject = pMainParametersObject;
			// Each call creates new command objects and replaces earlier ones. These
			// auto-properties raise no change notification when assigned.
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
		/// Resolved again on every access and never cached, so a change of ParametersObject or of
		/// its ModelInterface applies to the next command.
		/// </summary>
		private ICategorizedScatterPlots2DModel CommandsInterface
		{
			get
			{
				// Returns null when ParametersObject is not a graphs main view model, or when its
				// model does not implement ICategorizedScatterPlots2DModel. Callers treat null as
				// "do nothing".
				if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
				{
					// The is test above guarantees this as cast is non-null.
					GraphsViewModelMainBase model = ParametersObject as GraphsViewModelMainBase;
					if (model.ModelInterface != null)
					{
						// The as cast yields null when the model does not implement the
						// scatter-plot interface, and the handlers then do nothing.
						return model.ModelInterface as ICategorizedScatterPlots2DModel;
					}
				}
				// Reached when ParametersObject is null, is not a GraphsViewModelMainBase, or has
				// no ModelInterface.
				return null;
			}
		}
	}
}
