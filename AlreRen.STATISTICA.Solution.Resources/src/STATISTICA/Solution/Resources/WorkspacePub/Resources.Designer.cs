namespace AlreRen.STATISTICA.Solution.Resources.WorkspacePub {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources", typeof(Resources).Assembly);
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
        
        public static string CodeVarIndexToUseError {
            get {
                return ResourceManager.GetString("CodeVarIndexToUseError", resourceCulture);
            }
        }
        
        public static string DataSourceCannotBeAccessed {
            get {
                return ResourceManager.GetString("DataSourceCannotBeAccessed", resourceCulture);
            }
        }
        
        public static string Default_SVB_TabName {
            get {
                return ResourceManager.GetString("Default_SVB_TabName", resourceCulture);
            }
        }
        
        public static string DesignViewConflictsRefLabel {
            get {
                return ResourceManager.GetString("DesignViewConflictsRefLabel", resourceCulture);
            }
        }
        
        public static string DesignViewConflictsTitle {
            get {
                return ResourceManager.GetString("DesignViewConflictsTitle", resourceCulture);
            }
        }
        
        public static string DesignViewInvisibleAndRequiredMessage {
            get {
                return ResourceManager.GetString("DesignViewInvisibleAndRequiredMessage", resourceCulture);
            }
        }
        
        public static string DesignViewReadOnlyAndRequiredMessage {
            get {
                return ResourceManager.GetString("DesignViewReadOnlyAndRequiredMessage", resourceCulture);
            }
        }
        
        public static string ErrorProcessingNodeMessage {
            get {
                return ResourceManager.GetString("ErrorProcessingNodeMessage", resourceCulture);
            }
        }
        
        public static string InvalidParameterValues {
            get {
                return ResourceManager.GetString("InvalidParameterValues", resourceCulture);
            }
        }
        
        public static string InvalidParameterValuesTitle {
            get {
                return ResourceManager.GetString("InvalidParameterValuesTitle", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForAllowOverlapVariable {
            get {
                return ResourceManager.GetString("MaskDescriptionForAllowOverlapVariable", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForCaptionVariable {
            get {
                return ResourceManager.GetString("MaskDescriptionForCaptionVariable", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForDSIndexCode {
            get {
                return ResourceManager.GetString("MaskDescriptionForDSIndexCode", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForDSIndexVariable {
            get {
                return ResourceManager.GetString("MaskDescriptionForDSIndexVariable", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForDescription {
            get {
                return ResourceManager.GetString("MaskDescriptionForDescription", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForDialogTitleCode {
            get {
                return ResourceManager.GetString("MaskDescriptionForDialogTitleCode", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForDialogTitleVariable {
            get {
                return ResourceManager.GetString("MaskDescriptionForDialogTitleVariable", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForDisplayName {
            get {
                return ResourceManager.GetString("MaskDescriptionForDisplayName", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForIncludeVarsVariable {
            get {
                return ResourceManager.GetString("MaskDescriptionForIncludeVarsVariable", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForListCountVariable {
            get {
                return ResourceManager.GetString("MaskDescriptionForListCountVariable", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForMaxCountCode {
            get {
                return ResourceManager.GetString("MaskDescriptionForMaxCountCode", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForMaxLenString {
            get {
                return ResourceManager.GetString("MaskDescriptionForMaxLenString", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForMaxValueCode {
            get {
                return ResourceManager.GetString("MaskDescriptionForMaxValueCode", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForMaxValueDbl {
            get {
                return ResourceManager.GetString("MaskDescriptionForMaxValueDbl", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForMaxValueInt {
            get {
                return ResourceManager.GetString("MaskDescriptionForMaxValueInt", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForMaxVarVariable {
            get {
                return ResourceManager.GetString("MaskDescriptionForMaxVarVariable", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForMinCountCode {
            get {
                return ResourceManager.GetString("MaskDescriptionForMinCountCode", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForMinLenString {
            get {
                return ResourceManager.GetString("MaskDescriptionForMinLenString", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForMinValueCode {
            get {
                return ResourceManager.GetString("MaskDescriptionForMinValueCode", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForMinValueDbl {
            get {
                return ResourceManager.GetString("MaskDescriptionForMinValueDbl", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForMinValueInt {
            get {
                return ResourceManager.GetString("MaskDescriptionForMinValueInt", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForMinVarVariable {
            get {
                return ResourceManager.GetString("MaskDescriptionForMinVarVariable", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForOrder {
            get {
                return ResourceManager.GetString("MaskDescriptionForOrder", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForRWMaskVariable {
            get {
                return ResourceManager.GetString("MaskDescriptionForRWMaskVariable", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForReadOnly {
            get {
                return ResourceManager.GetString("MaskDescriptionForReadOnly", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForRegexString {
            get {
                return ResourceManager.GetString("MaskDescriptionForRegexString", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForRequiredCode {
            get {
                return ResourceManager.GetString("MaskDescriptionForRequiredCode", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForRequiredDbl {
            get {
                return ResourceManager.GetString("MaskDescriptionForRequiredDbl", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForRequiredInt {
            get {
                return ResourceManager.GetString("MaskDescriptionForRequiredInt", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForRequiredString {
            get {
                return ResourceManager.GetString("MaskDescriptionForRequiredString", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForRequiredVariable {
            get {
                return ResourceManager.GetString("MaskDescriptionForRequiredVariable", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForStructure {
            get {
                return ResourceManager.GetString("MaskDescriptionForStructure", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForTypeVariable {
            get {
                return ResourceManager.GetString("MaskDescriptionForTypeVariable", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForVarIndexCode {
            get {
                return ResourceManager.GetString("MaskDescriptionForVarIndexCode", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForVarToUseCode {
            get {
                return ResourceManager.GetString("MaskDescriptionForVarToUseCode", resourceCulture);
            }
        }
        
        public static string MaskDescriptionForVisibility {
            get {
                return ResourceManager.GetString("MaskDescriptionForVisibility", resourceCulture);
            }
        }
        
        public static string MetaDataDescriptionToken {
            get {
                return ResourceManager.GetString("MetaDataDescriptionToken", resourceCulture);
            }
        }
        
        public static string MetaDataDisplayNameToken {
            get {
                return ResourceManager.GetString("MetaDataDisplayNameToken", resourceCulture);
            }
        }
        
        public static string MetaDataOrderToken {
            get {
                return ResourceManager.GetString("MetaDataOrderToken", resourceCulture);
            }
        }
        
        public static string MetaDataReadOnlyToken {
            get {
                return ResourceManager.GetString("MetaDataReadOnlyToken", resourceCulture);
            }
        }
        
        public static string MetaDataStructureToken {
            get {
                return ResourceManager.GetString("MetaDataStructureToken", resourceCulture);
            }
        }
        
        public static string MetaDataVisibleToken {
            get {
                return ResourceManager.GetString("MetaDataVisibleToken", resourceCulture);
            }
        }
        
        public static string NodeNotSupportedMessage {
            get {
                return ResourceManager.GetString("NodeNotSupportedMessage", resourceCulture);
            }
        }
        
        public static string PSFAggregatedFieldFailure {
            get {
                return ResourceManager.GetString("PSFAggregatedFieldFailure", resourceCulture);
            }
        }
        
        public static string PSFInvalidEntry {
            get {
                return ResourceManager.GetString("PSFInvalidEntry", resourceCulture);
            }
        }
        
        public static string PSFPropertySetFailure {
            get {
                return ResourceManager.GetString("PSFPropertySetFailure", resourceCulture);
            }
        }
        
        public static string PSFUnableToFindNodePath {
            get {
                return ResourceManager.GetString("PSFUnableToFindNodePath", resourceCulture);
            }
        }
        
        public static string RegexErrorInvalidRWMask {
            get {
                return ResourceManager.GetString("RegexErrorInvalidRWMask", resourceCulture);
            }
        }
        
        public static string VariablePropertyCannotBeAccessed {
            get {
                return ResourceManager.GetString("VariablePropertyCannotBeAccessed", resourceCulture);
            }
        }
        
        public static string VariableSpecifiedByIndexCannotBeAccessed {
            get {
                return ResourceManager.GetString("VariableSpecifiedByIndexCannotBeAccessed", resourceCulture);
            }
        }
    }
}
