[assembly: System.Reflection.AssemblyTrademark("AlreRen, Sampleville XX 00000, USA (555) 010-0100")]
[assembly: System.Reflection.AssemblyCompany("AlreRen")]
[assembly: System.Reflection.AssemblyCopyright("Copyright AlreRen 1984-2022")]
[assembly: System.Reflection.AssemblyProduct("STATISTICA")]
[assembly: System.Reflection.AssemblyDescription("STATISTICA is a fully integrated system that combines the basic elements of data management, analysis, graphics, reporting, and automation via user-written applications. STATISTICA’s modules tightly interface with one another and all features are well documented and supported.")]
[assembly: System.Reflection.AssemblyTitle("Robust statistics plots")]
[assembly: System.Reflection.AssemblyVersionAttribute("14.1.0.0")]
[assembly: System.Reflection.AssemblyFileVersionAttribute("14.1.0.0")]

[assembly: System.Resources.NeutralResourcesLanguageAttribute("en-US")]

namespace AlreRen.STATISTICA.Solution.Resources.RBMD {
	/// <summary>
	///  Provides static access to organized resources with compile-time checking.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	public class RBMD_VariabilityPlots2D {

		private static System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		internal RBMD_VariabilityPlots2D() {
		}
		
		/// <summary>
		///  Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static System.Resources.ResourceManager ResourceManager {
			get {
				if ((resourceMan == null)) {
					System.Resources.ResourceManager temp = new System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_VariabilityPlots2D", typeof(RBMD_VariabilityPlots2D).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Type of axes.
		/// </summary>
		public static string AxisTypesX_DESCRIPTION {
			get {
				return ResourceManager.GetString("AxisTypesX_DESCRIPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to X axis.
		/// </summary>
		public static string AxisTypesX_DISPLAYNAME {
			get {
				return ResourceManager.GetString("AxisTypesX_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		
		public static string AxisTypesX_ORDER {
			get {
				return ResourceManager.GetString("AxisTypesX_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\ComboBoxElement.aspx.
		/// </summary>
		public static string AxisTypesX_STRUCTURE {
			get {
				return ResourceManager.GetString("AxisTypesX_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Type of axes.
		/// </summary>
		public static string AxisTypesY_DESCRIPTION {
			get {
				return ResourceManager.GetString("AxisTypesY_DESCRIPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Y axis.
		/// </summary>
		public static string AxisTypesY_DISPLAYNAME {
			get {
				return ResourceManager.GetString("AxisTypesY_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		
		public static string AxisTypesY_ORDER {
			get {
				return ResourceManager.GetString("AxisTypesY_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\ComboBoxElement.aspx.
		/// </summary>
		public static string AxisTypesY_STRUCTURE {
			get {
				return ResourceManager.GetString("AxisTypesY_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Choose caption types for graph icons.
		/// </summary>
		public static string CaseLabelTypeGraph_DESCRIPTION {
			get {
				return ResourceManager.GetString("CaseLabelTypeGraph_DESCRIPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Case labels type Graphics.
		/// </summary>
		public static string CaseLabelTypeGraph_DISPLAYNAME {
			get {
				return ResourceManager.GetString("CaseLabelTypeGraph_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		
		public static string CaseLabelTypeGraph_ORDER {
			get {
				return ResourceManager.GetString("CaseLabelTypeGraph_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\ComboBoxElement.aspx.
		/// </summary>
		public static string CaseLabelTypeGraph_STRUCTURE {
			get {
				return ResourceManager.GetString("CaseLabelTypeGraph_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Choose a variable to be used as case labels.
		/// </summary>
		public static string CaseLabelVariable_DESCRIPTION {
			get {
				return ResourceManager.GetString("CaseLabelVariable_DESCRIPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Case label vars.
		/// </summary>
		public static string CaseLabelVariable_DISPLAYNAME {
			get {
				return ResourceManager.GetString("CaseLabelVariable_DISPLAYNAME", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to True.
		/// </summary>
		public static string CaseLabelVariable_ISVARSELECTION {
			get {
				return ResourceManager.GetString("CaseLabelVariable_ISVARSELECTION", resourceCulture);
			}
		}
		
		
		
		public static string CaseLabelVariable_ORDER {
			get {
				return ResourceManager.GetString("CaseLabelVariable_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to VARSELIFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\Variables\VariableList.aspx.
		/// </summary>
		public static string CaseLabelVariable_STRUCTURE {
			get {
				return ResourceManager.GetString("CaseLabelVariable_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to True.
		/// </summary>
		public static string CaseLabelVariable_VARSELALLOWOVERLAP {
			get {
				return ResourceManager.GetString("CaseLabelVariable_VARSELALLOWOVERLAP", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Select variables, Box-Cox Transformation.
		/// </summary>
		public static string CaseLabelVariable_VARSELDIALOGTITLE {
			get {
				return ResourceManager.GetString("CaseLabelVariable_VARSELDIALOGTITLE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to VARSELGlobalDataSet.VarNames.
		/// </summary>
		public static string CaseLabelVariable_VARSELDSINDEX {
			get {
				return ResourceManager.GetString("CaseLabelVariable_VARSELDSINDEX", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to True.
		/// </summary>
		public static string CaseLabelVariable_VARSELINCLUSIONLIST {
			get {
				return ResourceManager.GetString("CaseLabelVariable_VARSELINCLUSIONLIST", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Independent Variable:.
		/// </summary>
		public static string CaseLabelVariable_VARSELLIST1CAPTION {
			get {
				return ResourceManager.GetString("CaseLabelVariable_VARSELLIST1CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to 1.
		/// </summary>
		public static string CaseLabelVariable_VARSELLIST1MAX {
			get {
				return ResourceManager.GetString("CaseLabelVariable_VARSELLIST1MAX", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to 0, 1, 2, 3.
		/// </summary>
		public static string CaseLabelVariable_VARSELLIST1MEASURETYPE {
			get {
				return ResourceManager.GetString("CaseLabelVariable_VARSELLIST1MEASURETYPE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to 0.
		/// </summary>
		public static string CaseLabelVariable_VARSELLIST1MIN {
			get {
				return ResourceManager.GetString("CaseLabelVariable_VARSELLIST1MIN", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to 2.
		/// </summary>
		public static string CaseLabelVariable_VARSELLISTCOUNT {
			get {
				return ResourceManager.GetString("CaseLabelVariable_VARSELLISTCOUNT", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Specify the position, size and resizing criteria for the graphs created using the Results Dialog..
		/// </summary>
		public static string CoordinateSystem_DESCRIPTION {
			get {
				return ResourceManager.GetString("CoordinateSystem_DESCRIPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Specify coordinate system.
		/// </summary>
		public static string CoordinateSystem_DISPLAYNAME {
			get {
				return ResourceManager.GetString("CoordinateSystem_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		
		public static string CoordinateSystem_ORDER {
			get {
				return ResourceManager.GetString("CoordinateSystem_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Panels\\CoordinateSystemSpecificationsPanel.aspx.
		/// </summary>
		public static string CoordinateSystem_STRUCTURE {
			get {
				return ResourceManager.GetString("CoordinateSystem_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Display empty cells.
		/// </summary>
		public static string DisplayEmptyCells_DISPLAYNAME {
			get {
				return ResourceManager.GetString("DisplayEmptyCells_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		
		public static string DisplayEmptyCells_ORDER {
			get {
				return ResourceManager.GetString("DisplayEmptyCells_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\CheckBoxElement.aspx.
		/// </summary>
		public static string DisplayEmptyCells_STRUCTURE {
			get {
				return ResourceManager.GetString("DisplayEmptyCells_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Display fit regression formula in graph titles.
		/// </summary>
		public static string DisplayFitExpressionInTitle_DESCRIPTION {
			get {
				return ResourceManager.GetString("DisplayFitExpressionInTitle_DESCRIPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Display fit regression information.
		/// </summary>
		public static string DisplayFitExpressionInTitle_DISPLAYNAME {
			get {
				return ResourceManager.GetString("DisplayFitExpressionInTitle_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		
		public static string DisplayFitExpressionInTitle_ORDER {
			get {
				return ResourceManager.GetString("DisplayFitExpressionInTitle_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\CheckBoxElement.aspx.
		/// </summary>
		public static string DisplayFitExpressionInTitle_STRUCTURE {
			get {
				return ResourceManager.GetString("DisplayFitExpressionInTitle_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Display footnote.
		/// </summary>
		public static string DisplayFootnoteText_DISPLAYNAME {
			get {
				return ResourceManager.GetString("DisplayFootnoteText_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		
		public static string DisplayFootnoteText_ORDER {
			get {
				return ResourceManager.GetString("DisplayFootnoteText_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\TitleElement.aspx.
		/// </summary>
		public static string DisplayFootnoteText_STRUCTURE {
			get {
				return ResourceManager.GetString("DisplayFootnoteText_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Display progress bar during analysis.
		/// </summary>
		public static string DisplayProgressBar_DESCRIPTION {
			get {
				return ResourceManager.GetString("DisplayProgressBar_DESCRIPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Display progress bar.
		/// </summary>
		public static string DisplayProgressBar_DISPLAYNAME {
			get {
				return ResourceManager.GetString("DisplayProgressBar_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		public static string DisplayProgressBar_ORDER {
			get {
				return ResourceManager.GetString("DisplayProgressBar_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\CheckBoxElement.aspx.
		/// </summary>
		public static string DisplayProgressBar_STRUCTURE {
			get {
				return ResourceManager.GetString("DisplayProgressBar_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Display title text.
		/// </summary>
		public static string DisplayTitleText_DISPLAYNAME {
			get {
				return ResourceManager.GetString("DisplayTitleText_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		
		public static string DisplayTitleText_ORDER {
			get {
				return ResourceManager.GetString("DisplayTitleText_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\TitleElement.aspx.
		/// </summary>
		public static string DisplayTitleText_STRUCTURE {
			get {
				return ResourceManager.GetString("DisplayTitleText_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Select the response variables to display probability plots for.
		/// </summary>
		public static string DistributionsCollection_DESCRIPTION {
			get {
				return ResourceManager.GetString("DistributionsCollection_DESCRIPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Response Variables.
		/// </summary>
		public static string DistributionsCollection_DISPLAYNAME {
			get {
				return ResourceManager.GetString("DistributionsCollection_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		
		public static string DistributionsCollection_ORDER {
			get {
				return ResourceManager.GetString("DistributionsCollection_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\VariableListElementV0.aspx.
		/// </summary>
		public static string DistributionsCollection_STRUCTURE {
			get {
				return ResourceManager.GetString("DistributionsCollection_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to No. cases.
		/// </summary>
		public static string HistAppNumCases_DISPLAYNAME {
			get {
				return ResourceManager.GetString("HistAppNumCases_DISPLAYNAME", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Infinity.
		/// </summary>
		public static string HistAppNumCases_MAX {
			get {
				return ResourceManager.GetString("HistAppNumCases_MAX", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to 1.
		/// </summary>
		public static string HistAppNumCases_MIN {
			get {
				return ResourceManager.GetString("HistAppNumCases_MIN", resourceCulture);
			}
		}
		
		
		
		public static string HistAppNumCases_ORDER {
			get {
				return ResourceManager.GetString("HistAppNumCases_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\NumericUpDownElement.aspx.
		/// </summary>
		public static string HistAppNumCases_STRUCTURE {
			get {
				return ResourceManager.GetString("HistAppNumCases_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to No. cases.
		/// </summary>
		public static string HistAppPercentCases_DISPLAYNAME {
			get {
				return ResourceManager.GetString("HistAppPercentCases_DISPLAYNAME", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Infinity.
		/// </summary>
		public static string HistAppPercentCases_MAX {
			get {
				return ResourceManager.GetString("HistAppPercentCases_MAX", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to 1.
		/// </summary>
		public static string HistAppPercentCases_MIN {
			get {
				return ResourceManager.GetString("HistAppPercentCases_MIN", resourceCulture);
			}
		}
		
		
		
		public static string HistAppPercentCases_ORDER {
			get {
				return ResourceManager.GetString("HistAppPercentCases_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\NumericUpDownElement.aspx.
		/// </summary>
		public static string HistAppPercentCases_STRUCTURE {
			get {
				return ResourceManager.GetString("HistAppPercentCases_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to No. cases.
		/// </summary>
		public static string HistAppxNumCases_DISPLAYNAME {
			get {
				return ResourceManager.GetString("HistAppxNumCases_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		public static string HistAppxNumCases_ORDER {
			get {
				return ResourceManager.GetString("HistAppxNumCases_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Put Approximation.
		/// </summary>
		public static string HistAppxNumCases_RADIOGROUPNAME {
			get {
				return ResourceManager.GetString("HistAppxNumCases_RADIOGROUPNAME", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\RadioButtonElement.aspx.
		/// </summary>
		public static string HistAppxNumCases_STRUCTURE {
			get {
				return ResourceManager.GetString("HistAppxNumCases_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to No. cases.
		/// </summary>
		public static string HistAppxPercentCases_DISPLAYNAME {
			get {
				return ResourceManager.GetString("HistAppxPercentCases_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		public static string HistAppxPercentCases_ORDER {
			get {
				return ResourceManager.GetString("HistAppxPercentCases_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Put Approximation.
		/// </summary>
		public static string HistAppxPercentCases_RADIOGROUPNAME {
			get {
				return ResourceManager.GetString("HistAppxPercentCases_RADIOGROUPNAME", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\RadioButtonElement.aspx.
		/// </summary>
		public static string HistAppxPercentCases_STRUCTURE {
			get {
				return ResourceManager.GetString("HistAppxPercentCases_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to If a case label variable has been selected to label outliers, this option determines whether or not these labels are displayed..
		/// </summary>
		public static string HistDisplayCaseLabels_DISPLAYNAME {
			get {
				return ResourceManager.GetString("HistDisplayCaseLabels_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		
		public static string HistDisplayCaseLabels_ORDER {
			get {
				return ResourceManager.GetString("HistDisplayCaseLabels_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\CheckBoxElement.aspx.
		/// </summary>
		public static string HistDisplayCaseLabels_STRUCTURE {
			get {
				return ResourceManager.GetString("HistDisplayCaseLabels_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Display default title.
		/// </summary>
		public static string HistDisplayDefaultTitle_DISPLAYNAME {
			get {
				return ResourceManager.GetString("HistDisplayDefaultTitle_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		
		public static string HistDisplayDefaultTitle_ORDER {
			get {
				return ResourceManager.GetString("HistDisplayDefaultTitle_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\TitleElement.aspx.
		/// </summary>
		public static string HistDisplayDefaultTitle_STRUCTURE {
			get {
				return ResourceManager.GetString("HistDisplayDefaultTitle_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Display footnote.
		/// </summary>
		public static string HistDisplayFootnote_DISPLAYNAME {
			get {
				return ResourceManager.GetString("HistDisplayFootnote_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		
		public static string HistDisplayFootnote_ORDER {
			get {
				return ResourceManager.GetString("HistDisplayFootnote_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\TitleElement.aspx.
		/// </summary>
		public static string HistDisplayFootnote_STRUCTURE {
			get {
				return ResourceManager.GetString("HistDisplayFootnote_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Display data value labels instead of vertical bars.
		/// </summary>
		public static string HistDisplayTextLabels_DISPLAYNAME {
			get {
				return ResourceManager.GetString("HistDisplayTextLabels_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		
		public static string HistDisplayTextLabels_ORDER {
			get {
				return ResourceManager.GetString("HistDisplayTextLabels_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\CheckBoxElement.aspx.
		/// </summary>
		public static string HistDisplayTextLabels_STRUCTURE {
			get {
				return ResourceManager.GetString("HistDisplayTextLabels_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Enable minimization overplotting with resampling.
		/// </summary>
		public static string HistSamplingEnable_DISPLAYNAME {
			get {
				return ResourceManager.GetString("HistSamplingEnable_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		public static string HistSamplingEnable_ORDER {
			get {
				return ResourceManager.GetString("HistSamplingEnable_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\CheckBoxElement.aspx.
		/// </summary>
		public static string HistSamplingEnable_STRUCTURE {
			get {
				return ResourceManager.GetString("HistSamplingEnable_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Identify grid lines and boxes as main effects or interactions. If checked, slopes are connected.
		/// </summary>
		public static string IdentifyFactors_DESCRIPTION {
			get {
				return ResourceManager.GetString("IdentifyFactors_DESCRIPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Identify grid lines and boxes as main effects or interactions.
		/// </summary>
		public static string IdentifyFactors_DISPLAYNAME {
			get {
				return ResourceManager.GetString("IdentifyFactors_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		public static string IdentifyFactors_ORDER {
			get {
				return ResourceManager.GetString("IdentifyFactors_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\VariabilityPlot\\IdentifyFactors.aspx.
		/// </summary>
		public static string IdentifyFactors_STRUCTURE {
			get {
				return ResourceManager.GetString("IdentifyFactors_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Jitter index.
		/// </summary>
		public static string JitterIndex_DISPLAYNAME {
			get {
				return ResourceManager.GetString("JitterIndex_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		public static string JitterIndex_ORDER {
			get {
				return ResourceManager.GetString("JitterIndex_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\VariableListElementV0.aspx.
		/// </summary>
		public static string JitterIndex_STRUCTURE {
			get {
				return ResourceManager.GetString("JitterIndex_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Add single-direction jitter to data points.
		/// </summary>
		public static string JitterWidthNumUpDown_DISPLAYNAME {
			get {
				return ResourceManager.GetString("JitterWidthNumUpDown_DISPLAYNAME", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to 0.5.
		/// </summary>
		public static string JitterWidthNumUpDown_MAX {
			get {
				return ResourceManager.GetString("JitterWidthNumUpDown_MAX", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to 0.
		/// </summary>
		public static string JitterWidthNumUpDown_MIN {
			get {
				return ResourceManager.GetString("JitterWidthNumUpDown_MIN", resourceCulture);
			}
		}
		
		
		
		public static string JitterWidthNumUpDown_ORDER {
			get {
				return ResourceManager.GetString("JitterWidthNumUpDown_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\NumericUpDownElement.aspx.
		/// </summary>
		public static string JitterWidthNumUpDown_STRUCTURE {
			get {
				return ResourceManager.GetString("JitterWidthNumUpDown_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Set the base value for calculation of the logarithm under the assumption of a logarithmic Box-Cox transformation. Values should be ≥ 1 and real..
		/// </summary>
		public static string LogBase_DESCRIPTION {
			get {
				return ResourceManager.GetString("LogBase_DESCRIPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Log base.
		/// </summary>
		public static string LogBase_DISPLAYNAME {
			get {
				return ResourceManager.GetString("LogBase_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		
		public static string LogBase_ORDER {
			get {
				return ResourceManager.GetString("LogBase_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\ElementStandards\\Numeric\\NumericFromRealElement.aspx.
		/// </summary>
		public static string LogBase_STRUCTURE {
			get {
				return ResourceManager.GetString("LogBase_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Mean-median index.
		/// </summary>
		public static string MeanMedianIndex_DISPLAYNAME {
			get {
				return ResourceManager.GetString("MeanMedianIndex_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		public static string MeanMedianIndex_ORDER {
			get {
				return ResourceManager.GetString("MeanMedianIndex_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\VariableListElementV0.aspx.
		/// </summary>
		public static string MeanMedianIndex_STRUCTURE {
			get {
				return ResourceManager.GetString("MeanMedianIndex_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Data points are sorted by value. Their position in line with the y-axis (mean or median) is identical to their position in line with the x-axis.
		/// </summary>
		public static string PolynomialOrder_DESCRIPTION {
			get {
				return ResourceManager.GetString("PolynomialOrder_DESCRIPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Polynomial order.
		/// </summary>
		public static string PolynomialOrder_DISPLAYNAME {
			get {
				return ResourceManager.GetString("PolynomialOrder_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		
		public static string PolynomialOrder_ORDER {
			get {
				return ResourceManager.GetString("PolynomialOrder_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\NumericUpDownElement.aspx.
		/// </summary>
		public static string PolynomialOrder_STRUCTURE {
			get {
				return ResourceManager.GetString("PolynomialOrder_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Control title placement on the graph. This option works like Title Location on the Layout tab in Graph Options..
		/// </summary>
		public static string PositionOfTitleGraph_DESCRIPTION {
			get {
				return ResourceManager.GetString("PositionOfTitleGraph_DESCRIPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Position of title in Graph.
		/// </summary>
		public static string PositionOfTitleGraph_DISPLAYNAME {
			get {
				return ResourceManager.GetString("PositionOfTitleGraph_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		
		public static string PositionOfTitleGraph_ORDER {
			get {
				return ResourceManager.GetString("PositionOfTitleGraph_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\ComboBoxElement.aspx.
		/// </summary>
		public static string PositionOfTitleGraph_STRUCTURE {
			get {
				return ResourceManager.GetString("PositionOfTitleGraph_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Display factor groups as boxes.
		/// </summary>
		public static string PutBoxesAroundFactorGroups_DISPLAYNAME {
			get {
				return ResourceManager.GetString("PutBoxesAroundFactorGroups_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		public static string PutBoxesAroundFactorGroups_ORDER {
			get {
				return ResourceManager.GetString("PutBoxesAroundFactorGroups_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\CheckBoxElement.aspx.
		/// </summary>
		public static string PutBoxesAroundFactorGroups_STRUCTURE {
			get {
				return ResourceManager.GetString("PutBoxesAroundFactorGroups_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Replication.
		/// </summary>
		public static string Replication_DISPLAYNAME {
			get {
				return ResourceManager.GetString("Replication_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		public static string Replication_ORDER {
			get {
				return ResourceManager.GetString("Replication_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\NumericUpDownElement.aspx.
		/// </summary>
		public static string Replication_STRUCTURE {
			get {
				return ResourceManager.GetString("Replication_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Choose scaling or transforming axis graph.
		/// </summary>
		public static string ScaleAxisGraph_DESCRIPTION {
			get {
				return ResourceManager.GetString("ScaleAxisGraph_DESCRIPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Scale axis_Graph.
		/// </summary>
		public static string ScaleAxisGraph_DISPLAYNAME {
			get {
				return ResourceManager.GetString("ScaleAxisGraph_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		
		public static string ScaleAxisGraph_ORDER {
			get {
				return ResourceManager.GetString("ScaleAxisGraph_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\ComboBoxElement.aspx.
		/// </summary>
		public static string ScaleAxisGraph_STRUCTURE {
			get {
				return ResourceManager.GetString("ScaleAxisGraph_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Display overall mean and median.
		/// </summary>
		public static string ShowOverallMeanMedian_DISPLAYNAME {
			get {
				return ResourceManager.GetString("ShowOverallMeanMedian_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		
		public static string ShowOverallMeanMedian_ORDER {
			get {
				return ResourceManager.GetString("ShowOverallMeanMedian_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\CheckBoxElement.aspx.
		/// </summary>
		public static string ShowOverallMeanMedian_STRUCTURE {
			get {
				return ResourceManager.GetString("ShowOverallMeanMedian_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Miscellaneous.
		/// </summary>
		public static string Specifications_Miscellaneous_ORDERKEY {
			get {
				return ResourceManager.GetString("Specifications_Miscellaneous_ORDERKEY", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Panels\\MiscellaneousSpecificationsPanel.aspx.
		/// </summary>
		public static string Specifications_Miscellaneous_ORDERVALUE {
			get {
				return ResourceManager.GetString("Specifications_Miscellaneous_ORDERVALUE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Options-1.
		/// </summary>
		public static string Specifications_Options1_ORDERKEY {
			get {
				return ResourceManager.GetString("Specifications_Options1_ORDERKEY", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Panels\\Options1SpecificationsPanel.aspx.
		/// </summary>
		public static string Specifications_Options1_ORDERVALUE {
			get {
				return ResourceManager.GetString("Specifications_Options1_ORDERVALUE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Options-2.
		/// </summary>
		public static string Specifications_Options2_ORDERKEY {
			get {
				return ResourceManager.GetString("Specifications_Options2_ORDERKEY", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Panels\\Options2SpecificationsPanel.aspx.
		/// </summary>
		public static string Specifications_Options2_ORDERVALUE {
			get {
				return ResourceManager.GetString("Specifications_Options2_ORDERVALUE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Quick.
		/// </summary>
		public static string Specifications_Quick_ORDERKEY {
			get {
				return ResourceManager.GetString("Specifications_Quick_ORDERKEY", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Panels\\QuickSpecificationsPanel.aspx.
		/// </summary>
		public static string Specifications_Quick_ORDERVALUE {
			get {
				return ResourceManager.GetString("Specifications_Quick_ORDERVALUE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Plot box-and-whiskers for raw data.
		/// </summary>
		public static string TypeRawBox_DISPLAYNAME {
			get {
				return ResourceManager.GetString("TypeRawBox_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		
		public static string TypeRawBox_ORDER {
			get {
				return ResourceManager.GetString("TypeRawBox_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\CheckBoxElement.aspx.
		/// </summary>
		public static string TypeRawBox_STRUCTURE {
			get {
				return ResourceManager.GetString("TypeRawBox_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Selects the independent variables that will be used to partition the variability plots. When perform a fixed-effects anova or regression analysis to partition the results, use FIXVAR instead..
		/// </summary>
		public static string Variables_DESCRIPTION {
			get {
				return ResourceManager.GetString("Variables_DESCRIPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Independent variable.
		/// </summary>
		public static string Variables_DISPLAYNAME {
			get {
				return ResourceManager.GetString("Variables_DISPLAYNAME", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to False.
		/// </summary>
		public static string Variables_ISVARSELECTION {
			get {
				return ResourceManager.GetString("Variables_ISVARSELECTION", resourceCulture);
			}
		}
		
		
		
		public static string Variables_ORDER {
			get {
				return ResourceManager.GetString("Variables_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to VARSELIFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\Variables\VariableList.aspx.
		/// </summary>
		public static string Variables_STRUCTURE {
			get {
				return ResourceManager.GetString("Variables_STRUCTURE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to True.
		/// </summary>
		public static string Variables_VARSELALLOWOVERLAP {
			get {
				return ResourceManager.GetString("Variables_VARSELALLOWOVERLAP", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Select variables, Box-Cox Transformation.
		/// </summary>
		public static string Variables_VARSELDIALOGTITLE {
			get {
				return ResourceManager.GetString("Variables_VARSELDIALOGTITLE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to VARSELGlobalDataSet.VarNames.
		/// </summary>
		public static string Variables_VARSELDSINDEX {
			get {
				return ResourceManager.GetString("Variables_VARSELDSINDEX", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to False.
		/// </summary>
		public static string Variables_VARSELINCLUSIONLIST {
			get {
				return ResourceManager.GetString("Variables_VARSELINCLUSIONLIST", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Variables:.
		/// </summary>
		public static string Variables_VARSELLIST1CAPTION {
			get {
				return ResourceManager.GetString("Variables_VARSELLIST1CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Infinity.
		/// </summary>
		public static string Variables_VARSELLIST1MAX {
			get {
				return ResourceManager.GetString("Variables_VARSELLIST1MAX", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to 0, 1, 2, 3.
		/// </summary>
		public static string Variables_VARSELLIST1MEASURETYPE {
			get {
				return ResourceManager.GetString("Variables_VARSELLIST1MEASURETYPE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to 1.
		/// </summary>
		public static string Variables_VARSELLIST1MIN {
			get {
				return ResourceManager.GetString("Variables_VARSELLIST1MIN", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Respone variables.
		/// </summary>
		public static string Variables_VARSELLIST2CAPTION {
			get {
				return ResourceManager.GetString("Variables_VARSELLIST2CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Infinity.
		/// </summary>
		public static string Variables_VARSELLIST2MAX {
			get {
				return ResourceManager.GetString("Variables_VARSELLIST2MAX", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to 0, 1, 2, 3.
		/// </summary>
		public static string Variables_VARSELLIST2MEASURETYPE {
			get {
				return ResourceManager.GetString("Variables_VARSELLIST2MEASURETYPE", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to 1.
		/// </summary>
		public static string Variables_VARSELLIST2MIN {
			get {
				return ResourceManager.GetString("Variables_VARSELLIST2MIN", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to 2.
		/// </summary>
		public static string Variables_VARSELLISTCOUNT {
			get {
				return ResourceManager.GetString("Variables_VARSELLISTCOUNT", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Title line placement for X and Y-axes.
		/// </summary>
		public static string XYAxisPosition_DESCRIPTION {
			get {
				return ResourceManager.GetString("XYAxisPosition_DESCRIPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to X and Y-axis position.
		/// </summary>
		public static string XYAxisPosition_DISPLAYNAME {
			get {
				return ResourceManager.GetString("XYAxisPosition_DISPLAYNAME", resourceCulture);
			}
		}
		
		
		
		public static string XYAxisPosition_ORDER {
			get {
				return ResourceManager.GetString("XYAxisPosition_ORDER", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\Elements\\ComboBoxElement.aspx.
		/// </summary>
		public static string XYAxisPosition_STRUCTURE {
			get {
				return ResourceManager.GetString("XYAxisPosition_STRUCTURE", resourceCulture);
			}
		}
	}
	
	/// <summary>
	///  Provides static access to organized resources with compile-time checking.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	public class RBMD_VariableFormat {
		
		private static System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		internal RBMD_VariableFormat() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.Equals(null, resourceMan)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_VariableFormat", typeof(RBMD_VariableFormat).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Specifications.
		/// </summary>
		public static string Specifications_ORDERKEY {
			get {
				return ResourceManager.GetString("Specifications_ORDERKEY", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to IFEFile:\\Utils\\CommandGenerator\\Controls\\NavigationTabs\\SpecificationsTab.aspx.
		/// </summary>
		public static string Specifications_ORDERVALUE {
			get {
				return ResourceManager.GetString("Specifications_ORDERVALUE", resourceCulture);
			}
		}
	}
}
