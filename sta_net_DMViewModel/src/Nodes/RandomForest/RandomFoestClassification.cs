using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest
{
    /// <summary>
    /// Specification class for Random forest classification
    /// </summary>
    [ComVisible(true), Guid("c9e2a0dd-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class RandomForestClassificationSpecifications : RandomForestSpecifications, IRandomForestClassificationSpecifications
    {
        #region implemented class RandomForestClassificationSpecifications abstract members

        public override bool IsClassificationAnalysis
        {
            get { return true; }
        }
        #endregion
    }

    /// <summary>
    /// Results class for Random forest classification
    /// </summary>
    [ComVisible(true), Guid("c9e2a0df-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class RandomForestClassificationResults : DataMiningAnalysis.RandomforestBoostingTreeClassificationResults, IRandomForestClassificationResults
    {
        public RandomForestClassificationResults()
        {            
            // Cumulative lift charts are on by default for a new classification results object,
            // which differs from the base default.
            CumulativeLiftChart = true;
        }

        #region implemented class RandomForestClassificationResults abstract members
        public override bool IsClassificationAnalysis
        {
            get
            { return true; }
        }
        /// <summary>
        /// PMML 4.2 export is always serialized and always shown for this results type. The setter
        /// ignores its value and only raises a notification.
        /// </summary>
        public override bool ShouldSerializePMML4_2()
        {
            return true;
        }
        [XmlIgnore]
        public override Visibility PMML4_2IsVisible
        {
            get { return Visibility.Visible; }
            set
            {
                OnPropertyChanged("PMML4_2IsVisible");
            }
        }
        #endregion
    }

    /// <summary>
    /// Node view model class for Random forest classification
    /// </summary>
    [ComVisible(true), Guid("c9e2a0e1-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class RandomForestClassification : DataMiningViewModelMainBase, IRandomForestClassification
    {
        #region Overrided Properties defined in Algorith super class.
        [XmlIgnore]
        public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications
        {
            get { return Specifications; }
        }
        [XmlIgnore]
        public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results BaseResults
        {
            get { return Results; }
        }
        [XmlIgnore]
        public override bool VisibleCase
        {
            get { return true; }
        }

        [XmlIgnore]
        public override bool VisibleWeight
        {
            get { return true; }
        }
        #endregion
        #region Add Properties for who data are same name with super class.
        /// <summary>
        /// Gets or sets Specifications property.
        /// </summary>
        public RandomForestClassificationSpecifications Specifications
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Results property.
        /// </summary>
        public RandomForestClassificationResults Results
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Contructor
        /// </summary>
        public RandomForestClassification()
        {
            Specifications = new RandomForestClassificationSpecifications();
            Results = new RandomForestClassificationResults();
        }

        /// <summary>
        /// Contructor with model to command linking
        /// </summary>
        /// <param name="model">model is used for linking node commands</param>
        public RandomForestClassification(IModel model)
            : this()
        {
            WireCommands(model);
        }

        #region override super class methods
        /// <summary>
        /// The method is used for linking Specifications or Resutls command with model
        /// </summary>
        /// <param name="model">Model is used for linking node commands</param>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }

        /// <summary>
        /// Results are validated only if the base validation succeeds, so a base failure returns
        /// before the results are checked.
        /// </summary>
        public override bool Validate()
        {
            bool bRet = base.Validate();
            if (bRet)
                bRet = Results.Validate();
            return bRet;
        }
        #region implemented abstract members of class ViewModelMainBase

        /// <summary>
        /// A copy is made by serializing to XML and reading it back, so any property marked
        /// XmlIgnore (commands, visibility and similar) is not carried into the copy.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<RandomForestClassification>(SaveXML());
        }

        /// <summary>
        /// Save the view model class to xml
        /// </summary>
        /// <returns>A string of viewmodel xml</returns>
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<RandomForestClassification>(this);
        }
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // The cast with `as` gives null when obj is another type, and accessing a member of
            // that null throws.
            this.Specifications = (obj as RandomForestClassification).Specifications;
            this.Results = (obj as RandomForestClassification).Results;
        }
        /// <summary>
        /// Load node default state with xml string
        /// </summary>
        /// <param name="xml">Xml string</param>
        public override void LoadDefaultForNode(string xml)
        {
            // Only Specifications and Results are taken from the default XML; base-class state on
            // this node is left unchanged.
            RandomForestClassification rfcro = Serialization.DeserializeObject<RandomForestClassification>(xml);
            this.Specifications = rfcro.Specifications;
            this.Results = rfcro.Results;
        }
        /// <summary>
        /// Get the default xml strings for this node
        /// </summary>
        /// <returns></returns>
        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Spedification class for Random forest regression
    /// </summary>
    [ComVisible(true), Guid("c9e2a0d5-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class RandomForestRegressionSpecifications : RandomForestSpecifications, IRandomForestRegressionSpecifications
    {
    }

    /// <summary>
    /// Results class for Random forest regression
    /// </summary>
    [ComVisible(true), Guid("c9e2a0d7-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class RandomForestRegressionResults : DataMiningAnalysis.Results, IRandomForestRegressionResults
    {
        /// <summary>
        /// Contructor
        /// </summary>
        public RandomForestRegressionResults()
        {
        }
        [XmlIgnore]
        public override bool IsVariablesInOutputVisible
        { get { return true; } }
        /// <summary>
        /// Java MapReduce and PMML 4.2 export are always serialized and always shown for regression
        /// results. The setters ignore their values and only raise a notification.
        /// </summary>
        public override bool ShouldSerializeJavaMapReduce()
        {
            return true;
        }
        [XmlIgnore]
        public override Visibility JavaMapReduceIsVisible
        {
            get { return Visibility.Visible; }
            set
            {
                OnPropertyChanged("JavaMapReduceIsVisible");
            }
        }

        public override bool ShouldSerializePMML4_2()
        {
            return true;
        }
        [XmlIgnore]
        public override Visibility PMML4_2IsVisible
        {
            get { return Visibility.Visible; }
            set
            {
                OnPropertyChanged("PMML4_2IsVisible");
            }
        }
    }

    /// <summary>
    /// Node view model class for Random forest regression
    /// </summary>
    [ComVisible(true), Guid("c9e2a0d9-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class RandomForestRegression : DataMiningViewModelMainBase, IRandomForestRegression
    {
        #region Overrided Properties defined in Algorith super class.
        [XmlIgnore]
        public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications
        {
            get { return Specifications; }
        }

        [XmlIgnore]
        public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results BaseResults
        {
            get { return Results; }
        }
        [XmlIgnore]
        public override bool VisibleCase
        {
            get { return true; }
        }
        [XmlIgnore]
        public override bool VisibleWeight
        {
            get { return true; }
        }
        #endregion

        #region   Add Properties for who data are same name with super class.
        /// <summary>
        /// Gets or sets Specifications property
        /// </summary>
        public RandomForestRegressionSpecifications Specifications
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Results property
        /// </summary>
        public RandomForestRegressionResults Results
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public RandomForestRegression()
        {
            Specifications = new RandomForestRegressionSpecifications();
            Results = new RandomForestRegressionResults();
        }

        /// <summary>
        /// Constructor with model to command linking
        /// </summary>
        /// <param name="model">model is used for linking node commands</param>
        public RandomForestRegression(IModel model)
            : this()
        {
            WireCommands(model);
        }

        #region override super class methods
        /// <summary>
        /// The method is used for linking Specifications or Resutls command with model
        /// </summary>
        /// <param name="model">Model is used for linking node commands</param>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }

        public override bool Validate()
        {
            bool bRet = base.Validate();
            if (bRet)
                bRet = Results.Validate();
            return bRet;
        }

        /// <summary>
        /// As with classification, the copy is made by an XML round trip, so XmlIgnore members are
        /// not copied.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<RandomForestRegression>(SaveXML());
        }

        /// <summary>
        /// Save the view model class to xml
        /// </summary>
        /// <returns>A string of viewmodel xml</returns>
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<RandomForestRegression>(this);
        }
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Because of the `as` cast, an object of another type gives null and this line throws.
            this.Specifications = (obj as RandomForestRegression).Specifications;
            this.Results = (obj as RandomForestRegression).Results;
        }
        /// <summary>
        /// Load node default state with xml string
        /// </summary>
        /// <param name="xml">Xml string</param>
        public override void LoadDefaultForNode(string xml)
        {
            // Only Specifications and Results are replaced; other state on this node is kept.
            RandomForestRegression rfreg = Serialization.DeserializeObject<RandomForestRegression>(xml);
            this.Specifications = rfreg.Specifications;
            this.Results = rfreg.Results;
        }
        /// <summary>
        /// Get the default xml strings for this node
        /// </summary>
        /// <returns></returns>
        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }
        #endregion
    }

    /// <summary>
    /// The specification class for Random forest
    /// </summary>
	[ComVisible(false)]
    public class RandomForestSpecifications : TreeSpecifications
    {
        #region member variables
        /// <summary>
        /// These are the defaults for a new node: 30% test sample, 100 trees, half of the cases
        /// subsampled for each tree, and seed 1.
        /// </summary>
        private double m_dTestDataProportion = 0.3;
        private int m_iNumTrees = 100;
        /// <summary>
        /// A value of zero means automatic: the predictors-per-node count is then derived from the
        /// predictor total.
        /// </summary>
        private int m_iNumPredictor;
        private double m_dSampleProportion = 0.5;
        private int m_iSeed = 1;
        private double m_dMinimumCases = 5;
        private int m_iMiniumInChildNode = 5;
        private int m_iMaximumLevels = 10;
        private int m_iMaximumNodes = 100;
        private int m_iMeanError = 10;
        private int m_iTrainingError = 5;
        private bool m_bEnableStoppingCondition = true;

        /// <summary>
        /// With a previous variable selection, the total is the descriptor's categorical plus
        /// continuous predictor counts; otherwise it is the sum of the second and third variable
        /// lists.
        /// </summary>
        [XmlIgnore]
        public int TotalNumberOfPredictorsSelected
        {
            get
            {
                InputDescriptorInfo inputDescriptor = null;

                if (ParametersObject != null && ((ViewModelMainBase)ParametersObject).ModelInterface != null)
                    inputDescriptor = (InputDescriptorInfo)((ViewModelMainBase)ParametersObject).ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null);
                int iTotalPredictors = 0;

                if(inputDescriptor !=null && this.UsePreviousVariableSelection)
                {
                    try
                    {
                        if (inputDescriptor.ArrayCategoricalPredictors() != null && inputDescriptor.ArrayCategoricalPredictors().Length > 0)
                                iTotalPredictors = inputDescriptor.ArrayCategoricalPredictors().Length;
                        if (inputDescriptor.ArrayContinuousPredictors() != null && inputDescriptor.ArrayContinuousPredictors().Length > 0)
                            iTotalPredictors += inputDescriptor.ArrayContinuousPredictors().Length;
                    }
                    catch
                    {}
                    

                    return iTotalPredictors;
                }
                else
                    return SecondVariablesCount + ThirdVariablesCount;
            }
        }

        /// <summary>
        /// Both properties are raised because the predictors-per-node value is capped by the total.
        /// </summary>
        public void UpdatePropertyTotalNumberOfPredictorsSelected()
        {
            OnPropertyChanged("TotalNumberOfPredictorsSelected");
            OnPropertyChanged("NumberOfPredictorsInEachNode");
        }

        /// <summary>
        /// The predictors-per-node value is written to XML only when a custom value is set, or
        /// when a macro is recorded.
        /// </summary>
        public bool ShouldSerializeNumberOfPredictorsInEachNode()
        {
            return m_iNumPredictor != 0 || IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Get the default or set the custom number of predictors in each node
        /// </summary>
        public int NumberOfPredictorsInEachNode
        {
            get {
                InputDescriptorInfo inputDescriptor = null;

                if (ParametersObject != null && ((ViewModelMainBase)ParametersObject).ModelInterface != null)
                    inputDescriptor = (InputDescriptorInfo)((ViewModelMainBase)ParametersObject).ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null);

                int iEff = 0;
                // With no custom value, the count is ceil(log2(N+1)). For example, 10 predictors
                // give ceil(log2 11) = 4, and 0 predictors give 0.
                if (this.m_iNumPredictor == 0)
                {
                    if (inputDescriptor != null && this.UsePreviousVariableSelection)
                    {
                        try
                        {
                            if (inputDescriptor.ArrayCategoricalPredictors() != null && inputDescriptor.ArrayCategoricalPredictors().Length > 0)
                                    iEff = inputDescriptor.ArrayCategoricalPredictors().Length;
                            if (inputDescriptor.ArrayContinuousPredictors() != null && inputDescriptor.ArrayContinuousPredictors().Length > 0)
                                iEff += inputDescriptor.ArrayContinuousPredictors().Length;
                        }
                        catch
                        {}
                    }
                    else
                        iEff = SecondVariablesCount + ThirdVariablesCount;

                    if (iEff > 0)
                        iEff = (int)Math.Ceiling(Math.Log(iEff + 1, 2.0));
                    else
                        iEff = 0;
                }
                else
                {
                    iEff = this.m_iNumPredictor;
                }
                // The result never exceeds the predictor total, so a custom value of 50 with 12
                // predictors gives 12. This cap applies to custom values too.
                return Math.Min(iEff, this.TotalNumberOfPredictorsSelected);
            }
            set
            {
                // The raw value is stored; setting 0 brings back the automatic computation.
                m_iNumPredictor = value;
                OnPropertyChanged("NumberOfPredictorsInEachNode");
            }
        }

        /// <summary>
        /// Get or set the number of additive trees
        /// </summary>
        public int NumberOfAdditiveTrees
        {
            get { return m_iNumTrees; }
            set
            {
                m_iNumTrees = value;
                OnPropertyChanged("NumberOfAdditiveTrees");
            }
        }

        /// <summary>
        /// Get or set test sample proportion
        /// </summary>
        public double AutomaticTestDataProportion
        {
            get { return m_dTestDataProportion; }
            set
            {
                m_dTestDataProportion = value;
                OnPropertyChanged("AutomaticTestDataProportion");
            }
        }

        /// <summary>
        /// Gets or sets sample proportion
        /// </summary>
        public double SubsampleProportion
        {
            get { return m_dSampleProportion; }
            set
            {
                m_dSampleProportion = value;
                OnPropertyChanged("SubsampleProportion");
            }
        }
        /// <summary>
        /// Gets or sets the seed for sample generator
        /// </summary>
        public int Seed
        {
            get { return m_iSeed; }
            set
            {
                m_iSeed = value;
                OnPropertyChanged("Seed");
            }
        }
        /// <summary>
        /// Gets or sets the minimum Ns to stop process
        /// </summary>
        public double MinimumNToStop
        {
            get { return m_dMinimumCases; }
            set
            {
                m_dMinimumCases = value;
                OnPropertyChanged("MinimumNToStop");
            }
        }

        /// <summary>
        /// Gets or sets the minimum child node size to stop
        /// </summary>
        public int MinimumChildNodeSizeToStop
        {
            get { return m_iMiniumInChildNode; }
            set
            {
                m_iMiniumInChildNode = value;
                OnPropertyChanged("MinimumChildNodeSizeToStop");
            }
        }
        /// <summary>
        /// Gets or sets the maximum number of levels in tree to stop
        /// </summary>
        public int MaximumNumberOfLevelsInTree
        {
            get { return m_iMaximumLevels; }
            set
            {
                m_iMaximumLevels = value;
                OnPropertyChanged("MaximumNumberOfLevelsInTree");
            }
        }

        /// <summary>
        /// Gets or sets the maximum number of nodes to stop
        /// </summary>
        public int MaximumNumberOfNodes
        {
            get { return m_iMaximumNodes; }
            set
            {
                m_iMaximumNodes = value;
                OnPropertyChanged("MaximumNumberOfNodes");
            }
        }
        /// <summary>
        /// Gets or sets advance stop condition enabled or not
        /// </summary>
        public bool EnableAdvanceStoppingCondition
        {
            // NumberOfCyclesForAverage and PercentageDecrease hold the settings of this advanced
            // stopping condition, defaulting to 10 cycles and 5%.
            get { return m_bEnableStoppingCondition; }
            set
            {
                m_bEnableStoppingCondition = value;
                OnPropertyChanged("EnableAdvanceStoppingCondition");
            }
        }

        /// <summary>
        /// Gets or sets the cycle number of error mean to stop
        /// </summary>
        public int NumberOfCyclesForAverage
        {
            get { return m_iMeanError; }
            set
            {
                m_iMeanError = value;
                OnPropertyChanged("NumberOfCyclesForAverage");
            }
        }
        /// <summary>
        /// Gets or sets the mean error percentage to stop
        /// </summary>
        public int PercentageDecrease
        {
            get { return m_iTrainingError; }
            set
            {
                m_iTrainingError = value;
                OnPropertyChanged("PercentageDecrease");
            }
        }
        #endregion
    }
}
