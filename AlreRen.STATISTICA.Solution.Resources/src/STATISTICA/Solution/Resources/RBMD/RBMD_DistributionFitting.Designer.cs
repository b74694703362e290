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
    public class RBMD_DistributionFitting {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_DistributionFitting() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_DistributionFitting", typeof(RBMD_DistributionFitting).Assembly);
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
        ///   Ищет локализованную строку, похожую на variables that will be used in distribution fitting.
        /// </summary>
        public static string BernoulliValidationOnOkCheck_DESCRIPTION {
            get {
                return ResourceManager.GetString("BernoulliValidationOnOkCheck_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Install validation on OK.
        /// </summary>
        public static string BernoulliValidationOnOkCheck_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BernoulliValidationOnOkCheck_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string BernoulliValidationOnOkCheck_ORDER {
            get {
                return ResourceManager.GetString("BernoulliValidationOnOkCheck_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на InstallValidationOnOKCheck.
        /// </summary>
        public static string BernoulliValidationOnOkCheck_STRUCTURE {
            get {
                return ResourceManager.GetString("BernoulliValidationOnOkCheck_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables that will be used in distribution fitting.
        /// </summary>
        public static string ChiSquareCombineCategories_DESCRIPTION {
            get {
                return ResourceManager.GetString("ChiSquareCombineCategories_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Combine categories.
        /// </summary>
        public static string ChiSquareCombineCategories_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ChiSquareCombineCategories_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string ChiSquareCombineCategories_ORDER {
            get {
                return ResourceManager.GetString("ChiSquareCombineCategories_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на chicombine.
        /// </summary>
        public static string ChiSquareCombineCategories_STRUCTURE {
            get {
                return ResourceManager.GetString("ChiSquareCombineCategories_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables that will be used in distribution fitting.
        /// </summary>
        public static string ContinuousDistributions_DESCRIPTION {
            get {
                return ResourceManager.GetString("ContinuousDistributions_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Continuous distributions.
        /// </summary>
        public static string ContinuousDistributions_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ContinuousDistributions_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string ContinuousDistributions_ORDER {
            get {
                return ResourceManager.GetString("ContinuousDistributions_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на contdist.
        /// </summary>
        public static string ContinuousDistributions_STRUCTURE {
            get {
                return ResourceManager.GetString("ContinuousDistributions_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables to be used in distribution fitting.
        /// </summary>
        public static string ContinuousDistributionsIndex_DESCRIPTION {
            get {
                return ResourceManager.GetString("ContinuousDistributionsIndex_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Continuous distributions.
        /// </summary>
        public static string ContinuousDistributionsIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ContinuousDistributionsIndex_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string ContinuousDistributionsIndex_ORDER {
            get {
                return ResourceManager.GetString("ContinuousDistributionsIndex_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на contdist.
        /// </summary>
        public static string ContinuousDistributionsIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("ContinuousDistributionsIndex_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables that will be used in distribution fitting.
        /// </summary>
        public static string CumulativeDistribution_DESCRIPTION {
            get {
                return ResourceManager.GetString("CumulativeDistribution_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Cumulative distribution.
        /// </summary>
        public static string CumulativeDistribution_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CumulativeDistribution_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string CumulativeDistribution_ORDER {
            get {
                return ResourceManager.GetString("CumulativeDistribution_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на cdistbox.
        /// </summary>
        public static string CumulativeDistribution_STRUCTURE {
            get {
                return ResourceManager.GetString("CumulativeDistribution_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables that will be used in distribution fitting.
        /// </summary>
        public static string DiscreteDistributions_DESCRIPTION {
            get {
                return ResourceManager.GetString("DiscreteDistributions_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Discrete distributions.
        /// </summary>
        public static string DiscreteDistributions_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DiscreteDistributions_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string DiscreteDistributions_ORDER {
            get {
                return ResourceManager.GetString("DiscreteDistributions_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на discrete.
        /// </summary>
        public static string DiscreteDistributions_STRUCTURE {
            get {
                return ResourceManager.GetString("DiscreteDistributions_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables to be used in distribution fitting.
        /// </summary>
        public static string DiscreteDistributionsIndex_DESCRIPTION {
            get {
                return ResourceManager.GetString("DiscreteDistributionsIndex_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Discrete distributions.
        /// </summary>
        public static string DiscreteDistributionsIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DiscreteDistributionsIndex_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string DiscreteDistributionsIndex_ORDER {
            get {
                return ResourceManager.GetString("DiscreteDistributionsIndex_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на discrete.
        /// </summary>
        public static string DiscreteDistributionsIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("DiscreteDistributionsIndex_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables that will be used in distribution fitting.
        /// </summary>
        public static string EnableContrats_DESCRIPTION {
            get {
                return ResourceManager.GetString("EnableContrats_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Enable contrasts.
        /// </summary>
        public static string EnableContrats_DISPLAYNAME {
            get {
                return ResourceManager.GetString("EnableContrats_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string EnableContrats_ORDER {
            get {
                return ResourceManager.GetString("EnableContrats_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на contrast.
        /// </summary>
        public static string EnableContrats_STRUCTURE {
            get {
                return ResourceManager.GetString("EnableContrats_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables that will be used in distribution fitting.
        /// </summary>
        public static string FrequencyDistribution_DESCRIPTION {
            get {
                return ResourceManager.GetString("FrequencyDistribution_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Frequency distribution.
        /// </summary>
        public static string FrequencyDistribution_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FrequencyDistribution_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string FrequencyDistribution_ORDER {
            get {
                return ResourceManager.GetString("FrequencyDistribution_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на frequency.
        /// </summary>
        public static string FrequencyDistribution_STRUCTURE {
            get {
                return ResourceManager.GetString("FrequencyDistribution_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables that will be used in distribution fitting.
        /// </summary>
        public static string KolmogorovSmirnovTestNo_DESCRIPTION {
            get {
                return ResourceManager.GetString("KolmogorovSmirnovTestNo_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Install Kolmogorov-Smirnov test.
        /// </summary>
        public static string KolmogorovSmirnovTestNo_DISPLAYNAME {
            get {
                return ResourceManager.GetString("KolmogorovSmirnovTestNo_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string KolmogorovSmirnovTestNo_ORDER {
            get {
                return ResourceManager.GetString("KolmogorovSmirnovTestNo_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на kolmosmirno.
        /// </summary>
        public static string KolmogorovSmirnovTestNo_STRUCTURE {
            get {
                return ResourceManager.GetString("KolmogorovSmirnovTestNo_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables that will be used in distribution fitting.
        /// </summary>
        public static string KolmogorovSmirnovTestYesCategorized_DESCRIPTION {
            get {
                return ResourceManager.GetString("KolmogorovSmirnovTestYesCategorized_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Install Kolmogorov-Smirnov test.
        /// </summary>
        public static string KolmogorovSmirnovTestYesCategorized_DISPLAYNAME {
            get {
                return ResourceManager.GetString("KolmogorovSmirnovTestYesCategorized_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string KolmogorovSmirnovTestYesCategorized_ORDER {
            get {
                return ResourceManager.GetString("KolmogorovSmirnovTestYesCategorized_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на kolmosmirncategorized.
        /// </summary>
        public static string KolmogorovSmirnovTestYesCategorized_STRUCTURE {
            get {
                return ResourceManager.GetString("KolmogorovSmirnovTestYesCategorized_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables that will be used in distribution fitting.
        /// </summary>
        public static string KolmogorovSmirnovTestYesContinuous_DESCRIPTION {
            get {
                return ResourceManager.GetString("KolmogorovSmirnovTestYesContinuous_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Install Kolmogorov-Smirnov test.
        /// </summary>
        public static string KolmogorovSmirnovTestYesContinuous_DISPLAYNAME {
            get {
                return ResourceManager.GetString("KolmogorovSmirnovTestYesContinuous_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string KolmogorovSmirnovTestYesContinuous_ORDER {
            get {
                return ResourceManager.GetString("KolmogorovSmirnovTestYesContinuous_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на kolmosmircontinuous.
        /// </summary>
        public static string KolmogorovSmirnovTestYesContinuous_STRUCTURE {
            get {
                return ResourceManager.GetString("KolmogorovSmirnovTestYesContinuous_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables that will be used in distribution fitting.
        /// </summary>
        public static string LowerLimit_DESCRIPTION {
            get {
                return ResourceManager.GetString("LowerLimit_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Lower limit.
        /// </summary>
        public static string LowerLimit_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LowerLimit_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string LowerLimit_ORDER {
            get {
                return ResourceManager.GetString("LowerLimit_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на valmult.
        /// </summary>
        public static string LowerLimit_STRUCTURE {
            get {
                return ResourceManager.GetString("LowerLimit_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables that will be used in distribution fitting.
        /// </summary>
        public static string NumberOfCategories_DESCRIPTION {
            get {
                return ResourceManager.GetString("NumberOfCategories_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Number of categories.
        /// </summary>
        public static string NumberOfCategories_DISPLAYNAME {
            get {
                return ResourceManager.GetString("NumberOfCategories_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string NumberOfCategories_ORDER {
            get {
                return ResourceManager.GetString("NumberOfCategories_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на numbercategories.
        /// </summary>
        public static string NumberOfCategories_STRUCTURE {
            get {
                return ResourceManager.GetString("NumberOfCategories_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables that will be used in distribution fitting.
        /// </summary>
        public static string Parameter1_DESCRIPTION {
            get {
                return ResourceManager.GetString("Parameter1_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Parameter 1.
        /// </summary>
        public static string Parameter1_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Parameter1_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string Parameter1_ORDER {
            get {
                return ResourceManager.GetString("Parameter1_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на parameter1.
        /// </summary>
        public static string Parameter1_STRUCTURE {
            get {
                return ResourceManager.GetString("Parameter1_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables that will be used in distribution fitting.
        /// </summary>
        public static string Parameter2_DESCRIPTION {
            get {
                return ResourceManager.GetString("Parameter2_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Parameter 2.
        /// </summary>
        public static string Parameter2_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Parameter2_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string Parameter2_ORDER {
            get {
                return ResourceManager.GetString("Parameter2_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на parameter2.
        /// </summary>
        public static string Parameter2_STRUCTURE {
            get {
                return ResourceManager.GetString("Parameter2_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables that will be used in distribution fitting.
        /// </summary>
        public static string PlotDistribution_DESCRIPTION {
            get {
                return ResourceManager.GetString("PlotDistribution_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Plot distribution.
        /// </summary>
        public static string PlotDistribution_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PlotDistribution_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string PlotDistribution_ORDER {
            get {
                return ResourceManager.GetString("PlotDistribution_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на pltdistrbox.
        /// </summary>
        public static string PlotDistribution_STRUCTURE {
            get {
                return ResourceManager.GetString("PlotDistribution_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables that will be used in distribution fitting.
        /// </summary>
        public static string RawFrequencies_DESCRIPTION {
            get {
                return ResourceManager.GetString("RawFrequencies_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Raw frequencies.
        /// </summary>
        public static string RawFrequencies_DISPLAYNAME {
            get {
                return ResourceManager.GetString("RawFrequencies_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string RawFrequencies_ORDER {
            get {
                return ResourceManager.GetString("RawFrequencies_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на raw freqs.
        /// </summary>
        public static string RawFrequencies_STRUCTURE {
            get {
                return ResourceManager.GetString("RawFrequencies_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables that will be used in distribution fitting.
        /// </summary>
        public static string RelativeFrequencies_DESCRIPTION {
            get {
                return ResourceManager.GetString("RelativeFrequencies_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на rel. freqs.
        /// </summary>
        public static string RelativeFrequencies_DISPLAYNAME {
            get {
                return ResourceManager.GetString("RelativeFrequencies_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string RelativeFrequencies_ORDER {
            get {
                return ResourceManager.GetString("RelativeFrequencies_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на rel freqs.
        /// </summary>
        public static string RelativeFrequencies_STRUCTURE {
            get {
                return ResourceManager.GetString("RelativeFrequencies_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Miscellaneous.
        /// </summary>
        public static string Results_Miscellaneous_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Miscellaneous_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 5.
        /// </summary>
        public static string Results_Miscellaneous_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Miscellaneous_ORDERVALUE", resourceCulture);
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
        ///   Ищет локализованную строку, похожую на 4.
        /// </summary>
        public static string Results_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_ORDERVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Quick.
        /// </summary>
        public static string Results_Quick_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Quick_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 1.
        /// </summary>
        public static string Results_Quick_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Quick_ORDERVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Save distribution fit.
        /// </summary>
        public static string Results_SaveFit_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_SaveFit_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 6.
        /// </summary>
        public static string Results_SaveFit_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_SaveFit_ORDERVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Continuous variables.
        /// </summary>
        public static string Specifications_Continuousvariables_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Continuousvariables_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 3.
        /// </summary>
        public static string Specifications_Continuousvariables_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Continuousvariables_ORDERVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Discrete variables.
        /// </summary>
        public static string Specifications_Discretevariables_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Discretevariables_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 2.
        /// </summary>
        public static string Specifications_Discretevariables_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Discretevariables_ORDERVALUE", resourceCulture);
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
        ///   Ищет локализованную строку, похожую на Options.
        /// </summary>
        public static string Specifications_Options_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Options_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 4.
        /// </summary>
        public static string Specifications_Options_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Options_ORDERVALUE", resourceCulture);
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
        ///   Ищет локализованную строку, похожую на 3.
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
        ///   Ищет локализованную строку, похожую на variables that will be used in distribution fitting.
        /// </summary>
        public static string SummaryDistribution_DESCRIPTION {
            get {
                return ResourceManager.GetString("SummaryDistribution_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Summary distribution.
        /// </summary>
        public static string SummaryDistribution_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SummaryDistribution_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string SummaryDistribution_ORDER {
            get {
                return ResourceManager.GetString("SummaryDistribution_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на summarybox.
        /// </summary>
        public static string SummaryDistribution_STRUCTURE {
            get {
                return ResourceManager.GetString("SummaryDistribution_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables that will be used in distribution fitting.
        /// </summary>
        public static string UpperLimit_DESCRIPTION {
            get {
                return ResourceManager.GetString("UpperLimit_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Upper limit.
        /// </summary>
        public static string UpperLimit_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UpperLimit_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string UpperLimit_ORDER {
            get {
                return ResourceManager.GetString("UpperLimit_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на valmax.
        /// </summary>
        public static string UpperLimit_STRUCTURE {
            get {
                return ResourceManager.GetString("UpperLimit_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables that will be used in distribution fitting.
        /// </summary>
        public static string Variables_DESCRIPTION {
            get {
                return ResourceManager.GetString("Variables_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Variables.
        /// </summary>
        public static string Variables_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Variables_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на True.
        /// </summary>
        public static string Variables_ISVARSELECTION {
            get {
                return ResourceManager.GetString("Variables_ISVARSELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Named.
        /// </summary>
        public static string Variables_ORDER {
            get {
                return ResourceManager.GetString("Variables_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на variables.
        /// </summary>
        public static string Variables_STRUCTURE {
            get {
                return ResourceManager.GetString("Variables_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на True.
        /// </summary>
        public static string Variables_VARSELALLOWOVERLAP {
            get {
                return ResourceManager.GetString("Variables_VARSELALLOWOVERLAP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Variables.
        /// </summary>
        public static string Variables_VARSELDIALOGTITLE {
            get {
                return ResourceManager.GetString("Variables_VARSELDIALOGTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 0.
        /// </summary>
        public static string Variables_VARSELDSINDEX {
            get {
                return ResourceManager.GetString("Variables_VARSELDSINDEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 
        ///
        ///
        ///
        ///
        ///true.
        /// </summary>
        public static string Variables_VARSELINCLUSIONLIST {
            get {
                return ResourceManager.GetString("Variables_VARSELINCLUSIONLIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Select the candidate variables.
        /// </summary>
        public static string Variables_VARSELLIST1CAPTION {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST1CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 10000.
        /// </summary>
        public static string Variables_VARSELLIST1MAX {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST1MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 5.
        /// </summary>
        public static string Variables_VARSELLIST1MEASURETYPE {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST1MEASURETYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 1.
        /// </summary>
        public static string Variables_VARSELLIST1MIN {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST1MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 1.
        /// </summary>
        public static string Variables_VARSELLISTCOUNT {
            get {
                return ResourceManager.GetString("Variables_VARSELLISTCOUNT", resourceCulture);
            }
        }
    }
}
