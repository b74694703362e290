namespace AlreRen.STATISTICA.Solution.Resources.RBMD {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс был автоматически созданна пакетом StronglyTypedResourceBuilder
    // класс через такие средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class RBMD_DMWoEViewModel {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_DMWoEViewModel() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_DMWoEViewModel", typeof(RBMD_DMWoEViewModel).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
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
        ///   Ищет локализованную строку, похожую на All.
        /// </summary>
        public static string AllCoding_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AllCoding_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string AllCoding_ORDER {
            get {
                return ResourceManager.GetString("AllCoding_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Applycodingradiogroup.
        /// </summary>
        public static string AllCoding_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("AllCoding_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на applycodingradiogroup.
        /// </summary>
        public static string AllCoding_STRUCTURE {
            get {
                return ResourceManager.GetString("AllCoding_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Run node to apply coding.
        /// </summary>
        public static string ApplyCodingOnNodeRun_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ApplyCodingOnNodeRun_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string ApplyCodingOnNodeRun_ORDER {
            get {
                return ResourceManager.GetString("ApplyCodingOnNodeRun_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Node102.
        /// </summary>
        public static string ApplyCodingOnNodeRun_STRUCTURE {
            get {
                return ResourceManager.GetString("ApplyCodingOnNodeRun_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Run node to generate rules.
        /// </summary>
        public static string GenerateRulesNodeOnNodeRun_DISPLAYNAME {
            get {
                return ResourceManager.GetString("GenerateRulesNodeOnNodeRun_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string GenerateRulesNodeOnNodeRun_ORDER {
            get {
                return ResourceManager.GetString("GenerateRulesNodeOnNodeRun_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Node101.
        /// </summary>
        public static string GenerateRulesNodeOnNodeRun_STRUCTURE {
            get {
                return ResourceManager.GetString("GenerateRulesNodeOnNodeRun_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Select a project file, on which after running WoE node will be run.
        /// </summary>
        public static string IsSavedAsProjectFile_DESCRIPTION {
            get {
                return ResourceManager.GetString("IsSavedAsProjectFile_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Should WoE node be ran on a project file instead of a data file?.
        /// </summary>
        public static string IsSavedAsProjectFile_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IsSavedAsProjectFile_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string IsSavedAsProjectFile_ORDER {
            get {
                return ResourceManager.GetString("IsSavedAsProjectFile_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на advanced_1_checkbox.
        /// </summary>
        public static string IsSavedAsProjectFile_STRUCTURE {
            get {
                return ResourceManager.GetString("IsSavedAsProjectFile_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Select a project file, on which after running WoE node will be run.
        /// </summary>
        public static string ProjectFileName_DESCRIPTION {
            get {
                return ResourceManager.GetString("ProjectFileName_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на If data is saved as a project: choose file to run.
        /// </summary>
        public static string ProjectFileName_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ProjectFileName_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string ProjectFileName_ORDER {
            get {
                return ResourceManager.GetString("ProjectFileName_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на advanced_1_inputfiledialog.
        /// </summary>
        public static string ProjectFileName_STRUCTURE {
            get {
                return ResourceManager.GetString("ProjectFileName_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на XML with encoding settings that will be used in subsequently ran node.
        /// </summary>
        public static string ProjectXML_DESCRIPTION {
            get {
                return ResourceManager.GetString("ProjectXML_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Project file that was saved in WoE node.
        /// </summary>
        public static string ProjectXML_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ProjectXML_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string ProjectXML_ORDER {
            get {
                return ResourceManager.GetString("ProjectXML_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на advanced_1_file.
        /// </summary>
        public static string ProjectXML_STRUCTURE {
            get {
                return ResourceManager.GetString("ProjectXML_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Applycoding.
        /// </summary>
        public static string Results_Applycoding_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Applycoding_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 4.
        /// </summary>
        public static string Results_Applycoding_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Applycoding_ORDERVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Results.
        /// </summary>
        public static string Results_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 3.
        /// </summary>
        public static string Results_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_ORDERVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Rules.
        /// </summary>
        public static string Rules_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Rules_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string Rules_ORDER {
            get {
                return ResourceManager.GetString("Rules_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Rulesvbox.
        /// </summary>
        public static string Rules_STRUCTURE {
            get {
                return ResourceManager.GetString("Rules_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Selected.
        /// </summary>
        public static string SelectedCoding_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SelectedCoding_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string SelectedCoding_ORDER {
            get {
                return ResourceManager.GetString("SelectedCoding_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Applycodingradiogroup.
        /// </summary>
        public static string SelectedCoding_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("SelectedCoding_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на applycodingradiogroup.
        /// </summary>
        public static string SelectedCoding_STRUCTURE {
            get {
                return ResourceManager.GetString("SelectedCoding_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Miscellaneous.
        /// </summary>
        public static string Specifications_Miscellaneous_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Miscellaneous_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 5.
        /// </summary>
        public static string Specifications_Miscellaneous_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Miscellaneous_ORDERVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на General specifications.
        /// </summary>
        public static string Specifications_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 2.
        /// </summary>
        public static string Specifications_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_ORDERVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Quick.
        /// </summary>
        public static string Specifications_Quick_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Quick_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 1.
        /// </summary>
        public static string Specifications_Quick_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Quick_ORDERVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Summary.
        /// </summary>
        public static string Summary_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Summary_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string Summary_ORDER {
            get {
                return ResourceManager.GetString("Summary_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Summaryvbox.
        /// </summary>
        public static string Summary_STRUCTURE {
            get {
                return ResourceManager.GetString("Summary_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Unbounded.
        /// </summary>
        public static string UnboundedRules_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UnboundedRules_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string UnboundedRules_ORDER {
            get {
                return ResourceManager.GetString("UnboundedRules_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на None.
        /// </summary>
        public static string UnboundedRules_STRUCTURE {
            get {
                return ResourceManager.GetString("UnboundedRules_STRUCTURE", resourceCulture);
            }
        }
    }
}
