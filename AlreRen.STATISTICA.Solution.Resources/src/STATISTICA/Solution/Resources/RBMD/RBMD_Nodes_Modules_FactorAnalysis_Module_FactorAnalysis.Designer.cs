namespace AlreRen.STATISTICA.Solution.Resources.RBMD
{
    /// <summary>
    ///   Klasa zasobów wymagająca określania typów, fortemnie określonych na podstawie zasobów.
    /// </summary>
    // Ta klasa została wygenerowana automatycznie za pomocą klasy StronglyTypedResourceBuilder
    // klasa została wygenerowana za pośrednictwem narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, edytuj plik ResX i uruchom ponownie narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt programu VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class RBMD_Nodes_Modules_FactorAnalysis_Module_FactorAnalysis
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_Nodes_Modules_FactorAnalysis_Module_FactorAnalysis() { }

        /// <summary>
        ///   Zwraca buforowane wystąpienie klasy ResourceManager używanej przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_Nodes_Modules_FactorAnalysis_Module_FactorAnalysis", typeof(RBMD_Nodes_Modules_FactorAnalysis_Module_FactorAnalysis).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Przesłania bieżącą właściwość CurrentUICulture wątku bieżącego dla wszystkich
        ///   przypadków przeszukiwania zasobów przy użyciu tej fortemnie określonej klasy zasobów.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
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

        public static string BoxAndWhisker_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BoxAndWhisker_DISPLAYNAME", resourceCulture);
            }
        }

        public static string BoxAndWhisker_ORDER {
            get {
                return ResourceManager.GetString("BoxAndWhisker_ORDER", resourceCulture);
            }
        }

        public static string BoxAndWhisker_STRUCTURE {
            get {
                return ResourceManager.GetString("BoxAndWhisker_STRUCTURE", resourceCulture);
            }
        }

        public static string CasewiseDeletionOfMD_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CasewiseDeletionOfMD_DISPLAYNAME", resourceCulture);
            }
        }

        public static string CasewiseDeletionOfMD_ORDER {
            get {
                return ResourceManager.GetString("CasewiseDeletionOfMD_ORDER", resourceCulture);
            }
        }

        public static string CasewiseDeletionOfMD_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("CasewiseDeletionOfMD_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string CasewiseDeletionOfMD_STRUCTURE {
            get {
                return ResourceManager.GetString("CasewiseDeletionOfMD_STRUCTURE", resourceCulture);
            }
        }

        public static string Communalities_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Communalities_DISPLAYNAME", resourceCulture);
            }
        }

        public static string Communalities_ORDER {
            get {
                return ResourceManager.GetString("Communalities_ORDER", resourceCulture);
            }
        }

        public static string Communalities_STRUCTURE {
            get {
                return ResourceManager.GetString("Communalities_STRUCTURE", resourceCulture);
            }
        }

        public static string CorrelationMatrix_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CorrelationMatrix_DISPLAYNAME", resourceCulture);
            }
        }

        public static string CorrelationMatrix_ORDER {
            get {
                return ResourceManager.GetString("CorrelationMatrix_ORDER", resourceCulture);
            }
        }

        public static string CorrelationMatrix_STRUCTURE {
            get {
                return ResourceManager.GetString("CorrelationMatrix_STRUCTURE", resourceCulture);
            }
        }

        public static string Correlations_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Correlations_DISPLAYNAME", resourceCulture);
            }
        }

        public static string Correlations_ORDER {
            get {
                return ResourceManager.GetString("Correlations_ORDER", resourceCulture);
            }
        }

        public static string Correlations_STRUCTURE {
            get {
                return ResourceManager.GetString("Correlations_STRUCTURE", resourceCulture);
            }
        }

        public static string Covariances_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Covariances_DISPLAYNAME", resourceCulture);
            }
        }

        public static string Covariances_ORDER {
            get {
                return ResourceManager.GetString("Covariances_ORDER", resourceCulture);
            }
        }

        public static string Covariances_STRUCTURE {
            get {
                return ResourceManager.GetString("Covariances_STRUCTURE", resourceCulture);
            }
        }

        public static string Downstream_ORDERKEY {
            get {
                return ResourceManager.GetString("Downstream_ORDERKEY", resourceCulture);
            }
        }

        public static string Downstream_ORDERVALUE {
            get {
                return ResourceManager.GetString("Downstream_ORDERVALUE", resourceCulture);
            }
        }

        public static string Eigenvalues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Eigenvalues_DISPLAYNAME", resourceCulture);
            }
        }

        public static string Eigenvalues_ORDER {
            get {
                return ResourceManager.GetString("Eigenvalues_ORDER", resourceCulture);
            }
        }

        public static string Eigenvalues_STRUCTURE {
            get {
                return ResourceManager.GetString("Eigenvalues_STRUCTURE", resourceCulture);
            }
        }

        public static string FactorLoadings_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FactorLoadings_DISPLAYNAME", resourceCulture);
            }
        }

        public static string FactorLoadings_ORDER {
            get {
                return ResourceManager.GetString("FactorLoadings_ORDER", resourceCulture);
            }
        }

        public static string FactorLoadings_STRUCTURE {
            get {
                return ResourceManager.GetString("FactorLoadings_STRUCTURE", resourceCulture);
            }
        }

        public static string FactorRotationTypeIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FactorRotationTypeIndex_DISPLAYNAME", resourceCulture);
            }
        }

        public static string FactorRotationTypeIndex_ORDER {
            get {
                return ResourceManager.GetString("FactorRotationTypeIndex_ORDER", resourceCulture);
            }
        }

        public static string FactorRotationTypeIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("FactorRotationTypeIndex_STRUCTURE", resourceCulture);
            }
        }

        public static string FactorScoreCoefficients_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FactorScoreCoefficients_DISPLAYNAME", resourceCulture);
            }
        }

        public static string FactorScoreCoefficients_ORDER {
            get {
                return ResourceManager.GetString("FactorScoreCoefficients_ORDER", resourceCulture);
            }
        }

        public static string FactorScoreCoefficients_STRUCTURE {
            get {
                return ResourceManager.GetString("FactorScoreCoefficients_STRUCTURE", resourceCulture);
            }
        }

        public static string FactorScores_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FactorScores_DISPLAYNAME", resourceCulture);
            }
        }

        public static string FactorScores_ORDER {
            get {
                return ResourceManager.GetString("FactorScores_ORDER", resourceCulture);
            }
        }

        public static string FactorScores_STRUCTURE {
            get {
                return ResourceManager.GetString("FactorScores_STRUCTURE", resourceCulture);
            }
        }

        public static string FECentroidMethod_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FECentroidMethod_DISPLAYNAME", resourceCulture);
            }
        }

        public static string FECentroidMethod_ORDER {
            get {
                return ResourceManager.GetString("FECentroidMethod_ORDER", resourceCulture);
            }
        }

        public static string FECentroidMethod_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("FECentroidMethod_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string FECentroidMethod_STRUCTURE {
            get {
                return ResourceManager.GetString("FECentroidMethod_STRUCTURE", resourceCulture);
            }
        }

        public static string FECommunalitiesEqualsMultipleRSquare_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FECommunalitiesEqualsMultipleRSquare_DISPLAYNAME", resourceCulture);
            }
        }

        public static string FECommunalitiesEqualsMultipleRSquare_ORDER {
            get {
                return ResourceManager.GetString("FECommunalitiesEqualsMultipleRSquare_ORDER", resourceCulture);
            }
        }

        public static string FECommunalitiesEqualsMultipleRSquare_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("FECommunalitiesEqualsMultipleRSquare_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string FECommunalitiesEqualsMultipleRSquare_STRUCTURE {
            get {
                return ResourceManager.GetString("FECommunalitiesEqualsMultipleRSquare_STRUCTURE", resourceCulture);
            }
        }

        public static string FEIteratedCommunalitiesMINRES_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FEIteratedCommunalitiesMINRES_DISPLAYNAME", resourceCulture);
            }
        }

        public static string FEIteratedCommunalitiesMINRES_ORDER {
            get {
                return ResourceManager.GetString("FEIteratedCommunalitiesMINRES_ORDER", resourceCulture);
            }
        }

        public static string FEIteratedCommunalitiesMINRES_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("FEIteratedCommunalitiesMINRES_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string FEIteratedCommunalitiesMINRES_STRUCTURE {
            get {
                return ResourceManager.GetString("FEIteratedCommunalitiesMINRES_STRUCTURE", resourceCulture);
            }
        }

        public static string FEMaximumLikelihoodFactors_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FEMaximumLikelihoodFactors_DISPLAYNAME", resourceCulture);
            }
        }

        public static string FEMaximumLikelihoodFactors_ORDER {
            get {
                return ResourceManager.GetString("FEMaximumLikelihoodFactors_ORDER", resourceCulture);
            }
        }

        public static string FEMaximumLikelihoodFactors_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("FEMaximumLikelihoodFactors_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string FEMaximumLikelihoodFactors_STRUCTURE {
            get {
                return ResourceManager.GetString("FEMaximumLikelihoodFactors_STRUCTURE", resourceCulture);
            }
        }

        public static string FEPrincipalAxisMethod_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FEPrincipalAxisMethod_DISPLAYNAME", resourceCulture);
            }
        }

        public static string FEPrincipalAxisMethod_ORDER {
            get {
                return ResourceManager.GetString("FEPrincipalAxisMethod_ORDER", resourceCulture);
            }
        }

        public static string FEPrincipalAxisMethod_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("FEPrincipalAxisMethod_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string FEPrincipalAxisMethod_STRUCTURE {
            get {
                return ResourceManager.GetString("FEPrincipalAxisMethod_STRUCTURE", resourceCulture);
            }
        }

        public static string FEPrincipalComponents_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FEPrincipalComponents_DISPLAYNAME", resourceCulture);
            }
        }

        public static string FEPrincipalComponents_ORDER {
            get {
                return ResourceManager.GetString("FEPrincipalComponents_ORDER", resourceCulture);
            }
        }

        public static string FEPrincipalComponents_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("FEPrincipalComponents_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string FEPrincipalComponents_STRUCTURE {
            get {
                return ResourceManager.GetString("FEPrincipalComponents_STRUCTURE", resourceCulture);
            }
        }

        public static string GoodnessOfFitTest_DISPLAYNAME {
            get {
                return ResourceManager.GetString("GoodnessOfFitTest_DISPLAYNAME", resourceCulture);
            }
        }

        public static string GoodnessOfFitTest_ORDER {
            get {
                return ResourceManager.GetString("GoodnessOfFitTest_ORDER", resourceCulture);
            }
        }

        public static string GoodnessOfFitTest_STRUCTURE {
            get {
                return ResourceManager.GetString("GoodnessOfFitTest_STRUCTURE", resourceCulture);
            }
        }

        public static string HierarchicalAnalysisOfObliqueFactors_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HierarchicalAnalysisOfObliqueFactors_DISPLAYNAME", resourceCulture);
            }
        }

        public static string HierarchicalAnalysisOfObliqueFactors_ORDER {
            get {
                return ResourceManager.GetString("HierarchicalAnalysisOfObliqueFactors_ORDER", resourceCulture);
            }
        }

        public static string HierarchicalAnalysisOfObliqueFactors_STRUCTURE {
            get {
                return ResourceManager.GetString("HierarchicalAnalysisOfObliqueFactors_STRUCTURE", resourceCulture);
            }
        }

        public static string HighlightFactorLoadingsGreaterThan_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HighlightFactorLoadingsGreaterThan_DISPLAYNAME", resourceCulture);
            }
        }

        public static string HighlightFactorLoadingsGreaterThan_MAX {
            get {
                return ResourceManager.GetString("HighlightFactorLoadingsGreaterThan_MAX", resourceCulture);
            }
        }

        public static string HighlightFactorLoadingsGreaterThan_MIN {
            get {
                return ResourceManager.GetString("HighlightFactorLoadingsGreaterThan_MIN", resourceCulture);
            }
        }

        public static string HighlightFactorLoadingsGreaterThan_ORDER {
            get {
                return ResourceManager.GetString("HighlightFactorLoadingsGreaterThan_ORDER", resourceCulture);
            }
        }

        public static string HighlightFactorLoadingsGreaterThan_STRUCTURE {
            get {
                return ResourceManager.GetString("HighlightFactorLoadingsGreaterThan_STRUCTURE", resourceCulture);
            }
        }

        public static string HighlightResidualsGreaterThan_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HighlightResidualsGreaterThan_DISPLAYNAME", resourceCulture);
            }
        }

        public static string HighlightResidualsGreaterThan_MAX {
            get {
                return ResourceManager.GetString("HighlightResidualsGreaterThan_MAX", resourceCulture);
            }
        }

        public static string HighlightResidualsGreaterThan_MIN {
            get {
                return ResourceManager.GetString("HighlightResidualsGreaterThan_MIN", resourceCulture);
            }
        }

        public static string HighlightResidualsGreaterThan_ORDER {
            get {
                return ResourceManager.GetString("HighlightResidualsGreaterThan_ORDER", resourceCulture);
            }
        }

        public static string HighlightResidualsGreaterThan_STRUCTURE {
            get {
                return ResourceManager.GetString("HighlightResidualsGreaterThan_STRUCTURE", resourceCulture);
            }
        }

        public static string Histograms_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Histograms_DISPLAYNAME", resourceCulture);
            }
        }

        public static string Histograms_ORDER {
            get {
                return ResourceManager.GetString("Histograms_ORDER", resourceCulture);
            }
        }

        public static string Histograms_STRUCTURE {
            get {
                return ResourceManager.GetString("Histograms_STRUCTURE", resourceCulture);
            }
        }

        public static string InputFileTypeIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("InputFileTypeIndex_DISPLAYNAME", resourceCulture);
            }
        }

        public static string InputFileTypeIndex_ORDER {
            get {
                return ResourceManager.GetString("InputFileTypeIndex_ORDER", resourceCulture);
            }
        }

        public static string InputFileTypeIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("InputFileTypeIndex_STRUCTURE", resourceCulture);
            }
        }

        public static string MaxNumberOfIterations_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MaxNumberOfIterations_DISPLAYNAME", resourceCulture);
            }
        }

        public static string MaxNumberOfIterations_MAX {
            get {
                return ResourceManager.GetString("MaxNumberOfIterations_MAX", resourceCulture);
            }
        }

        public static string MaxNumberOfIterations_MIN {
            get {
                return ResourceManager.GetString("MaxNumberOfIterations_MIN", resourceCulture);
            }
        }

        public static string MaxNumberOfIterations_ORDER {
            get {
                return ResourceManager.GetString("MaxNumberOfIterations_ORDER", resourceCulture);
            }
        }

        public static string MaxNumberOfIterations_STRUCTURE {
            get {
                return ResourceManager.GetString("MaxNumberOfIterations_STRUCTURE", resourceCulture);
            }
        }

        public static string MeansAndSD_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MeansAndSD_DISPLAYNAME", resourceCulture);
            }
        }

        public static string MeansAndSD_ORDER {
            get {
                return ResourceManager.GetString("MeansAndSD_ORDER", resourceCulture);
            }
        }

        public static string MeansAndSD_STRUCTURE {
            get {
                return ResourceManager.GetString("MeansAndSD_STRUCTURE", resourceCulture);
            }
        }

        public static string MeansubstitutionOfMD_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MeansubstitutionOfMD_DISPLAYNAME", resourceCulture);
            }
        }

        public static string MeansubstitutionOfMD_ORDER {
            get {
                return ResourceManager.GetString("MeansubstitutionOfMD_ORDER", resourceCulture);
            }
        }

        public static string MeansubstitutionOfMD_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("MeansubstitutionOfMD_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string MeansubstitutionOfMD_STRUCTURE {
            get {
                return ResourceManager.GetString("MeansubstitutionOfMD_STRUCTURE", resourceCulture);
            }
        }

        public static string MinimumChangeInCommunality_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MinimumChangeInCommunality_DISPLAYNAME", resourceCulture);
            }
        }

        public static string MinimumChangeInCommunality_MAX {
            get {
                return ResourceManager.GetString("MinimumChangeInCommunality_MAX", resourceCulture);
            }
        }

        public static string MinimumChangeInCommunality_MIN {
            get {
                return ResourceManager.GetString("MinimumChangeInCommunality_MIN", resourceCulture);
            }
        }

        public static string MinimumChangeInCommunality_ORDER {
            get {
                return ResourceManager.GetString("MinimumChangeInCommunality_ORDER", resourceCulture);
            }
        }

        public static string MinimumChangeInCommunality_STRUCTURE {
            get {
                return ResourceManager.GetString("MinimumChangeInCommunality_STRUCTURE", resourceCulture);
            }
        }

        public static string MinimumEigenvalue_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MinimumEigenvalue_DISPLAYNAME", resourceCulture);
            }
        }

        public static string MinimumEigenvalue_MAX {
            get {
                return ResourceManager.GetString("MinimumEigenvalue_MAX", resourceCulture);
            }
        }

        public static string MinimumEigenvalue_MIN {
            get {
                return ResourceManager.GetString("MinimumEigenvalue_MIN", resourceCulture);
            }
        }

        public static string MinimumEigenvalue_ORDER {
            get {
                return ResourceManager.GetString("MinimumEigenvalue_ORDER", resourceCulture);
            }
        }

        public static string MinimumEigenvalue_STRUCTURE {
            get {
                return ResourceManager.GetString("MinimumEigenvalue_STRUCTURE", resourceCulture);
            }
        }

        public static string NormalProbPlot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("NormalProbPlot_DISPLAYNAME", resourceCulture);
            }
        }

        public static string NormalProbPlot_ORDER {
            get {
                return ResourceManager.GetString("NormalProbPlot_ORDER", resourceCulture);
            }
        }

        public static string NormalProbPlot_STRUCTURE {
            get {
                return ResourceManager.GetString("NormalProbPlot_STRUCTURE", resourceCulture);
            }
        }

        public static string NumberOfFactors_DISPLAYNAME {
            get {
                return ResourceManager.GetString("NumberOfFactors_DISPLAYNAME", resourceCulture);
            }
        }

        public static string NumberOfFactors_MAX {
            get {
                return ResourceManager.GetString("NumberOfFactors_MAX", resourceCulture);
            }
        }

        public static string NumberOfFactors_MIN {
            get {
                return ResourceManager.GetString("NumberOfFactors_MIN", resourceCulture);
            }
        }

        public static string NumberOfFactors_ORDER {
            get {
                return ResourceManager.GetString("NumberOfFactors_ORDER", resourceCulture);
            }
        }

        public static string NumberOfFactors_STRUCTURE {
            get {
                return ResourceManager.GetString("NumberOfFactors_STRUCTURE", resourceCulture);
            }
        }

        public static string PairwiseDeletionOfMD_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PairwiseDeletionOfMD_DISPLAYNAME", resourceCulture);
            }
        }

        public static string PairwiseDeletionOfMD_ORDER {
            get {
                return ResourceManager.GetString("PairwiseDeletionOfMD_ORDER", resourceCulture);
            }
        }

        public static string PairwiseDeletionOfMD_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("PairwiseDeletionOfMD_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string PairwiseDeletionOfMD_STRUCTURE {
            get {
                return ResourceManager.GetString("PairwiseDeletionOfMD_STRUCTURE", resourceCulture);
            }
        }

        public static string PairwiseMeans_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PairwiseMeans_DISPLAYNAME", resourceCulture);
            }
        }

        public static string PairwiseMeans_ORDER {
            get {
                return ResourceManager.GetString("PairwiseMeans_ORDER", resourceCulture);
            }
        }

        public static string PairwiseMeans_STRUCTURE {
            get {
                return ResourceManager.GetString("PairwiseMeans_STRUCTURE", resourceCulture);
            }
        }

        public static string PairwiseN_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PairwiseN_DISPLAYNAME", resourceCulture);
            }
        }

        public static string PairwiseN_ORDER {
            get {
                return ResourceManager.GetString("PairwiseN_ORDER", resourceCulture);
            }
        }

        public static string PairwiseN_STRUCTURE {
            get {
                return ResourceManager.GetString("PairwiseN_STRUCTURE", resourceCulture);
            }
        }

        public static string PairwiseStdDevs_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PairwiseStdDevs_DISPLAYNAME", resourceCulture);
            }
        }

        public static string PairwiseStdDevs_ORDER {
            get {
                return ResourceManager.GetString("PairwiseStdDevs_ORDER", resourceCulture);
            }
        }

        public static string PairwiseStdDevs_STRUCTURE {
            get {
                return ResourceManager.GetString("PairwiseStdDevs_STRUCTURE", resourceCulture);
            }
        }

        public static string PlotOfLoadings2D_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PlotOfLoadings2D_DISPLAYNAME", resourceCulture);
            }
        }

        public static string PlotOfLoadings2D_ORDER {
            get {
                return ResourceManager.GetString("PlotOfLoadings2D_ORDER", resourceCulture);
            }
        }

        public static string PlotOfLoadings2D_STRUCTURE {
            get {
                return ResourceManager.GetString("PlotOfLoadings2D_STRUCTURE", resourceCulture);
            }
        }

        public static string PlotOfLoadings3D_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PlotOfLoadings3D_DISPLAYNAME", resourceCulture);
            }
        }

        public static string PlotOfLoadings3D_ORDER {
            get {
                return ResourceManager.GetString("PlotOfLoadings3D_ORDER", resourceCulture);
            }
        }

        public static string PlotOfLoadings3D_STRUCTURE {
            get {
                return ResourceManager.GetString("PlotOfLoadings3D_STRUCTURE", resourceCulture);
            }
        }

        public static string ReproducedAndResidualCorrelations_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ReproducedAndResidualCorrelations_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ReproducedAndResidualCorrelations_ORDER {
            get {
                return ResourceManager.GetString("ReproducedAndResidualCorrelations_ORDER", resourceCulture);
            }
        }

        public static string ReproducedAndResidualCorrelations_STRUCTURE {
            get {
                return ResourceManager.GetString("ReproducedAndResidualCorrelations_STRUCTURE", resourceCulture);
            }
        }

        public static string Results_AdvancedDescriptives_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_AdvancedDescriptives_ORDERKEY", resourceCulture);
            }
        }

        public static string Results_AdvancedDescriptives_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_AdvancedDescriptives_ORDERVALUE", resourceCulture);
            }
        }

        public static string Results_Explainedvariance_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Explainedvariance_ORDERKEY", resourceCulture);
            }
        }

        public static string Results_Explainedvariance_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Explainedvariance_ORDERVALUE", resourceCulture);
            }
        }

        public static string Results_Loadings_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Loadings_ORDERKEY", resourceCulture);
            }
        }

        public static string Results_Loadings_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Loadings_ORDERVALUE", resourceCulture);
            }
        }

        public static string Results_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_ORDERKEY", resourceCulture);
            }
        }

        public static string Results_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_ORDERVALUE", resourceCulture);
            }
        }

        public static string Results_PairwiseDescriptives_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_PairwiseDescriptives_ORDERKEY", resourceCulture);
            }
        }

        public static string Results_PairwiseDescriptives_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_PairwiseDescriptives_ORDERVALUE", resourceCulture);
            }
        }

        public static string Results_Quick_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Quick_ORDERKEY", resourceCulture);
            }
        }

        public static string Results_Quick_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Quick_ORDERVALUE", resourceCulture);
            }
        }

        public static string Results_QuickDescriptives_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_QuickDescriptives_ORDERKEY", resourceCulture);
            }
        }

        public static string Results_QuickDescriptives_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_QuickDescriptives_ORDERVALUE", resourceCulture);
            }
        }

        public static string Results_Scores_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Scores_ORDERKEY", resourceCulture);
            }
        }

        public static string Results_Scores_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Scores_ORDERVALUE", resourceCulture);
            }
        }

        public static string SaveFactorScores_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SaveFactorScores_DISPLAYNAME", resourceCulture);
            }
        }

        public static string SaveFactorScores_ORDER {
            get {
                return ResourceManager.GetString("SaveFactorScores_ORDER", resourceCulture);
            }
        }

        public static string SaveFactorScores_STRUCTURE {
            get {
                return ResourceManager.GetString("SaveFactorScores_STRUCTURE", resourceCulture);
            }
        }

        public static string ScatterplotMatrix_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ScatterplotMatrix_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ScatterplotMatrix_ORDER {
            get {
                return ResourceManager.GetString("ScatterplotMatrix_ORDER", resourceCulture);
            }
        }

        public static string ScatterplotMatrix_STRUCTURE {
            get {
                return ResourceManager.GetString("ScatterplotMatrix_STRUCTURE", resourceCulture);
            }
        }

        public static string Screeplot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Screeplot_DISPLAYNAME", resourceCulture);
            }
        }

        public static string Screeplot_ORDER {
            get {
                return ResourceManager.GetString("Screeplot_ORDER", resourceCulture);
            }
        }

        public static string Screeplot_STRUCTURE {
            get {
                return ResourceManager.GetString("Screeplot_STRUCTURE", resourceCulture);
            }
        }

        public static string SelectedItemText_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SelectedItemText_DISPLAYNAME", resourceCulture);
            }
        }

        public static string SelectedItemText_ORDER {
            get {
                return ResourceManager.GetString("SelectedItemText_ORDER", resourceCulture);
            }
        }

        public static string SelectedItemText_STRUCTURE {
            get {
                return ResourceManager.GetString("SelectedItemText_STRUCTURE", resourceCulture);
            }
        }

        public static string SelectedVarItemText_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SelectedVarItemText_DISPLAYNAME", resourceCulture);
            }
        }

        public static string SelectedVarItemText_ORDER {
            get {
                return ResourceManager.GetString("SelectedVarItemText_ORDER", resourceCulture);
            }
        }

        public static string SelectedVarItemText_STRUCTURE {
            get {
                return ResourceManager.GetString("SelectedVarItemText_STRUCTURE", resourceCulture);
            }
        }

        public static string Specifications_AdvancedFactorExtraction_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_AdvancedFactorExtraction_ORDERKEY", resourceCulture);
            }
        }

        public static string Specifications_AdvancedFactorExtraction_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_AdvancedFactorExtraction_ORDERVALUE", resourceCulture);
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

        public static string Specifications_Quick_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Quick_ORDERKEY", resourceCulture);
            }
        }

        public static string Specifications_Quick_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Quick_ORDERVALUE", resourceCulture);
            }
        }

        public static string Specifications_QuickFactorExtraction_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_QuickFactorExtraction_ORDERKEY", resourceCulture);
            }
        }

        public static string Specifications_QuickFactorExtraction_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_QuickFactorExtraction_ORDERVALUE", resourceCulture);
            }
        }

        public static string Surfaceplots_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Surfaceplots_DISPLAYNAME", resourceCulture);
            }
        }

        public static string Surfaceplots_ORDER {
            get {
                return ResourceManager.GetString("Surfaceplots_ORDER", resourceCulture);
            }
        }

        public static string Surfaceplots_STRUCTURE {
            get {
                return ResourceManager.GetString("Surfaceplots_STRUCTURE", resourceCulture);
            }
        }

        public static string ThreeDHistogramsAndBivariateDistributions_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ThreeDHistogramsAndBivariateDistributions_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ThreeDHistogramsAndBivariateDistributions_ORDER {
            get {
                return ResourceManager.GetString("ThreeDHistogramsAndBivariateDistributions_ORDER", resourceCulture);
            }
        }

        public static string ThreeDHistogramsAndBivariateDistributions_STRUCTURE {
            get {
                return ResourceManager.GetString("ThreeDHistogramsAndBivariateDistributions_STRUCTURE", resourceCulture);
            }
        }

        public static string ThreeDScatterplots_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ThreeDScatterplots_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ThreeDScatterplots_ORDER {
            get {
                return ResourceManager.GetString("ThreeDScatterplots_ORDER", resourceCulture);
            }
        }

        public static string ThreeDScatterplots_STRUCTURE {
            get {
                return ResourceManager.GetString("ThreeDScatterplots_STRUCTURE", resourceCulture);
            }
        }

        public static string TwoDScatterplots_DISPLAYNAME {
            get {
                return ResourceManager.GetString("TwoDScatterplots_DISPLAYNAME", resourceCulture);
            }
        }

        public static string TwoDScatterplots_ORDER {
            get {
                return ResourceManager.GetString("TwoDScatterplots_ORDER", resourceCulture);
            }
        }

        public static string TwoDScatterplots_STRUCTURE {
            get {
                return ResourceManager.GetString("TwoDScatterplots_STRUCTURE", resourceCulture);
            }
        }
    }
}
