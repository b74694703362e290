namespace SYRANIX.My.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    internal sealed class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SYRANIX.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AddedItem {
            get {
                return ResourceManager.GetString("AddedItem", resourceCulture);
            }
        }
        
        internal static string appName {
            get {
                return ResourceManager.GetString("appName", resourceCulture);
            }
        }
        
        internal static string ApprovedByMigrationUtility {
            get {
                return ResourceManager.GetString("ApprovedByMigrationUtility", resourceCulture);
            }
        }
        
        internal static string ApprovingMonitor {
            get {
                return ResourceManager.GetString("ApprovingMonitor", resourceCulture);
            }
        }
        
        internal static string ApprovingOutputMonitor {
            get {
                return ResourceManager.GetString("ApprovingOutputMonitor", resourceCulture);
            }
        }
        
        internal static string ApprovingProfile {
            get {
                return ResourceManager.GetString("ApprovingProfile", resourceCulture);
            }
        }
        
        internal static string BlindDESampleDataNotSupported {
            get {
                return ResourceManager.GetString("BlindDESampleDataNotSupported", resourceCulture);
            }
        }
        
        internal static string ConnectionDestination {
            get {
                return ResourceManager.GetString("ConnectionDestination", resourceCulture);
            }
        }
        
        internal static string ConnectionOverwriteWarning {
            get {
                return ResourceManager.GetString("ConnectionOverwriteWarning", resourceCulture);
            }
        }
        
        internal static string ConnectionSource {
            get {
                return ResourceManager.GetString("ConnectionSource", resourceCulture);
            }
        }
        
        internal static string CopyDESetupConstraints {
            get {
                return ResourceManager.GetString("CopyDESetupConstraints", resourceCulture);
            }
        }
        
        internal static string CopyingSequenceItems {
            get {
                return ResourceManager.GetString("CopyingSequenceItems", resourceCulture);
            }
        }
        
        internal static string CopyingSVBColumns {
            get {
                return ResourceManager.GetString("CopyingSVBColumns", resourceCulture);
            }
        }
        
        internal static string CouldNotFindSystemViewPath {
            get {
                return ResourceManager.GetString("CouldNotFindSystemViewPath", resourceCulture);
            }
        }
        
        internal static string CouldNotLocateDESetup {
            get {
                return ResourceManager.GetString("CouldNotLocateDESetup", resourceCulture);
            }
        }
        
        internal static string CouldNotLocateUserEmailNotification {
            get {
                return ResourceManager.GetString("CouldNotLocateUserEmailNotification", resourceCulture);
            }
        }
        
        internal static string CouldNotSelectObject {
            get {
                return ResourceManager.GetString("CouldNotSelectObject", resourceCulture);
            }
        }
        
        internal static string CreatedStandardProfileSequence {
            get {
                return ResourceManager.GetString("CreatedStandardProfileSequence", resourceCulture);
            }
        }
        
        internal static string DefaultConnectionForDESetupsMustBeDefined {
            get {
                return ResourceManager.GetString("DefaultConnectionForDESetupsMustBeDefined", resourceCulture);
            }
        }
        
        internal static string DeleteFailedDependentItems {
            get {
                return ResourceManager.GetString("DeleteFailedDependentItems", resourceCulture);
            }
        }
        
        internal static string DeleteItem2 {
            get {
                return ResourceManager.GetString("DeleteItem2", resourceCulture);
            }
        }
        
        internal static string DeleteItemOperation {
            get {
                return ResourceManager.GetString("DeleteItemOperation", resourceCulture);
            }
        }
        
        internal static string DeleteItemWarning {
            get {
                return ResourceManager.GetString("DeleteItemWarning", resourceCulture);
            }
        }
        
        internal static string DeletingItemStatus {
            get {
                return ResourceManager.GetString("DeletingItemStatus", resourceCulture);
            }
        }
        
        internal static string ErrorListingFolderContents {
            get {
                return ResourceManager.GetString("ErrorListingFolderContents", resourceCulture);
            }
        }
        
        internal static string ErrorRetrievingDataConfig {
            get {
                return ResourceManager.GetString("ErrorRetrievingDataConfig", resourceCulture);
            }
        }
        
        internal static string ErrorRetrievingDocument {
            get {
                return ResourceManager.GetString("ErrorRetrievingDocument", resourceCulture);
            }
        }
        
        internal static string ErrorRetrievingModelAnalysisConfig {
            get {
                return ResourceManager.GetString("ErrorRetrievingModelAnalysisConfig", resourceCulture);
            }
        }
        
        internal static string ErrorRetrievingRuleAnalysisConfig {
            get {
                return ResourceManager.GetString("ErrorRetrievingRuleAnalysisConfig", resourceCulture);
            }
        }
        
        internal static string ErrorSavingFile {
            get {
                return ResourceManager.GetString("ErrorSavingFile", resourceCulture);
            }
        }
        
        internal static string ErrorSettingDependentObjects {
            get {
                return ResourceManager.GetString("ErrorSettingDependentObjects", resourceCulture);
            }
        }
        
        internal static string ExistingDESetupSequence {
            get {
                return ResourceManager.GetString("ExistingDESetupSequence", resourceCulture);
            }
        }
        
        internal static string FindingExistingDESetupSequence {
            get {
                return ResourceManager.GetString("FindingExistingDESetupSequence", resourceCulture);
            }
        }
        
        internal static string NewDESetupSequence {
            get {
                return ResourceManager.GetString("NewDESetupSequence", resourceCulture);
            }
        }
        
        internal static string NoAdditionalDependenciesWereSelected {
            get {
                return ResourceManager.GetString("NoAdditionalDependenciesWereSelected", resourceCulture);
            }
        }
        
        internal static string OnlyTransferIfChangedDescription {
            get {
                return ResourceManager.GetString("OnlyTransferIfChangedDescription", resourceCulture);
            }
        }
        
        internal static string OverwriteFoldersButton {
            get {
                return ResourceManager.GetString("OverwriteFoldersButton", resourceCulture);
            }
        }
        
        internal static string OverwriteFoldersCaption {
            get {
                return ResourceManager.GetString("OverwriteFoldersCaption", resourceCulture);
            }
        }
        
        internal static string OverwriteFoldersDescription {
            get {
                return ResourceManager.GetString("OverwriteFoldersDescription", resourceCulture);
            }
        }
        
        internal static string OverwriteFolderWarning {
            get {
                return ResourceManager.GetString("OverwriteFolderWarning", resourceCulture);
            }
        }
        
        internal static string PossibleDuplicateSampleCreation {
            get {
                return ResourceManager.GetString("PossibleDuplicateSampleCreation", resourceCulture);
            }
        }
        
        internal static string ProductTraceabilitySampleDataNotSupport {
            get {
                return ResourceManager.GetString("ProductTraceabilitySampleDataNotSupport", resourceCulture);
            }
        }
        
        internal static string ReloadSystemView {
            get {
                return ResourceManager.GetString("ReloadSystemView", resourceCulture);
            }
        }
        
        internal static string ReloadSystemViewWindowCaption {
            get {
                return ResourceManager.GetString("ReloadSystemViewWindowCaption", resourceCulture);
            }
        }
        
        internal static string SampleApprovalUserMissing {
            get {
                return ResourceManager.GetString("SampleApprovalUserMissing", resourceCulture);
            }
        }
        
        internal static string SampleCopyOperation {
            get {
                return ResourceManager.GetString("SampleCopyOperation", resourceCulture);
            }
        }
        
        internal static string SampleImported {
            get {
                return ResourceManager.GetString("SampleImported", resourceCulture);
            }
        }
        
        internal static string SampleImportedComment {
            get {
                return ResourceManager.GetString("SampleImportedComment", resourceCulture);
            }
        }
        
        internal static string SampleImportError {
            get {
                return ResourceManager.GetString("SampleImportError", resourceCulture);
            }
        }
        
        internal static string SampleModifyUserMissing {
            get {
                return ResourceManager.GetString("SampleModifyUserMissing", resourceCulture);
            }
        }
        
        internal static string SampleVerifyOperation {
            get {
                return ResourceManager.GetString("SampleVerifyOperation", resourceCulture);
            }
        }
        
        internal static string SDMSUpdateComment {
            get {
                return ResourceManager.GetString("SDMSUpdateComment", resourceCulture);
            }
        }
        
        internal static string SDMSUpdateCommentWithSourceRevision {
            get {
                return ResourceManager.GetString("SDMSUpdateCommentWithSourceRevision", resourceCulture);
            }
        }
        
        internal static string SDMSUpdateSkipped {
            get {
                return ResourceManager.GetString("SDMSUpdateSkipped", resourceCulture);
            }
        }
        
        internal static string SelectDependenciesButtonTooltip {
            get {
                return ResourceManager.GetString("SelectDependenciesButtonTooltip", resourceCulture);
            }
        }
        
        internal static string SelectDependenciesDescription {
            get {
                return ResourceManager.GetString("SelectDependenciesDescription", resourceCulture);
            }
        }
        
        internal static string SelectDependenciesWindowCaption {
            get {
                return ResourceManager.GetString("SelectDependenciesWindowCaption", resourceCulture);
            }
        }
        
        internal static string SequenceSampleDataNotSupport {
            get {
                return ResourceManager.GetString("SequenceSampleDataNotSupport", resourceCulture);
            }
        }
        
        internal static string str101 {
            get {
                return ResourceManager.GetString("str101", resourceCulture);
            }
        }
        
        internal static string str102 {
            get {
                return ResourceManager.GetString("str102", resourceCulture);
            }
        }
        
        internal static string str103 {
            get {
                return ResourceManager.GetString("str103", resourceCulture);
            }
        }
        
        internal static string str104 {
            get {
                return ResourceManager.GetString("str104", resourceCulture);
            }
        }
        
        internal static string str105 {
            get {
                return ResourceManager.GetString("str105", resourceCulture);
            }
        }
        
        internal static string str106 {
            get {
                return ResourceManager.GetString("str106", resourceCulture);
            }
        }
        
        internal static string str107 {
            get {
                return ResourceManager.GetString("str107", resourceCulture);
            }
        }
        
        internal static string str108 {
            get {
                return ResourceManager.GetString("str108", resourceCulture);
            }
        }
        
        internal static string str109 {
            get {
                return ResourceManager.GetString("str109", resourceCulture);
            }
        }
        
        internal static string str110 {
            get {
                return ResourceManager.GetString("str110", resourceCulture);
            }
        }
        
        internal static string str111 {
            get {
                return ResourceManager.GetString("str111", resourceCulture);
            }
        }
        
        internal static string str112 {
            get {
                return ResourceManager.GetString("str112", resourceCulture);
            }
        }
        
        internal static string str113 {
            get {
                return ResourceManager.GetString("str113", resourceCulture);
            }
        }
        
        internal static string str114 {
            get {
                return ResourceManager.GetString("str114", resourceCulture);
            }
        }
        
        internal static string str115 {
            get {
                return ResourceManager.GetString("str115", resourceCulture);
            }
        }
        
        internal static string str116 {
            get {
                return ResourceManager.GetString("str116", resourceCulture);
            }
        }
        
        internal static string str117 {
            get {
                return ResourceManager.GetString("str117", resourceCulture);
            }
        }
        
        internal static string str118 {
            get {
                return ResourceManager.GetString("str118", resourceCulture);
            }
        }
        
        internal static string str119 {
            get {
                return ResourceManager.GetString("str119", resourceCulture);
            }
        }
        
        internal static string str120 {
            get {
                return ResourceManager.GetString("str120", resourceCulture);
            }
        }
        
        internal static string str121 {
            get {
                return ResourceManager.GetString("str121", resourceCulture);
            }
        }
        
        internal static string str122 {
            get {
                return ResourceManager.GetString("str122", resourceCulture);
            }
        }
        
        internal static string str123 {
            get {
                return ResourceManager.GetString("str123", resourceCulture);
            }
        }
        
        internal static string str124 {
            get {
                return ResourceManager.GetString("str124", resourceCulture);
            }
        }
        
        internal static string str125 {
            get {
                return ResourceManager.GetString("str125", resourceCulture);
            }
        }
        
        internal static string str126 {
            get {
                return ResourceManager.GetString("str126", resourceCulture);
            }
        }
        
        internal static string str127 {
            get {
                return ResourceManager.GetString("str127", resourceCulture);
            }
        }
        
        internal static string str128 {
            get {
                return ResourceManager.GetString("str128", resourceCulture);
            }
        }
        
        internal static string str129 {
            get {
                return ResourceManager.GetString("str129", resourceCulture);
            }
        }
        
        internal static string str130 {
            get {
                return ResourceManager.GetString("str130", resourceCulture);
            }
        }
        
        internal static string str131 {
            get {
                return ResourceManager.GetString("str131", resourceCulture);
            }
        }
        
        internal static string str132 {
            get {
                return ResourceManager.GetString("str132", resourceCulture);
            }
        }
        
        internal static string str133 {
            get {
                return ResourceManager.GetString("str133", resourceCulture);
            }
        }
        
        internal static string str134 {
            get {
                return ResourceManager.GetString("str134", resourceCulture);
            }
        }
        
        internal static string str135 {
            get {
                return ResourceManager.GetString("str135", resourceCulture);
            }
        }
        
        internal static string str136 {
            get {
                return ResourceManager.GetString("str136", resourceCulture);
            }
        }
        
        internal static string str137 {
            get {
                return ResourceManager.GetString("str137", resourceCulture);
            }
        }
        
        internal static string str138 {
            get {
                return ResourceManager.GetString("str138", resourceCulture);
            }
        }
        
        internal static string str139 {
            get {
                return ResourceManager.GetString("str139", resourceCulture);
            }
        }
        
        internal static string str140 {
            get {
                return ResourceManager.GetString("str140", resourceCulture);
            }
        }
        
        internal static string str141 {
            get {
                return ResourceManager.GetString("str141", resourceCulture);
            }
        }
        
        internal static string str142 {
            get {
                return ResourceManager.GetString("str142", resourceCulture);
            }
        }
        
        internal static string str143 {
            get {
                return ResourceManager.GetString("str143", resourceCulture);
            }
        }
        
        internal static string str144 {
            get {
                return ResourceManager.GetString("str144", resourceCulture);
            }
        }
        
        internal static string str145 {
            get {
                return ResourceManager.GetString("str145", resourceCulture);
            }
        }
        
        internal static string str146 {
            get {
                return ResourceManager.GetString("str146", resourceCulture);
            }
        }
        
        internal static string str147 {
            get {
                return ResourceManager.GetString("str147", resourceCulture);
            }
        }
        
        internal static string str148 {
            get {
                return ResourceManager.GetString("str148", resourceCulture);
            }
        }
        
        internal static string str149 {
            get {
                return ResourceManager.GetString("str149", resourceCulture);
            }
        }
        
        internal static string str150 {
            get {
                return ResourceManager.GetString("str150", resourceCulture);
            }
        }
        
        internal static string str151 {
            get {
                return ResourceManager.GetString("str151", resourceCulture);
            }
        }
        
        internal static string str152 {
            get {
                return ResourceManager.GetString("str152", resourceCulture);
            }
        }
        
        internal static string str153 {
            get {
                return ResourceManager.GetString("str153", resourceCulture);
            }
        }
        
        internal static string str154 {
            get {
                return ResourceManager.GetString("str154", resourceCulture);
            }
        }
        
        internal static string str155 {
            get {
                return ResourceManager.GetString("str155", resourceCulture);
            }
        }
        
        internal static string str156 {
            get {
                return ResourceManager.GetString("str156", resourceCulture);
            }
        }
        
        internal static string str157 {
            get {
                return ResourceManager.GetString("str157", resourceCulture);
            }
        }
        
        internal static string str158 {
            get {
                return ResourceManager.GetString("str158", resourceCulture);
            }
        }
        
        internal static string str159 {
            get {
                return ResourceManager.GetString("str159", resourceCulture);
            }
        }
        
        internal static string str160 {
            get {
                return ResourceManager.GetString("str160", resourceCulture);
            }
        }
        
        internal static string str161 {
            get {
                return ResourceManager.GetString("str161", resourceCulture);
            }
        }
        
        internal static string str162 {
            get {
                return ResourceManager.GetString("str162", resourceCulture);
            }
        }
        
        internal static string str163 {
            get {
                return ResourceManager.GetString("str163", resourceCulture);
            }
        }
        
        internal static string str164 {
            get {
                return ResourceManager.GetString("str164", resourceCulture);
            }
        }
        
        internal static string str165 {
            get {
                return ResourceManager.GetString("str165", resourceCulture);
            }
        }
        
        internal static string str166 {
            get {
                return ResourceManager.GetString("str166", resourceCulture);
            }
        }
        
        internal static string str167 {
            get {
                return ResourceManager.GetString("str167", resourceCulture);
            }
        }
        
        internal static string str168 {
            get {
                return ResourceManager.GetString("str168", resourceCulture);
            }
        }
        
        internal static string str169 {
            get {
                return ResourceManager.GetString("str169", resourceCulture);
            }
        }
        
        internal static string str170 {
            get {
                return ResourceManager.GetString("str170", resourceCulture);
            }
        }
        
        internal static string str171 {
            get {
                return ResourceManager.GetString("str171", resourceCulture);
            }
        }
        
        internal static string str172 {
            get {
                return ResourceManager.GetString("str172", resourceCulture);
            }
        }
        
        internal static string str173 {
            get {
                return ResourceManager.GetString("str173", resourceCulture);
            }
        }
        
        internal static string str174 {
            get {
                return ResourceManager.GetString("str174", resourceCulture);
            }
        }
        
        internal static string str175 {
            get {
                return ResourceManager.GetString("str175", resourceCulture);
            }
        }
        
        internal static string str176 {
            get {
                return ResourceManager.GetString("str176", resourceCulture);
            }
        }
        
        internal static string str177 {
            get {
                return ResourceManager.GetString("str177", resourceCulture);
            }
        }
        
        internal static string str178 {
            get {
                return ResourceManager.GetString("str178", resourceCulture);
            }
        }
        
        internal static string str179 {
            get {
                return ResourceManager.GetString("str179", resourceCulture);
            }
        }
        
        internal static string str180 {
            get {
                return ResourceManager.GetString("str180", resourceCulture);
            }
        }
        
        internal static string str181 {
            get {
                return ResourceManager.GetString("str181", resourceCulture);
            }
        }
        
        internal static string str182 {
            get {
                return ResourceManager.GetString("str182", resourceCulture);
            }
        }
        
        internal static string str183 {
            get {
                return ResourceManager.GetString("str183", resourceCulture);
            }
        }
        
        internal static string str184 {
            get {
                return ResourceManager.GetString("str184", resourceCulture);
            }
        }
        
        internal static string str185 {
            get {
                return ResourceManager.GetString("str185", resourceCulture);
            }
        }
        
        internal static string str186 {
            get {
                return ResourceManager.GetString("str186", resourceCulture);
            }
        }
        
        internal static string str187 {
            get {
                return ResourceManager.GetString("str187", resourceCulture);
            }
        }
        
        internal static string str188 {
            get {
                return ResourceManager.GetString("str188", resourceCulture);
            }
        }
        
        internal static string str189 {
            get {
                return ResourceManager.GetString("str189", resourceCulture);
            }
        }
        
        internal static string str190 {
            get {
                return ResourceManager.GetString("str190", resourceCulture);
            }
        }
        
        internal static string str191 {
            get {
                return ResourceManager.GetString("str191", resourceCulture);
            }
        }
        
        internal static string str192 {
            get {
                return ResourceManager.GetString("str192", resourceCulture);
            }
        }
        
        internal static string str193 {
            get {
                return ResourceManager.GetString("str193", resourceCulture);
            }
        }
        
        internal static string str194 {
            get {
                return ResourceManager.GetString("str194", resourceCulture);
            }
        }
        
        internal static string str195 {
            get {
                return ResourceManager.GetString("str195", resourceCulture);
            }
        }
        
        internal static string str196 {
            get {
                return ResourceManager.GetString("str196", resourceCulture);
            }
        }
        
        internal static string str197 {
            get {
                return ResourceManager.GetString("str197", resourceCulture);
            }
        }
        
        internal static string str198 {
            get {
                return ResourceManager.GetString("str198", resourceCulture);
            }
        }
        
        internal static string str199 {
            get {
                return ResourceManager.GetString("str199", resourceCulture);
            }
        }
        
        internal static string str200 {
            get {
                return ResourceManager.GetString("str200", resourceCulture);
            }
        }
        
        internal static string str201 {
            get {
                return ResourceManager.GetString("str201", resourceCulture);
            }
        }
        
        internal static string str202 {
            get {
                return ResourceManager.GetString("str202", resourceCulture);
            }
        }
        
        internal static string str203 {
            get {
                return ResourceManager.GetString("str203", resourceCulture);
            }
        }
        
        internal static string str204 {
            get {
                return ResourceManager.GetString("str204", resourceCulture);
            }
        }
        
        internal static string str205 {
            get {
                return ResourceManager.GetString("str205", resourceCulture);
            }
        }
        
        internal static string str206 {
            get {
                return ResourceManager.GetString("str206", resourceCulture);
            }
        }
        
        internal static string str207 {
            get {
                return ResourceManager.GetString("str207", resourceCulture);
            }
        }
        
        internal static string str208 {
            get {
                return ResourceManager.GetString("str208", resourceCulture);
            }
        }
        
        internal static string str209 {
            get {
                return ResourceManager.GetString("str209", resourceCulture);
            }
        }
        
        internal static string str210 {
            get {
                return ResourceManager.GetString("str210", resourceCulture);
            }
        }
        
        internal static string str211 {
            get {
                return ResourceManager.GetString("str211", resourceCulture);
            }
        }
        
        internal static string str212 {
            get {
                return ResourceManager.GetString("str212", resourceCulture);
            }
        }
        
        internal static string str213 {
            get {
                return ResourceManager.GetString("str213", resourceCulture);
            }
        }
        
        internal static string str214 {
            get {
                return ResourceManager.GetString("str214", resourceCulture);
            }
        }
        
        internal static string str215 {
            get {
                return ResourceManager.GetString("str215", resourceCulture);
            }
        }
        
        internal static string str216 {
            get {
                return ResourceManager.GetString("str216", resourceCulture);
            }
        }
        
        internal static string str217 {
            get {
                return ResourceManager.GetString("str217", resourceCulture);
            }
        }
        
        internal static string str218 {
            get {
                return ResourceManager.GetString("str218", resourceCulture);
            }
        }
        
        internal static string str219 {
            get {
                return ResourceManager.GetString("str219", resourceCulture);
            }
        }
        
        internal static string str220 {
            get {
                return ResourceManager.GetString("str220", resourceCulture);
            }
        }
        
        internal static string str221 {
            get {
                return ResourceManager.GetString("str221", resourceCulture);
            }
        }
        
        internal static string str222 {
            get {
                return ResourceManager.GetString("str222", resourceCulture);
            }
        }
        
        internal static string str223 {
            get {
                return ResourceManager.GetString("str223", resourceCulture);
            }
        }
        
        internal static string str224 {
            get {
                return ResourceManager.GetString("str224", resourceCulture);
            }
        }
        
        internal static string str225 {
            get {
                return ResourceManager.GetString("str225", resourceCulture);
            }
        }
        
        internal static string str226 {
            get {
                return ResourceManager.GetString("str226", resourceCulture);
            }
        }
        
        internal static string str227 {
            get {
                return ResourceManager.GetString("str227", resourceCulture);
            }
        }
        
        internal static string str228 {
            get {
                return ResourceManager.GetString("str228", resourceCulture);
            }
        }
        
        internal static string str229 {
            get {
                return ResourceManager.GetString("str229", resourceCulture);
            }
        }
        
        internal static string str230 {
            get {
                return ResourceManager.GetString("str230", resourceCulture);
            }
        }
        
        internal static string str231 {
            get {
                return ResourceManager.GetString("str231", resourceCulture);
            }
        }
        
        internal static string str232 {
            get {
                return ResourceManager.GetString("str232", resourceCulture);
            }
        }
        
        internal static string str233 {
            get {
                return ResourceManager.GetString("str233", resourceCulture);
            }
        }
        
        internal static string str234 {
            get {
                return ResourceManager.GetString("str234", resourceCulture);
            }
        }
        
        internal static string str235 {
            get {
                return ResourceManager.GetString("str235", resourceCulture);
            }
        }
        
        internal static string str236 {
            get {
                return ResourceManager.GetString("str236", resourceCulture);
            }
        }
        
        internal static string str237 {
            get {
                return ResourceManager.GetString("str237", resourceCulture);
            }
        }
        
        internal static string str238 {
            get {
                return ResourceManager.GetString("str238", resourceCulture);
            }
        }
        
        internal static string str239 {
            get {
                return ResourceManager.GetString("str239", resourceCulture);
            }
        }
        
        internal static string str240 {
            get {
                return ResourceManager.GetString("str240", resourceCulture);
            }
        }
        
        internal static string str241 {
            get {
                return ResourceManager.GetString("str241", resourceCulture);
            }
        }
        
        internal static string str242 {
            get {
                return ResourceManager.GetString("str242", resourceCulture);
            }
        }
        
        internal static string str243 {
            get {
                return ResourceManager.GetString("str243", resourceCulture);
            }
        }
        
        internal static string str244 {
            get {
                return ResourceManager.GetString("str244", resourceCulture);
            }
        }
        
        internal static string str245 {
            get {
                return ResourceManager.GetString("str245", resourceCulture);
            }
        }
        
        internal static string str246 {
            get {
                return ResourceManager.GetString("str246", resourceCulture);
            }
        }
        
        internal static string str247 {
            get {
                return ResourceManager.GetString("str247", resourceCulture);
            }
        }
        
        internal static string str248 {
            get {
                return ResourceManager.GetString("str248", resourceCulture);
            }
        }
        
        internal static string str249 {
            get {
                return ResourceManager.GetString("str249", resourceCulture);
            }
        }
        
        internal static string str250 {
            get {
                return ResourceManager.GetString("str250", resourceCulture);
            }
        }
        
        internal static string str251 {
            get {
                return ResourceManager.GetString("str251", resourceCulture);
            }
        }
        
        internal static string str252 {
            get {
                return ResourceManager.GetString("str252", resourceCulture);
            }
        }
        
        internal static string str253 {
            get {
                return ResourceManager.GetString("str253", resourceCulture);
            }
        }
        
        internal static string str254 {
            get {
                return ResourceManager.GetString("str254", resourceCulture);
            }
        }
        
        internal static string str255 {
            get {
                return ResourceManager.GetString("str255", resourceCulture);
            }
        }
        
        internal static string str256 {
            get {
                return ResourceManager.GetString("str256", resourceCulture);
            }
        }
        
        internal static string str258 {
            get {
                return ResourceManager.GetString("str258", resourceCulture);
            }
        }
        
        internal static string str259 {
            get {
                return ResourceManager.GetString("str259", resourceCulture);
            }
        }
        
        internal static string str260 {
            get {
                return ResourceManager.GetString("str260", resourceCulture);
            }
        }
        
        internal static string str261 {
            get {
                return ResourceManager.GetString("str261", resourceCulture);
            }
        }
        
        internal static string str262 {
            get {
                return ResourceManager.GetString("str262", resourceCulture);
            }
        }
        
        internal static string str263 {
            get {
                return ResourceManager.GetString("str263", resourceCulture);
            }
        }
        
        internal static string str264 {
            get {
                return ResourceManager.GetString("str264", resourceCulture);
            }
        }
        
        internal static string str265 {
            get {
                return ResourceManager.GetString("str265", resourceCulture);
            }
        }
        
        internal static string str266 {
            get {
                return ResourceManager.GetString("str266", resourceCulture);
            }
        }
        
        internal static string str267 {
            get {
                return ResourceManager.GetString("str267", resourceCulture);
            }
        }
        
        internal static string str268 {
            get {
                return ResourceManager.GetString("str268", resourceCulture);
            }
        }
        
        internal static string str269 {
            get {
                return ResourceManager.GetString("str269", resourceCulture);
            }
        }
        
        internal static string str270 {
            get {
                return ResourceManager.GetString("str270", resourceCulture);
            }
        }
        
        internal static string str271 {
            get {
                return ResourceManager.GetString("str271", resourceCulture);
            }
        }
        
        internal static string SystemViewPathWillBeUpdated {
            get {
                return ResourceManager.GetString("SystemViewPathWillBeUpdated", resourceCulture);
            }
        }
        
        internal static string UnableToRetrieveApprovalTypes {
            get {
                return ResourceManager.GetString("UnableToRetrieveApprovalTypes", resourceCulture);
            }
        }
        
        internal static string UpdatedStandardProfileSequence {
            get {
                return ResourceManager.GetString("UpdatedStandardProfileSequence", resourceCulture);
            }
        }
        
        internal static string ValidatingStandardProfileSequence {
            get {
                return ResourceManager.GetString("ValidatingStandardProfileSequence", resourceCulture);
            }
        }
    }
}
