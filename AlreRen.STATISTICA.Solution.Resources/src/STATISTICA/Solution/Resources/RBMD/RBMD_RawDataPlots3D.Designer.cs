namespace AlreRen.STATISTICA.Solution.Resources.RBMD
{
    using global::System;
    using global::System.CodeDom.Compiler;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Globalization;
    using global::System.Resources;

    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"),
     DebuggerNonUserCodeAttribute]
    public class RBMD_RawDataPlots3D
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal RBMD_RawDataPlots3D()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_RawDataPlots3D", typeof(RBMD_RawDataPlots3D).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }

            set
            {
                resourceCulture = value;
            }
        }

        public static string AxisTypesX_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString("AxisTypesX_DESCRIPTION", resourceCulture);
            }
        }

        public static string AxisTypesX_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("AxisTypesX_DISPLAYNAME", resourceCulture);
            }
        }

        public static string AxisTypesX_ORDER
        {
            get
            {
                return ResourceManager.GetString("AxisTypesX_ORDER", resourceCulture);
            }
        }

        public static string AxisTypesX_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("AxisTypesX_STRUCTURE", resourceCulture);
            }
        }

        public static string AxisTypesY_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString("AxisTypesY_DESCRIPTION", resourceCulture);
            }
        }

        public static string AxisTypesY_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("AxisTypesY_DISPLAYNAME", resourceCulture);
            }
        }

        public static string AxisTypesY_ORDER
        {
            get
            {
                return ResourceManager.GetString("AxisTypesY_ORDER", resourceCulture);
            }
        }

        public static string AxisTypesY_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("AxisTypesY_STRUCTURE", resourceCulture);
            }
        }

        public static string CaseLabelTypeGraph_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString("CaseLabelTypeGraph_DESCRIPTION", resourceCulture);
            }
        }

        public static string CaseLabelTypeGraph_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("CaseLabelTypeGraph_DISPLAYNAME", resourceCulture);
            }
        }

        public static string CaseLabelTypeGraph_ORDER
        {
            get
            {
                return ResourceManager.GetString("CaseLabelTypeGraph_ORDER", resourceCulture);
            }
        }

        public static string CaseLabelTypeGraph_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("CaseLabelTypeGraph_STRUCTURE", resourceCulture);
            }
        }

        public static string CaseLabelVariable_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString("CaseLabelVariable_DESCRIPTION", resourceCulture);
            }
        }

        public static string CaseLabelVariable_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("CaseLabelVariable_DISPLAYNAME", resourceCulture);
            }
        }

        public static string CaseLabelVariable_ORDER
        {
            get
            {
                return ResourceManager.GetString("CaseLabelVariable_ORDER", resourceCulture);
            }
        }

        public static string CaseLabelVariable_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("CaseLabelVariable_STRUCTURE", resourceCulture);
            }
        }

        public static string CoordinateSystem_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString("CoordinateSystem_DESCRIPTION", resourceCulture);
            }
        }

        public static string CoordinateSystem_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("CoordinateSystem_DISPLAYNAME", resourceCulture);
            }
        }

        public static string CoordinateSystem_ORDER
        {
            get
            {
                return ResourceManager.GetString("CoordinateSystem_ORDER", resourceCulture);
            }
        }

        public static string CoordinateSystem_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("CoordinateSystem_STRUCTURE", resourceCulture);
            }
        }

        public static string DisplayFitExpressionInTitle_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString("DisplayFitExpressionInTitle_DESCRIPTION", resourceCulture);
            }
        }

        public static string DisplayFitExpressionInTitle_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("DisplayFitExpressionInTitle_DISPLAYNAME", resourceCulture);
            }
        }

        public static string DisplayFitExpressionInTitle_ORDER
        {
            get
            {
                return ResourceManager.GetString("DisplayFitExpressionInTitle_ORDER", resourceCulture);
            }
        }

        public static string DisplayFitExpressionInTitle_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("DisplayFitExpressionInTitle_STRUCTURE", resourceCulture);
            }
        }

        public static string DisplayFootnoteText_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("DisplayFootnoteText_DISPLAYNAME", resourceCulture);
            }
        }

        public static string DisplayFootnoteText_ORDER
        {
            get
            {
                return ResourceManager.GetString("DisplayFootnoteText_ORDER", resourceCulture);
            }
        }

        public static string DisplayFootnoteText_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("DisplayFootnoteText_STRUCTURE", resourceCulture);
            }
        }

        public static string DisplayProgressBar_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString("DisplayProgressBar_DESCRIPTION", resourceCulture);
            }
        }

        public static string DisplayProgressBar_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("DisplayProgressBar_DISPLAYNAME", resourceCulture);
            }
        }

        public static string DisplayProgressBar_ORDER
        {
            get
            {
                return ResourceManager.GetString("DisplayProgressBar_ORDER", resourceCulture);
            }
        }

        public static string DisplayProgressBar_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("DisplayProgressBar_STRUCTURE", resourceCulture);
            }
        }

        public static string DisplayTitleText_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("DisplayTitleText_DISPLAYNAME", resourceCulture);
            }
        }

        public static string DisplayTitleText_ORDER
        {
            get
            {
                return ResourceManager.GetString("DisplayTitleText_ORDER", resourceCulture);
            }
        }

        public static string DisplayTitleText_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("DisplayTitleText_STRUCTURE", resourceCulture);
            }
        }

        public static string GraphType_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString("GraphType_DESCRIPTION", resourceCulture);
            }
        }

        public static string GraphType_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("GraphType_DISPLAYNAME", resourceCulture);
            }
        }

        public static string GraphType_ORDER
        {
            get
            {
                return ResourceManager.GetString("GraphType_ORDER", resourceCulture);
            }
        }

        public static string GraphType_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("GraphType_STRUCTURE", resourceCulture);
            }
        }

        public static string HistAppNumCases_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("HistAppNumCases_DISPLAYNAME", resourceCulture);
            }
        }

        public static string HistAppNumCases_MAX
        {
            get
            {
                return ResourceManager.GetString("HistAppNumCases_MAX", resourceCulture);
            }
        }

        public static string HistAppNumCases_MIN
        {
            get
            {
                return ResourceManager.GetString("HistAppNumCases_MIN", resourceCulture);
            }
        }

        public static string HistAppNumCases_ORDER
        {
            get
            {
                return ResourceManager.GetString("HistAppNumCases_ORDER", resourceCulture);
            }
        }

        public static string HistAppNumCases_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("HistAppNumCases_STRUCTURE", resourceCulture);
            }
        }

        public static string HistAppPercentCases_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("HistAppPercentCases_DISPLAYNAME", resourceCulture);
            }
        }

        public static string HistAppPercentCases_MAX
        {
            get
            {
                return ResourceManager.GetString("HistAppPercentCases_MAX", resourceCulture);
            }
        }

        public static string HistAppPercentCases_MIN
        {
            get
            {
                return ResourceManager.GetString("HistAppPercentCases_MIN", resourceCulture);
            }
        }

        public static string HistAppPercentCases_ORDER
        {
            get
            {
                return ResourceManager.GetString("HistAppPercentCases_ORDER", resourceCulture);
            }
        }

        public static string HistAppPercentCases_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("HistAppPercentCases_STRUCTURE", resourceCulture);
            }
        }

        public static string HistAppxNumCases_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("HistAppxNumCases_DISPLAYNAME", resourceCulture);
            }
        }

        public static string HistAppxNumCases_ORDER
        {
            get
            {
                return ResourceManager.GetString("HistAppxNumCases_ORDER", resourceCulture);
            }
        }

        public static string HistAppxNumCases_RADIOGROUPNAME
        {
            get
            {
                return ResourceManager.GetString("HistAppxNumCases_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string HistAppxNumCases_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("HistAppxNumCases_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistAppxPercentCases_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("HistAppxPercentCases_DISPLAYNAME", resourceCulture);
            }
        }

        public static string HistAppxPercentCases_ORDER
        {
            get
            {
                return ResourceManager.GetString("HistAppxPercentCases_ORDER", resourceCulture);
            }
        }

        public static string HistAppxPercentCases_RADIOGROUPNAME
        {
            get
            {
                return ResourceManager.GetString("HistAppxPercentCases_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string HistAppxPercentCases_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("HistAppxPercentCases_STRUCTURE", resourceCulture);
            }
        }

        public static string HistDisplayCaseLabels_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("HistDisplayCaseLabels_DISPLAYNAME", resourceCulture);
            }
        }

        public static string HistDisplayCaseLabels_ORDER
        {
            get
            {
                return ResourceManager.GetString("HistDisplayCaseLabels_ORDER", resourceCulture);
            }
        }

        public static string HistDisplayCaseLabels_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("HistDisplayCaseLabels_STRUCTURE", resourceCulture);
            }
        }

        public static string HistDisplayDefaultTitle_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("HistDisplayDefaultTitle_DISPLAYNAME", resourceCulture);
            }
        }

        public static string HistDisplayDefaultTitle_ORDER
        {
            get
            {
                return ResourceManager.GetString("HistDisplayDefaultTitle_ORDER", resourceCulture);
            }
        }

        public static string HistDisplayDefaultTitle_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("HistDisplayDefaultTitle_STRUCTURE", resourceCulture);
            }
        }

        public static string HistDisplayFootnote_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("HistDisplayFootnote_DISPLAYNAME", resourceCulture);
            }
        }

        public static string HistDisplayFootnote_ORDER
        {
            get
            {
                return ResourceManager.GetString("HistDisplayFootnote_ORDER", resourceCulture);
            }
        }

        public static string HistDisplayFootnote_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("HistDisplayFootnote_STRUCTURE", resourceCulture);
            }
        }

        public static string HistDisplayTextLabels_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("HistDisplayTextLabels_DISPLAYNAME", resourceCulture);
            }
        }

        public static string HistDisplayTextLabels_ORDER
        {
            get
            {
                return ResourceManager.GetString("HistDisplayTextLabels_ORDER", resourceCulture);
            }
        }

        public static string HistDisplayTextLabels_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("HistDisplayTextLabels_STRUCTURE", resourceCulture);
            }
        }

        public static string HistSamplingEnable_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("HistSamplingEnable_DISPLAYNAME", resourceCulture);
            }
        }

        public static string HistSamplingEnable_ORDER
        {
            get
            {
                return ResourceManager.GetString("HistSamplingEnable_ORDER", resourceCulture);
            }
        }

        public static string HistSamplingEnable_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("HistSamplingEnable_STRUCTURE", resourceCulture);
            }
        }

        public static string LogBase_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString("LogBase_DESCRIPTION", resourceCulture);
            }
        }

        public static string LogBase_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("LogBase_DISPLAYNAME", resourceCulture);
            }
        }

        public static string LogBase_ORDER
        {
            get
            {
                return ResourceManager.GetString("LogBase_ORDER", resourceCulture);
            }
        }

        public static string LogBase_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("LogBase_STRUCTURE", resourceCulture);
            }
        }

        public static string PolynomialOrder_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString("PolynomialOrder_DESCRIPTION", resourceCulture);
            }
        }

        public static string PolynomialOrder_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("PolynomialOrder_DISPLAYNAME", resourceCulture);
            }
        }

        public static string PolynomialOrder_ORDER
        {
            get
            {
                return ResourceManager.GetString("PolynomialOrder_ORDER", resourceCulture);
            }
        }

        public static string PolynomialOrder_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("PolynomialOrder_STRUCTURE", resourceCulture);
            }
        }

        public static string PositionOfTitleGraph_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString("PositionOfTitleGraph_DESCRIPTION", resourceCulture);
            }
        }

        public static string PositionOfTitleGraph_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("PositionOfTitleGraph_DISPLAYNAME", resourceCulture);
            }
        }

        public static string PositionOfTitleGraph_ORDER
        {
            get
            {
                return ResourceManager.GetString("PositionOfTitleGraph_ORDER", resourceCulture);
            }
        }

        public static string PositionOfTitleGraph_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("PositionOfTitleGraph_STRUCTURE", resourceCulture);
            }
        }

        public static string ScaleAxisGraph_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString("ScaleAxisGraph_DESCRIPTION", resourceCulture);
            }
        }

        public static string ScaleAxisGraph_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("ScaleAxisGraph_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ScaleAxisGraph_ORDER
        {
            get
            {
                return ResourceManager.GetString("ScaleAxisGraph_ORDER", resourceCulture);
            }
        }

        public static string ScaleAxisGraph_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("ScaleAxisGraph_STRUCTURE", resourceCulture);
            }
        }

        public static string Specifications_Appearance_ORDERKEY
        {
            get
            {
                return ResourceManager.GetString("Specifications_Appearance_ORDERKEY", resourceCulture);
            }
        }

        public static string Specifications_Appearance_ORDERVALUE
        {
            get
            {
                return ResourceManager.GetString("Specifications_Appearance_ORDERVALUE", resourceCulture);
            }
        }

        public static string Specifications_Miscellaneous_ORDERKEY
        {
            get
            {
                return ResourceManager.GetString("Specifications_Miscellaneous_ORDERKEY", resourceCulture);
            }
        }

        public static string Specifications_Miscellaneous_ORDERVALUE
        {
            get
            {
                return ResourceManager.GetString("Specifications_Miscellaneous_ORDERVALUE", resourceCulture);
            }
        }

        public static string Specifications_Options1_ORDERKEY
        {
            get
            {
                return ResourceManager.GetString("Specifications_Options1_ORDERKEY", resourceCulture);
            }
        }

        public static string Specifications_Options1_ORDERVALUE
        {
            get
            {
                return ResourceManager.GetString("Specifications_Options1_ORDERVALUE", resourceCulture);
            }
        }

        public static string Specifications_Options2_ORDERKEY
        {
            get
            {
                return ResourceManager.GetString("Specifications_Options2_ORDERKEY", resourceCulture);
            }
        }

        public static string Specifications_Options2_ORDERVALUE
        {
            get
            {
                return ResourceManager.GetString("Specifications_Options2_ORDERVALUE", resourceCulture);
            }
        }

        public static string Specifications_Quick_ORDERKEY
        {
            get
            {
                return ResourceManager.GetString("Specifications_Quick_ORDERKEY", resourceCulture);
            }
        }

        public static string Specifications_Quick_ORDERVALUE
        {
            get
            {
                return ResourceManager.GetString("Specifications_Quick_ORDERVALUE", resourceCulture);
            }
        }

        public static string UseDocumentStyle_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString("UseDocumentStyle_DESCRIPTION", resourceCulture);
            }
        }

        public static string UseDocumentStyle_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("UseDocumentStyle_DISPLAYNAME", resourceCulture);
            }
        }

        public static string UseDocumentStyle_ORDER
        {
            get
            {
                return ResourceManager.GetString("UseDocumentStyle_ORDER", resourceCulture);
            }
        }

        public static string UseDocumentStyle_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("UseDocumentStyle_STRUCTURE", resourceCulture);
            }
        }

        public static string UseGraphStyle_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString("UseGraphStyle_DESCRIPTION", resourceCulture);
            }
        }

        public static string UseGraphStyle_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("UseGraphStyle_DISPLAYNAME", resourceCulture);
            }
        }

        public static string UseGraphStyle_ORDER
        {
            get
            {
                return ResourceManager.GetString("UseGraphStyle_ORDER", resourceCulture);
            }
        }

        public static string UseGraphStyle_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("UseGraphStyle_STRUCTURE", resourceCulture);
            }
        }

        public static string Variables_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString("Variables_DESCRIPTION", resourceCulture);
            }
        }

        public static string Variables_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("Variables_DISPLAYNAME", resourceCulture);
            }
        }

        public static string Variables_ISVARSELECTION
        {
            get
            {
                return ResourceManager.GetString("Variables_ISVARSELECTION", resourceCulture);
            }
        }

        public static string Variables_ORDER
        {
            get
            {
                return ResourceManager.GetString("Variables_ORDER", resourceCulture);
            }
        }

        public static string Variables_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("Variables_STRUCTURE", resourceCulture);
            }
        }

        public static string Variables_VARSELALLOWOVERLAP
        {
            get
            {
                return ResourceManager.GetString("Variables_VARSELALLOWOVERLAP", resourceCulture);
            }
        }

        public static string Variables_VARSELDIALOGTITLE
        {
            get
            {
                return ResourceManager.GetString("Variables_VARSELDIALOGTITLE", resourceCulture);
            }
        }

        public static string Variables_VARSELDSINDEX
        {
            get
            {
                return ResourceManager.GetString("Variables_VARSELDSINDEX", resourceCulture);
            }
        }

        public static string Variables_VARSELINCLUSIONLIST
        {
            get
            {
                return ResourceManager.GetString("Variables_VARSELINCLUSIONLIST", resourceCulture);
            }
        }

        public static string Variables_VARSELLIST1CAPTION
        {
            get
            {
                return ResourceManager.GetString("Variables_VARSELLIST1CAPTION", resourceCulture);
            }
        }

        public static string Variables_VARSELLIST1MAX
        {
            get
            {
                return ResourceManager.GetString("Variables_VARSELLIST1MAX", resourceCulture);
            }
        }

        public static string Variables_VARSELLIST1MEASURETYPE
        {
            get
            {
                return ResourceManager.GetString("Variables_VARSELLIST1MEASURETYPE", resourceCulture);
            }
        }

        public static string Variables_VARSELLIST1MIN
        {
            get
            {
                return ResourceManager.GetString("Variables_VARSELLIST1MIN", resourceCulture);
            }
        }

        public static string Variables_VARSELLISTCOUNT
        {
            get
            {
                return ResourceManager.GetString("Variables_VARSELLISTCOUNT", resourceCulture);
            }
        }

        public static string XYAxisPosition_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString("XYAxisPosition_DESCRIPTION", resourceCulture);
            }
        }

        public static string XYAxisPosition_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("XYAxisPosition_DISPLAYNAME", resourceCulture);
            }
        }

        public static string XYAxisPosition_ORDER
        {
            get
            {
                return ResourceManager.GetString("XYAxisPosition_ORDER", resourceCulture);
            }
        }

        public static string XYAxisPosition_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("XYAxisPosition_STRUCTURE", resourceCulture);
            }
        }
    }
}
