/*
 * Holds the user-set options for a k-nearest-neighbors classification node. These are the neighbor
 * count, one of four distance measures, standardization, weighted averaging, cross-validation
 * settings and a k range, and each setter stores its value and raises a property-changed
 * notification. The UsePreviousVariableSelection override picks a default from the input
 * descriptor's dependent and predictor variables the first time it is read. On write it refuses
 * true when categorical and continuous dependents are both present, and then asks the model
 * interface to reset and regenerate its variable-specific data. VariablesInternalUse reorders the
 * pipe-separated variable string used when recording macros.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
  /// <summary>
  /// K-Nearest Neighbors Specifications
  /// </summary>
  [ComVisible(true)]
  [Guid("c9e2a18e-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class SNNKNearestNeighborsSpecs:SNNSpecifications, ISNNKNearestNeighborsSpecs
  {
    #region "FIELDS"

    /// <summary>
    /// Default neighbor count is 1.
    /// </summary>
    private int m_iKNearestNeighbors = 1;
    /// <summary>
    /// Euclidean is the starting distance measure; the four measure setters keep at most one of
    /// these flags true.
    /// </summary>
    private bool m_bEuclidean = true;
    /// <summary>
    /// Raised by the UsePreviousVariableSelection setter when it forces the value back to false, so
    /// a bound checkbox can be cleared.
    /// </summary>
    private bool m_bUncheckOnValidation = false;
    private bool m_bSquaredEuclidean = false;
    private bool m_bCityBlock = false;
    private bool m_bChebychev = false;
    private bool m_bStandardizeDistances = false;
    private bool m_bUseWeightedAverage = false;
    private bool m_bApplyCrossV = false;
    /// <summary>
    /// Starting values for the cross-validation count and seed.
    /// </summary>
    private int m_iVValue = 10;
    private int m_iCrossVSeed = 1000;
    /// <summary>
    /// Default k range runs from 1 to 5 in steps of 1, with EnableRange off.
    /// </summary>
    private int m_iMinimumK = 1;
    private int m_iMaximumK = 5;
    private int m_iDeltaK = 1;
    private bool m_bEnableRange = false;
    #endregion
    /// <summary>
    /// Always true, so code that asks this specs object for its kind treats it as
    /// k-nearest-neighbors.
    /// </summary>
    public override bool IsKNearestNeighbors
    {
      get
      {
        return true;
      }
    }
    /// <summary>
    /// Always true, which leaves the non-null InputDescriptor as the only real condition in the
    /// UsePreviousVariableSelection getter.
    /// </summary>
    public override bool IsClassificationAnalysis
    {
      get
      {
        return true;
      }
    }
    public override bool UsePreviousVariableSelection
    {
      get
      {
        // A default is worked out only while the base class's nullable backing value holds
        // nothing; otherwise the stored base value is returned unchanged.
        if (!m_UsePreviousVariableSelection.HasValue)
        {
          if (InputDescriptor != null && IsClassificationAnalysis)
          {
            bool bContinuousAbsent = true;
            bool bCategoricalAbsent = true;
            bool bDependentAbsent = true;
            Array arrayCategoricalDeprendentVariables = InputDescriptor.ArrayCategoricalDependentVariables();
            // A null array and an empty array both count as absent.
            if (arrayCategoricalDeprendentVariables == null || arrayCategoricalDeprendentVariables.Length == 0)
              bCategoricalAbsent = true;
            else
              bCategoricalAbsent = false;
            Array arrayContinuousDeprendentVariables = InputDescriptor.ArrayContinuousDependent();
            if (arrayContinuousDeprendentVariables == null || arrayContinuousDeprendentVariables.Length == 0)
              bContinuousAbsent = true;
            else
              bContinuousAbsent = false;

            // The dependent counts as absent only when neither categorical nor continuous
            // dependents exist.
            if (bCategoricalAbsent == true && bContinuousAbsent == true)
              bDependentAbsent = true;
            else
              bDependentAbsent = false;

            bool bBothCategoricalAndContinuousDependentPresent = false;
            if (bCategoricalAbsent == false && bContinuousAbsent == false)
              bBothCategoricalAndContinuousDependentPresent = true;
            else
              bBothCategoricalAndContinuousDependentPresent = false;

            // The two absent flags are reused for predictors, after the dependent results have
            // already been folded into bDependentAbsent and the both-present flag.
            Array ContinuousPredictors = InputDescriptor.ArrayContinuousPredictors();
            Array CategoricalPredictors = InputDescriptor.ArrayCategoricalPredictors();

            bool bContinuousAndCategoricalPredictorsAbsent = true;
            if (ContinuousPredictors == null || ContinuousPredictors.Length == 0)
            {
              bContinuousAbsent = true;
            }
            else
            {
              bContinuousAbsent = false;
            }
            if (CategoricalPredictors == null || CategoricalPredictors.Length == 0)
            {
              bCategoricalAbsent = true;
            }
            else
            {
              bCategoricalAbsent = false;
            }

            if (bContinuousAbsent == true && bCategoricalAbsent == true)
              bContinuousAndCategoricalPredictorsAbsent = true;
            else
              bContinuousAndCategoricalPredictorsAbsent = false;

            // The default becomes true only with at least one dependent, not both kinds of
            // dependent, and at least one predictor. For example, one categorical dependent with
            // two continuous predictors gives true, while a categorical plus a continuous
            // dependent leaves the base value as it was.
            if (bDependentAbsent == false && bBothCategoricalAndContinuousDependentPresent == false && bContinuousAndCategoricalPredictorsAbsent == false)
              base.UsePreviousVariableSelection = true;
          }
        }
        return base.UsePreviousVariableSelection;
      }
      set
      {
        // The dependent check runs only when there is an input descriptor and the caller is
        // turning the option on.
        if (InputDescriptor != null)
        {
          if (value == true)
          {
            bool bContinuousAbsent = true;
            bool bCategoricalAbsent = true;
            bool bBothCategoricalAndContinuousDependentPresent = false;
            Array arrayCategoricalDeprendentVariables = InputDescriptor.ArrayCategoricalDependentVariables();
            if (arrayCategoricalDeprendentVariables == null || arrayCategoricalDeprendentVariables.Length == 0)
              bCategoricalAbsent = true;
            else
              bCategoricalAbsent = false;
            Array arrayContinuousDeprendentVariables = InputDescriptor.ArrayContinuousDependent();
            if (arrayContinuousDeprendentVariables == null || arrayContinuousDeprendentVariables.Length == 0)
              bContinuousAbsent = true;
            else
              bContinuousAbsent = false;

            if (bCategoricalAbsent == false && bContinuousAbsent == false)
              bBothCategoricalAndContinuousDependentPresent = true;
            else
              bBothCategoricalAndContinuousDependentPresent = false;
            // Mixed categorical and continuous dependents are rejected. A message is shown when
            // the parameters object is a k-NN model with a model interface, the value is forced to
            // false, and UncheckOnValidation is set.
            if (bBothCategoricalAndContinuousDependentPresent == true)
            {
              if (this.ParametersObject != null && this.ParametersObject is SNNKNearestNeighbors)
              {
                if (ModelInterface != null)
                {
                  (ModelInterface as ISNNKNearestNeighborsModel).ShowUsePreviousVariableSelectionValidationMessage();
                }
              }
              value = false;
              this.UncheckOnValidation = true;
            }
            else
            {
              this.UncheckOnValidation = false;
            }
          }
        }
        // Stores the possibly overridden value, whether it was true, false or forced off.
        base.UsePreviousVariableSelection = value;
        // Runs after every set, including a forced false, so the model interface's
        // variable-dependent data follows the new choice.
        if (this.ParametersObject != null && ModelInterface != null)
        {
          SNNKNearestNeighbors Model = this.ParametersObject as SNNKNearestNeighbors;
          SNNKNearestNeighborsSpecs Specs = Model.Specs;
          SNNKNearestNeighborsResults ResultsTemp = Model.Results;
          ISNNKNearestNeighborsModel oDataMiningModel = ModelInterface as ISNNKNearestNeighborsModel;
          if (Specs != null && ResultsTemp != null && oDataMiningModel != null)
          {
            // Reset runs before Generate so entries built for the old selection are cleared first.
            oDataMiningModel.ResetDataSpecificOnVars(Specs, ResultsTemp);
            oDataMiningModel.GenerateDataSpecificOnVars(Specs, ResultsTemp);
          }
        }
      }
    }
    /// <summary>
    /// Not serialized; it only signals the view during the current session.
    /// </summary>
    [XmlIgnore]
    public bool UncheckOnValidation
    {
      get
      {
        return m_bUncheckOnValidation;
      }
      set
      {
        m_bUncheckOnValidation = value;
        OnPropertyChanged("UncheckOnValidation");
      }
    }
    #region "Variables"
    /// <summary>
    /// Reorders a four-part pipe-separated string: "a|b|c|d" becomes "b | d | c | | a". Any string
    /// that does not split into exactly four parts is returned unchanged, and part text is not
    /// trimmed.
    /// </summary>
    protected string VariableMacroStringFormat(string varss)
    {
      string temp = varss;
      string[] atemp = varss.Split('|');
      if (atemp.Length == 4)
      {
        temp = string.Format("{0} | {1} | {2} | | {3}", atemp[1], atemp[3], atemp[2], atemp[0]);
      }
      return temp;
    }

    protected override string VariablesInternalUse
    {
      get
      {
        string variableStr = null;
        // While a macro is being recorded, the string is built from the fifth, first, third and
        // second variable displays inside double quotes. Otherwise it returns whatever was last
        // stored through the setter.
        if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
        {
          variableStr = string.Format(@"""{0} | {1} | {2} | {3}""",
            MacroValue(FifthVariableDisplay),
            MacroValue(FirstVariableDisplay),
            MacroValue(ThirdVariableDisplay),
            MacroValue(SecondVariableDisplay));
        }
        else
        {
          variableStr = m_VariablesStringForMacro;
        }
        return variableStr;
      }
      set
      {
        // Stores the reordered form and nulls the four cached variable lists so none of them
        // outlives the new string.
        m_VariablesStringForMacro = VariableMacroStringFormat(value);
        m_list_DependentVariable = null;
        m_list_CategoricalPredictor = null;
        m_list_ContinuousPredictor = null;
        m_list_FifthVariable = null;
      }
    }
    #endregion
    /// <summary>
    /// Number of Neighbors
    /// </summary>
    public int KNearestNeighbors
    {
      get
      {
        return m_iKNearestNeighbors;
      }
      set
      {
        m_iKNearestNeighbors = value;
        OnPropertyChanged("KNearestNeighbors");
      }
    }
    /// <summary>
    /// All four measures are announced together because setting one to true silently clears the
    /// other three.
    /// </summary>
    private void NotifyDistanceMeasure()
    {
      OnPropertyChanged("Euclidean");
      OnPropertyChanged("SquaredEuclidean");
      OnPropertyChanged("CityBlock");
      OnPropertyChanged("Chebychev");
    }
    /// <summary>
    /// Distance mesure where Euclidean is true
    /// </summary>
    public bool Euclidean
    {
      get
      {
        return m_bEuclidean;
      }
      set
      {
        // Setting true clears the other measures, but setting false clears only this one, so all
        // four flags can end up false.
        m_bEuclidean = value;
        if (value == true)
        {
          m_bSquaredEuclidean = false;
          m_bCityBlock = false;
          m_bChebychev = false;
        }
        NotifyDistanceMeasure();
      }
    }
    /// <summary>
    /// SquaredEuclidean 
    /// </summary>
    public bool SquaredEuclidean
    {
      get
      {
        return m_bSquaredEuclidean;
      }
      set
      {
        // Same exclusive rule as Euclidean.
        m_bSquaredEuclidean = value;
        if (value == true)
        {
          m_bEuclidean = false;
          m_bCityBlock = false;
          m_bChebychev = false;
        }
        NotifyDistanceMeasure();
      }
    }
    /// <summary>
    /// CityBlock
    /// </summary>
    public bool CityBlock
    {
      get
      {
        return m_bCityBlock;
      }
      set
      {
        // Same exclusive rule as Euclidean.
        m_bCityBlock = value;
        if (value == true)
        {
          m_bEuclidean = false;
          m_bSquaredEuclidean = false;
          m_bChebychev = false;
        }
        NotifyDistanceMeasure();
      }
    }
    public bool Chebychev
    {
      get
      {
        return m_bChebychev;
      }
      set
      {
        // Same exclusive rule as Euclidean.
        m_bChebychev = value;
        if (value == true)
        {
          m_bEuclidean = false;
          m_bSquaredEuclidean = false;
          m_bCityBlock = false;
        }
        NotifyDistanceMeasure();
      }
    }
    /// <summary>
    /// StandardizeDistances
    /// </summary>
    public bool StandardizeDistances
    {
      get
      {
        return m_bStandardizeDistances;
      }
      set
      {
        m_bStandardizeDistances = value;
        OnPropertyChanged("StandardizeDistances");
      }
    }
    /// <summary>
    /// UseWeightedAverage
    /// </summary>
    public bool UseWeightedAverage
    {
      get
      {
        return m_bUseWeightedAverage;
      }
      set
      {
        m_bUseWeightedAverage = value;
        OnPropertyChanged("UseWeightedAverage");
      }
    }
    /// <summary>
    /// ApplyCrossV
    /// </summary>
    public bool ApplyCrossV
    {
      get
      {
        return m_bApplyCrossV;
      }
      set
      {
        m_bApplyCrossV = value;
        OnPropertyChanged("ApplyCrossV");
      }
    }
    /// <summary>
    /// V value
    /// </summary>
    public int VValue
    {
      get
      {
        return m_iVValue;
      }
      set
      {
        m_iVValue = value;
        OnPropertyChanged("VValue");
      }
    }
    /// <summary>
    /// CrossVSeed
    /// </summary>
    public int CrossVSeed
    {
      get
      {
        return m_iCrossVSeed;
      }
      set
      {
        m_iCrossVSeed = value;
        OnPropertyChanged("CrossVSeed");
      }
    }
    /// <summary>
    /// Minimum K Nearest Neighbors
    /// </summary>
    public int MinimumK
    {
      get
      {
        return m_iMinimumK;
      }
      set
      {
        m_iMinimumK = value;
        OnPropertyChanged("MinimumK");
      }
    }
    /// <summary>
    /// Maximum K Nearest Neighbors
    /// </summary>
    public int MaximumK
    {
      get
      {
        return m_iMaximumK;
      }
      set
      {
        m_iMaximumK = value;
        OnPropertyChanged("MaximumK");
      }
    }
    /// <summary>
    /// DeltaK
    /// </summary>
    public int DeltaK
    {
      get
      {
        return m_iDeltaK;
      }
      set
      {
        m_iDeltaK = value;
        OnPropertyChanged("Delta");
      }
    }
    /// <summary>
    /// EnableRange
    /// </summary>
    public bool EnableRange
    {
      get
      {
        return m_bEnableRange;
      }
      set
      {
        m_bEnableRange = value;
        OnPropertyChanged("EnableRange");
      }
    }
  }
}
