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
    public class RBMD_Rules
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal RBMD_Rules()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_Rules", typeof(RBMD_Rules).Assembly);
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

        public static string GenerateRulesXML_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("GenerateRulesXML_DISPLAYNAME", resourceCulture);
            }
        }

        public static string GenerateRulesXML_ORDER
        {
            get
            {
                return ResourceManager.GetString("GenerateRulesXML_ORDER", resourceCulture);
            }
        }

        public static string GenerateRulesXML_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("GenerateRulesXML_STRUCTURE", resourceCulture);
            }
        }

        public static string GenerateTraceWorkbook_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("GenerateTraceWorkbook_DISPLAYNAME", resourceCulture);
            }
        }

        public static string GenerateTraceWorkbook_ORDER
        {
            get
            {
                return ResourceManager.GetString("GenerateTraceWorkbook_ORDER", resourceCulture);
            }
        }

        public static string GenerateTraceWorkbook_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("GenerateTraceWorkbook_STRUCTURE", resourceCulture);
            }
        }

        public static string GenerateTraceXML_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("GenerateTraceXML_DISPLAYNAME", resourceCulture);
            }
        }

        public static string GenerateTraceXML_ORDER
        {
            get
            {
                return ResourceManager.GetString("GenerateTraceXML_ORDER", resourceCulture);
            }
        }

        public static string GenerateTraceXML_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("GenerateTraceXML_STRUCTURE", resourceCulture);
            }
        }

        public static string MaxErrorCount_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("MaxErrorCount_DISPLAYNAME", resourceCulture);
            }
        }

        public static string MaxErrorCount_MAX
        {
            get
            {
                return ResourceManager.GetString("MaxErrorCount_MAX", resourceCulture);
            }
        }

        public static string MaxErrorCount_MIN
        {
            get
            {
                return ResourceManager.GetString("MaxErrorCount_MIN", resourceCulture);
            }
        }

        public static string MaxErrorCount_ORDER
        {
            get
            {
                return ResourceManager.GetString("MaxErrorCount_ORDER", resourceCulture);
            }
        }

        public static string MaxErrorCount_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("MaxErrorCount_STRUCTURE", resourceCulture);
            }
        }

        public static string OutputErrorVariable_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("OutputErrorVariable_DISPLAYNAME", resourceCulture);
            }
        }

        public static string OutputErrorVariable_ORDER
        {
            get
            {
                return ResourceManager.GetString("OutputErrorVariable_ORDER", resourceCulture);
            }
        }

        public static string OutputErrorVariable_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("OutputErrorVariable_STRUCTURE", resourceCulture);
            }
        }

        public static string OutputRulesSummary_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("OutputRulesSummary_DISPLAYNAME", resourceCulture);
            }
        }

        public static string OutputRulesSummary_ORDER
        {
            get
            {
                return ResourceManager.GetString("OutputRulesSummary_ORDER", resourceCulture);
            }
        }

        public static string OutputRulesSummary_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("OutputRulesSummary_STRUCTURE", resourceCulture);
            }
        }

        public static string OutputSpreadsheet_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("OutputSpreadsheet_DISPLAYNAME", resourceCulture);
            }
        }

        public static string OutputSpreadsheet_ORDER
        {
            get
            {
                return ResourceManager.GetString("OutputSpreadsheet_ORDER", resourceCulture);
            }
        }

        public static string OutputSpreadsheet_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("OutputSpreadsheet_STRUCTURE", resourceCulture);
            }
        }

        public static string OutputSpreadsheetForDownstreamAnalysis_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("OutputSpreadsheetForDownstreamAnalysis_DISPLAYNAME", resourceCulture);
            }
        }

        public static string OutputSpreadsheetForDownstreamAnalysis_ORDER
        {
            get
            {
                return ResourceManager.GetString("OutputSpreadsheetForDownstreamAnalysis_ORDER", resourceCulture);
            }
        }

        public static string OutputSpreadsheetForDownstreamAnalysis_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("OutputSpreadsheetForDownstreamAnalysis_STRUCTURE", resourceCulture);
            }
        }

        public static string Specifications_ORDERKEY
        {
            get
            {
                return ResourceManager.GetString("Specifications_ORDERKEY", resourceCulture);
            }
        }

        public static string Specifications_ORDERVALUE
        {
            get
            {
                return ResourceManager.GetString("Specifications_ORDERVALUE", resourceCulture);
            }
        }

        public static string TreatMDAsError_DISPLAYNAME
        {
            get
            {
                return ResourceManager.GetString("TreatMDAsError_DISPLAYNAME", resourceCulture);
            }
        }

        public static string TreatMDAsError_ORDER
        {
            get
            {
                return ResourceManager.GetString("TreatMDAsError_ORDER", resourceCulture);
            }
        }

        public static string TreatMDAsError_STRUCTURE
        {
            get
            {
                return ResourceManager.GetString("TreatMDAsError_STRUCTURE", resourceCulture);
            }
        }
    }
}
