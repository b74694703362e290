/*
 * Specification settings for the lasso regression node: the algorithm choice (linear or logistic),
 * lambda path parameters, solver method, cross-validation options and per-variable penalties.
 * Setters keep paired options mutually exclusive, and switching algorithm can clear the variable
 * selections and penalties. Penalties are kept both as a double array and as a space-separated
 * string. UpdatePenalties resizes them to the number of categorical plus continuous variables.
 * ShouldSerialize methods write algorithm-specific and cross-validation options only when they
 * apply. The penalties command exists only after WireCommands runs, and it forwards to the model
 * interface.
 */
using System;
using System.Linq;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression
{
  using System.Collections.Generic;
  using System.Linq.Expressions;
  using System.Windows;
  using AlreRen.STATISTICA.NET.Include.Command;
  using AlreRen.DataMinerNodes.ViewModel.Support;
  using System.Runtime.InteropServices;
  using System.Xml.Serialization;

  /// <summary>
  /// Unlike the CHAID classes, this class is hidden from COM.
  /// </summary>
  [ComVisible(false)]
  public class LassoRegressionSpecs : ViewModel.DataMiningAnalysis.Specifications
  {
    #region Fields

    /// <summary>
    /// Linear regression starts selected; the two algorithm flags are kept exclusive by their
    /// setters, not by these fields.
    /// </summary>
    private bool m_bLassoLinearRegression = true;
    private bool m_bLassoLogisticRegression = false;
    /// <summary>
    /// Defaults: alpha 1, 100 lambdas, lambda ratio 0.0001, 10000 iterations, at most 20 variables
    /// in the largest model, convergence threshold 7.
    /// </summary>
    private double m_dAlphaValue = 1;
    private int m_iNumberOfLambdas = 100;
    private double m_dLambdaRatio = 0.0001;
    /// <summary>
    /// Each algorithm's solver pair starts on its first option: covariance update for linear,
    /// Newton for logistic.
    /// </summary>
    private bool m_bCovarianceUpdateMethod = true;
    private bool m_bNaiveMethod = false;
    private bool m_bNewtonsMethod = true;
    private bool m_bModifiedNewtonsMethod = false;
    private bool m_bIncludeIntercept = true;
    private int m_iNumberOfIterations = 10000;
    private int m_iMaxNoOfVariablesInLargestModel = 20;
    private int m_iConvergenceThreshold = 7;
    /// <summary>
    /// Penalties in two forms: the array and its space-separated string. CreatePenaltiesString and
    /// the UserDefinedPenalties setter keep them in step.
    /// </summary>
    private double[] m_dUserDefinedPenaltyValues = null;
    private string m_sUserDefinedPenalties = null;
    /// <summary>
    /// Cross-validation is off by default, with V of 10, MSE loss and grouped errors.
    /// </summary>
    private bool m_bVFoldCrossValidation = false;
    private bool m_bIsSeedRandomNumber = false;
    private int m_iSeed = 0;
    private int m_iVvalue = 10;
    private bool m_bUseMSELossFunction = true;
    private bool m_bUseMAELossFunction = false;
    private bool m_bGroupedErrors = true;
    /// <summary>
    /// Set by ResetSelection so that a later algorithm switch clears the variable lists.
    /// </summary>
    private bool m_bResetVarSel = false;

    /// <summary>
    /// Caches that the GC predictor list getters rebuild on each read.
    /// </summary>
    private string[] m_sCategoricalPredictorList = null;
    private string[] m_sContinuousPredictorList = null;
    #endregion FieldS

    /// <summary>
    /// After storing the base value, and when an input descriptor exists, penalties reset to 1.0
    /// for each variable in the second and third lists. For example, 3 categorical and 2 continuous
    /// variables give [1, 1, 1, 1, 1]. Assigning through UserDefinedPenaltyValues also rebuilds the
    /// penalty string and refreshes PenaltiesDisplay.
    /// </summary>
    public override bool UsePreviousVariableSelection { get { return base.UsePreviousVariableSelection; } set { base.UsePreviousVariableSelection = value; if(InputDescriptor!=null) this.UserDefinedPenaltyValues = Enumerable.Repeat<double>(1, InputDescriptor.NumberOfVariablesSpecifiedBy(SecondVariableString)+ InputDescriptor.NumberOfVariablesSpecifiedBy(ThirdVariableString)).ToArray(); } }

    /// <summary>
    /// When recording a macro, the three variable lists are returned as one quoted string, each
    /// passed through MacroValue and joined by " | ". Otherwise the inherited macro variables
    /// string is returned.
    /// </summary>
    protected override string VariablesInternalUse
    {
      get
      {
        if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) // Format string parameters for macro
        {
          return $"\"{MacroValue(FirstVariableDisplay)} | {MacroValue(SecondVariableDisplay)} | {MacroValue(ThirdVariableDisplay)}\"";
        }
        return m_VariablesStringForMacro;
      }
    }

    /// <summary>
    /// Derived from the algorithm choice: logistic means classification. XmlIgnore because it is
    /// not stored.
    /// </summary>
    [XmlIgnore]
    public override bool IsClassificationAnalysis
    {
      get { return this.LassoLogisticRegression; }
    }

    /// <summary>
    /// Clears all three variable lists and the penalties when first variables are selected or the
    /// flag is already set; only non-empty lists are set to null. When there is no first-variable
    /// count but the first string is non-empty, it only sets the flag, so the next switch clears.
    /// Once set, the flag is not cleared here, so every later call takes the clearing branch.
    /// </summary>
    private void ResetSelection()
    {
      if (FirstVariablesCount>0 || m_bResetVarSel)
      {
        if(!string.IsNullOrEmpty(FirstVariableString))FirstVariableString = null;
        if (!string.IsNullOrEmpty(SecondVariableString)) SecondVariableString = null;
        if (!string.IsNullOrEmpty(ThirdVariableString)) ThirdVariableString = null;
        // Setting null clears both penalty forms. That setter raises no notification, so the
        // display is refreshed explicitly on the next line.
        UserDefinedPenalties = null;
        OnPropertyChanged("PenaltiesDisplay");
      }
      else if (!string.IsNullOrEmpty(FirstVariableString))
      {
        m_bResetVarSel = true;
      }
    }
    /// <summary>
    /// Both flags and everything derived from them (the two visibilities and AlgoName) are notified
    /// together, because changing one flag can change all of them.
    /// </summary>
    private void NotifyAlgorithmGroup()
    {
      OnPropertyChanged("LassoLinearRegression");
      OnPropertyChanged("LassoLogisticRegression");
      OnPropertyChanged("LinearVisibility");
      OnPropertyChanged("LogisticVisibility");
      OnPropertyChanged("AlgoName");
    }

    public bool LassoLinearRegression
    {
      get { return m_bLassoLinearRegression; }
      set
      {
        // Skips only when the flag is already true and true is set again, so re-selecting the
        // current algorithm keeps the variables. Setting true clears the logistic flag. Setting
        // false leaves the other flag as it was, so both can end up false.
        if (!(m_bLassoLinearRegression && value))
        {
          m_bLassoLinearRegression = value;
          if (value) m_bLassoLogisticRegression = false;
          ResetSelection();
          NotifyAlgorithmGroup();
        }
      }
    }
    /// <summary>
    /// Written only when true, so the saved XML names just the selected algorithm.
    /// </summary>
    public bool ShouldSerializeLassoLinearRegression()
    {
        return this.LassoLinearRegression;
    }

    public bool LassoLogisticRegression
    {
      get { return m_bLassoLogisticRegression; }
      set
      {
        // Mirror of LassoLinearRegression: true clears the linear flag, and any change except
        // re-setting true resets the selection.
        if (!(m_bLassoLogisticRegression && value))
        {
          m_bLassoLogisticRegression = value;
          if (value) m_bLassoLinearRegression = false;
          ResetSelection();
          NotifyAlgorithmGroup();
        }
      }
    }

    public bool ShouldSerializeLassoLogisticRegression()
    {
        return this.LassoLogisticRegression;
    }

    public double AlphaValue
    {
      get { return m_dAlphaValue; }
      set
      {
        m_dAlphaValue = value;
        OnPropertyChanged("AlphaValue");
      }
    }

    public int NumberOfLambdas
    {
      get { return m_iNumberOfLambdas; }
      set
      {
        m_iNumberOfLambdas = value;
        OnPropertyChanged("NumberOfLambdas");
      }
    }

    public double LambdaRatio
    {
      get { return m_dLambdaRatio; }
      set
      {
        m_dLambdaRatio = value;
        OnPropertyChanged("LambdaRatio");
      }
    }

    /// <summary>
    /// Display name of the chosen algorithm, or null when neither flag is set. The setter ignores
    /// its value and only raises a notification.
    /// </summary>
    [XmlIgnore]
    public string AlgoName
    {
      get
      {
        if (this.LassoLinearRegression)
        {
          return "Linear Regression";
        }
        else if (this.LassoLogisticRegression)
        {
          return "Logistic Regression";
        }
        else
          return null;
      }
      set
      {
        this.OnPropertyChanged("AlgoName");
      }
    }
    /// <summary>
    /// Built fresh on each read: entry 0 is the all-variables resource text, followed by the
    /// variable names of the second list. For example, categorical variables A and B give [all
    /// variables, A, B]. If there is no input descriptor or the parsed list is empty, entries after
    /// 0 stay null. Returns null when no second list exists, and a value set here is replaced on
    /// the next read.
    /// </summary>
    [XmlIgnore]
    public string[] GCCategoricalPredictorList
    {
        get
        {
            if(SecondVariableString!=null)
            {
                int count = SecondVariablesCount;
                this.m_sCategoricalPredictorList = new string[count + 1];
                this.m_sCategoricalPredictorList[0] = ViewModel.Support.Resource.ID_ALLVARIABLES;
                string[] items = InputDescriptor != null ? InputDescriptor.VariablesStringToArray(SecondVariableString) : null;
                if (items != null && items.Length > 0)
                {
                    for (int i = 1; i <= count; i++)
                    {
                        this.m_sCategoricalPredictorList[i] = items[(i - 1)];
                    }
                }
                return this.m_sCategoricalPredictorList;
            }
            return null;
        }
        set
        {
            this.m_sCategoricalPredictorList = value;
            this.OnPropertyChanged("GCCategoricalPredictorList");
        }
    }
    /// <summary>
    /// Same construction as GCCategoricalPredictorList, over the third (continuous) variable list.
    /// </summary>
    [XmlIgnore]
    public string[] GCContinuousPredictorList
    {
        get
        {
            if (ThirdVariableString != null)
            {
                int count = ThirdVariablesCount;
                this.m_sContinuousPredictorList = new string[count + 1];
                this.m_sContinuousPredictorList[0] = ViewModel.Support.Resource.ID_ALLVARIABLES;
                string[] items = InputDescriptor!=null?InputDescriptor.VariablesStringToArray(ThirdVariableString):null;
                if (items != null && items.Length > 0)
                {
                    for (int i = 1; i <= count; i++)
                    {
                        this.m_sContinuousPredictorList[i] = items[(i - 1)];
                    }
                }
                return this.m_sContinuousPredictorList;
      }
            return null;
        }
        set
        {
            this.m_sContinuousPredictorList = value;
            this.OnPropertyChanged("GCContinuousPredictorList");
        }
    }

    /// <summary>
    /// Uses the dependent codes for all three parts of the display, or an empty display when there
    /// are none.
    /// </summary>
    [XmlIgnore]
    public override TextDisplay FirstVariableCodeDisplay
    {
      get
      {
            if (FirstVariableCode != null)
            {
                return new TextDisplay(FirstVariableCode, FirstVariableCode, FirstVariableCode);
            }
            return new TextDisplay();
      }
    }

    /// <summary>
    /// Visible only for linear regression; LogisticVisibility is the logistic counterpart, and
    /// NotifyAlgorithmGroup refreshes both.
    /// </summary>
    [XmlIgnore]
    public Visibility LinearVisibility
    {
      get
      {
        if (this.LassoLinearRegression)
          return Visibility.Visible;
        else
          return Visibility.Collapsed;
      }
    }
    [XmlIgnore]
    public Visibility LogisticVisibility
    {
      get
      {
        if (this.LassoLogisticRegression)
          return Visibility.Visible;
        else
          return Visibility.Collapsed;
      }
    }

    /// <summary>
    /// Setting true clears NaiveMethod through its setter, which raises its own notification. The
    /// setter is called with false, so it does not call back here. Setting false does not turn the
    /// other option on.
    /// </summary>
    public bool CovarianceUpdateMethod
    {
      get { return m_bCovarianceUpdateMethod; }
      set
      {
        m_bCovarianceUpdateMethod = value;
        if (value) NaiveMethod = false;
        this.OnPropertyChanged("CovarianceUpdateMethod");
      }
    }

    /// <summary>
    /// Written only for linear regression and only when this method is chosen; the Naive and Newton
    /// checks follow the same rule for their algorithms.
    /// </summary>
    public bool ShouldSerializeCovarianceUpdateMethod()
    {
        return (this.LassoLinearRegression && this.CovarianceUpdateMethod == true);
    }

    public bool NaiveMethod
    {
      get { return m_bNaiveMethod; }
      set
      {
        m_bNaiveMethod = value;
        if (value) CovarianceUpdateMethod = false;
        this.OnPropertyChanged("NaiveMethod");
      }
    }

    public bool ShouldSerializeNaiveMethod()
    {
        return (this.LassoLinearRegression && this.NaiveMethod == true);
    }

    /// <summary>
    /// Newton and modified Newton are exclusive in the same way as the linear solver pair: true on
    /// one sets the other false.
    /// </summary>
    public bool NewtonsMethod
    {
      get { return m_bNewtonsMethod; }
      set
      {
        m_bNewtonsMethod = value;
        if (value) this.ModifiedNewtonsMethod = false;
        this.OnPropertyChanged("NewtonsMethod");
      }
    }

    public bool ShouldSerializeNewtonsMethod()
    {
        return (this.LassoLogisticRegression && this.NewtonsMethod == true);
    }

    public bool ModifiedNewtonsMethod
    {
      get { return m_bModifiedNewtonsMethod; }
      set
      {
        m_bModifiedNewtonsMethod = value;
        if (value) this.NewtonsMethod = false;
        this.OnPropertyChanged("ModifiedNewtonsMethod");
      }
    }


    public bool ShouldSerializeModifiedNewtonsMethod()
    {
        return (this.LassoLogisticRegression && this.ModifiedNewtonsMethod == true);
    }

    public bool IncludeIntercept
    {
      get { return m_bIncludeIntercept; }
      set
      {
        m_bIncludeIntercept = value;
        this.OnPropertyChanged("IncludeIntercept");
      }
    }

    public int MaxNoOfVariablesInLargestModel
    {
      get { return m_iMaxNoOfVariablesInLargestModel; }
      set
      {
        m_iMaxNoOfVariablesInLargestModel = value;
        this.OnPropertyChanged("MaxNoOfVariablesInLargestModel");
      }
    }

    public int NumberOfIterations
    {
      get { return m_iNumberOfIterations; }
      set
      {
        m_iNumberOfIterations = value;
        this.OnPropertyChanged("NumberOfIterations");
      }
    }

    public int ConvergenceThreshold
    {
      get { return m_iConvergenceThreshold; }
      set
      {
        m_iConvergenceThreshold = value;
        this.OnPropertyChanged("ConvergenceThreshold");
      }
    }

    /// <summary>
    /// Shows the selected resource text when a penalty array exists, otherwise an empty display.
    /// </summary>
    [XmlIgnore]
    public TextDisplay PenaltiesDisplay { get { return this.m_dUserDefinedPenaltyValues == null ? new TextDisplay() : new TextDisplay(ViewModel.Support.Resource.ID_SELECTED, ViewModel.Support.Resource.ID_SELECTED, ViewModel.Support.Resource.ID_SELECTED); } }
    
    /// <summary>
    /// XmlIgnore because the penalties are saved through the UserDefinedPenalties string. The
    /// setter rebuilds that string before notifying the display.
    /// </summary>
    [XmlIgnore]
    public double[] UserDefinedPenaltyValues
    {
        get { return m_dUserDefinedPenaltyValues; }
        set
        {
            m_dUserDefinedPenaltyValues = value;
            CreatePenaltiesString();
            this.OnPropertyChanged("PenaltiesDisplay");
        }
    }
    /// <summary>
    /// The string is built only when the array length equals the combined variable count, with each
    /// value followed by a space. For example, [1, 0.5] with two variables gives "1 0.5 " (number
    /// format follows the current culture). On a length mismatch the string stays null.
    /// </summary>
    private void CreatePenaltiesString()
    {
        int secondCount = SecondVariablesCount + ThirdVariablesCount;
        m_sUserDefinedPenalties = null;
        if (m_dUserDefinedPenaltyValues != null && secondCount == m_dUserDefinedPenaltyValues.Length)
        {
          for (int i = 0; i < secondCount; i++)
          {
            if (m_sUserDefinedPenalties == null) m_sUserDefinedPenalties = string.Empty;
            m_sUserDefinedPenalties += string.Format("{0} ", m_dUserDefinedPenaltyValues[i]);
          }
        }
    }
    /// <summary>
    /// The getter quotes the string for macro recording, or quotes the none resource when no
    /// penalties exist. Otherwise it returns the raw string, which may be null.
    /// </summary>
    public string UserDefinedPenalties
    {
      get
      {
        if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
        {
          if (m_sUserDefinedPenalties != null)
                      return "\"" + m_sUserDefinedPenalties + "\"";
          
          return "\"" + AlreRen.DataMinerNodes.ViewModel.Support.Resource.RESOURCE_DISPLAY_NONE + "\"";
        }
        return m_sUserDefinedPenalties;
        }
      set
      {
        if (!string.IsNullOrEmpty(value))
        {
          m_sUserDefinedPenalties = value;
          string[] items = m_sUserDefinedPenalties.Split(new string[] {" "}, StringSplitOptions.RemoveEmptyEntries);
          m_dUserDefinedPenaltyValues = new double[items.Length];
          for (int i = 0; i < m_dUserDefinedPenaltyValues.Length;i++ )
          {
            try
            {
              m_dUserDefinedPenaltyValues[i] = Convert.ToDouble(items[i]);
            }
            catch
            {
              m_dUserDefinedPenaltyValues[i] = 1.0;
            }
          }
        }
        else
        {
          m_sUserDefinedPenalties = null;
          m_dUserDefinedPenaltyValues = null;
        }
      }
    }

    /// <summary>
    /// IsSeedEnabled depends on this flag, so it is notified too.
    /// </summary>
    public bool UseVFoldCrossValidation
    {
      get { return m_bVFoldCrossValidation; }
      set
      {
        m_bVFoldCrossValidation = value;
        this.OnPropertyChanged("UseVFoldCrossValidation");
        this.OnPropertyChanged("IsSeedEnabled");
      }
    }

    public bool IsSeedRandomNumber
    {
      get { return m_bIsSeedRandomNumber; }
      set
      {
        m_bIsSeedRandomNumber = value;
        this.OnPropertyChanged("IsSeedRandomNumber");
        this.OnPropertyChanged("IsSeedEnabled");
      }
    }

    /// <summary>
    /// The seed option, V, loss functions and grouped errors are written only when cross-validation
    /// is on.
    /// </summary>
    public bool ShouldSerializeIsSeedRandomNumber()
    {
        return (this.UseVFoldCrossValidation);
    }

    /// <summary>
    /// True only when cross-validation and seeding are both on.
    /// </summary>
    [XmlIgnore]
    public bool IsSeedEnabled
    {
      get
      {
        if (UseVFoldCrossValidation && IsSeedRandomNumber)
          return true;
        return false;
      }
    }

    public int SeedForVFoldCrossValidation
    {
      get { return m_iSeed; }
      set
      {
        m_iSeed = value;
        this.OnPropertyChanged("SeedForVFoldCrossValidation");
      }
    }

    public bool ShouldSerializeSeedForVFoldCrossValidation()
    {
        return (this.UseVFoldCrossValidation);
    }

    public int VValueForVFoldCrossValidation
    {
      get { return m_iVvalue; }
      set
      {
        m_iVvalue = value;
        this.OnPropertyChanged("VValueForVFoldCrossValidation");
      }
    }
    public bool ShouldSerializeVValueForVFoldCrossValidation()
    {
        return (this.UseVFoldCrossValidation);
    }

    /// <summary>
    /// MSE and MAE are complementary. The other field gets the negation directly rather than
    /// through its setter, so both notifications are raised here. For example, UseMAELossFunction =
    /// false makes MSE true.
    /// </summary>
    public bool UseMSELossFunction
    {
      get { return m_bUseMSELossFunction; }
      set
      {
        m_bUseMSELossFunction = value;
        m_bUseMAELossFunction = !value;
        this.OnPropertyChanged("UseMSELossFunction");
        this.OnPropertyChanged("UseMAELossFunction");
      }
    }

    public bool ShouldSerializeUseMSELossFunction()
    {
        return (this.UseVFoldCrossValidation);
    }

    public bool UseMAELossFunction
    {
      get { return m_bUseMAELossFunction; }
      set
      {
        m_bUseMAELossFunction = value;
        m_bUseMSELossFunction = !value;
        this.OnPropertyChanged("UseMAELossFunction");
        this.OnPropertyChanged("UseMSELossFunction");
      }
    }

    public bool ShouldSerializeUseMAELossFunction()
    {
        return (this.UseVFoldCrossValidation);
    }

    public bool GroupedErrors
    {
      get { return m_bGroupedErrors; }
      set
      {
        m_bGroupedErrors = value;
        this.OnPropertyChanged("GroupedErrors");
      }
    }

    public bool ShouldSerializeGroupedErrors()
    {
        return (this.UseVFoldCrossValidation);
    }

    /// <summary>
    /// Null until WireCommands creates it.
    /// </summary>
    [XmlIgnore]
    public RelayCommand UserDefinePenaltiesCommand { get; private set; }

    /// <summary>
    /// Forwards only when both a model interface and a parameters object exist. The model interface
    /// must implement ILassoRegressionModel, or the as cast yields null and the call throws.
    /// </summary>
    public void SetUserDefinePenalties(object val)
    {
            if (this.ModelInterface != null && this.ParametersObject != null)
      {
        (this.ModelInterface as ILassoRegressionModel).event_SetUserDefinePenalties(val, new ViewModelEventArgs(this));
      }
    }

      /// <summary>
      /// Passes the dependent-code selection to the model with this specification in the event
      /// args; it does nothing without a model.
      /// </summary>
      public override void DependentCodesSelection(object val)
      {
          if (null != ModelInterface)
          {
              ModelInterface.event_DependentCodesSelection(val, new ViewModelEventArgs(this));
          }
      }

    /// <summary>
    /// The command is created after ParametersObject is set, which SetUserDefinePenalties needs
    /// before it forwards anything.
    /// </summary>
    public override void WireCommands(object pMainParametersObject)
    {
      base.WireCommands(pMainParametersObject);
      this.ParametersObject = pMainParametersObject;
        UserDefinePenaltiesCommand = new RelayCommand(
          SetUserDefinePenalties);
    }
      /// <summary>
      /// Always written, even when false.
      /// </summary>
      public override bool ShouldSerializeUsePreviousVariableSelection()
      {
          return true;
      }
    /// <summary>
    /// Resizes the penalties to the combined categorical and continuous count by padding with 1 or
    /// truncating. For example, [0.5, 2, 1] becomes [0.5, 2, 1, 1, 1] for 5 variables and [0.5, 2]
    /// for 2. It does nothing when no penalties exist or the length already matches.
    /// </summary>
    public void UpdatePenalties()
    {
      int count = SecondVariablesCount+ThirdVariablesCount;
      if (this.UserDefinedPenaltyValues == null || this.UserDefinedPenaltyValues.Length == count)
        return;

      List<double> penalties = new List<double>();
      if (count >= this.UserDefinedPenaltyValues.Length)
        {
        penalties = new List<double>(UserDefinedPenaltyValues);
        for (int i = UserDefinedPenaltyValues.Length; i < count; i++)
        {
          penalties.Add(1);
        }
        }
      else
        {
        for (int i = 0; i < count; i++)
        {
          penalties.Add(UserDefinedPenaltyValues[i]);
        }

        }
      // Assigning through the property rebuilds the penalty string, which now has a matching
      // length, and refreshes the display.
      this.UserDefinedPenaltyValues = penalties.ToArray();
    }
  }
}
