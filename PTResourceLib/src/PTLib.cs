namespace PTResourceLib {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class PTLib {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PTLib() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("PTResourceLib.PTLib", typeof(PTLib).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string AggregatedData {
            get {
                return ResourceManager.GetString("AggregatedData", resourceCulture);
            }
        }

        public static string AnnotationsFormatString {
            get {
                return ResourceManager.GetString("AnnotationsFormatString", resourceCulture);
            }
        }

        public static string batch_id {
            get {
                return ResourceManager.GetString("batch_id", resourceCulture);
            }
        }

        public static string BatchAnnotations {
            get {
                return ResourceManager.GetString("BatchAnnotations", resourceCulture);
            }
        }

        public static string BatchIdMustBeFilterable {
            get {
                return ResourceManager.GetString("BatchIdMustBeFilterable", resourceCulture);
            }
        }

        public static string BatchIdNotFound {
            get {
                return ResourceManager.GetString("BatchIdNotFound", resourceCulture);
            }
        }

        public static string BatchNotFound {
            get {
                return ResourceManager.GetString("BatchNotFound", resourceCulture);
            }
        }

        public static string BatchNotInUnitOp {
            get {
                return ResourceManager.GetString("BatchNotInUnitOp", resourceCulture);
            }
        }

        public static string BatchRelationships {
            get {
                return ResourceManager.GetString("BatchRelationships", resourceCulture);
            }
        }

        public static string BatchSummary {
            get {
                return ResourceManager.GetString("BatchSummary", resourceCulture);
            }
        }

        public static string Data {
            get {
                return ResourceManager.GetString("Data", resourceCulture);
            }
        }

        public static string DateFormatString {
            get {
                return ResourceManager.GetString("DateFormatString", resourceCulture);
            }
        }

        public static string DialogName {
            get {
                return ResourceManager.GetString("DialogName", resourceCulture);
            }
        }

        public static string DocTitle {
            get {
                return ResourceManager.GetString("DocTitle", resourceCulture);
            }
        }

        public static string DuplicateBatchIds {
            get {
                return ResourceManager.GetString("DuplicateBatchIds", resourceCulture);
            }
        }

        public static string ErrorOccured {
            get {
                return ResourceManager.GetString("ErrorOccured", resourceCulture);
            }
        }

        public static string ErrorOccurred {
            get {
                return ResourceManager.GetString("ErrorOccurred", resourceCulture);
            }
        }

        public static string FilteringNotEnabled {
            get {
                return ResourceManager.GetString("FilteringNotEnabled", resourceCulture);
            }
        }

        public static string FindBatches {
            get {
                return ResourceManager.GetString("FindBatches", resourceCulture);
            }
        }

        public static string FolderTitle {
            get {
                return ResourceManager.GetString("FolderTitle", resourceCulture);
            }
        }

        public static string FractionalContribution {
            get {
                return ResourceManager.GetString("FractionalContribution", resourceCulture);
            }
        }

        public static string MergedData {
            get {
                return ResourceManager.GetString("MergedData", resourceCulture);
            }
        }

        public static string MissingStartOrStop {
            get {
                return ResourceManager.GetString("MissingStartOrStop", resourceCulture);
            }
        }

        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }

        public static string NoBatchesFound {
            get {
                return ResourceManager.GetString("NoBatchesFound", resourceCulture);
            }
        }

        public static string NoBatchesFound2 {
            get {
                return ResourceManager.GetString("NoBatchesFound2", resourceCulture);
            }
        }

        public static string NoBatchId {
            get {
                return ResourceManager.GetString("NoBatchId", resourceCulture);
            }
        }

        public static string NoBatchIdOrTimestamp {
            get {
                return ResourceManager.GetString("NoBatchIdOrTimestamp", resourceCulture);
            }
        }

        public static string NoBatchIdSelected {
            get {
                return ResourceManager.GetString("NoBatchIdSelected", resourceCulture);
            }
        }

        public static string NoDataFromAnyQuery {
            get {
                return ResourceManager.GetString("NoDataFromAnyQuery", resourceCulture);
            }
        }

        public static string NoDateTimeInFindBatches {
            get {
                return ResourceManager.GetString("NoDateTimeInFindBatches", resourceCulture);
            }
        }

        public static string NoLicense {
            get {
                return ResourceManager.GetString("NoLicense", resourceCulture);
            }
        }

        public static string NoPermissionToDeploy {
            get {
                return ResourceManager.GetString("NoPermissionToDeploy", resourceCulture);
            }
        }

        public static string NoPreviousBatchIdSelected {
            get {
                return ResourceManager.GetString("NoPreviousBatchIdSelected", resourceCulture);
            }
        }

        public static string NoWeightColumnSelected {
            get {
                return ResourceManager.GetString("NoWeightColumnSelected", resourceCulture);
            }
        }

        public static string primary_batch_id {
            get {
                return ResourceManager.GetString("primary_batch_id", resourceCulture);
            }
        }

        public static string ProcessDataExplorer {
            get {
                return ResourceManager.GetString("ProcessDataExplorer", resourceCulture);
            }
        }

        public static string ProductTraceability {
            get {
                return ResourceManager.GetString("ProductTraceability", resourceCulture);
            }
        }

        public static string RequiredFilteringExists {
            get {
                return ResourceManager.GetString("RequiredFilteringExists", resourceCulture);
            }
        }

        public static string SelectProcessDataExplorerObject {
            get {
                return ResourceManager.GetString("SelectProcessDataExplorerObject", resourceCulture);
            }
        }

        public static string StartTime {
            get {
                return ResourceManager.GetString("StartTime", resourceCulture);
            }
        }

        public static string STATISTICAProductTraceability {
            get {
                return ResourceManager.GetString("STATISTICAProductTraceability", resourceCulture);
            }
        }

        public static string StopTime {
            get {
                return ResourceManager.GetString("StopTime", resourceCulture);
            }
        }

        public static string SummaryFormatString {
            get {
                return ResourceManager.GetString("SummaryFormatString", resourceCulture);
            }
        }

        public static string SVBDCIsNotPDE {
            get {
                return ResourceManager.GetString("SVBDCIsNotPDE", resourceCulture);
            }
        }

        public static string TimestampMustBeFilterable {
            get {
                return ResourceManager.GetString("TimestampMustBeFilterable", resourceCulture);
            }
        }

        public static string TooManyProfiles {
            get {
                return ResourceManager.GetString("TooManyProfiles", resourceCulture);
            }
        }

        public static string Total {
            get {
                return ResourceManager.GetString("Total", resourceCulture);
            }
        }

        public static string UnexpectedType {
            get {
                return ResourceManager.GetString("UnexpectedType", resourceCulture);
            }
        }

        public static string UnitOperation {
            get {
                return ResourceManager.GetString("UnitOperation", resourceCulture);
            }
        }

        public static string UserBatchID {
            get {
                return ResourceManager.GetString("UserBatchID", resourceCulture);
            }
        }

        public static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }

        public static string WebStatAddInNotInstalled {
            get {
                return ResourceManager.GetString("WebStatAddInNotInstalled", resourceCulture);
            }
        }

        public static string WeightedAverage {
            get {
                return ResourceManager.GetString("WeightedAverage", resourceCulture);
            }
        }

        public static string Working {
            get {
                return ResourceManager.GetString("Working", resourceCulture);
            }
        }
    }
}
