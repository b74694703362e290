/*
 * Output options for the lasso regression node: flags for which tables and graphs to produce, the
 * lambda of the model to report, and the selected positions in the categorical and continuous
 * variable lists. Every setter stores its value and then raises a change notification under the
 * property name, so bound views refresh. The inherited tree, prediction and code-generation
 * outputs are all kept out of serialization by overrides that return false. WireCommands records
 * the parameters object after the base wiring.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression
{
  public class LassoRegressionResults : ViewModel.DataMiningAnalysis.Results
  {
    /// <summary>
    /// Flags start false except RegularizationPath and ModelCoefficients, which are on by default.
    /// </summary>
    private bool m_bAllCoefficients;
    private bool m_bGraphOfCoefficientsPath;
    private bool m_bRegularizationPath = true;
    private bool m_bGraphOfDeviancePath;
    private bool m_bL1Norm;
    private bool m_bErrorPlot;
    /// <summary>
    /// Lambda of the reported model, default 0.
    /// </summary>
    private double m_dModelLambda;
    private bool m_bModelCoefficients = true;
    private bool m_bModelPredictions;

    /// <summary>
    /// Selected positions in the categorical and continuous variable lists; both getters read
    /// values below zero as the first entry.
    /// </summary>
    private int m_iCategoricalVariablesIndex;
    private int m_iContinuousVariablesIndex;

    private bool m_bFrequencyTable;
    private bool m_bGraphOfFrequency;
    private bool m_bDescriptiveStatistics;

    #region Unused members
    /// <summary>
    /// Each override returns false, so none of these inherited settings is written to the saved
    /// XML.
    /// </summary>
    public override bool ShouldSerializeRiskEstimate() { return false; }
    public override bool ShouldSerializeBargraphOfPredictorImportance() { return false; }
    public override bool ShouldSerializeTreeGraphs() { return false; }
    public override bool ShouldSerializeTreeStructures() { return false; }
    public override bool ShouldSerializeStartTree() { return false; }
    public override bool ShouldSerializeEndTree() { return false; }
    public override bool ShouldSerializeAnalysisDataSet() { return false; }
    public override bool ShouldSerializeAllSamples() { return false; }
    public override bool ShouldSerializeTestDataSet() { return false; }
    public override bool ShouldSerializePredictionDataSet() { return false; }
    public override bool ShouldSerializePredictedValues() { return false; }
    public override bool ShouldSerializePredictedVsResidual() { return false; }
    public override bool ShouldSerializeObservedVsPredicted() { return false; }
    public override bool ShouldSerializeObservedVsResidual() { return false; }
    public override bool ShouldSerializeProbabilityPlotOfResiduals() { return false; }
    public override bool ShouldSerializeHistogramOfResiduals() { return false; }
    public override bool ShouldSerializeCPP() { return false; }
    public override bool ShouldSerializeSVB() { return false; }
    public override bool ShouldSerializeCSharp() { return false; }
    public override bool ShouldSerializeJava() { return false; }
    public override bool ShouldSerializeSAS() { return false; }
    public override bool ShouldSerializeSQLCSharp() { return false; }
    public override bool ShouldSerializeTeraData() { return false; }
    public override bool ShouldSerializeUDF() { return false; }
    public override bool ShouldSerializePredictorImportance() { return false; }
    #endregion Unused members

    #region Results Properties
    public bool AllCoefficients
    {
      get { return m_bAllCoefficients; }
      set
      {
        m_bAllCoefficients = value;
        OnPropertyChanged("AllCoefficients");
      }
    }

    public bool GraphOfCoefficientsPath
    {
      get { return m_bGraphOfCoefficientsPath; }
      set
      {
        m_bGraphOfCoefficientsPath = value;
        OnPropertyChanged("GraphOfCoefficientsPath");
      }
    }

    public bool RegularizationPath
    {
      get { return m_bRegularizationPath; }
      set
      {
        m_bRegularizationPath = value;
        OnPropertyChanged("RegularizationPath");
      }
    }

    public bool GraphOfDeviancePath
    {
      get { return m_bGraphOfDeviancePath; }
      set
      {
        m_bGraphOfDeviancePath = value;
        OnPropertyChanged("GraphOfDeviancePath");
      }
    }

    /// <summary>
    /// The L1NormPlot name differs from its field name; the notification uses the property name,
    /// which is what bindings see.
    /// </summary>
    public bool L1NormPlot
    {
      get { return m_bL1Norm; }
      set { m_bL1Norm = value;
        OnPropertyChanged("L1NormPlot");
      }
    }

    public bool ErrorPlot
    {
        get { return m_bErrorPlot; }
        set { m_bErrorPlot = value;
        OnPropertyChanged("ErrorPlot");
      }
    }

    /// <summary>
    /// Stored and notified as given; no range check is made here.
    /// </summary>
    public double ModelLambda
    {
      get { return m_dModelLambda;}
      set
      {
        m_dModelLambda = value;
        OnPropertyChanged("ModelLambda");
      }
    }

    public bool ModelCoefficients
    {
        get { return m_bModelCoefficients; }
            set
        {
                m_bModelCoefficients = value;
                OnPropertyChanged("ModelCoefficients");
        }
    }

    public bool ModelPredictions
    {
      get { return m_bModelPredictions; }
      set
      {
        m_bModelPredictions = value;
        OnPropertyChanged("ModelPredictions");
      }
    }

    /// <summary>
    /// A negative stored value is reset to 0 on read. For example, after a set to -1 the getter
    /// writes 0 back and returns 0, without raising a change notification for that correction.
    /// </summary>
    public int CategoricalVariablesIndex
    {
      get
      {
        if (m_iCategoricalVariablesIndex < 0)
        {
            m_iCategoricalVariablesIndex = 0;
          }

        return m_iCategoricalVariablesIndex;
      }
      set { m_iCategoricalVariablesIndex = value;
        OnPropertyChanged("CategoricalVariablesIndex");
      }
    }

    /// <summary>
    /// Same clamping as CategoricalVariablesIndex: negative values read back as 0.
    /// </summary>
    public int ContinuousVariablesIndex
    {
      get
      {
        if (m_iContinuousVariablesIndex < 0)
        {
            m_iContinuousVariablesIndex = 0;
          }

        return m_iContinuousVariablesIndex;
      }
      set
      {
        m_iContinuousVariablesIndex = value;
        OnPropertyChanged("ContinuousVariablesIndex");
      }
    }

    public bool FrequencyTable
    {
      get { return m_bFrequencyTable;}
      set { m_bFrequencyTable = value;
        OnPropertyChanged("FrequencyTable");
      }
    }

    public bool GraphOfFrequency
    {
      get { return m_bGraphOfFrequency; }
      set { m_bGraphOfFrequency = value;
        OnPropertyChanged("GraphOfFrequency");
      }
    }

    public bool DescriptiveStatistics
    {
      get { return m_bDescriptiveStatistics; }
      set { m_bDescriptiveStatistics = value;
        OnPropertyChanged("DescriptiveStatistics");
      }
    }

    #endregion Results Properties

    /// <summary>
    /// Base wiring runs first; the parameters object is then kept on this instance.
    /// </summary>
    public override void WireCommands(object pMainParametersObject)
    {
      base.WireCommands(pMainParametersObject);
      this.ParametersObject = pMainParametersObject;
    }
  }
}
