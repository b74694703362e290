using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace AlreRen.CALTELIX.Solution.Resources.RBMD {
    
    [CompilerGenerated()]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode()]
    public class RBMD_HdfsExportData {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_HdfsExportData() {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.CALTELIX.Solution.Resources.RBMD.RBMD_HdfsExportData", typeof(RBMD_HdfsExportData).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string ExportCaseDelimiterMac_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExportCaseDelimiterMac_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ExportCaseDelimiterMac_ORDER {
            get {
                return ResourceManager.GetString("ExportCaseDelimiterMac_ORDER", resourceCulture);
            }
        }

        public static string ExportCaseDelimiterMac_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ExportCaseDelimiterMac_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string ExportCaseDelimiterMac_STRUCTURE {
            get {
                return ResourceManager.GetString("ExportCaseDelimiterMac_STRUCTURE", resourceCulture);
            }
        }

        public static string ExportCaseDelimiterOther_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExportCaseDelimiterOther_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ExportCaseDelimiterOther_ORDER {
            get {
                return ResourceManager.GetString("ExportCaseDelimiterOther_ORDER", resourceCulture);
            }
        }

        public static string ExportCaseDelimiterOther_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ExportCaseDelimiterOther_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string ExportCaseDelimiterOther_STRUCTURE {
            get {
                return ResourceManager.GetString("ExportCaseDelimiterOther_STRUCTURE", resourceCulture);
            }
        }

        public static string ExportCaseDelimiterOtherText_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExportCaseDelimiterOtherText_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ExportCaseDelimiterOtherText_ORDER {
            get {
                return ResourceManager.GetString("ExportCaseDelimiterOtherText_ORDER", resourceCulture);
            }
        }

        public static string ExportCaseDelimiterOtherText_STRUCTURE {
            get {
                return ResourceManager.GetString("ExportCaseDelimiterOtherText_STRUCTURE", resourceCulture);
            }
        }

        public static string ExportCaseDelimiterUnix_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExportCaseDelimiterUnix_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ExportCaseDelimiterUnix_ORDER {
            get {
                return ResourceManager.GetString("ExportCaseDelimiterUnix_ORDER", resourceCulture);
            }
        }

        public static string ExportCaseDelimiterUnix_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ExportCaseDelimiterUnix_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string ExportCaseDelimiterUnix_STRUCTURE {
            get {
                return ResourceManager.GetString("ExportCaseDelimiterUnix_STRUCTURE", resourceCulture);
            }
        }

        public static string ExportCaseDelimiterWindows_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExportCaseDelimiterWindows_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ExportCaseDelimiterWindows_ORDER {
            get {
                return ResourceManager.GetString("ExportCaseDelimiterWindows_ORDER", resourceCulture);
            }
        }

        public static string ExportCaseDelimiterWindows_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ExportCaseDelimiterWindows_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string ExportCaseDelimiterWindows_STRUCTURE {
            get {
                return ResourceManager.GetString("ExportCaseDelimiterWindows_STRUCTURE", resourceCulture);
            }
        }

        public static string ExportDataCaseNamesToFirstColumn_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExportDataCaseNamesToFirstColumn_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ExportDataCaseNamesToFirstColumn_ORDER {
            get {
                return ResourceManager.GetString("ExportDataCaseNamesToFirstColumn_ORDER", resourceCulture);
            }
        }

        public static string ExportDataCaseNamesToFirstColumn_STRUCTURE {
            get {
                return ResourceManager.GetString("ExportDataCaseNamesToFirstColumn_STRUCTURE", resourceCulture);
            }
        }

        public static string ExportDataComma_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExportDataComma_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ExportDataComma_ORDER {
            get {
                return ResourceManager.GetString("ExportDataComma_ORDER", resourceCulture);
            }
        }

        public static string ExportDataComma_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ExportDataComma_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string ExportDataComma_STRUCTURE {
            get {
                return ResourceManager.GetString("ExportDataComma_STRUCTURE", resourceCulture);
            }
        }

        public static string ExportDataIncludeLongVariableName_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExportDataIncludeLongVariableName_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ExportDataIncludeLongVariableName_ORDER {
            get {
                return ResourceManager.GetString("ExportDataIncludeLongVariableName_ORDER", resourceCulture);
            }
        }

        public static string ExportDataIncludeLongVariableName_STRUCTURE {
            get {
                return ResourceManager.GetString("ExportDataIncludeLongVariableName_STRUCTURE", resourceCulture);
            }
        }

        public static string ExportDataOther_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExportDataOther_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ExportDataOther_ORDER {
            get {
                return ResourceManager.GetString("ExportDataOther_ORDER", resourceCulture);
            }
        }

        public static string ExportDataOther_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ExportDataOther_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string ExportDataOther_STRUCTURE {
            get {
                return ResourceManager.GetString("ExportDataOther_STRUCTURE", resourceCulture);
            }
        }

        public static string ExportDataOtherText_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExportDataOtherText_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ExportDataOtherText_ORDER {
            get {
                return ResourceManager.GetString("ExportDataOtherText_ORDER", resourceCulture);
            }
        }

        public static string ExportDataOtherText_STRUCTURE {
            get {
                return ResourceManager.GetString("ExportDataOtherText_STRUCTURE", resourceCulture);
            }
        }

        public static string ExportDataSemicolon_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExportDataSemicolon_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ExportDataSemicolon_ORDER {
            get {
                return ResourceManager.GetString("ExportDataSemicolon_ORDER", resourceCulture);
            }
        }

        public static string ExportDataSemicolon_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ExportDataSemicolon_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string ExportDataSemicolon_STRUCTURE {
            get {
                return ResourceManager.GetString("ExportDataSemicolon_STRUCTURE", resourceCulture);
            }
        }

        public static string ExportDataSpace_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExportDataSpace_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ExportDataSpace_ORDER {
            get {
                return ResourceManager.GetString("ExportDataSpace_ORDER", resourceCulture);
            }
        }

        public static string ExportDataSpace_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ExportDataSpace_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string ExportDataSpace_STRUCTURE {
            get {
                return ResourceManager.GetString("ExportDataSpace_STRUCTURE", resourceCulture);
            }
        }

        public static string ExportDataTab_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExportDataTab_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ExportDataTab_ORDER {
            get {
                return ResourceManager.GetString("ExportDataTab_ORDER", resourceCulture);
            }
        }

        public static string ExportDataTab_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ExportDataTab_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string ExportDataTab_STRUCTURE {
            get {
                return ResourceManager.GetString("ExportDataTab_STRUCTURE", resourceCulture);
            }
        }

        public static string ExportDataUseDisplayFormatting_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExportDataUseDisplayFormatting_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ExportDataUseDisplayFormatting_ORDER {
            get {
                return ResourceManager.GetString("ExportDataUseDisplayFormatting_ORDER", resourceCulture);
            }
        }

        public static string ExportDataUseDisplayFormatting_STRUCTURE {
            get {
                return ResourceManager.GetString("ExportDataUseDisplayFormatting_STRUCTURE", resourceCulture);
            }
        }

        public static string ExportDataUseEnglishFormatting_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExportDataUseEnglishFormatting_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ExportDataUseEnglishFormatting_ORDER {
            get {
                return ResourceManager.GetString("ExportDataUseEnglishFormatting_ORDER", resourceCulture);
            }
        }

        public static string ExportDataUseEnglishFormatting_STRUCTURE {
            get {
                return ResourceManager.GetString("ExportDataUseEnglishFormatting_STRUCTURE", resourceCulture);
            }
        }

        public static string ExportDataUseNumbers_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExportDataUseNumbers_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ExportDataUseNumbers_ORDER {
            get {
                return ResourceManager.GetString("ExportDataUseNumbers_ORDER", resourceCulture);
            }
        }

        public static string ExportDataUseNumbers_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ExportDataUseNumbers_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string ExportDataUseNumbers_STRUCTURE {
            get {
                return ResourceManager.GetString("ExportDataUseNumbers_STRUCTURE", resourceCulture);
            }
        }

        public static string ExportDataUseTextLabels_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExportDataUseTextLabels_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ExportDataUseTextLabels_ORDER {
            get {
                return ResourceManager.GetString("ExportDataUseTextLabels_ORDER", resourceCulture);
            }
        }

        public static string ExportDataUseTextLabels_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ExportDataUseTextLabels_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string ExportDataUseTextLabels_STRUCTURE {
            get {
                return ResourceManager.GetString("ExportDataUseTextLabels_STRUCTURE", resourceCulture);
            }
        }

        public static string ExportDataVariableNamesToFirstRow_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExportDataVariableNamesToFirstRow_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ExportDataVariableNamesToFirstRow_ORDER {
            get {
                return ResourceManager.GetString("ExportDataVariableNamesToFirstRow_ORDER", resourceCulture);
            }
        }

        public static string ExportDataVariableNamesToFirstRow_STRUCTURE {
            get {
                return ResourceManager.GetString("ExportDataVariableNamesToFirstRow_STRUCTURE", resourceCulture);
            }
        }

        public static string HdfsExportPath_DESCRIPTION {
            get {
                return ResourceManager.GetString("HdfsExportPath_DESCRIPTION", resourceCulture);
            }
        }

        public static string HdfsExportPath_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HdfsExportPath_DISPLAYNAME", resourceCulture);
            }
        }

        public static string HdfsExportPath_ORDER {
            get {
                return ResourceManager.GetString("HdfsExportPath_ORDER", resourceCulture);
            }
        }

        public static string HdfsExportPath_STRUCTURE {
            get {
                return ResourceManager.GetString("HdfsExportPath_STRUCTURE", resourceCulture);
            }
        }

        public static string ServerID_DESCRIPTION {
            get {
                return ResourceManager.GetString("ServerID_DESCRIPTION", resourceCulture);
            }
        }

        public static string ServerID_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ServerID_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ServerID_ORDER {
            get {
                return ResourceManager.GetString("ServerID_ORDER", resourceCulture);
            }
        }

        public static string ServerID_STRUCTURE {
            get {
                return ResourceManager.GetString("ServerID_STRUCTURE", resourceCulture);
            }
        }

        public static string Specifications_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_ORDERKEY", resourceCulture);
            }
        }

        public static string Specifications_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_ORDERVALUE", resourceCulture);
            }
        }
    }
}
