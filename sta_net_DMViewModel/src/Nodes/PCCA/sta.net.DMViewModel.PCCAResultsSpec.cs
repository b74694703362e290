using AlreRen.STATISTICA.NET.Include.Command;
using System;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel;
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PCCA
{
    public class PCCAResultsSpec : Results
    {
        /// <summary>
        /// Shouldserialize Summary
        /// </summary>
        public override bool ShouldSerializeSummary()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize RiskEstimate
        /// </summary>
        public override bool ShouldSerializeRiskEstimate()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize BargraphOfPredictorImportance
        /// </summary>
        public override bool ShouldSerializeBargraphOfPredictorImportance()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize PredictorImportance
        /// </summary>
        public override bool ShouldSerializePredictorImportance()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize TreeGraphs
        /// </summary>
        public override bool ShouldSerializeTreeGraphs()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize TreeStructures
        /// </summary>
        public override bool ShouldSerializeTreeStructures()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize StartTree
        /// </summary>
        public override bool ShouldSerializeStartTree()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize EndTree
        /// </summary>
        public override bool ShouldSerializeEndTree()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize AnalysisDataSet
        /// </summary>
        public override bool ShouldSerializeAnalysisDataSet()
        {
            return false;
        }


        /// <summary>
        /// Shouldserialize AllSamples
        /// </summary>
        public override bool ShouldSerializeAllSamples()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize TestDataSet
        /// </summary>
        public override bool ShouldSerializeTestDataSet()
        {
            return false;
        }


        /// <summary>
        /// Shouldserialize PredictionDataSet
        /// </summary>
        public override bool ShouldSerializePredictionDataSet()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize PredictedValues
        /// </summary>
        public override bool ShouldSerializePredictedValues()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize PredictedVsResidual
        /// </summary>
        public override bool ShouldSerializePredictedVsResidual()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize ObservedVsPredicted
        /// </summary>
        public override bool ShouldSerializeObservedVsPredicted()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize ObservedVsResidual
        /// </summary>
        public override bool ShouldSerializeObservedVsResidual()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize ProbabilityPlotOfResiduals
        /// </summary>
        public override bool ShouldSerializeProbabilityPlotOfResiduals()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize HistogramOfResiduals
        /// </summary>
        public override bool ShouldSerializeHistogramOfResiduals()
        {
            return false;
        }
        /// <summary>
        /// Shouldserialize PMML
        /// </summary>
        public override bool ShouldSerializePMML()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize SVB
        /// </summary>
        public override bool ShouldSerializeSVB()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize CPP
        /// </summary>
        public override bool ShouldSerializeCPP()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize CSharp
        /// </summary>
        public override bool ShouldSerializeCSharp()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize Java
        /// </summary>
        public override bool ShouldSerializeJava()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize SAS
        /// </summary>
        public override bool ShouldSerializeSAS()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize SQLCSharp
        /// </summary>
        public override bool ShouldSerializeSQLCSharp()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize TeraData
        /// </summary>
        public override bool ShouldSerializeTeraData()
        {
            return false;
        }

        /// <summary>
        /// Shouldserialize UDF
        /// </summary>
        public override bool ShouldSerializeUDF()
        {
            return false;
        }
        /// <summary>
        /// Returns the object of PCCASpecs class.
        /// Returned object will be used as a parameter of the PCCA (global::STATISTICA.Analysis.Interop.PCCA) class constructor.
        /// </summary>
        [XmlIgnore]
        public PCCASpecs QuickSpecification
        {
            get
            {
                // Returns the specifications only when the parameters object is a PCCA; any other
                // object, or null, gives null.
                if (ParametersObject != null && ParametersObject is PCCA)
                {

                    // This inner null check can never be true, because the outer condition has
                    // already required a non-null PCCA.
                    if (ParametersObject == null)
                    {
                        return null;
                    }
                    return ((PCCA)ParametersObject).Specifications;

                }

                return null;
            }
        }

        private bool m_bFactorCoordinatesOfvariables;
        private bool m_bPlotFactorVariableCoordinated2D;
        private bool m_bFactorCoordinatesOfCases;
        private bool m_bPlotFactorCasesCoordinated2D;
        private bool m_bEigenValues;
        private bool m_bScreePlot;
        /// <summary>
        /// Only the second index of each pair starts at 1, so the first defaults to 0. The two
        /// lists therefore start on different entries.
        /// </summary>
        private int m_iFactorVariableListSelectIndex1, m_iFactorVariableListSelectIndex2 = 1;
        /// <summary>
        /// Same defaults as the variable pair: the first index is 0 and the second is 1.
        /// </summary>
        private int m_iFactorCaseListSelectIndex1, m_iFactorCaseListSelectIndex2 = 1;
        private double m_dPlotCasesWithCosSqrGreaterEqual;
        private bool m_bCummunalities;
        private bool m_bContributionVariable;
        private bool m_bEigenVectors;
        private bool m_bVariableNumbers;
        private bool m_bNamesNumbers;
        private bool m_bCaseNumbers;
        private bool m_bCaseNamesNumber;
        private bool m_bGroupingLabels;
        private int m_iPlotCasesSum;
        private bool m_bFactorScore;
        private bool m_bFactorScoreCoefficients;
        private bool m_bContributionCases;
        private bool m_bCosine;
        private bool m_bSaveCaseStatistics;
        private string m_sSaveCaseStatisticsResultsVariables;
        private bool m_bSaveCaseStatsFactorCoordinates;
        private bool m_bSaveCaseStatsFactorScores;
        private bool m_bSummaryDescriptive;
        private bool m_bCorrelationMatrix;
        private bool m_bInverseCorrelation;
        private bool m_bCovarianceMatrix;
        private bool m_bInverseCovariance;
        private bool m_bSaveCorrelations;
        private bool m_bSaveCovariances;
        private bool m_bActiveCasesOnly;
        private bool m_bSuplimentaryCasesOnly;
        private bool m_bBoxWhiskerPlot;
        private bool m_bHistogram;
        private bool m_b2DScatterPlot;
        private bool m_bNormalprobPlot;
        private bool m_b3DScatterPlot;
        private bool m_bSurfacePlot;
        /// <summary>
        /// Fields set to true here are the on-by-default options. VariableNames, CaseNames and
        /// AllCases are the selected member of their exclusive groups.
        /// </summary>
        private bool m_bVectorPoint = true;
        private bool m_bUnitCircle = true;
        private bool m_bFactorVariableCorrelations = true;
        private bool m_bVariableNames = true;
        private bool m_bCaseNames = true;
        private bool m_bAllCases = true;

        /// <summary>
        /// Gets or sets the PlotCasesWithCosSqrGreaterEqual property, after that notify the
        /// PlotCasesWithCosSqrGreaterEqual Property
        /// </summary>
        public double PlotCasesWithCosSqrGreaterEqual
        {
            get
            {
                return m_dPlotCasesWithCosSqrGreaterEqual;
            }
            set
            {
                m_dPlotCasesWithCosSqrGreaterEqual = value;

                OnPropertyChanged("PlotCasesWithCosSqrGreaterEqual");
            }
        }

        /// <summary>
        /// Gets or sets the FactorVariableListSelectIndex1 property, after that notify the
        /// FactorVariableListSelectIndex1 Property
        /// </summary>
        public int FactorVariableListSelectIndex1 
        {
            get
            {
                return m_iFactorVariableListSelectIndex1;
            }
            set
            {
                m_iFactorVariableListSelectIndex1 = value;
                OnPropertyChanged("FactorVariableListSelectIndex1");
            }
        }

        /// <summary>
        /// Gets or sets the FactorVariableListSelectIndex2 property, after that notify the
        /// FactorVariableListSelectIndex2 Property
        /// </summary>
        public int FactorVariableListSelectIndex2
        {
            get
            {
                return m_iFactorVariableListSelectIndex2;
            }
            set
            {
                m_iFactorVariableListSelectIndex2 = value;
                OnPropertyChanged("FactorVariableListSelectIndex2");

            }
        }

        /// <summary>
        /// Gets or sets the FactorCaseListSelectIndex1 property, after that notify the
        /// FactorCaseListSelectIndex1 Property
        /// </summary>
        public int FactorCaseListSelectIndex1
        {
            get
            {
                return m_iFactorCaseListSelectIndex1;
            }
            set
            {
                m_iFactorCaseListSelectIndex1 = value;
                OnPropertyChanged("FactorCaseListSelectIndex1");

            }
        }

        /// <summary>
        /// Gets or sets the FactorCaseListSelectIndex2 property, after that notify the
        /// FactorCaseListSelectIndex2 Property
        /// </summary>
        public int FactorCaseListSelectIndex2
        {
            get
            {
                return m_iFactorCaseListSelectIndex2;
            }
            set
            {
                m_iFactorCaseListSelectIndex2 = value;
                OnPropertyChanged("FactorCaseListSelectIndex2");
            }
        }

        /// <summary>
        /// Gets or sets the FactorCoordinatesOfvariables property, after that notify the
        /// FactorCoordinatesOfvariables Property
        /// </summary>
        public bool FactorCoordinatesOfvariables
        {
            get
            {
                return m_bFactorCoordinatesOfvariables;
            }
            set
            {
                m_bFactorCoordinatesOfvariables = value;

                OnPropertyChanged("FactorCoordinatesOfvariables");
            }
        }

        /// <summary>
        /// Gets or sets the PlotFactorVariableCoordinated2D property, after that notify the
        /// PlotFactorVariableCoordinated2D Property
        /// </summary>
        public bool PlotFactorVariableCoordinated2D
        {
            get
            {
                return m_bPlotFactorVariableCoordinated2D;
            }
            set
            {
                m_bPlotFactorVariableCoordinated2D = value;

                OnPropertyChanged("PlotFactorVariableCoordinated2D");
            }
        }
        
        /// <summary>
        /// Gets or sets the FactorCoordinatesOfCases property, after that notify the
        /// FactorCoordinatesOfCases Property
        /// </summary>
        public bool FactorCoordinatesOfCases
        {
            get
            {
                return m_bFactorCoordinatesOfCases;
            }
            set
            {
                m_bFactorCoordinatesOfCases = value;

                OnPropertyChanged("FactorCoordinatesOfCases");
            }
        }

        /// <summary>
        /// Gets or sets the PlotFactorCasesCoordinated2D property, after that notify the
        /// PlotFactorCasesCoordinated2D Property
        /// </summary>
        public bool PlotFactorCasesCoordinated2D
        {
            get
            {
                return m_bPlotFactorCasesCoordinated2D;
            }
            set
            {
                m_bPlotFactorCasesCoordinated2D = value;

                OnPropertyChanged("PlotFactorCasesCoordinated2D");
            }
        }

        /// <summary>
        /// Gets or sets the EigenValues property, after that notify the
        /// EigenValues Property
        /// </summary>
        public bool EigenValues
        {
            get
            {
                return m_bEigenValues;
            }
            set
            {
                m_bEigenValues = value;

                OnPropertyChanged("EigenValues");
            }
        }
        /// <summary>
        /// Gets or sets the ScreePlot property, after that notify the
        /// ScreePlot Property
        /// </summary>
        public bool ScreePlot
        {
            get
            {
                return m_bScreePlot;
            }
            set
            {
                m_bScreePlot = value;

                OnPropertyChanged("ScreePlot");
            }
        }

      
        /// <summary>
        /// Gets or sets the VectorPoint property, after that notify the
        /// VectorPoint Property
        /// </summary>
        public bool VectorPoint
        {
            get
            {
                return m_bVectorPoint;
            }
            set
            {
                m_bVectorPoint = value;
                OnPropertyChanged("VectorPoint");
            }
        }
        /// <summary>
        /// Gets or sets the UnitCircle property, after that notify the
        /// UnitCircle Property
        /// </summary>
        public bool UnitCircle
        {
            get
            {
                return m_bUnitCircle;
            }
            set
            {
                m_bUnitCircle = value;
                OnPropertyChanged("UnitCircle");
            }
        }

        /// <summary>
        /// Gets or sets the FactorVariableCorrelations property, after that notify the
        /// FactorVariableCorrelations Property
        /// </summary>
        public bool FactorVariableCorrelations
        {
            get
            {
                return m_bFactorVariableCorrelations;
            }
            set
            {
                m_bFactorVariableCorrelations = value;
                OnPropertyChanged("FactorVariableCorrelations");
            }
        }

        /// <summary>
        /// Gets or sets the Cummunalities property, after that notify the
        /// Cummunalities Property
        /// </summary>
        public bool Cummunalities
        {
            get
            {
                return m_bCummunalities;
            }
            set
            {
                m_bCummunalities = value;

                OnPropertyChanged("Cummunalities");
            }
        }

        /// <summary>
        /// Gets or sets the ContributionVariable property, after that notify the
        /// ContributionVariable Property
        /// </summary>
        public bool ContributionVariable
        {
            get
            {
                return m_bContributionVariable;
            }
            set
            {
                m_bContributionVariable = value;

                OnPropertyChanged("ContributionVariable");
            }
        }
        
        /// <summary>
        /// Gets or sets the EigenVectors property, after that notify the
        /// EigenVectors Property
        /// </summary>
        public bool EigenVectors
        {
            get
            {
                return m_bEigenVectors;
            }
            set
            {
                m_bEigenVectors = value;

                OnPropertyChanged("EigenVectors");
            }
        }
        /// <summary>
        /// Raises change notifications for all three variable label options together, because a
        /// change to one can clear the others.
        /// </summary>
        private void NotifyVariablesPlotOfFactorCoordGroup()
        {
            OnPropertyChanged("VariableNames");
            OnPropertyChanged("VariableNumbers");
            OnPropertyChanged("NamesNumbers");
        }

        /// <summary>
        /// Gets or sets the VariableNames property, after that notify the
        /// VariableNames Property
        /// </summary>
        public bool VariableNames
        {
            get
            {
                return m_bVariableNames;
            }
            set
            {
                // The backing field is written before the others are cleared. If it were written
                // after, a cascading setter could see a stale value.
                m_bVariableNames = value;
                if (value)
                {
                    // The chained assignment runs right to left: NamesNumbers is cleared first,
                    // then VariableNumbers. Each call goes through its setter and notifies the
                    // whole group.
                    VariableNumbers = NamesNumbers = false;
                }
                // The group notification is raised even when the value was set to false, so
                // bindings always refresh all three labels.
                NotifyVariablesPlotOfFactorCoordGroup();
            }
        }

        /// <summary>
        /// Gets or sets the VariableNumbers property, after that notify the
        /// VariableNumbers Property
        /// </summary>
        public bool VariableNumbers
        {
            get
            {
                return m_bVariableNumbers;
            }
            set
            {
                m_bVariableNumbers = value;
                if (value)
                {
                    // Setting one of the other two options to false does not cascade back, because
                    // the setters only clear others on true, so this cannot loop.
                    VariableNames = NamesNumbers = false;

                }
                NotifyVariablesPlotOfFactorCoordGroup();

            }
        }

        /// <summary>
        /// Gets or sets the NamesNumbers property, after that notify the
        /// NamesNumbers Property
        /// </summary>
        public bool NamesNumbers
        {
            get
            {
                return m_bNamesNumbers;
            }
            set
            {
                m_bNamesNumbers = value;
                if (value)
                {
                    // Same effect as the chained form in the sibling setters: selecting names and
                    // numbers clears the two single label options.
                    VariableNumbers = false;
                    VariableNames = false;
                }
                NotifyVariablesPlotOfFactorCoordGroup();
            }
        }

        /// <summary>
        /// Gets or sets the PlotCasesSum property, after that notify the
        /// PlotCasesSum Property
        /// </summary>
        public int PlotCasesSum
        {
            get
            {
                return m_iPlotCasesSum;
            }
            set
            {
                m_iPlotCasesSum = value;
                OnPropertyChanged("PlotCasesSum");
            }
        }

        /// <summary>
        /// Gets or sets the FactorScore property, after that notify the
        /// FactorScore Property
        /// </summary>
        public bool FactorScore
        {
            get
            {
                return m_bFactorScore;
            }
            set
            {
                m_bFactorScore = value;

                OnPropertyChanged("FactorScore");
            }
        }

        /// <summary>
        /// Gets or sets the FactorScoreCoefficients property, after that notify the
        /// FactorScoreCoefficients Property
        /// </summary>
        public bool FactorScoreCoefficients
        {
            get
            {
                return m_bFactorScoreCoefficients;
            }
            set
            {
                m_bFactorScoreCoefficients = value;

                OnPropertyChanged("FactorScoreCoefficients");
            }
        }

        /// <summary>
        /// Gets or sets the ContributionCases property, after that notify the
        /// ContributionCases Property
        /// </summary>
        public bool ContributionCases
        {
            get
            {
                return m_bContributionCases;
            }
            set
            {
                m_bContributionCases = value;

                OnPropertyChanged("ContributionCases");
            }
        }

        /// <summary>
        /// Gets or sets the Cosine property, after that notify the
        /// Cosine Property
        /// </summary>
        public bool Cosine
        {
            get
            {
                return m_bCosine;
            }
            set
            {
                m_bCosine = value;

                OnPropertyChanged("Cosine");
            }
        }

        /// <summary>
        /// Case names are disabled when the model's FirstVariableCase is "1", and a choice that
        /// needs them becomes case numbers; otherwise case names are enabled, and selected when no
        /// case label option is.
        /// </summary>
        public bool EnableCaseName
        {
            get
            {
                // When there is no parameters object or no model interface, case names are enabled
                // and selected, the same result as any FirstVariableCase value other than "1".
                if (ParametersObject != null)
                {
                    // The cast throws InvalidCastException if ParametersObject is set but is not a
                    // ViewModelMainBase; the null check above does not guard against that.
                    if (((ViewModelMainBase)ParametersObject).ModelInterface != null)
                    {

                        // Reading this getter switches a choice with case names to CaseNumbers
                        // only when case names are unavailable; other case label choices are kept.
                        if (((ViewModelMainBase)ParametersObject).ModelInterface.FirstVariableCase() == "1")
                        {
                            if (CaseNames || CaseNamesNumber)
                            {
                                CaseNames = false;
                                CaseNumbers = true;
                            }
                            return false;
                        }
                    }
                    
                }

                // These assignments go through the setters and apply only when no case label option
                // is selected.
                if (!CaseNames && !CaseNumbers && !CaseNamesNumber && !GroupingLabels)
                {
                    CaseNames = true;
                    CaseNumbers = false;
                }
                return true;

            }
            // The assigned value is ignored. Setting the property only makes bindings re-read the
            // getter.
            set
            {
                OnPropertyChanged("EnableCaseName");
            }
        }

        /// <summary>
        /// Notify the CaseNames Property,CaseNumbers ,CaseNamesNumber,GroupingLabels Property
        /// </summary>
        public void NotifyCasesPlotOfFactorCoordGroup()
        {
            OnPropertyChanged("CaseNames");
            OnPropertyChanged("CaseNumbers");
            OnPropertyChanged("CaseNamesNumber");
            OnPropertyChanged("GroupingLabels");
        }

        /// <summary>
        /// Gets or sets the CaseNames property, after that notify the
        /// CaseNames Property
        /// </summary>
        public bool CaseNames
        {
            get
            {
                return m_bCaseNames;
            }
            set
            {
                m_bCaseNames = value;
                if (value)
                {
                    (CaseNumbers ) = (CaseNamesNumber) = (GroupingLabels) = false;
                }
                NotifyCasesPlotOfFactorCoordGroup();
            }
        }

        /// <summary>
        /// Gets or sets the CaseNumbers property, after that notify the
        /// CaseNumbers Property
        /// </summary>
        public bool CaseNumbers
        {
            get
            {
                return m_bCaseNumbers;
            }
            set
            {
                // Same exclusive group as CaseNames; the cleared options are assigned false and do
                // not cascade further.
                m_bCaseNumbers = value;
                if (value)
                {
                    (CaseNames) =(CaseNamesNumber) = (GroupingLabels) = false;

                }
                NotifyCasesPlotOfFactorCoordGroup();
            }
        }

        /// <summary>
        /// Gets or sets the CaseNamesNumber property, after that notify the
        /// CaseNamesNumber Property
        /// </summary>
        public bool CaseNamesNumber
        {
            get
            {
                return m_bCaseNamesNumber;
            }
            set
            {
                // Same exclusive group as CaseNames and CaseNumbers.
                m_bCaseNamesNumber = value;
                if (value)
                {
                    (CaseNames ) = (CaseNumbers) = (GroupingLabels) = false;
                }
                NotifyCasesPlotOfFactorCoordGroup();

            }
        }

        /// <summary>
        /// Gets or sets the GroupingLabels property, after that notify the
        /// GroupingLabels Property
        /// </summary>
        public bool GroupingLabels
        {
            get
            {
                return m_bGroupingLabels;
            }
            set
            {
                // Grouping labels belong to the same exclusive group as the three case name and
                // number options.
                m_bGroupingLabels = value;
                if (value)
                {
                    (CaseNames ) = (CaseNamesNumber) = (CaseNumbers) = false;
                }
                NotifyCasesPlotOfFactorCoordGroup();

            }

        }

        /// <summary>
        /// Gets or sets the SaveCaseStatistics property, after that notify the
        /// SaveCaseStatistics Property
        /// </summary>
        public bool SaveCaseStatistics
        {
            get
            {
                return m_bSaveCaseStatistics;
            }
            set
            {
                m_bSaveCaseStatistics = value;

                OnPropertyChanged("SaveCaseStatistics");
            }

        }

        /// <summary>
        /// Commands are not serialized. They stay null until WireCommands runs.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SaveCaseStatisticsCommand { get; private set; }

        /// <summary>
        /// Gets or sets the SaveCaseStatisticsResultsVariables 
        /// property
        /// </summary>
        public string SaveCaseStatisticsResultsVariables
        {
            get
            {
                return m_sSaveCaseStatisticsResultsVariables;
            }
            set
            {
                // Unlike the other properties, this setter raises no change notification, so a
                // bound view does not refresh when the value is set from code.
                m_sSaveCaseStatisticsResultsVariables = value;

            }
        }

        /// <summary>
        /// Notifies both factor save options together, because setting one to true clears the
        /// other.
        /// </summary>
        private void NotifyFactorGroup()
        {
            OnPropertyChanged("SaveCaseStatsFactorCoordinates");
            OnPropertyChanged("SaveCaseStatsFactorScores");
        }

        /// <summary>
        /// Gets or sets the SaveCaseStatsFactorCoordinates property, after that notify the
        /// SaveCaseStatsFactorCoordinates Property
        /// </summary>
        public bool SaveCaseStatsFactorCoordinates
        {
            get
            {
                return m_bSaveCaseStatsFactorCoordinates;
            }
            set
            {
                m_bSaveCaseStatsFactorCoordinates = value;
                if (value)
                {
                    // This writes the other field directly, without its setter; NotifyFactorGroup
                    // below covers its notification. Setting both options to false is allowed.
                    m_bSaveCaseStatsFactorScores  = false;
                }
                NotifyFactorGroup();

            }
        }

        /// <summary>
        /// Gets or sets the SaveCaseStatsFactorScores property, after that notify the
        /// SaveCaseStatsFactorScores Property
        /// </summary>
        public bool SaveCaseStatsFactorScores
        {
            get
            {
                return m_bSaveCaseStatsFactorScores;
            }
            set
            {
                m_bSaveCaseStatsFactorScores = value;
                if (value)
                {                   
                   // Mirrors SaveCaseStatsFactorCoordinates: this is a direct field write, and the
                   // shared notify raises change events for both.
                   m_bSaveCaseStatsFactorCoordinates  = false;
                }
                NotifyFactorGroup();
            }

        }

        /// <summary>
        /// Gets or sets the SummaryDescriptive property, after that notify the
        /// SummaryDescriptive Property
        /// </summary>
        public bool SummaryDescriptive
        {
            get
            {
                return m_bSummaryDescriptive;
            }
            set
            {
                m_bSummaryDescriptive = value;

                // The name passed here has a leading space, so it does not match the property
                // name, and a binding listening for "SummaryDescriptive" is not updated.
                OnPropertyChanged(" SummaryDescriptive");
            }
        }

        /// <summary>
        /// Gets or sets the CorrelationMatrix property, after that notify the
        /// CorrelationMatrix Property
        /// </summary>
        public bool CorrelationMatrix
        {
            get
            {
                return m_bCorrelationMatrix;
            }
            set
            {
                m_bCorrelationMatrix = value;

                // The leading space in the name here has the same effect as in SummaryDescriptive.
                OnPropertyChanged(" CorrelationMatrix");
            }
        }

        /// <summary>
        /// Gets or sets the InverseCorrelation property, after that notify the
        /// InverseCorrelation Property
        /// </summary>
        public bool InverseCorrelation
        {
            get
            {
                return m_bInverseCorrelation;
            }
            set
            {
                m_bInverseCorrelation = value;
                // The name has a leading space.
                OnPropertyChanged(" InverseCorrelation");
            }
        }

        /// <summary>
        /// Gets or sets the CovarianceMatrix property, after that notify the
        /// CovarianceMatrix Property
        /// </summary>
        public bool CovarianceMatrix
        {
            get
            {
                return m_bCovarianceMatrix;
            }
            set
            {
                m_bCovarianceMatrix = value;

                // The name has a leading space.
                OnPropertyChanged(" CovarianceMatrix");
            }
        }
        /// <summary>
        /// Gets or sets the InverseCovariance property, after that notify the
        /// InverseCovariance Property
        /// </summary>
        public bool InverseCovariance
        {
            get
            {
                return m_bInverseCovariance;
            }
            set
            {
                m_bInverseCovariance = value;

                // The name has a leading space.
                OnPropertyChanged(" InverseCovariance");
            }
        }

        /// <summary>
        /// Gets or sets the SaveCorrelations property, after that notify the
        /// SaveCorrelations Property
        /// </summary>
        public bool SaveCorrelations
        {
            get
            {
                return m_bSaveCorrelations;
            }
            set
            {
                m_bSaveCorrelations = value;

                OnPropertyChanged("SaveCorrelations");
            }
        }

        /// <summary>
        /// Gets or sets the SaveCovariances property, after that notify the
        /// SaveCovariances Property
        /// </summary>
        public bool SaveCovariances
        {
            get
            {
                return m_bSaveCovariances;
            }
            set
            {
                m_bSaveCovariances = value;

                OnPropertyChanged("SaveCovariances");
            }
        }

        /// <summary>
        /// Notifies the three options that control which cases are included in plots. Setting one
        /// to true clears the other two.
        /// </summary>
        private void NotifyIncludeInPlotsGroup()
        {
            OnPropertyChanged("AllCases");
            OnPropertyChanged("ActiveCasesOnly");
            OnPropertyChanged("SuplimentaryCasesOnly");
        }

        /// <summary>
        /// Gets or sets the AllCases property, after that notify the
        /// AllCases Property
        /// </summary>
        public bool AllCases
        {
            get
            {
                return m_bAllCases;
            }
            set
            {
                m_bAllCases = value;
                if (value)
                {
                    // AllCases starts out true, so the group starts with one option selected.
                    ActiveCasesOnly = SuplimentaryCasesOnly = false;
                }
                NotifyIncludeInPlotsGroup();

            }
        }

        /// <summary>
        /// Gets or sets the ActiveCasesOnly property, after that notify the
        /// ActiveCasesOnly Property
        /// </summary>
        public bool ActiveCasesOnly
        {
            get 
            {
                return m_bActiveCasesOnly;
            }
            set
            {
                m_bActiveCasesOnly = value;
                if (value)
                {
                    // Choosing active cases only clears both other include options.
                    AllCases = SuplimentaryCasesOnly = false;
                }
                NotifyIncludeInPlotsGroup();
            }
        }

        /// <summary>
        /// Gets or sets the SuplimentaryCasesOnly property, after that notify the
        /// SuplimentaryCasesOnly Property
        /// </summary>
        public bool SuplimentaryCasesOnly
        {
            get
            {
                return m_bSuplimentaryCasesOnly;
            }
            set
            {
                m_bSuplimentaryCasesOnly = value;

                if (value)
                {
                    // Choosing supplementary cases only clears both other include options.
                    ActiveCasesOnly = AllCases = false;
                }
                NotifyIncludeInPlotsGroup();
            }
        }

        /// <summary>
        /// Gets or sets the BoxWhiskerPlot property, after that notify the
        /// BoxWhiskerPlot Property
        /// </summary>
        public bool BoxWhiskerPlot
        {
            get
            {
                return m_bBoxWhiskerPlot;
            }
            set
            {
                m_bBoxWhiskerPlot = value;

                OnPropertyChanged("BoxWhiskerPlot");
            }
        }

        [XmlIgnore]
        public RelayCommand BoxWishkerCommand { get; private set; }

        /// <summary>
        /// Gets or sets the HistogramPlot property, after that notify the
        /// HistogramPlot Property
        /// </summary>
        public bool HistogramPlot
        {
            get
            {
                return m_bHistogram;
            }
            set
            {
                m_bHistogram = value;
                OnPropertyChanged("HistogramPlot");
            }
        }

        /// <summary>
        /// Gets or sets the ScatterPlot2D property, after that notify the
        /// ScatterPlot2D Property
        /// </summary>
        public bool ScatterPlot2D
        {
            get
            {
                return m_b2DScatterPlot;
            }
            set
            {
                m_b2DScatterPlot = value;

                OnPropertyChanged("ScatterPlot2D");
            }
        }

        [XmlIgnore]
        public RelayCommand ScatterPlot2dCommand { get; private set; }

        /// <summary>
        /// Gets or sets the NormalProbPlot property, after that notify the
        /// NormalProbPlot Property
        /// </summary>
        public bool NormalProbPlot
        {
            get
            {
                return m_bNormalprobPlot;
            }
            set
            {
                m_bNormalprobPlot = value;

                // The notified name differs in case from the property name NormalProbPlot.
                // Bindings that match property names exactly are not refreshed.
                OnPropertyChanged("NormalprobPlot");
            }
        }

        /// <summary>
        /// Gets or sets the ScatterPlot3D property, after that notify the
        /// ScatterPlot3D Property
        /// </summary>
        public bool ScatterPlot3D
        {
            get
            {
                return m_b3DScatterPlot;
            }
            set
            {
                m_b3DScatterPlot = value;

                OnPropertyChanged("ScatterPlot3D");
            }
        }

        [XmlIgnore]
        public RelayCommand Scatterplot3dCommand { get; private set; }

        /// <summary>
        /// Gets or sets the SurfacePlot property, after that notify the
        /// SurfacePlot Property
        /// </summary>
        public bool SurfacePlot
        {
            get
            {
                return m_bSurfacePlot;
            }
            set
            {
                m_bSurfacePlot = value;
                OnPropertyChanged("SurfacePlot");
            }
        }

        [XmlIgnore]
        public RelayCommand SurfacePlotCommand { get; private set; }

        /// <summary>
        /// Notifies the four box and whisker type options together, because they form one exclusive
        /// group.
        /// </summary>
        private void NotifyBoxWhiskerTypeGroup()
        {
            OnPropertyChanged("BoxWhiskerType1");
            OnPropertyChanged("BoxWhiskerType2");
            OnPropertyChanged("BoxWhiskerType3");
            OnPropertyChanged("BoxWhiskerType4");
        }

        /// <summary>
        /// Type 1 is the default selection in this group.
        /// </summary>
        private bool m_bOption1 = true;
        private bool m_bOption2;
        private bool m_bOption3;
        private bool m_bOption4;

        /// <summary>
        /// Setting this option to true clears the other three type options through their setters.
        /// </summary>
        public bool BoxWhiskerType1
        {
            get
            {
                return m_bOption1;
            }
            set
            {
                m_bOption1 = value;
                if (value)
                {
                    // Each cleared option is assigned false, which triggers no further clearing,
                    // so these assignments end after one level.
                    BoxWhiskerType3 = BoxWhiskerType4 = BoxWhiskerType2 = false;
                }
                NotifyBoxWhiskerTypeGroup();

            }
        }

        /// <summary>
        /// Exclusive with types 1, 3 and 4.
        /// </summary>
        public bool BoxWhiskerType2
        {
            get
            {
                return m_bOption2;
            }
            set
            {
                m_bOption2 = value;
                if (value)
                {
                    BoxWhiskerType3 = BoxWhiskerType4 = BoxWhiskerType1 = false;
                }
                NotifyBoxWhiskerTypeGroup();
            }
        }

        /// <summary>
        /// Exclusive with types 1, 2 and 4.
        /// </summary>
        public bool BoxWhiskerType3
        {
            get
            {
                return m_bOption3;
            }
            set
            {
                m_bOption3 = value;
                if (value)
                {
                    BoxWhiskerType1 = BoxWhiskerType4 = BoxWhiskerType2 = false;
                }
                NotifyBoxWhiskerTypeGroup();
            }
        }

        /// <summary>
        /// Exclusive with types 1, 2 and 3.
        /// </summary>
        public bool BoxWhiskerType4
        {
            get
            {
                return m_bOption4;
            }
            set
            {
                m_bOption4 = value;
                if (value)
                {
                    BoxWhiskerType3 = BoxWhiskerType1 = BoxWhiskerType2 = false;
                }
                NotifyBoxWhiskerTypeGroup();
            }

        }

        /// <summary>
        /// Forwards the box plot request to the PCCA model
        /// </summary>
        /// <param name="val">
        /// Command parameter passed on to the model
        /// </param>
        public void BoxWishker(Object val)
        {
            // Nothing happens, and no error is raised, unless the parameters object is a PCCA and
            // the model interface implements IPCCAModel. The plot, scatter, surface and save
            // forwarders below use the same guard.
            PCCA pcca = ParametersObject as PCCA;
            var PccaModel = ModelInterface as IPCCAModel;
            if (pcca != null && PccaModel != null)
            {
                // The event arguments wrap the parameters object, which at this point is the same
                // instance as pcca.
                PccaModel._Parameters_SelectBoxPlot(val,
                new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// Forwards the 2D scatterplot request to the PCCA model
        /// </summary>
        /// <param name="val">
        /// Command parameter passed on to the model
        /// </param>
        public void ScatterPlot2d(Object val)
        {

            PCCA pcca = ParametersObject as PCCA;
            var PccaModel = ModelInterface as IPCCAModel;

            if (pcca != null && PccaModel != null)
            {
                // Unlike the other forwarders, this one passes the cast pcca variable. That is the
                // same object as ParametersObject.
                PccaModel._Parameters_Select2DScatterPlot(val,
                new ViewModelEventArgs(pcca));
            }
        }

        /// <summary>
        /// Forwards the 3D scatterplot request to the PCCA model
        /// </summary>
        /// <param name="val">
        /// Command parameter passed on to the model
        /// </param>
        public void Scatterplot3d(Object val)
        {
            PCCA pcca = ParametersObject as PCCA;
            var PccaModel = ModelInterface as IPCCAModel;
            if (pcca != null && PccaModel != null)
            {
                // The command parameter val is passed on unchanged; this class never inspects it.
                PccaModel._Parameters_Select3DScatterPlot(val,
                new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// Forwards the 3D surface plot request to the PCCA model
        /// </summary>
        /// <param name="val">
        /// Command parameter passed on to the model
        /// </param>
        public void SurfacePlotmethod(Object val)
        {
            PCCA pcca = ParametersObject as PCCA;
            var PccaModel = ModelInterface as IPCCAModel;
            if (pcca != null && PccaModel != null)
            {
                PccaModel._Parameters_Select3DSurfacePlot(val,
                new ViewModelEventArgs(ParametersObject));
            }
        }


        /// <summary>
        /// Forwards the save case statistics request to the PCCA model
        /// </summary>
        /// <param name="val">
        /// Command parameter passed on to the model
        /// </param>
        public void SaveCaseStatisticsButton(Object val)
        {
            PCCA pcca = ParametersObject as PCCA;
            var PccaModel = ModelInterface as IPCCAModel;
            if (pcca != null && PccaModel != null)
            {
                // This forwards only the button press. The checkbox state (SaveCaseStatistics, the
                // factor options and the results variables string) is not passed here.
                PccaModel._Parameters_SaveCaseStatistics(val,
                new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// Wires up the commands with the associated methods
        /// </summary>
        /// <param name="mainparameters">Passed on to the base implementation</param>
        public override void WireCommands(object mainparameters)
        {
            // The base wiring runs first, so base commands exist before these are created.
            base.WireCommands(mainparameters);

            // The commands are created here and not in the constructor, so bindings that read them
            // before WireCommands runs get null.
            BoxWishkerCommand = new RelayCommand(BoxWishker);
            ScatterPlot2dCommand = new RelayCommand(ScatterPlot2d);
            Scatterplot3dCommand = new RelayCommand(Scatterplot3d);
            SurfacePlotCommand = new RelayCommand(SurfacePlotmethod);
            SaveCaseStatisticsCommand = new RelayCommand(SaveCaseStatisticsButton);
        }
   

 

    }
}
