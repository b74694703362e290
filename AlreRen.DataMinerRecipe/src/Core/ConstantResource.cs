/*
 * Supplies the file names of the DataMiner recipe files, each ending in .dmi, as static read-only
 * properties that return fixed literals and keep no state. Callers join the application path, the
 * DataMiner directory name and one of these names with backslashes to get a full path; for example
 * OverlaidLiftCharts.DataMinerFilePath appends
 * ID_STATISTICA_DataMinerFile_ComputeOverlayedLiftChartsFromAllModels. Several properties return
 * the same file name under different property names, so renaming a file means updating every
 * property that returns it.
 */
namespace AlreRen.DataMinerRecipe.Core
{
    /// <summary>
    /// Internal, so only code in this assembly can read these names.
    /// </summary>
    internal class ConstantResource
    {
        public static string ID_STATISTICA_DataMinerFile_DataRedundancy_CorrelationMAtrix
        {
            // Each getter caches nothing and builds nothing: it returns a string literal, so
            // repeated reads are cheap and always equal.
            get
            {
                // Same literal as ID_DataMinerFile_Correlation; both must change together if this
                // recipe file is renamed.
                return "DMRCorrelationMatrix.dmi";
            }
        }

        public static string ID_STATISTICA_DataMiner_DataValidation
        {
            get
            {
                return "DMRDataValidation.dmi";
            }
        }

        /// <summary>
        /// This and the next three graph recipes carry no DMR prefix, unlike most names here, so a
        /// lookup by that prefix would miss them.
        /// </summary>
        public static string ID_STATISTICA_DataMinerFile_2dBoxPlots
        {
            get
            {
                return "2DBoxPlots.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_2dHistograms
        {
            get
            {
                return "Standard2DHistograms.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_2dProbabilityPlots
        {
            get
            {
                return "NormalProbabilityPlots.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_2DScatterplots
        {
            get
            {
                return "2DScatterplots.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_AdvancedClassificationTrees
        {
            get
            {
                return "DMRAdvancedClassificationTrees.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_AdvancedRegressionTrees
        {
            get
            {
                return "DMRAdvancedRegressionTrees.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_BoostingClassificationTreesWithDeployment
        {
            get
            {
                return "DMRBoostingClassificationTreesWithDeployment.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_BoostingRegressionTreesWithDeployment
        {
            get
            {
                return "DMRBoostingRegressionTreesWithDeployment.dmi";
            }
        }

        /// <summary>
        /// Returns the same file as
        /// ID_STATISTICA_DataMinerFile_DMRAdvanceClassificationTreesWithDeployment; that literal
        /// differs from the one behind ID_STATISTICA_DataMinerFile_AdvancedClassificationTrees, so
        /// the two tree properties point to distinct files.
        /// </summary>
        public static string ID_STATISTICA_DataMinerFile_ClassificationTreesWithDeployment
        {
            get
            {
                return "DMRAdvanceClassificationTreesWithDeployment.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_ComputeOverlayedLiftChartsFromAllModels
        {
            get
            {
                return "DMRComputeOverlayedLiftChartsFromAllModels.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_Crosstabulation
        {
            get
            {
                // Same literal as ID_DataMinerFile_CrossTabulation, so both must change together.
                return "DMRCrosstabulation.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_DataRedundancy_NonparametricCorrelationMAtrix
        {
            get
            {
                // No DMR prefix here, unlike DMRCorrelationMatrix.dmi returned for the other
                // correlation matrix property.
                return "NonparametricCorrelationMatrix.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_DescriptiveStatistics
        {
            get
            {
                return "DMRDescriptiveStatistics.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_DMRAdvanceClassificationTreesWithDeployment
        {
            get
            {
                return "DMRAdvanceClassificationTreesWithDeployment.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_DMRAdvanceRegressionTreesWithDeployment
        {
            get
            {
                return "DMRAdvanceRegressionTreesWithDeployment.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_DMRSANNClassificationAutomaticNetworkSearchWithDeployment
        {
            get
            {
                return "DMRSANNClassificationAutomaticNetworkSearchWithDeployment.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_DMRSANNRegressionAutomaticNetworkSearchWithDeployment
        {
            get
            {
                return "DMRSANNRegressionAutomaticNetworkSearchWithDeployment.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_FeatureSelectionAnalysis
        {
            get
            {
                return "FeatureSelectionAnalysis.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_MultipleDeploymentModel
        {
            get
            {
                return "DMRRapidDeploymentMultipleModels.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_RandomForestClassificationTreesWithDeployment
        {
            get
            {
                return "DMRRandomForestClassificationTreesWithDeployment.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_RandomForestRegressionTreesWithDeployment
        {
            get
            {
                return "DMRRandomForestRegressionTreesWithDeployment.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_RapidDeployment
        {
            get
            {
                // Differs from the file returned by
                // ID_STATISTICA_DataMinerFile_MultipleDeploymentModel and from the PMML check file
                // at the end of the class.
                return "DMRRapidDeployment.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_RegressionTreesWithDeployment
        {
            get
            {
                // Same literal as
                // ID_STATISTICA_DataMinerFile_DMRAdvanceRegressionTreesWithDeployment, so the two
                // properties are interchangeable to callers.
                return "DMRAdvanceRegressionTreesWithDeployment.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_SimpleRandomSampleFiltering
        {
            get
            {
                // The only name here containing spaces, so code that splits or tokenises paths on
                // spaces would cut it apart.
                return "DMR Random Sample Filtering.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_SplitInputDataIntoTrainingAndTestingData
        {
            get
            {
                // Also without the DMR prefix, as are FeatureSelectionAnalysis.dmi and
                // StandardRegressionWithDeployment.dmi.
                return "SplitInputDataIntoTrainingAndTestingData.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_StandardRegressionWithDeployment
        {
            get
            {
                return "StandardRegressionWithDeployment.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_StratifiedRandomSampleFiltering
        {
            get
            {
                return "DMRStratifiedRandomSampleFiltering.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_SVMWithDeploymentClassification
        {
            get
            {
                // The regression counterpart below returns a different file, so the classification
                // and regression SVM recipes are chosen by property, not by a shared name.
                return "DMRSVMWithDeployment.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_SVMWithDeploymentRegression
        {
            get
            {
                return "DMRREGSVMWithDeployment.dmi";
            }
        }

        public static string ID_STATISTICA_DataMinerFile_SystematicRandomSampleFiltering
        {
            get
            {
                return "DMRSystematicRandSample.dmi";
            }
        }

        /// <summary>
        /// Shorter alias without the STATISTICA part, returning the same file as
        /// ID_STATISTICA_DataMinerFile_DataRedundancy_CorrelationMAtrix.
        /// </summary>
        public static string ID_DataMinerFile_Correlation
        {
            get
            {
                return "DMRCorrelationMatrix.dmi";
            }
        }

        /// <summary>
        /// Alias of ID_STATISTICA_DataMinerFile_Crosstabulation with the same literal.
        /// </summary>
        public static string ID_DataMinerFile_CrossTabulation
        {
            get
            {
                return "DMRCrosstabulation.dmi";
            }
        }

        public static string ID_STATISTICA_ModelBuilding_CheckPMMLDMIFileName
        {
            get
            {
                // Named under ModelBuilding rather than DataMinerFile, yet it returns a .dmi
                // recipe name like the others.
                return "DMRRapidDeploymentCheckPMMLValidity.dmi";
            }
        }

    }//end of class
}
