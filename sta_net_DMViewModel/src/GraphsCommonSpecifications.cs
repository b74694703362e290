/*
 * Holds the graph settings shared by graph node specifications: X and Y category splitting,
 * boundary entry, titles and footnotes, case labels, axis scaling, sampling, fit expressions and
 * appearance styles. Each setter stores a backing field and raises property-change notices, often
 * for several dependent names, so bound WPF controls re-read computed Enabled, Visibility and
 * Index properties. Groups of boolean options behave like radio groups: setting one true clears
 * the others through their own setters, and the chain stops because the cleared setters receive
 * false. Variable selections are kept as a raw string or as a parsed name array and turned into
 * display text lazily through the input descriptor. The xmlrecordMacro flag switches several
 * getters to quoted macro output, and the ShouldSerialize methods steer XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include;
using System.Globalization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Collections;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{	
		/// <summary>
		/// Class containing the inputs that are common to graphs
		/// </summary>
		public class GraphsCommonSpecifications : AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications
        {
            #region VARIABLES

			#region PRIVATE 

			protected TextDisplay m_FirstVariableDisplayWithMultipleSubset;
            protected TextDisplay m_SecondVariableDisplayWithMultipleSubset;
            protected TextDisplay m_ThirdVariableDisplayWithMultipleSubset;
            protected TextDisplay m_FourthVariableDisplayWithMultipleSubset;
            protected TextDisplay m_FifthVariableDisplayWithMultipleSubset;
            /// <summary>
            /// Category switches. HistYCatOn combines its flag with the X flag, so a stored Y value
            /// survives while X is off and reads true again once X is switched back on.
            /// </summary>
            private bool m_bHistXCatOn;
            private bool m_bHistYCatOn;
            /// <summary>
            /// Requested number of categories per axis. Both start at 10 and are stored without any
            /// range check, so zero or negative counts pass through unchanged to whatever reads
            /// them.
            /// </summary>
            private int m_iHistNumXCatCategories=10;
            private int m_iHistNumYCatCategories=10;
            /// <summary>
            /// Starting state for X: integer mode is the chosen categorisation mode and unsorted is
            /// the chosen order. The six mode flags form one exclusive group and the three order
            /// flags form another, so exactly one flag in each group starts true.
            /// </summary>
            private bool m_bHistXCatIntMode=true;
            private bool m_bHistXCatAuto=true;
            private bool m_bHistXCatUnique;
            private bool m_bHistXCatUnsorted=true;
            private bool m_bHistXCatAsc;
            private bool m_bHistXCatDesc;
            private bool m_bHistXCatBoundaries;
            private bool m_bHistXCatCategories;
            private bool m_bHistXCatCodes;
            private bool m_bHistXCatSubsets;
            /// <summary>
            /// Y starts in the same state as X (integer mode, unsorted), but its flags are
            /// separate, so the two axes can later use different modes and orders.
            /// </summary>
            private bool m_bHistYCatIntMode=true;
            private bool m_bHistYCatAuto=true;
            private bool m_bHistYCatUnique;
            private bool m_bHistYCatUnsorted=true;
            private bool m_bHistYCatAsc;
            private bool m_bHistYCatDesc;
            private bool m_bHistYCatBoundaries;
            private bool m_bHistYCatCategories;
            private bool m_bHistYCatCodes;
            private bool m_bHistYCatSubsets;
            /// <summary>
            /// Layout and overlaid are an exclusive pair; layout starts selected.
            /// </summary>
            private bool m_bHistLayout=true;
            private bool m_bHistOverlaid;
            /// <summary>
            /// The title getters below build their text from a resource prefix and variable names
            /// on every read, so these fields only keep the last value assigned through the
            /// setters.
            /// </summary>
            private string m_sXCategoryBoundaryDialogTitle="";
            private string m_sYCategoryBoundaryDialogTitle = "";
            private MultipleSubsetCondition m_XCatMultipleSubsetsCondition;
            private MultipleSubsetCondition m_YCatMultipleSubsetsCondition;
            private string m_sDialogTitle1 = "";
            private string m_sDialogTitle2 = "";
            private string m_sDialogTitle3 = "";
            /// <summary>
            /// Each category variable has three related forms: the raw string set through
            /// XCategoryVariable, the parsed name array, and a cached display built from that
            /// array. Changing the string or the array clears the cache so it is rebuilt on the
            /// next read.
            /// </summary>
            private string m_XCategoryVariableMacroString;
            private string[] m_XCategoryVariableList;
            private TextDisplay m_XCategoryVariableDisplay=new TextDisplay();
            /// <summary>
            /// Replaced on each read while subset mode is on, holding the multiple-subsets
            /// placeholder instead of variable names.
            /// </summary>
            private TextDisplay m_XCategoryVariableDisplayWithMultipleSubset = new TextDisplay();
            private string m_YCategoryVariableMacroString;
            private string[] m_YCategoryVariableList;
            private TextDisplay m_YCategoryVariableDisplayWithMultipleSubset = new TextDisplay();
            private TextDisplay m_YCategoryVariableDisplay=new TextDisplay();
            private bool m_bHistDisplayTextLabels=true;
            private bool m_bHistDisplayCaseLabels;
            private bool m_bHistDisplayFootnote;
            private bool m_bHistDisplayDefaultTitle=true;
            private string m_sDisplayTitleText;
            private string m_sDisplayFootnoteText;
            /// <summary>
            /// The title starts at the internal-left position, which TitleLocationIndex reports as
            /// 1.
            /// </summary>
            private global::STATISTICA.PositionOfTitle m_iPositionOfTitleGraph=global::STATISTICA.PositionOfTitle.PositionInternalLeft;
            private bool m_bCaseLabelsVariableEnabled;
            /// <summary>
            /// Case labels start as category text, which CaseLabelTypeIndex reports as 2, so
            /// CaseLabelsVariableEnabled starts false.
            /// </summary>
            private global::STATISTICA.CaseLabelType m_iCaseLabelTypeGraph=global::STATISTICA.CaseLabelType.CategoryText;
            private TextDisplay m_CaseLabelVariableDisplay=new TextDisplay();
            private global::STATISTICA.ScaleAxis m_iScaleAxisGraph;
            private global::STATISTICA.ScaleType m_iAxisTypesX;
            private global::STATISTICA.ScaleType m_iAxisTypesY;
            private int m_iScalingAxisTypeIndex;
            private string[] m_list_sCaseLabelsVariable;
            private string m_sCaseLabelVariable1;
            /// <summary>
            /// Sampling defaults are 1 case or 100 percent, with the case-count option selected.
            /// HistAppxNumCases and HistAppxPercentCases keep the two option flags exclusive.
            /// </summary>
            private int m_iHistAppNumCases=1;
            private int m_iHistAppPercentCases=100;
            private bool m_bHistAppxNumCases=true;
            private bool m_bHistAppxPercentCases;
            private bool m_bHistSamplingEnable;
            /// <summary>
            /// Plot defaults are Cartesian coordinates (index 0), vertical orientation (index 0)
            /// and a linear fit expression (index 1).
            /// </summary>
            private global::STATISTICA.PlotCoordinate m_iCoordinateSystem = global::STATISTICA.PlotCoordinate.PlotCartesian;
            private global::STATISTICA.PlotOrientation m_iXYAxisPosition = global::STATISTICA.PlotOrientation.PlotVertical;
            private global::STATISTICA.FitExpressionOption m_iDisplayFitExpressionInTitle=global::STATISTICA.FitExpressionOption.OptionLinearFit;
            private global::STATISTICA.PolynomialOrderType m_iPolynomialOrder;
            private global::STATISTICA.LogOption m_iLogBase;
            private bool m_bDisplayProgressBar = true;
            /// <summary>
            /// X boundaries are entered either as a min/interval/max range or as typed upper
            /// boundaries. Upper-boundary entry starts selected and the interval starts at 1, so a
            /// newly enabled range reads as "0 / 1 / 0".
            /// </summary>
            private bool m_bXCatSpecifyBoundaryRange;
            private bool m_bXCatEnterUpperBoundary = true;
            private double m_dXCatBoundaryMin;
            private double m_dXCatBoundaryMax;
            private double m_dXCatBoundaryInterval = 1;
            private string m_sXCatBoundaryText;
            /// <summary>
            /// Parsed form of the typed X boundaries. The XCatBoundaryText setter fills it, and the
            /// getter rebuilds the text from it.
            /// </summary>
            private List<double> m_XCatBoundaryTextFloats = new List<double>();
            private global::STATISTICA.TypeBoundaryDef m_XCatBoundariesDefintion;
            private bool m_bYCatSpecifyBoundaryRange;
            private bool m_bYCatEnterUpperBoundary = true;
            private double m_dYCatBoundaryMin;
            private double m_dYCatBoundaryMax;
            private double m_dYCatBoundaryInterval = 1;
            private string m_sYCatBoundaryText;
            private List<double> m_YCatBoundaryTextFloats = new List<double>();
            private string m_sYCatBoundaryRange;
            private global::STATISTICA.TypeBoundaryDef m_YCatBoundariesDefintion;
            private TextDisplay m_ExecutePreviousDependentCodeDisplay=new TextDisplay();
            private TextDisplay m_UIPreviousDependentCodeDisplay = new TextDisplay();
            private TextDisplay m_YCatExecutePreviousDependentCodeDisplay = new TextDisplay();
            private TextDisplay m_XCatExecutePreviousDependentCodeDisplay = new TextDisplay();
            private TextDisplay m_XCatBoundaryDisplay=new TextDisplay();
            private TextDisplay m_XCatPreviousBoundaryDisplay=new TextDisplay();
            private TextDisplay m_YCatBoundaryDisplay=new TextDisplay();
            private TextDisplay m_YCatPreviousBoundaryDisplay=new TextDisplay();
            /// <summary>
            /// Holds the list from the latest RBVLExpList read; each read replaces it.
            /// </summary>
            private List<RBBListView> m_lGraphImageList;
            /// <summary>
            /// Style defaults are the normal appearance resource and a literal document style name.
            /// Setting either style to "0" restores its default.
            /// </summary>
            private string m_sUseGraphStyle= AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_APPEARANCE_NORMAL;
            private string m_sUseDocumentStyle="Normal Document Size";

			#endregion

			#region PROTECTED

			/// <summary>
			/// Returns the base model interface only when it implements IGraphModel, and null
			/// otherwise. It is checked on every access, so every command handler below does
			/// nothing for models without graph support and follows a model replaced on the base
			/// object at once.
			/// </summary>
			private IGraphModel GraphModelInterface
			{
				get
				{
					if (base.ModelInterface != null && (base.ModelInterface is IGraphModel))
					{
						return base.ModelInterface as IGraphModel;
					}

					return null;
				}
			}


			#endregion


			#endregion

			#region METHODS

			/// <summary>
			/// Creates the ten RelayCommands behind the X and Y category buttons and points each at
			/// its handler. Until this runs the command properties are null, so it must be called
			/// before the view invokes them. Calling it again replaces the command objects without
			/// a change notice, so controls that are already bound keep the earlier instances.
			/// </summary>
			public virtual void WireGraphsCommands(object pMainParametersObject)
			{
				SelectXCatVariableCommand = new RelayCommand(new Action<object>(XCatVariableSelection));
				SelectXCatFirstVariableCodeCommand = new RelayCommand(new Action<object>(XCatFirstVariabletCodesSelection));
				SelectYCatVariableCommand = new RelayCommand(new Action<object>(YCatVariableSelection));
				SelectYCatFirstVariableCodeCommand = new RelayCommand(new Action<object>(YCatFirstVariabletCodesSelection));
				SelectXCatMultipleSubsetCommand = new RelayCommand(new Action<object>(XCatMultipleSubsetSelection));
				SelectYCatMultipleSubsetCommand = new RelayCommand(new Action<object>(YCatMultipleSubsetSelection));
				XCatBoundaryCommand = new RelayCommand(new Action<object>(XCatBoundarySelection));
				XCatBoundaryOKCommand = new RelayCommand(new Action<object>(XCatBoundaryOK));
				YCatBoundaryCommand = new RelayCommand(new Action<object>(YCatBoundarySelection));
				YCatBoundaryOKCommand = new RelayCommand(new Action<object>(YCatBoundaryOK));
			}

            //Xcategory
            [XmlIgnoreAttribute()]
            public RelayCommand SelectXCatVariableCommand { get; private set; }
            /// <summary>
            /// Passes the command parameter and an event-args object wrapping this specification to
            /// the model's X category variable selection handler. It is virtual so derived
            /// specifications can route the selection elsewhere.
            /// </summary>
            public virtual void XCatVariableSelection(object val)
            {
				if (GraphModelInterface != null)
				{
					GraphModelInterface._Parameters_XCatVariableSelection(val, new ViewModelEventArgs(this));
				}
            }

            //Display a dialog box to the specify the boundaries(X Category)
            [XmlIgnoreAttribute()]
            public RelayCommand XCatBoundaryCommand { get; private set; }
            /// <summary>
            /// Asks the graph model for the X category boundary dialog, passing this specification
            /// in the event args so the model can read and write its boundary properties.
            /// </summary>
            public void XCatBoundarySelection(object val)
            {
				if (GraphModelInterface != null)
				{
					GraphModelInterface._Parameters_GetXCatBoundaryDialog(val, new ViewModelEventArgs(this));
				}
            }

            //Second variable code selection(XcategoryBoundary Condition)
            [XmlIgnore]
            public RelayCommand XCatBoundaryOKCommand { get; private set; }
            /// <summary>
            /// After the model handles the confirmation, the summary notice is raised even without
            /// a graph model. The bound summary then re-reads XCatPreviousBoundaryDisplay, which
            /// rebuilds its text from the current range or boundary list.
            /// </summary>
            public void XCatBoundaryOK(object val)
            {
				if (GraphModelInterface != null)
				{
					GraphModelInterface._Parameters_XCatBoundaryOK(val, new ViewModelEventArgs(this));
				}
                OnPropertyChanged("XCatPreviousBoundaryDisplay");
            }

            //Variable code selection command(First Xcategory variable selection)
            [XmlIgnoreAttribute()]
            public RelayCommand SelectXCatFirstVariableCodeCommand { get; private set; }
            /// <summary>
            /// Forwards the code selection for the first X category variable to the model; a model
            /// without IGraphModel ignores it.
            /// </summary>
            public void XCatFirstVariabletCodesSelection(object val)
            {
				if (GraphModelInterface != null)
				{
					GraphModelInterface._Parameters__XCatSelectFirstVariableCode(val, new ViewModelEventArgs(this));
				}
            }

            //Multiple subset selection command(Xcategory)
            [XmlIgnoreAttribute()]
            public RelayCommand SelectXCatMultipleSubsetCommand { get; private set; }
            /// <summary>
            /// Forwards to the model's X category multiple-subset dialog handler. The resulting
            /// conditions are kept in XCatMultipleSubsets.
            /// </summary>
            public void XCatMultipleSubsetSelection(object val)
            {
				if (GraphModelInterface != null)
				{
					GraphModelInterface._Parameters__XCatMultipleSubsetSelectionDialog(val, new ViewModelEventArgs(this));
				}
            }

            //Y Category
            [XmlIgnoreAttribute()]
            public RelayCommand SelectYCatVariableCommand { get; private set; }
            /// <summary>
            /// Y counterpart of XCatVariableSelection, also virtual so derived specifications can
            /// replace it.
            /// </summary>
            public virtual void YCatVariableSelection(object val)
            {
				if (GraphModelInterface != null)
				{
					GraphModelInterface._Parameters_YCatVariableSelection(val, new ViewModelEventArgs(this));
				}
            }

            //Variable code selection command(First Ycategory variable selection)
            [XmlIgnoreAttribute()]
            public RelayCommand SelectYCatFirstVariableCodeCommand { get; private set; }
            public void YCatFirstVariabletCodesSelection(object val)
            {
				if (GraphModelInterface != null)
				{
					GraphModelInterface._Parameters__YCatSelectFirstVariableCode(val, new ViewModelEventArgs(this));
				}
            }

            //Multiple subset selection command(Ycategory)
            [XmlIgnoreAttribute()]
            public RelayCommand SelectYCatMultipleSubsetCommand { get; private set; }
            /// <summary>
            /// Forwards to the model's Y category multiple-subset dialog handler, whose conditions
            /// are kept in YCatMultipleSubsets.
            /// </summary>
            public void YCatMultipleSubsetSelection(object val)
            {
				if (GraphModelInterface != null)
				{
					GraphModelInterface._Parameters__YCatMultipleSubsetSelectionDialog(val, new ViewModelEventArgs(this));
				}
            }

            //Display a dialog box to the specify the boundaries(Y Category)
            [XmlIgnoreAttribute()]
            public RelayCommand YCatBoundaryCommand { get; private set; }
            public void YCatBoundarySelection(object val)
            {

				if (GraphModelInterface != null)
				{
					GraphModelInterface._Parameters_GetYCatBoundaryDialog(val, new ViewModelEventArgs(this));
				}
            }

            //Second variable code selection(YcategoryBoundary Condition)
            [XmlIgnore]
            public RelayCommand YCatBoundaryOKCommand { get; private set; }
            /// <summary>
            /// Same order as XCatBoundaryOK: the model acts first, then the Y summary is refreshed
            /// unconditionally.
            /// </summary>
            public void YCatBoundaryOK(object val)
            {
				if (GraphModelInterface != null)
				{
					GraphModelInterface._Parameters_YCatBoundaryOK(val, new ViewModelEventArgs(this));
				}
                OnPropertyChanged("YCatPreviousBoundaryDisplay");
            }

            /// <summary>
            /// XmlSerializer calls a public ShouldSerialize method named after a property to decide
            /// whether to write it. All of these return true, so their settings are written even
            /// when they hold defaults. Each is virtual, so a derived specification can drop a
            /// setting from its XML by returning false.
            /// </summary>
            public virtual bool ShouldSerializeHistXCatOn()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistYCatOn()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistNumXCatCategories()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistNumYCatCategories()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistXCatIntMode()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistXCatAuto()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistXCatUnique()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistXCatUnsorted()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistXCatAsc()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistXCatDesc()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistXCatBoundaries()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistXCatCategories()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistXCatCodes()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistXCatSubsets()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistYCatIntMode()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistYCatAuto()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistYCatUnique()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistYCatUnsorted()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistYCatAsc()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistYCatDesc()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistYCatBoundaries()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistYCatCategories()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistYCatCodes()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistYCatSubsets()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistLayout()
            {
                return true;
            }
            public virtual bool ShouldSerializeHistOverlaid()
            {
                return true;
            }
            public virtual bool ShouldSerializeXCatMulSubsetsConditions()
            {
                return true;
            }
            public virtual bool ShouldSerializeYCatMulSubsetsConditions()
            {
                return true;
            }
            public virtual bool ShouldSerializeXCatMulSubsetsConditionsParsed()
            {
                return true;
            }
            public virtual bool ShouldSerializeYCatMulSubsetsConditionsParsed()
            {
                return true;
            }
            public virtual bool ShouldSerializeXCategoryVariable()
            {
                return true;
            }
            public virtual bool ShouldSerializeYCategoryVariable()
            {
                return true;
            }
            public virtual bool ShouldSerializeXCatSpecifyBoundaryRange()
            {
                return true;
            }
            public virtual bool ShouldSerializeYCatSpecifyBoundaryRange()
            {
                return true;
            }
            public virtual bool ShouldSerializeXCatEnterUpperBoundary()
            {
                return true;
            }
            public virtual bool ShouldSerializeYCatEnterUpperBoundary()
            {
                return true;
            }
            public virtual bool ShouldSerializeXCatBoundaryMin()
            {
                return true;
            }
            public virtual bool ShouldSerializeXCatBoundaryInterval()
            {
                return true;
            }
            public virtual bool ShouldSerializeXCatBoundaryMax()
            {
                return true;
            }
            public virtual bool ShouldSerializeXCatBoundaryText()
            {
                return true;
            }
            public virtual bool ShouldSerializeXCatBoundariesDefintion()
            {
                return true;
            }
            public virtual bool ShouldSerializeYCatBoundaryMin()
            {
                return true;
            }
            public virtual bool ShouldSerializeYCatBoundaryInterval()
            {
                return true;
            }
            public virtual bool ShouldSerializeYCatBoundaryMax()
            {
                return true;
            }
            public virtual bool ShouldSerializeYCatBoundaryText()
            {
                return true;
            }
            public virtual bool ShouldSerializeYCatBoundariesDefintion()
            {
                return true;
            }
            public virtual bool ShouldSerializeUseGraphStyle()
            {
                return true;
            }

            public virtual bool ShouldSerializeUseDocumentStyle()
            {
                return true;
            }
          
            /// <summary>
            /// Overrides the base so UsePreviousVariableSelection is never written for graph
            /// specifications unless a subclass overrides this again.
            /// </summary>
            public override bool ShouldSerializeUsePreviousVariableSelection()
            {
                return false;
            }

            /// <summary>
            /// The getter joins the boundaries resource prefix with the first X category variable
            /// on every read, so it throws while XCategoryVariableList is null or empty. The setter
            /// records the value and raises the notice, and bindings then re-read the computed
            /// text. XCategoryVariableList's setter raises this name so the title follows a new
            /// selection.
            /// </summary>
            [XmlIgnoreAttribute()]
            public string XCategoryBoundaryDialogTitle
            {
                get
                {
                    return Support.Resource.ID_GRAPHS_SPECIFY_BOUNDARIES + this.XCategoryVariableList[0];
                }
                set
                {
                    m_sXCategoryBoundaryDialogTitle = value;
                    OnPropertyChanged("XCategoryBoundaryDialogTitle");
                }
            }
            /// <summary>
            /// Built like the X title from the first Y category variable, with the same null and
            /// empty-list behaviour.
            /// </summary>
            [XmlIgnoreAttribute()]
            public string YCategoryBoundaryDialogTitle
            {
                get
                {
                    return Support.Resource.ID_GRAPHS_SPECIFY_BOUNDARIES + this.YCategoryVariableList[0];
                }
                set
                {
                    m_sYCategoryBoundaryDialogTitle = value;
                    OnPropertyChanged("YCategoryBoundaryDialogTitle");
                }
            }

            /// <summary>
            /// Uses the first name parsed from FirstVariableString. Without an input descriptor the
            /// appended value is null, and C# concatenation treats null as empty, so the title is
            /// just the resource prefix.
            /// </summary>
            [XmlIgnoreAttribute()]
            public virtual string DialogTitle1
            {
                get
                {
                    return Support.Resource.ID_GRAPHS_SPECIFY_BOUNDARIES + (this.InputDescriptor == null ? null : this.InputDescriptor.VariablesStringToArray(FirstVariableString)[0]);
                }
                set
                {
                    m_sDialogTitle1 = value;
                    OnPropertyChanged("DialogTitle1");
                }
            }

            /// <summary>
            /// Appends SecondVariableString as it stands, without parsing it into names, so a
            /// string naming several variables appears whole in the title.
            /// </summary>
            [XmlIgnoreAttribute()]
            public virtual string DialogTitle2
            {
                get
                {
                    return Support.Resource.ID_GRAPHS_SPECIFY_BOUNDARIES + SecondVariableString;
                }
                set
                {
                    m_sDialogTitle2 = value;
                    OnPropertyChanged("DialogTitle2");
                }
            }

            //This property is specified in the child nodes
            [XmlIgnoreAttribute()]
            public virtual string DialogTitle3
            {
                // Appends ThirdVariableString unparsed, like DialogTitle2.
                get
                {
                    return Support.Resource.ID_GRAPHS_SPECIFY_BOUNDARIES + ThirdVariableString;
                }
                set
                {
                    m_sDialogTitle3 = value;
                    OnPropertyChanged("DialogTitle3");
                }
            }

            //Xcategory
            public MultipleSubsetCondition XCatMultipleSubsets
            {
                // Outside macro recording, a missing condition is created on first read, so
                // ordinary callers never get null. While recording, a condition that was never
                // assigned stays null. Whenever a condition exists, each read sets its
                // ParametersObject again so it refers to this specification's current parameters
                // object.
                get
                {
                    if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    {
                        if (m_XCatMultipleSubsetsCondition == null)
                        {
                            m_XCatMultipleSubsetsCondition = new MultipleSubsetCondition();
                        }
                    }

                    if (m_XCatMultipleSubsetsCondition != null)
                    {
                        m_XCatMultipleSubsetsCondition.ParametersObject = this.ParametersObject;
                    }

                    return m_XCatMultipleSubsetsCondition;
                }
                set
                {
                    m_XCatMultipleSubsetsCondition = value;
                }
            }

            /// <summary>
            /// Outside macro recording the right side of || makes this true. While recording, the
            /// condition is written only when subset mode and the X category are both on and
            /// TextFileString is not empty. C# binds != tighter than &amp;, and &amp; does not
            /// short-circuit, so the XCatMultipleSubsets getter runs even when both flags are
            /// false.
            /// </summary>
            public bool ShouldSerializeXCatMultipleSubsets()
            {
                return HistXCatSubsets & HistXCatOn & XCatMultipleSubsets.TextFileString != "" || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
            }

            //Ycategory
            public MultipleSubsetCondition YCatMultipleSubsets
            {
                // Same lazy creation and ParametersObject refresh as XCatMultipleSubsets, applied
                // to the Y condition.
                get
                {
                    if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    {
                        if (m_YCatMultipleSubsetsCondition == null)
                        {
                            m_YCatMultipleSubsetsCondition = new MultipleSubsetCondition();
                        }
                    }

                    if (m_YCatMultipleSubsetsCondition != null)
                    {
                        m_YCatMultipleSubsetsCondition.ParametersObject = this.ParametersObject;
                    }
                    return m_YCatMultipleSubsetsCondition;
                }
                set
                {
                    m_YCatMultipleSubsetsCondition = value;
                }
            }

            /// <summary>
            /// Same rule as the X version, using the Y subset mode, the Y switch (which is itself
            /// false while X is off) and the Y condition's text.
            /// </summary>
            public bool ShouldSerializeYCatMultipleSubsets()
            {
                return HistYCatSubsets & HistYCatOn & YCatMultipleSubsets.TextFileString != "" || !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
            }

            /// <summary>
            /// Mirrors HistXCatOn for binding. The setter ignores its value and only raises the
            /// notice, which HistXCatOn's setter also raises.
            /// </summary>
            [XmlIgnoreAttribute()]
            public bool XCatEnabled
            {
                get
                {
                    if (HistXCatOn)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                set
                {
                    OnPropertyChanged("XCatEnabled");
                }
            }

            /// <summary>
            /// True only when both category switches are on; for example, Y stored on with X off
            /// gives false. The setter ignores its value and refreshes this name and HistXCatOn.
            /// </summary>
            [XmlIgnoreAttribute()]
            public bool YCatEnabled
            {
                get
                {
                    if (HistYCatOn && HistXCatOn)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                set
                {
                    OnPropertyChanged("YCatEnabled");
                    OnPropertyChanged("HistXCatOn");
                }
            }

            /// <summary>
            /// Always true here; it is virtual so a derived specification can disable the X
            /// category switch.
            /// </summary>
            [XmlIgnoreAttribute()]
            public virtual bool HistXCatOnEnabled
            {
                get
                {
                    return true;
                }
                set
                {
                    OnPropertyChanged("HistXCatOnEnabled");
                }
            }

            /// <summary>
            /// The getter combines the stored Y flag with the X flag using AND. With Y stored true
            /// and X off it reads false, and after X is switched on it reads true without Y being
            /// set again. The setter writes only the Y flag.
            /// </summary>
            public bool HistYCatOn
            {
                get { return m_bHistYCatOn && m_bHistXCatOn; }
                set
                {
                    m_bHistYCatOn = value;
                    OnPropertyChanged("HistYCatOn");
                    OnPropertyChanged("YCatEnabled");
                }
            }

            /// <summary>
            /// Also raises HistYCatOn and both Enabled names, because all three are computed from
            /// this flag. An override of this virtual setter must raise the same names or those
            /// bindings go stale.
            /// </summary>
            public virtual bool HistXCatOn
            {
                get { return m_bHistXCatOn; }
                set
                {
                    m_bHistXCatOn = value;
                    OnPropertyChanged("HistXCatOn");
                    OnPropertyChanged("HistYCatOn");
                    OnPropertyChanged("XCatEnabled");
                    OnPropertyChanged("YCatEnabled");
                }
            }

            /// <summary>
            /// Tracks HistXCatUnique directly; HistXCatUnique's setter raises this name so the
            /// binding follows it.
            /// </summary>
            [XmlIgnoreAttribute()]
            public bool EnableXCatUnique
            {
                get
                {
                    if (HistXCatUnique)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                set
                {
                    OnPropertyChanged("EnableXCatUnique");
                }
            }

            /// <summary>
            /// Tracks HistYCatUnique, which raises this name from its setter.
            /// </summary>
            [XmlIgnoreAttribute()]
            public bool EnableYCatUnique
            {
                get
                {
                    if (HistYCatUnique)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                set
                {
                    OnPropertyChanged("EnableYCatUnique");
                }
            }
            public int HistNumXCatCategories
            {
                get { return m_iHistNumXCatCategories; }
                set
                {
                    m_iHistNumXCatCategories = value;
                    OnPropertyChanged("HistNumXCatCategories");
                }
            }
            public int HistNumYCatCategories
            {
                get { return m_iHistNumYCatCategories; }
                set
                {
                    m_iHistNumYCatCategories = value;
                    OnPropertyChanged("HistNumYCatCategories");

                }
            }
            /// <summary>
            /// First of six exclusive X modes: integer mode, unique, boundaries, categories, codes
            /// and subsets. Setting true clears the other five through their setters, so their own
            /// notices and visibility changes fire. The cleared setters receive false and clear
            /// nothing further, so the chain ends after one level. Setting false clears only this
            /// flag, so all six can be false.
            /// </summary>
            public bool HistXCatIntMode
            {
                get
                {
                    return m_bHistXCatIntMode;
                }
                set
                {
                    if (value)
                    {
                        HistXCatUnique = false;
                        HistXCatBoundaries = false;
                        HistXCatCategories = false;
                        HistXCatCodes = false;
                        HistXCatSubsets = false;
                    }

                    m_bHistXCatIntMode = value;
                    OnPropertyChanged("HistXCatIntMode");
                    OnPropertyChanged("HistXCatUnique");
                    OnPropertyChanged("HistXCatBoundaries");
                    OnPropertyChanged("HistXCatCategories");
                    OnPropertyChanged("HistXCatCodes");
                    OnPropertyChanged("HistXCatSubsets");
                }
            }

            /// <summary>
            /// Independent of the mode group; setting it changes no other flag.
            /// </summary>
            public bool HistXCatAuto
            {
                get
                {
                    return m_bHistXCatAuto;
                }
                set
                {
                    m_bHistXCatAuto = value;

                    OnPropertyChanged("HistXCatAuto");
                }
            }

            /// <summary>
            /// Independent Y option; no other flag reacts to it.
            /// </summary>
            public bool HistYCatAuto
            {
                get
                {
                    return m_bHistYCatAuto;
                }
                set
                {
                    m_bHistYCatAuto = value;

                    OnPropertyChanged("HistYCatAuto");
                }

            }

			/// <summary>
			/// Example: with integer mode on, setting Unique true first calls HistXCatIntMode =
			/// false and the other four setters with false, then stores true. The notices after
			/// that repeat names the inner setters already raised, and EnableXCatUnique is
			/// refreshed because it is computed from this flag.
			/// </summary>
			public bool HistXCatUnique
			{
				get
				{
					return m_bHistXCatUnique;
				}
				set
				{
					if (value)
					{
						HistXCatIntMode = false;
						HistXCatBoundaries = false;
						HistXCatCategories = false;
						HistXCatCodes = false;
						HistXCatSubsets = false;
					}

					m_bHistXCatUnique = value;
					OnPropertyChanged("HistXCatIntMode");
					OnPropertyChanged("HistXCatUnique");
					OnPropertyChanged("HistXCatBoundaries");
					OnPropertyChanged("HistXCatCategories");
					OnPropertyChanged("HistXCatCodes");
					OnPropertyChanged("HistXCatSubsets");
					OnPropertyChanged("EnableXCatUnique");
				}
			}

			/// <summary>
			/// Also refreshes HistCatXIntervalsBoundariesVisibility. The boundary controls show
			/// when this mode is chosen and hide when another mode clears it, because that clearing
			/// also runs through this setter.
			/// </summary>
			public bool HistXCatBoundaries
			{
				get
				{
					return m_bHistXCatBoundaries;
				}
				set
				{
					if (value)
					{
						HistXCatIntMode = false;
						HistXCatUnique = false;
						HistXCatCategories = false;
						HistXCatCodes = false;
						HistXCatSubsets = false;
					}

					m_bHistXCatBoundaries = value;
					OnPropertyChanged("HistXCatIntMode");
					OnPropertyChanged("HistXCatUnique");
					OnPropertyChanged("HistXCatBoundaries");
					OnPropertyChanged("HistXCatCategories");
					OnPropertyChanged("HistXCatCodes");
					OnPropertyChanged("HistXCatSubsets");
					OnPropertyChanged("HistCatXIntervalsBoundariesVisibility");
				}
			}

			/// <summary>
			/// Takes part in the exclusive group but raises no visibility or display notice of its
			/// own.
			/// </summary>
			public bool HistXCatCategories
			{
				get
				{
					return m_bHistXCatCategories;
				}
				set
				{
					if (value)
					{
						HistXCatIntMode = false;
						HistXCatUnique = false;
						HistXCatBoundaries = false;
						HistXCatCodes = false;
						HistXCatSubsets = false;
					}

					m_bHistXCatCategories = value;
					OnPropertyChanged("HistXCatIntMode");
					OnPropertyChanged("HistXCatUnique");
					OnPropertyChanged("HistXCatBoundaries");
					OnPropertyChanged("HistXCatCategories");
					OnPropertyChanged("HistXCatCodes");
					OnPropertyChanged("HistXCatSubsets");
				}
			}

			/// <summary>
			/// Adds HistCatXIntervalsCodesVisibility to the group notices, so the code controls
			/// follow this flag whether it is set directly or cleared by another mode.
			/// </summary>
			public bool HistXCatCodes
			{
				get
				{
					return m_bHistXCatCodes;
				}
				set
				{
					if (value)
					{
						HistXCatIntMode = false;
						HistXCatUnique = false;
						HistXCatBoundaries = false;
						HistXCatCategories = false;
						HistXCatSubsets = false;
					}

					m_bHistXCatCodes = value;
					OnPropertyChanged("HistXCatIntMode");
					OnPropertyChanged("HistXCatUnique");
					OnPropertyChanged("HistXCatBoundaries");
					OnPropertyChanged("HistXCatCategories");
					OnPropertyChanged("HistXCatCodes");
					OnPropertyChanged("HistXCatSubsets");
					OnPropertyChanged("HistCatXIntervalsCodesVisibility");
				}
			}

			/// <summary>
			/// Besides the subset visibility, it refreshes XCategoryVariableDisplay, because that
			/// getter replaces the variable names with the multiple-subsets placeholder while this
			/// flag is on.
			/// </summary>
			public bool HistXCatSubsets
			{
				get
				{
					return m_bHistXCatSubsets;
				}
				set
				{
					if (value)
					{
						HistXCatIntMode = false;
						HistXCatUnique = false;
						HistXCatBoundaries = false;
						HistXCatCategories = false;
						HistXCatCodes = false;
					}

					m_bHistXCatSubsets = value;
					OnPropertyChanged("HistXCatIntMode");
					OnPropertyChanged("HistXCatUnique");
					OnPropertyChanged("HistXCatBoundaries");
					OnPropertyChanged("HistXCatCategories");
					OnPropertyChanged("HistXCatCodes");
					OnPropertyChanged("HistXCatSubsets");
					OnPropertyChanged("HistCatXIntervalsSubsetVisibility");
					OnPropertyChanged("XCategoryVariableDisplay");
				}
			}

			/// <summary>
			/// Unsorted, ascending and descending form a separate exclusive group with the same
			/// pattern. A true value clears the other two through their setters; a false value
			/// clears only this flag, so no order may end up chosen.
			/// </summary>
			public bool HistXCatUnsorted
			{
				get
				{
					return m_bHistXCatUnsorted;
				}
				set
				{
					if (value)
					{
						HistXCatAsc = false;
						HistXCatDesc = false;

					}

					m_bHistXCatUnsorted = value;
					OnPropertyChanged("HistXCatUnsorted");
					OnPropertyChanged("HistXCatAsc");
					OnPropertyChanged("HistXCatDesc");
				}
			}

			/// <summary>
			/// Clears unsorted and descending when set true, then raises all three names.
			/// </summary>
			public bool HistXCatAsc
			{
				get
				{
					return m_bHistXCatAsc;
				}
				set
				{
					if (value)
					{
						HistXCatUnsorted = false;
						HistXCatDesc = false;
					}

					m_bHistXCatAsc = value;
					OnPropertyChanged("HistXCatUnsorted");
					OnPropertyChanged("HistXCatAsc");
					OnPropertyChanged("HistXCatDesc");
				}
			}

			/// <summary>
			/// Clears unsorted and ascending when set true, then raises all three names.
			/// </summary>
			public bool HistXCatDesc
			{
				get
				{
					return m_bHistXCatDesc;
				}
				set
				{
					if (value)
					{
						HistXCatUnsorted = false;
						HistXCatAsc = false;
					}

					m_bHistXCatDesc = value;
					OnPropertyChanged("HistXCatUnsorted");
					OnPropertyChanged("HistXCatAsc");
					OnPropertyChanged("HistXCatDesc");
				}
			}

			/// <summary>
			/// The Y mode flags repeat the X group exactly on their own fields, so a mode chosen
			/// for X has no effect on Y.
			/// </summary>
			public bool HistYCatIntMode
			{
				get
				{
					return m_bHistYCatIntMode;
				}
				set
				{
					if (value)
					{
						HistYCatUnique = false;
						HistYCatBoundaries = false;
						HistYCatCategories = false;
						HistYCatCodes = false;
						HistYCatSubsets = false;

					}

					m_bHistYCatIntMode = value;
					OnPropertyChanged("HistYCatIntMode");
					OnPropertyChanged("HistYCatUnique");
					OnPropertyChanged("HistYCatBoundaries");
					OnPropertyChanged("HistYCatCategories");
					OnPropertyChanged("HistYCatCodes");
					OnPropertyChanged("HistYCatSubsets");
				}
			}

			/// <summary>
			/// Like the X version, it refreshes EnableYCatUnique in addition to the six group
			/// names.
			/// </summary>
			public bool HistYCatUnique
			{
				get
				{
					return m_bHistYCatUnique;
				}
				set
				{
					if (value)
					{
						HistYCatIntMode = false;
						HistYCatBoundaries = false;
						HistYCatCategories = false;
						HistYCatCodes = false;
						HistYCatSubsets = false;

					}

					m_bHistYCatUnique = value;
					OnPropertyChanged("HistYCatIntMode");
					OnPropertyChanged("HistYCatUnique");
					OnPropertyChanged("HistYCatBoundaries");
					OnPropertyChanged("HistYCatCategories");
					OnPropertyChanged("HistYCatCodes");
					OnPropertyChanged("HistYCatSubsets");
					OnPropertyChanged("EnableYCatUnique");
				}
			}

			/// <summary>
			/// Refreshes the Y boundary visibility so the boundary controls follow this flag.
			/// </summary>
			public bool HistYCatBoundaries
			{
				get
				{
					return m_bHistYCatBoundaries;
				}
				set
				{
					if (value)
					{
						HistYCatIntMode = false;
						HistYCatUnique = false;
						HistYCatCategories = false;
						HistYCatCodes = false;
						HistYCatSubsets = false;
					}

					m_bHistYCatBoundaries = value;
					OnPropertyChanged("HistYCatIntMode");
					OnPropertyChanged("HistYCatUnique");
					OnPropertyChanged("HistYCatBoundaries");
					OnPropertyChanged("HistYCatCategories");
					OnPropertyChanged("HistYCatCodes");
					OnPropertyChanged("HistYCatSubsets");
					OnPropertyChanged("HistCatYIntervalsBoundariesVisibility");
				}
			}

			/// <summary>
			/// Like HistXCatCategories, it has no companion visibility notice.
			/// </summary>
			public bool HistYCatCategories
			{
				get
				{
					return m_bHistYCatCategories;
				}
				set
				{
					if (value)
					{
						HistYCatIntMode = false;
						HistYCatUnique = false;
						HistYCatBoundaries = false;
						HistYCatCodes = false;
						HistYCatSubsets = false;
					}

					m_bHistYCatCategories = value;
					OnPropertyChanged("HistYCatIntMode");
					OnPropertyChanged("HistYCatUnique");
					OnPropertyChanged("HistYCatBoundaries");
					OnPropertyChanged("HistYCatCategories");
					OnPropertyChanged("HistYCatCodes");
					OnPropertyChanged("HistYCatSubsets");
				}
			}

			/// <summary>
			/// Adds HistCatYIntervalsCodesVisibility to the group notices.
			/// </summary>
			public bool HistYCatCodes
			{
				get
				{
					return m_bHistYCatCodes;
				}
				set
				{
					if (value)
					{
						HistYCatIntMode = false;
						HistYCatUnique = false;
						HistYCatBoundaries = false;
						HistYCatCategories = false;
						HistYCatSubsets = false;
					}

					m_bHistYCatCodes = value;
					OnPropertyChanged("HistYCatIntMode");
					OnPropertyChanged("HistYCatUnique");
					OnPropertyChanged("HistYCatBoundaries");
					OnPropertyChanged("HistYCatCategories");
					OnPropertyChanged("HistYCatCodes");
					OnPropertyChanged("HistYCatSubsets");
					OnPropertyChanged("HistCatYIntervalsCodesVisibility");
				}
			}

			/// <summary>
			/// Unlike the X version, it also refreshes the Y boundary visibility, together with the
			/// subset visibility and YCategoryVariableDisplay.
			/// </summary>
			public bool HistYCatSubsets
			{
				get
				{
					return m_bHistYCatSubsets;
				}
				set
				{
					if (value)
					{
						HistYCatIntMode = false;
						HistYCatUnique = false;
						HistYCatBoundaries = false;
						HistYCatCategories = false;
						HistYCatCodes = false;
					}

					m_bHistYCatSubsets = value;
					OnPropertyChanged("HistYCatIntMode");
					OnPropertyChanged("HistYCatUnique");
					OnPropertyChanged("HistYCatBoundaries");
					OnPropertyChanged("HistYCatCategories");
					OnPropertyChanged("HistYCatCodes");
					OnPropertyChanged("HistYCatSubsets");
					OnPropertyChanged("HistCatYIntervalsSubsetVisibility");
					OnPropertyChanged("HistCatYIntervalsBoundariesVisibility");
					OnPropertyChanged("YCategoryVariableDisplay");
				}

			}

			/// <summary>
			/// Exclusive Y order group, built like the X order flags.
			/// </summary>
			public bool HistYCatUnsorted
			{
				get
				{
					return m_bHistYCatUnsorted;
				}
				set
				{
					if (value)
					{

						HistYCatAsc = false;
						HistYCatDesc = false;
					}

					m_bHistYCatUnsorted = value;
					OnPropertyChanged("HistYCatUnsorted");
					OnPropertyChanged("HistYCatAsc");
					OnPropertyChanged("HistYCatDesc");
				}
			}

			public bool HistYCatAsc
			{
				get
				{
					return m_bHistYCatAsc;
				}
				set
				{
					if (value)
					{
						HistYCatUnsorted = false;
						HistYCatDesc = false;
					}

					m_bHistYCatAsc = value;
					OnPropertyChanged("HistYCatUnsorted");
					OnPropertyChanged("HistYCatAsc");
					OnPropertyChanged("HistYCatDesc");
				}
			}

			public bool HistYCatDesc
			{
				get
				{
					return m_bHistYCatDesc;
				}
				set
				{
					if (value)
					{
						HistYCatUnsorted = false;
						HistYCatAsc = false;
					}

					m_bHistYCatDesc = value;
					OnPropertyChanged("HistYCatUnsorted");
					OnPropertyChanged("HistYCatAsc");
					OnPropertyChanged("HistYCatDesc");
				}

			}

			/// <summary>
			/// Layout and overlaid are exclusive: setting either true clears the other through its
			/// setter, while setting one false leaves both false.
			/// </summary>
			public bool HistLayout
			{
				get
				{
					return m_bHistLayout;
				}
				set
				{
					if (value)
					{
						HistOverlaid = false;
					}

					m_bHistLayout = value;
					OnPropertyChanged("HistLayout");
					OnPropertyChanged("HistOverlaid");
				}
			}

			public bool HistOverlaid
			{
				get
				{
					return m_bHistOverlaid;
				}
				set
				{
					if (value)
					{
						HistLayout = false;
					}

					m_bHistOverlaid = value;
					OnPropertyChanged("HistLayout");
					OnPropertyChanged("HistOverlaid");
				}
			}

            //X categroy
            public string XCategoryVariable
            {
                // While xmlrecordMacro is set, it returns the macro form of the current display
                // text wrapped in quotes, not the stored string. Otherwise it returns the raw
                // string, which becomes null once XCategoryVariableList has parsed it, so read the
                // list after parsing.
                get
                {
                    if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    {
                        return String.Format("\"{0}\"", MacroValue(XCategoryVariableDisplay));
                    }
                    return m_XCategoryVariableMacroString;
                }
                // A new raw string discards the parsed list and the cached display so both are
                // rebuilt from it on the next read. No notice is raised here.
                set
                {
                    m_XCategoryVariableMacroString = value;
                    m_XCategoryVariableList = null;
                    m_XCategoryVariableDisplay = null;
                }
            }

            /// <summary>
            /// The name list is written to XML only outside macro recording; while recording,
            /// XCategoryVariable carries the selection in quoted form.
            /// </summary>
            public bool ShouldSerializeXCategoryVariableList()
            {
                return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
            }

            /// <summary>
            /// Parses the raw string on the first read, but only when an input descriptor is
            /// available, and then nulls the string so parsing happens once. Without a descriptor
            /// it returns null and keeps the string for a later read.
            /// </summary>
            public String[] XCategoryVariableList
            {
                get
                {
                    if (m_XCategoryVariableList == null && m_XCategoryVariableMacroString != null && InputDescriptor != null)
                    {
                        m_XCategoryVariableList = InputDescriptor.VariablesStringToArray(m_XCategoryVariableMacroString);
                        m_XCategoryVariableMacroString = null;
                    }

                    return m_XCategoryVariableList;
                }
                // Clears the raw string and the cached display, then notifies the list, the
                // display and the boundary dialog title, all of which are derived from this array.
                set
                {
                    m_XCategoryVariableDisplay = null;
                    m_XCategoryVariableMacroString = null;
                    m_XCategoryVariableList = value;
                    OnPropertyChanged("XCategoryVariableList");
                    OnPropertyChanged("XCategoryVariableDisplay");
                    OnPropertyChanged("XCategoryBoundaryDialogTitle");
                }
            }

            [XmlIgnoreAttribute()]
            public TextDisplay XCategoryVariableDisplay
            {
                // In subset mode outside macro recording, each read returns a new placeholder
                // whose three texts are the multiple-subsets resource. Otherwise it builds the
                // display once from the variable list through the input descriptor and caches it;
                // with no list the result stays null.
                get
                {
					if (HistXCatSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					{
						m_XCategoryVariableDisplayWithMultipleSubset = new TextDisplay(
											Support.Resource.ID_GRAPHS_MULT_SUBSETS,	//Default
											Support.Resource.ID_GRAPHS_MULT_SUBSETS,	//MultipleVariables
											Support.Resource.ID_GRAPHS_MULT_SUBSETS);	//OneVariable

						return m_XCategoryVariableDisplayWithMultipleSubset;
					}
					else if (m_XCategoryVariableDisplay == null && XCategoryVariableList != null)
					{
						m_XCategoryVariableDisplay = InputDescriptor.TextDisplayForVariables(XCategoryVariableList);
					}

					return m_XCategoryVariableDisplay;
                }
            }

			//Y categroy
			public string YCategoryVariable
			{
				// Same scheme as XCategoryVariable for the Y category: quoted display text while
				// recording, raw string otherwise.
				get
				{
					if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					{
						return String.Format("\"{0}\"", MacroValue(YCategoryVariableDisplay));
					}
					return m_YCategoryVariableMacroString;
				}
				// Discards the parsed Y list and cached display so both follow the new string.
				set
				{
					m_YCategoryVariableMacroString = value;
					m_YCategoryVariableList = null;
					m_YCategoryVariableDisplay = null;
				}
			}

			/// <summary>
			/// Writes the Y name list only outside macro recording.
			/// </summary>
			public bool ShouldSerializeYCategoryVariableList()
			{
				return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
			}

			public String[] YCategoryVariableList
			{
				// Parses the Y raw string once when an input descriptor exists, then drops the
				// string.
				get
				{
					if (m_YCategoryVariableList == null && m_YCategoryVariableMacroString != null && InputDescriptor != null)
					{
						m_YCategoryVariableList = InputDescriptor.VariablesStringToArray(m_YCategoryVariableMacroString);
						m_YCategoryVariableMacroString = null;
					}

					return m_YCategoryVariableList;
				}
				// Notifies the list, the display and the Y boundary dialog title, all derived from
				// this array.
				set
				{
					m_YCategoryVariableDisplay = null;
					m_YCategoryVariableMacroString = null;
					m_YCategoryVariableList = value;
					OnPropertyChanged("YCategoryVariableList");
					OnPropertyChanged("YCategoryVariableDisplay");
					OnPropertyChanged("YCategoryBoundaryDialogTitle");
				}
			}

			[XmlIgnoreAttribute()]
			public TextDisplay YCategoryVariableDisplay
			{
				// Returns the multiple-subsets placeholder in Y subset mode outside recording;
				// otherwise builds the display from the Y list once and caches it.
				get
				{
					if (HistYCatSubsets && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					{
						m_YCategoryVariableDisplayWithMultipleSubset = new TextDisplay(
											Support.Resource.ID_GRAPHS_MULT_SUBSETS,	//Default
											Support.Resource.ID_GRAPHS_MULT_SUBSETS,	//MultipleVariables
											Support.Resource.ID_GRAPHS_MULT_SUBSETS);	//OneVariable

						return m_YCategoryVariableDisplayWithMultipleSubset;
					}
					else if (m_YCategoryVariableDisplay == null && YCategoryVariableList != null)
					{
						m_YCategoryVariableDisplay = InputDescriptor.TextDisplayForVariables(YCategoryVariableList);
					}

					return m_YCategoryVariableDisplay;
				}
			}

            /// <summary>
            /// The getter delegates to XCatPreviousBoundaryDisplay, so both names show the same
            /// text built from the current boundary settings.
            /// </summary>
            [XmlIgnoreAttribute()]
            public TextDisplay XCatBoundaryDisplay
            {
                get { return XCatPreviousBoundaryDisplay; }
                set
                {
                    m_XCatBoundaryDisplay = value;
                    OnPropertyChanged("XCatBoundaryDisplay");
                }
            }//X category bountry display

            [XmlIgnoreAttribute()]
            public TextDisplay XCatPreviousBoundaryDisplay
            {
                // Rebuilt on every read. In range mode it formats min, interval and max with the
                // current culture; for example 0, 2.5 and 10 give "0 / 2.5 / 10". Otherwise it
                // uses XCatBoundaryText, which has a space after each value. All three TextDisplay
                // slots get the same text.
                get
                {
                    if (XCatSpecifyBoundaryRange)
                    {
                        String sValue = String.Format("{0} / {1} / {2}", this.XCatBoundaryMin, this.XCatBoundaryInterval, this.XCatBoundaryMax);
                        m_XCatPreviousBoundaryDisplay = new TextDisplay(sValue, sValue, sValue);
                    }
                    else
                    {
                        String sValue = this.XCatBoundaryText;
                        m_XCatPreviousBoundaryDisplay = new TextDisplay(sValue, sValue, sValue);
                    }
                    return m_XCatPreviousBoundaryDisplay;
                }
                // Stores the value and notifies both display names, but the next read overwrites
                // it with rebuilt text.
                set
                {
                    m_XCatPreviousBoundaryDisplay = value;
                    OnPropertyChanged("XCatPreviousBoundaryDisplay");
                    OnPropertyChanged("XCatBoundaryDisplay");
                }

            }//Previous xcategory boundary setting

            [XmlIgnoreAttribute()]
            public TextDisplay YCatBoundaryDisplay
            {
                // Delegates to YCatPreviousBoundaryDisplay, as the X version does.
                get { return YCatPreviousBoundaryDisplay; }
                set
                {
                    m_YCatBoundaryDisplay = value;
                    OnPropertyChanged("YCatBoundaryDisplay");
                }
            }//Y category bountry display

            [XmlIgnoreAttribute()]
            public TextDisplay YCatPreviousBoundaryDisplay
            {
                // Built from the Y range values or YCatBoundaryText, following the same rules as
                // the X summary.
                get
                {
                    if (YCatSpecifyBoundaryRange)
                    {
                        String sValue = String.Format("{0} / {1} / {2}", this.YCatBoundaryMin, this.YCatBoundaryInterval, this.YCatBoundaryMax);
                        m_YCatPreviousBoundaryDisplay = new TextDisplay(sValue, sValue, sValue);
                    }
                    else
                    {
                        String sValue = this.YCatBoundaryText;
                        m_YCatPreviousBoundaryDisplay = new TextDisplay(sValue, sValue, sValue);
                    }
                    return m_YCatPreviousBoundaryDisplay;
                }
                set
                {
                    m_YCatPreviousBoundaryDisplay = value;
                    OnPropertyChanged("YCatPreviousBoundaryDisplay");
                    OnPropertyChanged("YCatBoundaryDisplay");
                }

            }//Previous Ycategory boundary setting

            /// <summary>
            /// Always Hidden, which in WPF keeps the control's layout space but does not draw it.
            /// The setter only raises the notice.
            /// </summary>
            [XmlIgnoreAttribute()]
            public Visibility AppearanceDefaultCheckBoxVisibility
            {
                get
                {
                    return Visibility.Hidden;

                }
                set
                {
                    OnPropertyChanged("AppearanceDefaultCheckBoxVisibility");
                }
            }

            /// <summary>
            /// Also always Hidden; its setter only re-raises the notice.
            /// </summary>
            [XmlIgnoreAttribute()]
            public Visibility AppearanceGetDefaultVisibility
            {
                get
                {
                    return Visibility.Hidden;
                }
                set
                {
                    OnPropertyChanged("AppearanceGetDefaultVisibility");
                }
            }

            //Code XML Macro

            private static string CodeXMLMacro(string val)
            {
                // Turns free text into a quoted macro literal. Null, empty or whitespace-only
                // input yields null; embedded double quotes are doubled and the result is wrapped
                // in quotes, so Sales "Q1" becomes "Sales ""Q1""". Leading and trailing spaces are
                // kept because only the emptiness test trims.
                string v = val;

                if (v == null || v.Trim() == "")
                {
                    return null;
                }

                if (v.IndexOf('"') >= 0)
                {
                    v = v.Replace("\"", "\"\"");
                }
                return String.Format("\"{0}\"", v);
            }

            public String DisplayTitleText
            {
                // During macro recording the title comes back escaped by CodeXMLMacro, so an empty
                // or blank title reads as null there.
                get
                {
                    if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    {
                        return CodeXMLMacro(m_sDisplayTitleText);
                    }
                    return m_sDisplayTitleText;
                }
                // Also refreshes HistTitleLocationEnabled, which is computed from this text.
                set
                {
                    m_sDisplayTitleText = value;
                    OnPropertyChanged("DisplayTitleText");
                    OnPropertyChanged("HistTitleLocationEnabled");
                }
            }

            /// <summary>
            /// Gets or sets a Footnote text
            /// </summary>
            public String DisplayFootnoteText
            {
                // Uses the same escaping as the title during macro recording.
                get
                {
                    if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    {
                        return CodeXMLMacro(m_sDisplayFootnoteText);
                    }
                    return m_sDisplayFootnoteText;
                }
                // Also refreshes HistDisplayFootnoteEnabled, which depends on this text.
                set
                {
                    m_sDisplayFootnoteText = value;
                    OnPropertyChanged("DisplayFootnoteText");
                    OnPropertyChanged("HistDisplayFootnoteEnabled");
                }
            }

			/// <summary>
			/// Gets or sets a flag to indicate whether or not to display case labels
			/// </summary>
			public virtual bool HistDisplayCaseLabels
			{
				// Virtual so derived graphs can add behaviour when case labels are switched.
				get
				{
					return m_bHistDisplayCaseLabels;
				}
				set
				{
					m_bHistDisplayCaseLabels = value;
					OnPropertyChanged("HistDisplayCaseLabels");
				}
			}

            [XmlIgnoreAttribute()]
            public bool CaseLabelsVariableEnabled
            {
                // True only when the case label type maps to index 1, VariableText.
                // CaseLabelTypeIndex's setter raises this name, so the variable picker follows the
                // type choice.
                get
                {
                    if (CaseLabelTypeIndex == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                set
                {
                    m_bCaseLabelsVariableEnabled = value;
                    OnPropertyChanged("CaseLabelsVariableEnabled");
                }
            }

            
            /// <summary>
            /// Gets or sets a flag to indicate whether or not to display text labels 
            /// </summary>
            public bool HistDisplayTextLabels
            {
                get
                {
                    return m_bHistDisplayTextLabels;
                }
                set
                {
                    m_bHistDisplayTextLabels = value;
                    OnPropertyChanged("HistDisplayTextLabels");
                }
            }

            /// <summary>
            /// Gets or sets a display mode of the case label 
            /// </summary>
            public global::STATISTICA.CaseLabelType CaseLabelTypeGraph
            {
                get
                {
                    return m_iCaseLabelTypeGraph;
                }
                set
                {
                    m_iCaseLabelTypeGraph = value;
                    OnPropertyChanged("CaseLabelTypeGraph");
                }
            }

            [XmlIgnoreAttribute()]
            public int CaseLabelTypeIndex
            {
                // Maps the case label type to a list position: CaseNumbers 0, VariableText 1,
                // CategoryText 2. Any other enum value throws when read.
                get
                {
                    if (CaseLabelTypeGraph == global::STATISTICA.CaseLabelType.CaseNumbers)
                    {
                        return 0;
                    }
                    else if (CaseLabelTypeGraph == global::STATISTICA.CaseLabelType.VariableText)
                    {
                        return 1;
                    }
                    else if (CaseLabelTypeGraph == global::STATISTICA.CaseLabelType.CategoryText)
                    {
                        return 2;

                    }
                    else
                    {
                        throw new Exception();
                    }

                }
                // An index outside 0 to 2 throws before the type changes or any notice is raised.
                // A valid index also refreshes CaseLabelsVariableEnabled.
                set
                {
                    if (value == 0)
                    {
                        CaseLabelTypeGraph = global::STATISTICA.CaseLabelType.CaseNumbers;
                    }
                    else if (value == 1)
                    {
                        CaseLabelTypeGraph = global::STATISTICA.CaseLabelType.VariableText;
                    }
                    else if (value == 2)
                    {
                        CaseLabelTypeGraph = global::STATISTICA.CaseLabelType.CategoryText;
                    }

                    else
                    {
                        throw new Exception();
                    }
                    OnPropertyChanged("CaseLabelTypeIndex");
                    OnPropertyChanged("CaseLabelsVariableEnabled");
                }
            }

            /// <summary>
            /// Gets or sets a flag to indicate whether or not to display a footnote
            /// </summary>
            public bool HistDisplayFootnote
            {
                get
                {
                    return m_bHistDisplayFootnote;
                }
                set
                {
                    m_bHistDisplayFootnote = value;
                    OnPropertyChanged("HistDisplayFootnote");
                }
            }

			/// <summary>
			/// Gets or sets a availability of Display Footnote option
			/// </summary>
            [XmlIgnoreAttribute()]
            public bool HistDisplayFootnoteEnabled
            {
                // Enabled only when the footnote text is neither null nor empty. Whitespace-only
                // text counts as present outside macro recording, but during recording
                // CodeXMLMacro turns it into null, so the option reads as disabled.
                get
                {
                    if (this.DisplayFootnoteText == "" || this.DisplayFootnoteText == null)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                set
                {
                    OnPropertyChanged("HistDisplayFootnoteEnabled");
                }

            }

            /// <summary>
            /// Gets or sets a flag to indicate whether or not to display the default title
            /// </summary>
            public bool HistDisplayDefaultTitle
            {
                get
                {
                    return m_bHistDisplayDefaultTitle;
                }
                set
                {
                    m_bHistDisplayDefaultTitle = value;
                    OnPropertyChanged("HistDisplayDefaultTitle");
                }
            }

            /// <summary>
            /// Gets or sets a location for the title
            /// </summary>
            public global::STATISTICA.PositionOfTitle PositionOfTitleGraph
            {
                get
                {
                    return m_iPositionOfTitleGraph;
                }
                set
                {
                    m_iPositionOfTitleGraph = value;
                    OnPropertyChanged("PositionOfTitleGraph");
                }
            }

            [XmlIgnoreAttribute()]
            public int TitleLocationIndex
            {
                // Title positions map as External 0, InternalLeft 1, InternalCenter 2 and
                // InternalRight 3; any other enum value throws.
                get
                {
                    if (PositionOfTitleGraph == global::STATISTICA.PositionOfTitle.PositionExternal)
                    {
                        return 0;
                    }
                    else if (PositionOfTitleGraph == global::STATISTICA.PositionOfTitle.PositionInternalLeft)
                    {
                        return 1;
                    }
                    else if (PositionOfTitleGraph == global::STATISTICA.PositionOfTitle.PositionInternalCenter)
                    {
                        return 2;
                    }
                    if (PositionOfTitleGraph == global::STATISTICA.PositionOfTitle.PositionInternalRight)
                    {
                        return 3;
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                // An index outside 0 to 3 throws before anything changes. The setter notifies this
                // index, and PositionOfTitleGraph raises its own name.
                set
                {
                    if (value == 0)
                    {
                        PositionOfTitleGraph = global::STATISTICA.PositionOfTitle.PositionExternal;
                    }
                    else if (value == 1)
                    {
                        PositionOfTitleGraph = global::STATISTICA.PositionOfTitle.PositionInternalLeft;
                    }
                    else if (value == 2)
                    {
                        PositionOfTitleGraph = global::STATISTICA.PositionOfTitle.PositionInternalCenter;
                    }
                    else if (value == 3)
                    {
                        PositionOfTitleGraph = global::STATISTICA.PositionOfTitle.PositionInternalRight;
                    }
                    else
                    {
                        throw new Exception();
                    }
                    OnPropertyChanged("TitleLocationIndex");
                }
            }

			/// <summary>
			/// Gets or sets a availability of Display Title option
			/// </summary>
            [XmlIgnoreAttribute()]
            public bool HistTitleLocationEnabled
            {
                // Enabled only when DisplayTitleText is neither null nor empty, with the same
                // macro-recording effect as the footnote check.
                get
                {
                    if (DisplayTitleText == "" || DisplayTitleText == null)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                set
                {
                    OnPropertyChanged("HistTitleLocationEnabled");
                }

            }

            /// <summary>
            /// The scale type choice is offered only for the lower X and left Y axes. Indexes 2 and
            /// 3 (upper X and right Y) disable it, matching ScalingAxisTypeIndex, which maps types
            /// only for the first two axes. Virtual so derived graphs can narrow this further.
            /// </summary>
            [XmlIgnoreAttribute()]
            public virtual bool ScalingTypeEnabled
            {
                get
                {
                    if (ScalingAxisIndex == 2 || ScalingAxisIndex == 3)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                set
                {
                    OnPropertyChanged("ScalingTypeEnabled");
                }
            }

            /// <summary>
            /// Always true here; virtual so derived graphs can disable axis scaling.
            /// </summary>
            [XmlIgnoreAttribute()]
            public virtual bool AxisScalingEnabled
            {
                get
                {
                    return true;
                }
                set
                {
                    OnPropertyChanged("AxisScalingEnabled");
                }

            }

            /// <summary>
            /// Gets or sets a axis of the result depending on the axis type
            /// </summary>
            public global::STATISTICA.ScaleAxis ScaleAxisGraph
            {
                get
                {
                    return m_iScaleAxisGraph;
                }
                // A new axis also refreshes ScalingAxisTypeIndex, because that index reports the
                // scale type of whichever axis is selected.
                set
                {
                    m_iScaleAxisGraph = value;
                    OnPropertyChanged("ScaleAxisGraph");
                    OnPropertyChanged("ScalingAxisTypeIndex");
                }
            }

            [XmlIgnoreAttribute()]
            public int ScalingAxisIndex
            {
                // Axis positions map as lower X 0, left Y 1, upper X 2 and right Y 3; any other
                // enum value throws.
                get
                {
                    if (ScaleAxisGraph == global::STATISTICA.ScaleAxis.AxisXLower)
                    {
                        return 0;
                    }
                    else if (ScaleAxisGraph == global::STATISTICA.ScaleAxis.AxisYLeft)
                    {
                        return 1;
                    }
                    else if (ScaleAxisGraph == global::STATISTICA.ScaleAxis.AxisXUpper)
                    {
                        return 2;
                    }
                    if (ScaleAxisGraph == global::STATISTICA.ScaleAxis.AxisYRight)
                    {
                        return 3;
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                // An index outside 0 to 3 throws before anything changes. The setter also
                // refreshes ScalingTypeEnabled, which depends on the axis.
                set
                {
                    if (value == 0)
                    {
                        ScaleAxisGraph = global::STATISTICA.ScaleAxis.AxisXLower;
                    }
                    else if (value == 1)
                    {
                        ScaleAxisGraph = global::STATISTICA.ScaleAxis.AxisYLeft;
                    }
                    else if (value == 2)
                    {
                        ScaleAxisGraph = global::STATISTICA.ScaleAxis.AxisXUpper;
                    }
                    else if (value == 3)
                    {
                        ScaleAxisGraph = global::STATISTICA.ScaleAxis.AxisYRight;
                    }
                    else
                    {
                        throw new Exception();
                    }
                    OnPropertyChanged("ScalingAxisIndex");
                    OnPropertyChanged("ScalingTypeEnabled");
                }
            }


            /// <summary>
            /// Gets or sets a scaling type depending on the axis
            /// </summary>
            [XmlIgnoreAttribute()]
            public int ScalingAxisTypeIndex
            {
                // Reads the scale type of the selected axis: lower X uses AxisTypesX and left Y
                // uses AxisTypesY. Both map NumericVar 0, LogScale 1, Integers 2, IntByPower 3 and
                // CaseNumber 4, and any other type throws. For upper X and right Y it reports 0.
                get
                {
                    if (ScaleAxisGraph == global::STATISTICA.ScaleAxis.AxisXLower)
                    {
                        if (AxisTypesX == global::STATISTICA.ScaleType.NumericVar)
                        {
                            return 0;
                        }
                        else if (AxisTypesX == global::STATISTICA.ScaleType.LogScale)
                        {
                            return 1;
                        }
                        else if (AxisTypesX == global::STATISTICA.ScaleType.Integers)
                        {
                            return 2;
                        }
                        else if (AxisTypesX == global::STATISTICA.ScaleType.IntByPower)
                        {
                            return 3;
                        }
                        else if (AxisTypesX == global::STATISTICA.ScaleType.CaseNumber)
                        {
                            return 4;
                        }
                        else
                        {
                            throw new Exception();
                        }
                    }
                    else if (ScaleAxisGraph == global::STATISTICA.ScaleAxis.AxisYLeft)
                    {
                        if (AxisTypesY == global::STATISTICA.ScaleType.NumericVar)
                        {
                            return 0;
                        }
                        else if (AxisTypesY == global::STATISTICA.ScaleType.LogScale)
                        {
                            return 1;
                        }
                        else if (AxisTypesY == global::STATISTICA.ScaleType.Integers)
                        {
                            return 2;
                        }
                        else if (AxisTypesY == global::STATISTICA.ScaleType.IntByPower)
                        {
                            return 3;
                        }
                        else if (AxisTypesY == global::STATISTICA.ScaleType.CaseNumber)
                        {
                            return 4;
                        }
                        else
                        {
                            throw new Exception();
                        }
                    }

                    else
                    {
                        return 0;
                    }
                }
                // Writes the mapped type to AxisTypesX or AxisTypesY, depending on the selected
                // axis, and throws for indexes outside 0 to 4. With upper X or right Y selected no
                // type changes and no range check runs; for example, setting 7 is accepted and
                // still reads back as 0.
                set
                {
                    if (ScaleAxisGraph == global::STATISTICA.ScaleAxis.AxisXLower)
                    {
                        if (value == 0)
                        {
                            AxisTypesX = global::STATISTICA.ScaleType.NumericVar;
                        }
                        else if (value == 1)
                        {
                            AxisTypesX = global::STATISTICA.ScaleType.LogScale;
                        }
                        else if (value == 2)
                        {
                            AxisTypesX = global::STATISTICA.ScaleType.Integers;
                        }
                        else if (value == 3)
                        {
                            AxisTypesX = global::STATISTICA.ScaleType.IntByPower;
                        }
                        else if (value == 4)
                        {
                            AxisTypesX = global::STATISTICA.ScaleType.CaseNumber;
                        }
                        else
                        {
                            throw new Exception();
                        }
                    }
                    else if (ScaleAxisGraph == global::STATISTICA.ScaleAxis.AxisYLeft)
                    {
                        if (value == 0)
                        {
                            AxisTypesY = global::STATISTICA.ScaleType.NumericVar;
                        }
                        else if (value == 1)
                        {
                            AxisTypesY = global::STATISTICA.ScaleType.LogScale;
                        }
                        else if (value == 2)
                        {
                            AxisTypesY = global::STATISTICA.ScaleType.Integers;
                        }
                        else if (value == 3)
                        {
                            AxisTypesY = global::STATISTICA.ScaleType.IntByPower;
                        }
                        else if (value == 4)
                        {
                            AxisTypesY = global::STATISTICA.ScaleType.CaseNumber;
                        }
                        else
                        {
                            throw new Exception();
                        }
                    }
                    m_iScalingAxisTypeIndex = value;
                    OnPropertyChanged("ScalingAxisTypeIndex");
                }

            }

            /// <summary>
            /// Gets or sets a typed of scaling
            /// </summary>
            public global::STATISTICA.ScaleType AxisTypesX
            {
                // Scale type of the lower X axis, changed through ScalingAxisTypeIndex while that
                // axis is selected.
                get
                {
                    return m_iAxisTypesX;
                }
                set
                {
                    m_iAxisTypesX = value;
                    OnPropertyChanged("AxisTypesX");
                }
            }

            /// <summary>
            /// Gets or sets a typed of scaling
            /// </summary>
            public global::STATISTICA.ScaleType AxisTypesY
            {
                // Scale type of the left Y axis, changed through ScalingAxisTypeIndex while that
                // axis is selected.
                get
                {
                    return m_iAxisTypesY;
                }
                set
                {
                    m_iAxisTypesY = value;
                    OnPropertyChanged("AxisTypesY");
                }
            }
   
            /// <summary>
            /// Asks the main view model's model interface for its input descriptor and returns the
            /// name of the variable whose index is 1. Returns null when ParametersObject is null.
            /// Otherwise it relies on the cast succeeding and on the descriptor returning at least
            /// one name.
            /// </summary>
            public String getFirstVarString()
            {
                if (ParametersObject == null)
                {
                    return null;
                }
                else
                {
                    return ((InputDescriptorInfo)(ParametersObject as ViewModelMainBase).ModelInterface.GetInformation(AlreRen.DataMinerNodes.ViewModel.ModelInformationType.GetInputDescriptor, null)).GetVariableNamesFromVariableIndexes(new int[] { 1 })[0];
                }
            }

			/// <summary>
			/// Writes the parsed case-label list only outside macro recording; while recording,
			/// CaseLabelVariable carries the quoted form.
			/// </summary>
			public bool ShouldSerializeCaseLabelVariableList()
			{
				return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
			}

			public String[] CaseLabelVariableList
			{
				// Parses the raw case-label string once and discards it, like the category lists,
				// but it does not check InputDescriptor before parsing.
				get
				{
					if (m_list_sCaseLabelsVariable == null && m_sCaseLabelVariable1 != null)
					{
						m_list_sCaseLabelsVariable = InputDescriptor.VariablesStringToArray(m_sCaseLabelVariable1);
						m_sCaseLabelVariable1 = null;
					}

					return m_list_sCaseLabelsVariable;
				}

				// Clears the raw string and the cached display, then refreshes the display
				// binding.
				set
				{
					m_CaseLabelVariableDisplay = null;
					m_sCaseLabelVariable1 = null;
					m_list_sCaseLabelsVariable = value;
					OnPropertyChanged("CaseLabelVariableDisplay");
				}
			}

			public string CaseLabelVariable
			{
				// During macro recording it returns the display's macro value in quotes. Otherwise
				// it returns the raw string, which is null once the list has parsed it. Setting it
				// discards the parsed list.
				get
				{
					if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					{
						return String.Format("\"{0}\"", MacroValue(CaseLabelVariableDisplay));
					}
					return m_sCaseLabelVariable1;
				}
				set
				{
					m_sCaseLabelVariable1 = value;
					m_list_sCaseLabelsVariable = null;
				}
			}
            [XmlIgnoreAttribute()]
            public TextDisplay CaseLabelVariableDisplay
            {
                // Builds the display once from the parsed list when an input descriptor exists and
                // caches it; it stays null while nothing can be built.
                get
                {
                    if (InputDescriptor != null && m_CaseLabelVariableDisplay == null && CaseLabelVariableList != null)
                    {
                        m_CaseLabelVariableDisplay = InputDescriptor.TextDisplayForVariables(CaseLabelVariableList);
                    }

                    return m_CaseLabelVariableDisplay;
                }
            }

            /// <summary>
            /// Gets or sets a number of the selected cases
            /// </summary>
            public int HistAppNumCases
            {
                get
                {
                    return m_iHistAppNumCases;
                }
                // Stored as given; no check ties it to the number of available cases.
                set
                {
                    m_iHistAppNumCases = value;
                    OnPropertyChanged("HistAppNumCases");
                }
            }

            /// <summary>
            /// Gets or sets a percentage of the selected cases 
            /// </summary>
            public int HistAppPercentCases
            {
                get
                {
                    return m_iHistAppPercentCases;
                }
                // Stored as given; nothing restricts it to 0 to 100.
                set
                {
                    m_iHistAppPercentCases = value;
                    OnPropertyChanged("HistAppPercentCases");
                }
            }

            /// <summary>
            /// Gets or sets a flag to indicate whether or not to exclude the approximated number of cases 
            /// </summary>
            public bool HistAppxNumCases
            {
                get
                {
                    return m_bHistAppxNumCases;
                }
                // The case-count and percentage options are exclusive. A true value clears the
                // other option through its setter; false clears only this flag.
                set
                {
                    if (value)
                    {
                        HistAppxPercentCases = false;
                    }
                    m_bHistAppxNumCases = value;
                    OnPropertyChanged("HistAppxNumCases");
                    OnPropertyChanged("HistAppxPercentCases");
                }
            }

            /// <summary>
            /// Gets or sets a flag to indicate whether or not to exclude the approximated percent of cases
            /// </summary>
            public bool HistAppxPercentCases
            {
                get
                {
                    return m_bHistAppxPercentCases;
                }
                // Mirror of HistAppxNumCases: choosing the percentage clears the case-count
                // option, and both names are raised.
                set
                {
                    if (value)
                    {
                        HistAppxNumCases = false;
                    }
                    m_bHistAppxPercentCases = value;
                    OnPropertyChanged("HistAppxNumCases");
                    OnPropertyChanged("HistAppxPercentCases");
                }
            }

            /// <summary>
            /// Gets or sets a flag to indicate if sampling is enabled or not 
            /// </summary>
            public bool HistSamplingEnable
            {
                // Independent switch; the count and percentage options keep their values when it
                // is turned off.
                get
                {
                    return m_bHistSamplingEnable;
                }
                set
                {
                    m_bHistSamplingEnable = value;
                    OnPropertyChanged("HistSamplingEnable");
                }
            }

            /// <summary>
            /// Gets or sets a coordinate system of the plot
            /// </summary>
            public global::STATISTICA.PlotCoordinate CoordinateSystem
            {
                get
                {
                    return m_iCoordinateSystem;
                }
                set
                {
                    m_iCoordinateSystem = value;
                    OnPropertyChanged("CoordinateSystem");
                }
            }

            [XmlIgnoreAttribute()]
            public int CoordinateSystemIndex
            {
                // Cartesian maps to 0 and polar to 1; any other value throws when read or written.
                get
                {
                    if (CoordinateSystem == global::STATISTICA.PlotCoordinate.PlotCartesian)
                    {
                        return 0;
                    }
                    else if (CoordinateSystem == global::STATISTICA.PlotCoordinate.PlotPolar)
                    {
                        return 1;
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                set
                {
                    if (value == 0)
                    {
                        CoordinateSystem = global::STATISTICA.PlotCoordinate.PlotCartesian;
                    }
                    else if (value == 1)
                    {
                        CoordinateSystem = global::STATISTICA.PlotCoordinate.PlotPolar;
                    }
                    else
                    {
                        throw new Exception();
                    }
                    OnPropertyChanged("CoordinateSystemIndex");
                }
            }

            /// <summary>
            /// Gets or sets a axis position of plot  
            /// </summary>
            public global::STATISTICA.PlotOrientation XYAxisPosition
            {
                get
                {
                    return m_iXYAxisPosition;
                }
                set
                {
                    m_iXYAxisPosition = value;
                    OnPropertyChanged("XYAxisPosition");
                }
            }

            [XmlIgnoreAttribute()]
            public int XYAxisPositionIndex
            {
                // Vertical maps to 0 and horizontal to 1; any other value throws when read or
                // written.
                get
                {
                    if (XYAxisPosition == global::STATISTICA.PlotOrientation.PlotVertical)
                    {
                        return 0;
                    }
                    else if (XYAxisPosition == global::STATISTICA.PlotOrientation.PlotHorizontal)
                    {
                        return 1;
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                set
                {
                    if (value == 0)
                    {
                        XYAxisPosition = global::STATISTICA.PlotOrientation.PlotVertical;
                    }
                    else if (value == 1)
                    {
                        XYAxisPosition = global::STATISTICA.PlotOrientation.PlotHorizontal;
                    }
                    else
                    {
                        throw new Exception();
                    }
                    OnPropertyChanged("XYAxisPositionIndex");
                }
            }

            /// <summary>
            /// Gets or sets a selection of Fit line expression 
            /// </summary>
            public global::STATISTICA.FitExpressionOption DisplayFitExpressionInTitle
            {
                get
                {
                    return m_iDisplayFitExpressionInTitle;

                }
                set
                {
                    m_iDisplayFitExpressionInTitle = value;
                    OnPropertyChanged("DisplayFitExpressionInTitle");
                }
            }

            [XmlIgnoreAttribute()]
            public int DisplayFitExpressionInTitleIndex
            {
                // Disable maps to 0, linear fit to 1 and polynomial fit to 2, so the linear-fit
                // default reads as 1; other values throw.
                get
                {
                    if (DisplayFitExpressionInTitle == global::STATISTICA.FitExpressionOption.OptionDisable)
                    {
                        return 0;
                    }
                    else if (DisplayFitExpressionInTitle == global::STATISTICA.FitExpressionOption.OptionLinearFit)
                    {
                        return 1;
                    }
                    else if (DisplayFitExpressionInTitle == global::STATISTICA.FitExpressionOption.OptionPolynomialFit)
                    {
                        return 2;
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                set
                {
                    if (value == 0)
                    {
                        DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.OptionDisable;
                    }
                    else if (value == 1)
                    {
                        DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.OptionLinearFit;
                    }
                    else if (value == 2)
                    {
                        DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.OptionPolynomialFit;
                    }
                    else
                    {
                        throw new Exception();
                    }
                    OnPropertyChanged("DisplayFitExpressionInTitleIndex");
                }
            }

            /// <summary>
            /// Gets or sets a polynomial order    
            /// </summary>
            public global::STATISTICA.PolynomialOrderType PolynomialOrder
            {
                get
                {
                    return m_iPolynomialOrder;
                }
                set
                {
                    m_iPolynomialOrder = value;
                    OnPropertyChanged("PolynomialOrder");
                }
            }

            [XmlIgnoreAttribute()]
            public int PolynomialOrderIndex
            {
                // Quadratic maps to 0, cubic 1, quartic 2 and quintic 3; other values throw when
                // read or written.
                get
                {
                    if (PolynomialOrder == global::STATISTICA.PolynomialOrderType.scQuadraticOrder)
                    {
                        return 0;
                    }
                    else if (PolynomialOrder == global::STATISTICA.PolynomialOrderType.scCubicOrder)
                    {
                        return 1;
                    }
                    else if (PolynomialOrder == global::STATISTICA.PolynomialOrderType.scQuarticOrder)
                    {
                        return 2;
                    }
                    else if (PolynomialOrder == global::STATISTICA.PolynomialOrderType.scQuinticOrder)
                    {
                        return 3;
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                set
                {
                    if (value == 0)
                    {
                        PolynomialOrder = global::STATISTICA.PolynomialOrderType.scQuadraticOrder;
                    }
                    else if (value == 1)
                    {
                        PolynomialOrder = global::STATISTICA.PolynomialOrderType.scCubicOrder;
                    }
                    else if (value == 2)
                    {
                        PolynomialOrder = global::STATISTICA.PolynomialOrderType.scQuarticOrder;
                    }
                    else if (value == 3)
                    {
                        PolynomialOrder = global::STATISTICA.PolynomialOrderType.scQuinticOrder;
                    }
                    else
                    {
                        throw new Exception();
                    }
                    OnPropertyChanged("PolynomialOrderIndex");
                }
            }

            [XmlIgnoreAttribute()]
            public int LogBaseIndex
            {
                // The two log options map to 0 and 1; anything else throws.
                get
                {

                    if (LogBase == global::STATISTICA.LogOption.scLogOptionLogBase)
                    {
                        return 0;
                    }
                    else if (LogBase == global::STATISTICA.LogOption.scLogOptionTenBase)
                    {
                        return 1;

                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                set
                {
                    if (value == 0)
                    {
                        LogBase = global::STATISTICA.LogOption.scLogOptionLogBase;
                    }
                    else if (value == 1)
                    {
                        LogBase = global::STATISTICA.LogOption.scLogOptionTenBase;
                    }
                    else
                    {
                        throw new Exception();
                    }
                    OnPropertyChanged("LogBaseIndex");
                }
            }

            /// <summary>
            /// Gets or sets a option selection of the Log Base
            /// </summary>
            public global::STATISTICA.LogOption LogBase
            {
                get
                {
                    return m_iLogBase;
                }
                set
                {
                    m_iLogBase = value;
                    OnPropertyChanged("LogBase");
                }
            }

            [XmlIgnoreAttribute()]
            public int DisplayProgressBarIndex
            {
                // Index 0 means the bar is shown, and every other index hides it. Setting 5
                // therefore hides the bar and reads back as 1; unlike the other index properties,
                // nothing throws.
                get
                {
                    if (this.DisplayProgressBar)
                    {
                        return 0;
                    }
                    else
                    {
                        return 1;
                    }

                }
                set
                {
                    if (value == 0)
                    {
                        DisplayProgressBar = true;
                    }
                    else
                    {
                        DisplayProgressBar = false;
                    }
                    OnPropertyChanged("DisplayProgressBarIndex");
                }
            }

            public bool DisplayProgressBar
            {
                get
                {
                    return m_bDisplayProgressBar;
                }
                set
                {
                    m_bDisplayProgressBar = value;
                    OnPropertyChanged("DisplayProgressBar");
                }
            }



			/// <summary>
			/// Visible only while boundary mode is chosen, and Hidden otherwise so the layout space
			/// is kept. The setter ignores its value and only re-raises the notice.
			/// </summary>
			[XmlIgnoreAttribute()]
			public Visibility HistCatXIntervalsBoundariesVisibility
			{
				get
				{
					if (HistXCatBoundaries)
					{
						return Visibility.Visible;
					}
					else
					{
						return Visibility.Hidden;
					}
				}
				set
				{
					OnPropertyChanged("HistCatXIntervalsBoundariesVisibility");
				}
			}

			/// <summary>
			/// Shows the code controls only while codes mode is chosen.
			/// </summary>
			[XmlIgnoreAttribute()]
			public Visibility HistCatXIntervalsCodesVisibility
			{
				get
				{
					if (HistXCatCodes)
					{
						return Visibility.Visible;
					}
					else
					{
						return Visibility.Hidden;
					}
				}
				set
				{
					OnPropertyChanged("HistCatXIntervalsCodesVisibility");
				}
			}

			/// <summary>
			/// Shows the subset controls only in subset mode. Its setter also refreshes the
			/// boundary visibility.
			/// </summary>
			[XmlIgnoreAttribute()]
			public Visibility HistCatXIntervalsSubsetVisibility
			{
				get
				{
					if (HistXCatSubsets)
					{
						return Visibility.Visible;
					}
					else
					{
						return Visibility.Hidden;
					}
				}
				set
				{
					OnPropertyChanged("HistCatXIntervalsSubsetVisibility");
					OnPropertyChanged("HistCatXIntervalsBoundariesVisibility");
				}
			}

			/// <summary>
			/// Y boundary controls are visible only in Y boundary mode.
			/// </summary>
			[XmlIgnoreAttribute()]
			public Visibility HistCatYIntervalsBoundariesVisibility
			{
				get
				{
					if (HistYCatBoundaries)
					{
						return Visibility.Visible;
					}
					else
					{
						return Visibility.Hidden;
					}
				}
				set
				{
					OnPropertyChanged("HistCatYIntervalsBoundariesVisibility");
                }
			}

			/// <summary>
			/// Y code controls are visible only in Y codes mode.
			/// </summary>
			[XmlIgnoreAttribute()]
			public Visibility HistCatYIntervalsCodesVisibility
			{
				get
				{
					if (HistYCatCodes)
					{
						return Visibility.Visible;
					}
					else
					{
						return Visibility.Hidden;
					}
				}
				set
				{
					OnPropertyChanged("HistCatYIntervalsCodesVisibility");
				}
			}

			/// <summary>
			/// Y subset controls are visible only in Y subset mode. Its setter also refreshes the Y
			/// boundary visibility.
			/// </summary>
			[XmlIgnoreAttribute()]
			public Visibility HistCatYIntervalsSubsetVisibility
			{
				get
				{
					if (HistYCatSubsets)
					{
						return Visibility.Visible;
					}
					else
					{
						return Visibility.Hidden;
					}
				}
				set
				{
					OnPropertyChanged("HistCatYIntervalsSubsetVisibility");
					OnPropertyChanged("HistCatYIntervalsBoundariesVisibility");
				}
			}


			/// <summary>
			/// Range entry and upper-boundary entry are exclusive, but here the other flag is
			/// cleared through its field, not its setter. That is why this setter raises both names
			/// and both Enable mirrors. A false value clears only this flag, so both can end up
			/// false.
			/// </summary>
			public bool XCatSpecifyBoundaryRange
			{
				get
				{
					return m_bXCatSpecifyBoundaryRange;
				}
				set
				{

					if (value)
					{
						m_bXCatEnterUpperBoundary = false;

					}
					m_bXCatSpecifyBoundaryRange = value;
					OnPropertyChanged("XCatSpecifyBoundaryRange");
					OnPropertyChanged("XCatEnterUpperBoundary");
					OnPropertyChanged("EnableXCatSpecifyBoundaryRange");
					OnPropertyChanged("EnableXCatEnterUpperBoundary");
				}
			}

			/// <summary>
			/// Choosing upper-boundary entry clears range entry by its field and raises the same
			/// four names as the range setter.
			/// </summary>
			public bool XCatEnterUpperBoundary
			{
				get
				{
					return m_bXCatEnterUpperBoundary;
				}
				set
				{
					if (value)
					{
						m_bXCatSpecifyBoundaryRange = false;
					}

					m_bXCatEnterUpperBoundary = value;
					OnPropertyChanged("XCatEnterUpperBoundary");
					OnPropertyChanged("XCatSpecifyBoundaryRange");
					OnPropertyChanged("EnableXCatSpecifyBoundaryRange");
					OnPropertyChanged("EnableXCatEnterUpperBoundary");
				}
			}


			/// <summary>
			/// The range values are stored as given. Nothing checks that min is below max or that
			/// the interval is positive, and XCatPreviousBoundaryDisplay formats them unchanged.
			/// </summary>
			public double XCatBoundaryMin
			{
				get
				{
					return m_dXCatBoundaryMin;
				}
				set
				{
					m_dXCatBoundaryMin = value;
					OnPropertyChanged("XCatBoundaryMin");
				}
			}

			public double XCatBoundaryInterval
			{
				get
				{
					return m_dXCatBoundaryInterval;
				}
				set
				{
					m_dXCatBoundaryInterval = value;
					OnPropertyChanged("XCatBoundaryInterval");
				}
			}

			public double XCatBoundaryMax
			{
				get
				{
					return m_dXCatBoundaryMax;
				}
				set
				{
					m_dXCatBoundaryMax = value;
					OnPropertyChanged("XCatBoundaryMax");
				}
			}

			public string XCatBoundaryText
			{
				// When parsed values exist, the text is rebuilt from them in the current culture
				// with a space after each value, and it replaces the stored text. For example,
				// 1.5, 3 and 10 give "1.5 3 10 " under a culture that uses a point. With no
				// values, the stored text is returned as last set, possibly null. During macro
				// recording the result is wrapped in quotes.
				get
				{

					int i, count;
					string s, v;
					v = "";
					count = XCatBoundaryTextFloats.Count;
					if (count > 0)
					{
						String[] tmp_str = new String[count];
						for (i = 0; i < count; i++)
						{
							s = XCatBoundaryTextFloats[i].ToString(CultureInfo.CurrentCulture.NumberFormat);
							tmp_str[i] = s;
							v = v + tmp_str[i];
							v = v + " ";
						}
						m_sXCatBoundaryText = v;

					}
					if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					{
						return String.Format("\"{0}\"", m_sXCatBoundaryText);
					}
					return m_sXCatBoundaryText;

				}
				set
				{
					// Runs of spaces count as one separator, so empty tokens are skipped. A null
					// value throws before anything is parsed.
					string[] tmp_value = value.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
					// double.Parse uses the current culture, so decimals must use that culture's
					// separator. The list is cleared first, so a token that fails to parse throws
					// after the earlier tokens were added and before the stored text changes. Text
					// with several spaces is kept as typed until the next read rebuilds it.
					double text = 0.0;
					int count = 0;

					XCatBoundaryTextFloats.Clear();
					foreach (string number in tmp_value)
					{
						text = double.Parse(number);
						XCatBoundaryTextFloats.Add(text);
						count++;
					}
					m_sXCatBoundaryText = value;
					OnPropertyChanged("XCatBoundaryText");
				}
			}

            /// <summary>
            /// Shared with XCatBoundaryText: replacing the list here changes what the next read of
            /// that text produces. No notice is raised.
            /// </summary>
            [XmlIgnoreAttribute()]
			public List<double> XCatBoundaryTextFloats
			{
				get
				{
					return m_XCatBoundaryTextFloats;
				}
				set
				{
					m_XCatBoundaryTextFloats = value;
				}
			}

			/// <summary>
			/// Mirrors the range flag so a binding can enable the range inputs; both X boundary
			/// setters raise this name.
			/// </summary>
			[XmlIgnoreAttribute()]
			public bool EnableXCatSpecifyBoundaryRange
			{
				get
				{
					if (XCatSpecifyBoundaryRange)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				set
				{
					OnPropertyChanged("EnableXCatSpecifyBoundaryRange");
				}
			}

			/// <summary>
			/// Mirrors the upper-boundary flag for enabling the typed boundary input.
			/// </summary>
			[XmlIgnoreAttribute()]
			public bool EnableXCatEnterUpperBoundary
			{
				get
				{
					if (XCatEnterUpperBoundary)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				set
				{
					OnPropertyChanged("EnableXCatEnterUpperBoundary");
				}
			}

			/// <summary>
			/// Enum form of the X boundary definition. XCatBoundariesDefinitionIndex is its
			/// list-position view.
			/// </summary>
			public global::STATISTICA.TypeBoundaryDef XCatBoundariesDefintion
			{
				get
				{
					return m_XCatBoundariesDefintion;
				}
				set
				{
					m_XCatBoundariesDefintion = value;
					OnPropertyChanged("XCatBoundariesDefintion");
				}
			}

			[XmlIgnoreAttribute()]
			public int XCatBoundariesDefinitionIndex
			{
				// CategoryRangeCodes maps to 0 and UpperBoundaries to 1; any other value throws.
				get
				{
					if (XCatBoundariesDefintion == global::STATISTICA.TypeBoundaryDef.CategoryRangeCodes)
					{
						return 0;
					}
					else if (XCatBoundariesDefintion == global::STATISTICA.TypeBoundaryDef.UpperBoundaries)
					{
						return 1;
					}
					else
					{
						throw new Exception();
					}
				}
				// Throws for indexes other than 0 and 1. It raises both the index name and the
				// enum name, since both views changed.
				set
				{
					if (value == 0)
					{
						XCatBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.CategoryRangeCodes;
					}
					else if (value == 1)
					{
						XCatBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.UpperBoundaries;
					}
					else
					{
						throw new Exception();
					}
					OnPropertyChanged("XCatBoundariesDefinitionIndex");
					OnPropertyChanged("XCatBoundariesDefintion");
				}
			}


			/// <summary>
			/// The Y boundary properties repeat the X rules on their own fields. Range and
			/// upper-boundary entry exclude each other by direct field writes.
			/// </summary>
			public bool YCatSpecifyBoundaryRange
			{
				get
				{
					return m_bYCatSpecifyBoundaryRange;
				}
				set
				{

					if (value)
					{
						m_bYCatEnterUpperBoundary = false;

					}
					m_bYCatSpecifyBoundaryRange = value;
					OnPropertyChanged("YCatSpecifyBoundaryRange");
					OnPropertyChanged("YCatEnterUpperBoundary");
					OnPropertyChanged("EnableYCatSpecifyBoundaryRange");
					OnPropertyChanged("EnableYCatEnterUpperBoundary");
				}
			}

			/// <summary>
			/// Clears Y range entry by its field when chosen, then raises the same four names.
			/// </summary>
			public bool YCatEnterUpperBoundary
			{
				get
				{
					return m_bYCatEnterUpperBoundary;
				}
				set
				{
					if (value)
					{
						m_bYCatSpecifyBoundaryRange = false;
					}

					m_bYCatEnterUpperBoundary = value;
					OnPropertyChanged("YCatEnterUpperBoundary");
					OnPropertyChanged("YCatSpecifyBoundaryRange");
					OnPropertyChanged("EnableYCatSpecifyBoundaryRange");
					OnPropertyChanged("EnableYCatEnterUpperBoundary");
				}
			}


			/// <summary>
			/// Y range values are also stored without checks and formatted unchanged by
			/// YCatPreviousBoundaryDisplay.
			/// </summary>
			public double YCatBoundaryMin
			{
				get
				{
					return m_dYCatBoundaryMin;
				}
				set
				{
					m_dYCatBoundaryMin = value;
					OnPropertyChanged("YCatBoundaryMin");
				}
			}

			public double YCatBoundaryInterval
			{
				get
				{
					return m_dYCatBoundaryInterval;
				}
				set
				{
					m_dYCatBoundaryInterval = value;
					OnPropertyChanged("YCatBoundaryInterval");
				}
			}

			public double YCatBoundaryMax
			{
				get
				{
					return m_dYCatBoundaryMax;
				}
				set
				{
					m_dYCatBoundaryMax = value;
					OnPropertyChanged("YCatBoundaryMax");
				}
			}

			public string YCatBoundaryText
			{
				// Rebuilds the Y text from the parsed values in the current culture with a
				// trailing space per value, or returns the stored text when no values exist. The
				// result is quoted during macro recording.
				get
				{

					int i, count;
					string s, v;
					v = "";
					count = YCatBoundaryTextFloats.Count;
					if (count > 0)
					{
						String[] tmp_str = new String[count];
						for (i = 0; i < count; i++)
						{
							s = YCatBoundaryTextFloats[i].ToString(CultureInfo.CurrentCulture.NumberFormat);
							tmp_str[i] = s;
							v = v + tmp_str[i];
							v = v + " ";
						}
						m_sYCatBoundaryText = v;

					}
					if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
					{
						return String.Format("\"{0}\"", m_sYCatBoundaryText);
					}
					return m_sYCatBoundaryText;

				}
				set
				{
					// Runs of spaces count as one separator, so empty tokens are skipped. A null
					// value throws.
					string[] tmp_value = value.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
					// Parses each token with double.Parse in the current culture after clearing
					// the list. A failing token throws after the earlier tokens were added and
					// before the stored text changes.
					double text = 0.0;
					int count = 0;

					YCatBoundaryTextFloats.Clear();
					foreach (string number in tmp_value)
					{
						text = double.Parse(number);
						YCatBoundaryTextFloats.Add(text);
						count++;
					}
					m_sYCatBoundaryText = value;
					OnPropertyChanged("YCatBoundaryText");
				}
			}

            /// <summary>
            /// Shared with YCatBoundaryText; replacing it changes the next text read. No notice is
            /// raised.
            /// </summary>
            [XmlIgnoreAttribute()]
			public List<double> YCatBoundaryTextFloats
			{
				get
				{
					return m_YCatBoundaryTextFloats;
				}
				set
				{
					m_YCatBoundaryTextFloats = value;
				}
			}

            [XmlIgnoreAttribute()]
			public string YCatBoundaryRange
			{
				get
				{
					return m_sYCatBoundaryRange;
				}
				set
				{
					m_sYCatBoundaryRange = value;
					OnPropertyChanged("YCatBoundaryRange");
				}
			}
            /// <summary>
            /// Mirrors the Y range flag for binding.
            /// </summary>
            [XmlIgnoreAttribute()]
			public bool EnableYCatSpecifyBoundaryRange
			{
				get
				{
					if (YCatSpecifyBoundaryRange)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				set
				{
					OnPropertyChanged("EnableYCatSpecifyBoundaryRange");
				}
			}

            /// <summary>
            /// Mirrors the Y upper-boundary flag for binding.
            /// </summary>
            [XmlIgnoreAttribute()]
			public bool EnableYCatEnterUpperBoundary
			{
				get
				{
					if (YCatEnterUpperBoundary)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				set
				{
					OnPropertyChanged("EnableYCatEnterUpperBoundary");
				}
			}

			public global::STATISTICA.TypeBoundaryDef YCatBoundariesDefintion
			{
				get
				{
					return m_YCatBoundariesDefintion;
				}
				set
				{
					m_YCatBoundariesDefintion = value;
					OnPropertyChanged("YCatBoundariesDefintion");
				}
			}

            [XmlIgnoreAttribute()]
			public int YCatBoundariesDefinitionIndex
			{
				// Y definition index uses the same two-value mapping and throwing rule as the X
				// one.
				get
				{
					if (YCatBoundariesDefintion == global::STATISTICA.TypeBoundaryDef.CategoryRangeCodes)
					{
						return 0;
					}
					else if (YCatBoundariesDefintion == global::STATISTICA.TypeBoundaryDef.UpperBoundaries)
					{
						return 1;
					}
					else
					{
						throw new Exception();
					}
				}
				set
				{
					if (value == 0)
					{
						YCatBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.CategoryRangeCodes;
					}
					else if (value == 1)
					{
						YCatBoundariesDefintion = global::STATISTICA.TypeBoundaryDef.UpperBoundaries;
					}
					else
					{
						throw new Exception();
					}
					OnPropertyChanged("YCatBoundariesDefinitionIndex");
					OnPropertyChanged("YCatBoundariesDefintion");
				}
			}

            /// <summary>
            /// Display holders excluded from XML; each setter stores the value and raises its own
            /// name with no further logic.
            /// </summary>
            [XmlIgnoreAttribute()]
			public TextDisplay ExecutePreviousDependentCodeDisplay
			{
				get
				{
					return m_ExecutePreviousDependentCodeDisplay;
				}
				set
				{
					m_ExecutePreviousDependentCodeDisplay = value;
					OnPropertyChanged("ExecutePreviousDependentCodeDisplay");
				}
			}

            [XmlIgnoreAttribute()]
            public TextDisplay UIPreviousDependentCodeDisplay
			{
				get
				{
					return m_UIPreviousDependentCodeDisplay;
				}
				set
				{
					m_UIPreviousDependentCodeDisplay = value;
					OnPropertyChanged("UIPreviousDependentCodeDisplay");
				}
			}
			
            [XmlIgnoreAttribute()]
			public TextDisplay YCatExecutePreviousDependentCodeDisplay
			{
				get
				{
					return m_YCatExecutePreviousDependentCodeDisplay;
				}
				set
				{
					m_YCatExecutePreviousDependentCodeDisplay = value;
					OnPropertyChanged("YCatExecutePreviousDependentCodeDisplay");
				}
			}
            [XmlIgnoreAttribute()]
			public TextDisplay XCatExecutePreviousDependentCodeDisplay
			{
				get
				{
					return m_XCatExecutePreviousDependentCodeDisplay;
				}
				set
				{
					m_XCatExecutePreviousDependentCodeDisplay = value;
					OnPropertyChanged("XCatExecutePreviousDependentCodeDisplay");
				}
			}

			/// <summary>
			/// Row type for the graph-type picker: the text label, an image resource path, and an
			/// extra text label.
			/// </summary>
			public class RBBListView
			{

				public string TextContent { get; set; }
				public string ImageContent { get; set; }
				public string TestTextContent { get; set; }

			}

            [XmlIgnoreAttribute()]
			public List<RBBListView> RBVLExpList
			{
				// Builds a new three-entry list on every read, in the order regular, multiple,
				// double Y, and stores it in m_lGraphImageList. A list assigned through the setter
				// is therefore replaced on the next read.
				get
				{
					List<RBBListView> temp = null;
					temp = new List<RBBListView>();
					temp.Add(new RBBListView { ImageContent = "pack://application:,,,/sta_net_WpfControlLibrary;component/Icon/IMG_1S_RE.BMP", TextContent = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_GRAPHTYPE_LABEL_REGULAR, TestTextContent = "Test1" });
					temp.Add(new RBBListView { ImageContent = "pack://application:,,,/sta_net_WpfControlLibrary;component/Icon/IMG_1S_MU.BMP", TextContent = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_GRAPHTYPE_LABEL_MULTIPLE, TestTextContent = "Test2" });
					temp.Add(new RBBListView { ImageContent = "pack://application:,,,/sta_net_WpfControlLibrary;component/Icon/IMG_1S_DY.BMP", TextContent = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_GRAPHTYPE_LABEL_DOUBLEY, TestTextContent = "Test3" });
					m_lGraphImageList = temp;
					return m_lGraphImageList;
				}
				set
				{
					m_lGraphImageList = value;
					OnPropertyChanged("RBVLExpList");

				}
			}

            public virtual string UseGraphStyle
            {
                // While recording a macro, the style name comes back in quotes.
                get
                {
                    if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    {
                        return String.Format("\"{0}\"", m_sUseGraphStyle);
                    }
                    return m_sUseGraphStyle;
                }
                // The value "0" is mapped to the normal appearance resource, so that value stands
                // for the default style.
                set
                {
                    m_sUseGraphStyle = value;
                    if (value == "0")
                    {
                        m_sUseGraphStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_APPEARANCE_NORMAL;
                    }
                    OnPropertyChanged("UseGraphStyle");
                }
            }
            [XmlIgnoreAttribute()]
            public virtual int UseGraphStyleIndex
            {
                // Builds a Hashtable from the eight appearance resource strings to indexes 0 to 7
                // on each read; Hashtable.Add throws if two of those strings are equal. A style
                // missing from the table reads as 0. That also happens during macro recording,
                // because UseGraphStyle then returns the quoted name.
                get
                {
					var hashMap = new Hashtable();
					hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_APPEARANCE_NORMAL, 0);
					hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_APPEARANCE_BOXANDWHISKER6, 1);
					hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_APPEARANCE_MATRIX, 2);
					hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_APPEARANCE_TERNARY, 3);
					hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_APPEARANCE_BOXANDWHISKER, 4);
					hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_APPEARANCE_SCATTERPLOTERROR, 5);
					hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_APPEARANCE_BAGPLOT, 6);
					hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_APPEARANCE_FREQSEVERITY, 7);

					if (!hashMap.ContainsKey(this.UseGraphStyle))
					{
						return 0;
					}
					else
					{
						return (int)hashMap[this.UseGraphStyle];
					}
                }
                // Indexes 0 to 7 choose the matching resource, and any other index falls back to
                // the normal style instead of throwing. Assigning through UseGraphStyle raises
                // that name as well as this index.
                set
                {

                    if (value == 0)
                    {
                        UseGraphStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_APPEARANCE_NORMAL;
                    }
                    else if (value == 1)
                    {
                        UseGraphStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_APPEARANCE_BOXANDWHISKER6;
                    }
                    else if (value == 2)
                    {
                        UseGraphStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_APPEARANCE_MATRIX;
                    }
                    else if (value == 3)
                    {
                        UseGraphStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_APPEARANCE_TERNARY;
                    }
                    else if (value == 4)
                    {
                        UseGraphStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_APPEARANCE_BOXANDWHISKER;
                    }
                    else if (value == 5)
                    {
                        UseGraphStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_APPEARANCE_SCATTERPLOTERROR;
                    }
                    else if (value == 6)
                    {
                        UseGraphStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_APPEARANCE_BAGPLOT;
                    }
                    else if (value == 7)
                    {
                        UseGraphStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_APPEARANCE_FREQSEVERITY;
                    }
                    else
                    {
                        UseGraphStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_APPEARANCE_NORMAL;

                    }
                    OnPropertyChanged("UseGraphStyleIndex");
                }
            }

            public String UseDocumentStyle
            {
                // The default is a literal name rather than a resource. Macro recording returns
                // the name in quotes.
                get
                {

                    if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    {
                        return String.Format("\"{0}\"", m_sUseDocumentStyle);
                    }
                    return m_sUseDocumentStyle;
                }
                // The value "0" resets the style to the literal default name rather than to a
                // resource string.
                set
                {
                    m_sUseDocumentStyle = value;
                    if (value == "0")
                    {
                        m_sUseDocumentStyle = "Normal Document Size";
                    }
                    OnPropertyChanged("UseDocumentStyle");
                }
            }
            [XmlIgnoreAttribute()]
            public virtual int UseDocumentStyleIndex
            {
                // Thirteen document style resources map to 0 to 12, and Hashtable.Add throws if
                // two are equal. The literal default reads as 0 either way: it either equals the
                // normal resource, which maps to 0, or is missing from the table, which also gives
                // 0.
                get
                {
						
                    var hashMap = new Hashtable();
                    hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_NORMAL, 0);
                    hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_PRINTERPAGE, 1);
                    hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_LANDSCAPE_DOCUMENT, 2);
                    hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_LANDSCAPE_PRINTER, 3);
                    hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_A4DOCUMENT, 4);
                    hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_A4PRINTER, 5);
                    hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_A4LANDSCAPE_DOCUMENT, 6);
                    hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_A4LANDSCAPE_PRINTER, 7);
                    hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_SLIDE, 8);
                    hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_DEFAULT00, 9);
                    hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_DEFAULT01, 10);
                    hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_DEFAULT02, 11);
                    hashMap.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_DEFAULT03, 12);
               
                    if (!hashMap.ContainsKey(this.UseDocumentStyle))
                    {
                        return 0;
                    }
                    else
                    {
                        return (int)hashMap[this.UseDocumentStyle];

                    }
                }
                // Indexes 0 to 12 choose the matching resource. Any other index falls back to the
                // normal document style resource, not to the literal default.
                set
                {
                   
                        if (value == 0)
                        {
                            UseDocumentStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_NORMAL;
                        }
                        else if (value == 1)
                        {
                            UseDocumentStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_PRINTERPAGE;
                        }
                        else if (value == 2)
                        {
                            UseDocumentStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_LANDSCAPE_DOCUMENT;
                        }
                        else if (value == 3)
                        {
                            UseDocumentStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_LANDSCAPE_PRINTER;
                        }
                        else if (value == 4)
                        {
                            UseDocumentStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_A4DOCUMENT;
                        }
                        else if (value == 5)
                        {
                            UseDocumentStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_A4PRINTER;
                        }
                        else if (value == 6)
                        {
                            UseDocumentStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_A4LANDSCAPE_DOCUMENT;
                        }
                        else if (value == 7)
                        {
                            UseDocumentStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_A4LANDSCAPE_PRINTER;
                        }
                        else if (value == 8)
                        {
                            UseDocumentStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_SLIDE;
                        }
                        else if (value == 9)
                        {
                            UseDocumentStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_DEFAULT00;
                        }
                        else if (value == 10)
                        {
                            UseDocumentStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_DEFAULT01;
                        }
                        else if (value == 11)
                        {
                            UseDocumentStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_DEFAULT02;
                        }
                        else if (value == 12)
                        {
                            UseDocumentStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_DEFAULT03;
                        }
                        else
                        {
                            UseDocumentStyle = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_GRAPHS_DOCUMENTSTYLE_NORMAL;

                        }
                        OnPropertyChanged("UseDocumentStyleIndex");
                }
            }
            /// <summary>
            /// The base's fifth-variable code display is supplied by the X category display, so it
            /// shows the multiple-subsets placeholder in X subset mode.
            /// </summary>
            public override TextDisplay GetVariablesTextDisplayForFifthVariableCodes()
            {
                return this.XCategoryVariableDisplay;
            }

            /// <summary>
            /// The sixth-variable code display is supplied by the Y category display, including the
            /// placeholder in Y subset mode.
            /// </summary>
            public override TextDisplay GetVariablesTextDisplayForSixthVariableCodes()
            {
                return this.YCategoryVariableDisplay;
            }

            #endregion
        }
}
