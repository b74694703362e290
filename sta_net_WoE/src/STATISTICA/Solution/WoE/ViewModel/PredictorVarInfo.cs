/*
 * View model for one predictor variable in the WoE list, carrying its identity, type, binning
 * choices and a set of statistics stored as text. Each statistic has a string property for display
 * and a d_ twin that parses the same text under the invariant culture for sorting; "---" stands
 * for a value not yet set and sorts as -1. Setters raise change notifications through
 * OnPropertyChanged so bound views refresh, and VarType and Rebin also raise them for properties
 * tied to them. The static m_IsSerializing flag switches every statistic getter, in every
 * instance, from rounded display text to the raw stored text.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Xml;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.WoE.ViewModel;
using AlreRen.STATISTICA.Solution.WoE;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
  /// <summary>
  /// Predictor variable class.
  /// </summary>
  public class PredictorVarInfo : ViewModelBase
  {
    /// <summary>
    /// Whoever sets this must reset it afterwards, or every view showing these predictors keeps
    /// displaying unrounded values.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public static bool m_IsSerializing = false; //flags if the class is thread of variable serialization.

    private int                       m_ID                                 = 0;
    /// <summary>
    /// The text "---" is the not-set marker for VarID and every statistic; i_VarID and the d_
    /// getters test for exactly this string.
    /// </summary>
    private string                    m_VarID                              = "---";
    private WoEVariableTypes          m_VarType                            = WoEVariableTypes.NotDefined;
    private string                    m_Name                               = "";
    private string                    m_ShortName                          = "";
    private string                    m_Importance                         = "---";
    private string                    m_Gini                               = "---";
    /// <summary>
    /// NaN marks that no WoE for missing values has been set yet.
    /// </summary>
    private double                    m_WoEMissing                         = Double.NaN;
    /// <summary>
    /// Null until a categorical split is assigned.
    /// </summary>
    private CategoricalSplit          m_CategoricalSplit                   = null;
    private int                       m_MDCount                            = 0;
    private string                    m_SomersD                            = "---";
    private string                    m_CramersV                           = "---";
    private string                    m_ChiSq                              = "---";
    private string                    m_ChiSqpValue                        = "---";
    private string                    m_FStat                              = "---";
    private string                    m_FStatpValue                        = "---";
    private string                    m_KS                                 = "---";
    private string                    m_KSpValue                           = "---";
    private string                    m_SelectedGrpType                    = "---";
    
    private string                    m_CustomCategoricalSplitComments     = "";
    private bool                      m_Rebin                              = false;
    private bool                      m_Applybins                          = false;
    /// <summary>
    /// Unbounded intervals start enabled, while both Rebin and Applybins start off, so a new
    /// predictor counts as skipped.
    /// </summary>
    private bool                      m_UnboundedIntervals                 = true;
    private WoEPredictorResultsStatus m_ResultsStatus                      = WoEPredictorResultsStatus.NotComputed;
    private string                    m_InputDataName                      = null;
    private DateTime?                 m_ProjectSavedTime                   = null;


    public PredictorVarInfo() // cstr.
    { }

    /// <summary>
    /// Copies each value through the public setters, so each assignment raises its notification.
    /// Two orders matter here. ShortName must come after Name, because the Name setter overwrites
    /// ShortName. Applybins must come after Rebin, because a changing Rebin forces Applybins to its
    /// own value. For example, with a source having Rebin true and Applybins false, Rebin first
    /// sets Applybins true and the later line restores false.
    /// </summary>
    public PredictorVarInfo( PredictorVarInfo rhs )
    {
      ID = rhs.ID;
      VarID = rhs.VarID;
      VarType = rhs.VarType;
      Name = rhs.Name;
      Importance = rhs.Importance;
      Gini = rhs.Gini;
      WoEMissing = rhs.WoEMissing;
      CategoricalSplit = rhs.CategoricalSplit;
      MDCount = rhs.MDCount;
      ShortName = rhs.ShortName;
      SomersD = rhs.SomersD;
      CramersV = rhs.CramersV;
      ChiSq = rhs.ChiSq;
      ChiSqpValue = rhs.ChiSqpValue;
      FStat = rhs.FStat;
      FStatpValue = rhs.FStatpValue;
      KS = rhs.KS;
      KSpValue = rhs.KSpValue;
      SelectedGrpType = rhs.SelectedGrpType;
      CustomCategoricalSplitComments = rhs.CustomCategoricalSplitComments;
      Rebin = rhs.Rebin;
      Applybins = rhs.Applybins;
      ResultsStatus = rhs.ResultsStatus;
      InputDataName = rhs.InputDataName;
      ProjectSavedTime = rhs.ProjectSavedTime;
      UnboundedIntervals = rhs.UnboundedIntervals;
    }

    /// <summary>
    /// Refreshes an existing instance in place, so bindings that already hold this object see the
    /// new values. The same ordering rules as the copy constructor apply: ShortName after Name and
    /// Applybins after Rebin.
    /// </summary>
    public void LoadNewValues( PredictorVarInfo rhs, bool updatingForInteractions )
    {
      // When updatingForInteractions is true, ID is left unchanged.
      if( !updatingForInteractions ) ID = rhs.ID;
      VarID = rhs.VarID;
      VarType = rhs.VarType;
      Name = rhs.Name;
      Importance = rhs.Importance;
      Gini = rhs.Gini;
      WoEMissing = rhs.WoEMissing;
      CategoricalSplit = rhs.CategoricalSplit;
      MDCount = rhs.MDCount;
      ShortName = rhs.ShortName;
      SomersD = rhs.SomersD;
      CramersV = rhs.CramersV;
      ChiSq = rhs.ChiSq;
      ChiSqpValue = rhs.ChiSqpValue;
      FStat = rhs.FStat;
      FStatpValue = rhs.FStatpValue;
      KS = rhs.KS;
      KSpValue = rhs.KSpValue;
      SelectedGrpType = rhs.SelectedGrpType;
      CustomCategoricalSplitComments = rhs.CustomCategoricalSplitComments;
      Rebin = rhs.Rebin;
      Applybins = rhs.Applybins;
      ResultsStatus = rhs.ResultsStatus;
      InputDataName = rhs.InputDataName;
      ProjectSavedTime = rhs.ProjectSavedTime;
      UnboundedIntervals = rhs.UnboundedIntervals;
    }

    /// <summary>
    /// Excluded from XML and raises no notification, so views bound to it do not refresh when it
    /// changes.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public WoEPredictorResultsStatus ResultsStatus
    {
      get { return m_ResultsStatus; }
      set { m_ResultsStatus = value; }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool IsPredictorVar
    {
      get
      {
        // Interaction, NotDefined and the two extra enum values all count as non-predictors.
        return VarType == WoEVariableTypes.Categorical || VarType == WoEVariableTypes.Continuous;
      }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool IsContinuous
    {
      get
      {
        return VarType == WoEVariableTypes.Continuous;
      }
    }

    /// <summary>
    /// Rebin and Applybins give three states here: Rebin on, where both this and ApplyBinsPredictor
    /// are false; only Applybins on; or both off, which is a skipped predictor.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public bool SkippedPredictor
    {
      get
      {
        return !Rebin && !Applybins;
      }
    }

    /// <returns> A value indicating whether the predictor is a 'Apply bins' predictor. </returns>
    [System.Xml.Serialization.XmlIgnore]
    public bool ApplyBinsPredictor
    {
      get
      {
        return !Rebin && Applybins;
      }
    }

    // Input Data Name.
    public string InputDataName
    {
      get { return m_InputDataName; }
      set { m_InputDataName = value; }
    }

    // The WoE Predictor's input data's project's save time stamp.
    public DateTime? ProjectSavedTime
    {
      get { return m_ProjectSavedTime; }
      set { m_ProjectSavedTime = value; }
    }

    // Re-Bin check state.
    public bool Rebin
    {
      get
      {
        return m_Rebin;
      }
      set
      {
        // Returns early on an unchanged value, so Applybins is overwritten only when Rebin flips.
        // Turning Rebin off also clears Applybins, and the predictor then reads as skipped until
        // Applybins is checked again.
        if( m_Rebin == value ) return;
        m_Rebin = value;
        this.OnPropertyChanged( "Rebin" );

        // This to enforce at least one of the options to always be selected
        Applybins = value;
        this.OnPropertyChanged( "Applybins" );
      }
    }

    // Apply bins check state.
    public bool Applybins
    {
      get
      {
        return m_Applybins;
      }

      // Unlike Rebin, this raises a notification even when the value is unchanged, and it never
      // touches Rebin.
      set
      {
        m_Applybins = value;
        this.OnPropertyChanged( "Applybins" );
      }
    }

    // Unbounded intervals state.
    public bool UnboundedIntervals
    {
      get
      {
        return m_UnboundedIntervals;
      }

      set
      {
        m_UnboundedIntervals = value;
        this.OnPropertyChanged( "UnboundedIntervals" );
      }
    }

    // WoE Variable Info Int ID.
    public int ID
    {
      get
      {
        return m_ID;
      }
      set
      {
        m_ID = value;
        OnPropertyChanged( "ID" );
      }
    }

    // WoE Variable Info String Variable ID.
    public string VarID
    {
      get
      {
        return m_VarID;
      }
      set
      {
        m_VarID = value;
        OnPropertyChanged( "VarID" );
      }
    }

    // WoE Variable Info int Variable ID.
    [System.Xml.Serialization.XmlIgnore]
    public int i_VarID
    {
      get
      {
        // Any text other than "---" must be a valid integer, or Convert.ToInt32 throws a
        // FormatException.
        if( m_VarID != "---" )
        {
          return Convert.ToInt32( m_VarID );
        }
        return -1;
      }
    }

    //predictor saved in variable info.
    public WoEVariableTypes VarType
    {
      get
      {
        return m_VarType;
      }
      // IsPredictorVar and IsContinuous are computed from VarType and have no setters, so their
      // notifications are raised here.
      set
      {
        m_VarType = value;
        this.OnPropertyChanged( "VarType" );
        this.OnPropertyChanged( "IsPredictorVar" );
        this.OnPropertyChanged( "IsContinuous" );
      }
    }

    // WoE Variable Info Name of Variable.
    public string Name
    {
      get
      {
        return m_Name;
      }
      // Setting Name also resets ShortName to the same text, so a custom short name is replaced
      // whenever Name is assigned.
      set
      {
        m_Name = value;
        this.ShortName = value;
        this.OnPropertyChanged( "Name" );
      }
    }

    // WoE Variable Info Short Name of Variable.
    public string ShortName
    {
      get
      {
        return m_ShortName;
      }
      set
      {
        m_ShortName = value;
        this.OnPropertyChanged( "ShortName" );
      }
    }

    //selected group type combobox.
    public string SelectedGrpType
    {
      get
      {
        return m_SelectedGrpType;
      }
      set
      {
        m_SelectedGrpType = value;
        this.OnPropertyChanged( "SelectedGrpType" );
      }
    }

    //statistica.importance
    public string Importance
    {
      // When Funcs.IsNumeric accepts the stored text, the value is rounded to two decimals, e.g.
      // "0.12345" displays as "0.12". Math.Round defaults to round-half-to-even, so 0.125 shows as
      // "0.12", and a whole number such as 3 shows as "3" with no decimals. Text it does not
      // accept, such as "---", is returned unchanged.
      get
      {
        if( m_IsSerializing )
        {
          return m_Importance;
        }
        double d_result = double.NaN;
        if( Funcs.IsNumeric( m_Importance, out d_result ) )
        {
          return string.Format( "{0}", Math.Round( d_result, 2 ), CultureInfo.CurrentCulture );
        }
        return m_Importance;
      }
      set
      {
        m_Importance = value;
        this.OnPropertyChanged( "Importance" );
      }
    }
    //Double importance value for sorting.
    [System.Xml.Serialization.XmlIgnore]
    public Double d_Importance
    {
      get
      {
        if( m_Importance != "---" )
        {
          return Convert.ToDouble( m_Importance, System.Globalization.CultureInfo.InvariantCulture );
        }
        return -1;
      }
    }

    // Gini
    public string Gini
    {
      // Same rounding and pass-through rules as Importance; the remaining statistics below follow
      // this pattern too.
      get
      {
        if( m_IsSerializing )
        {
          return m_Gini;
        }
        double d_result = double.NaN;
        if( Funcs.IsNumeric( m_Gini, out d_result ) )
        {
          return string.Format( "{0}", Math.Round( d_result, 2 ), CultureInfo.CurrentCulture );
        }
        return m_Gini;
      }
      set
      {
        m_Gini = value;
        this.OnPropertyChanged( "Gini" );
      }
    }
    //Double Gini value for sorting.
    [System.Xml.Serialization.XmlIgnore]
    public Double d_Gini
    {
      get
      {
        // Like d_Importance, "---" maps to -1, which places unset values below any non-negative
        // value in an ascending sort.
        if( m_Gini != "---" )
        {
          return Convert.ToDouble( m_Gini, System.Globalization.CultureInfo.InvariantCulture );
        }
        return -1;
      }
    }

    // Somers' D String
    public string SomersD
    {
      get
      {
        if( m_IsSerializing )
        {
          return m_SomersD;
        }
        double d_result = double.NaN;
        if( Funcs.IsNumeric( m_SomersD, out d_result ) )
        {
          return string.Format( "{0}", Math.Round( d_result, 2 ), CultureInfo.CurrentCulture );
        }
        return m_SomersD;
      }
      set
      {
        m_SomersD = value;
        this.OnPropertyChanged( "SomersD" );
      }
    }

    // Double Somers' D for Sorting
    [System.Xml.Serialization.XmlIgnore]
    public Double d_SomersD
    {
      get
      {
        // Somers' D can be negative, so an unset value at -1 can tie with or sort above a real
        // value.
        if( m_SomersD != "---" )
        {
          return Convert.ToDouble( m_SomersD, System.Globalization.CultureInfo.InvariantCulture );
        }
        return -1;
      }
    }
    // Cramer V
    public string CramersV
    {
      get
      {
        if( m_IsSerializing )
        {
          return m_CramersV;
        }
        double d_result = double.NaN;
        if( Funcs.IsNumeric( m_CramersV, out d_result ) )
        {
          return string.Format( "{0}", Math.Round( d_result, 2 ), CultureInfo.CurrentCulture );
        }
        return m_CramersV;
      }
      set
      {
        m_CramersV = value;
        this.OnPropertyChanged( "CramersV" );
      }
    }
    //Double CramersV Value for sorting
    [System.Xml.Serialization.XmlIgnore]
    public Double d_CramersV
    {
      get
      {
        if( m_CramersV != "---" )
        {
          return Convert.ToDouble( m_CramersV, System.Globalization.CultureInfo.InvariantCulture );
        }
        return -1;
      }
    }
    // ChiSq
    public string ChiSq
    {
      get
      {
        if( m_IsSerializing )
        {
          return m_ChiSq;
        }
        double d_result = double.NaN;
        if( Funcs.IsNumeric( m_ChiSq, out d_result ) )
        {
          return string.Format( "{0}", Math.Round( d_result, 2 ), CultureInfo.CurrentCulture );
        }
        return m_ChiSq;
      }
      set
      {
        m_ChiSq = value;
        this.OnPropertyChanged( "ChiSq" );
      }
    }
    //Double ChiSq for sorting
    [System.Xml.Serialization.XmlIgnore]
    public Double d_ChiSq
    {
      get
      {
        if( m_ChiSq != "---" )
        {
          return Convert.ToDouble( m_ChiSq, System.Globalization.CultureInfo.InvariantCulture );
        }
        return -1;
      }
    }
    // ChiSqpValue
    public string ChiSqpValue
    {
      get
      {
        if( m_IsSerializing )
        {
          return m_ChiSqpValue;
        }
        double d_result = double.NaN;
        if( Funcs.IsNumeric( m_ChiSqpValue, out d_result ) )
        {
          return string.Format( "{0}", Math.Round( d_result, 2 ), CultureInfo.CurrentCulture );
        }
        return m_ChiSqpValue;
      }
      set
      {
        m_ChiSqpValue = value;
        this.OnPropertyChanged( "ChiSqpValue" );
      }
    }
    //Double ChiSqpValue for sorting
    [System.Xml.Serialization.XmlIgnore]
    public Double d_ChiSqpValue
    {
      get
      {
        if( m_ChiSqpValue != "---" )
        {
          return Convert.ToDouble( m_ChiSqpValue, System.Globalization.CultureInfo.InvariantCulture );
        }
        return -1;
      }
    }
    // FStat
    public string FStat
    {
      get
      {
        if( m_IsSerializing )
        {
          return m_FStat;
        }
        double d_result = double.NaN;
        if( Funcs.IsNumeric( m_FStat, out d_result ) )
        {
          return string.Format( "{0}", Math.Round( d_result, 2 ), CultureInfo.CurrentCulture );
        }
        return m_FStat;
      }
      set
      {
        m_FStat = value;
        this.OnPropertyChanged( "FStat" );
      }
    }
    //Double FStat for sorting
    [System.Xml.Serialization.XmlIgnore]
    public Double d_FStat
    {
      get
      {
        if( m_FStat != "---" )
        {
          return Convert.ToDouble( m_FStat, System.Globalization.CultureInfo.InvariantCulture );
        }
        return -1;
      }
    }
    // FStpvalue
    public string FStatpValue
    {
      get
      {
        if( m_IsSerializing )
        {
          return m_FStatpValue;
        }
        double d_result = double.NaN;
        if( Funcs.IsNumeric( m_FStatpValue, out d_result ) )
        {
          return string.Format( "{0}", Math.Round( d_result, 2 ), CultureInfo.CurrentCulture );
        }
        return m_FStatpValue;
      }
      set
      {
        m_FStatpValue = value;
        this.OnPropertyChanged( "FStatpValue" );
      }
    }
    //double FStatpValue for sorting
    [System.Xml.Serialization.XmlIgnore]
    public Double d_FStatpValue
    {
      get
      {
        if( m_FStatpValue != "---" )
        {
          return Convert.ToDouble( m_FStatpValue, System.Globalization.CultureInfo.InvariantCulture );
        }
        return -1;
      }
    }
    // KS
    public string KS
    {
      get
      {
        if( m_IsSerializing )
        {
          return m_KS;
        }
        double d_result = double.NaN;
        if( Funcs.IsNumeric( m_KS, out d_result ) )
        {
          return string.Format( "{0}", Math.Round( d_result, 2 ), CultureInfo.CurrentCulture );
        }
        return m_KS;
      }
      set
      {
        m_KS = value;
        this.OnPropertyChanged( "KS" );
      }
    }
    //double KS for sorting
    [System.Xml.Serialization.XmlIgnore]
    public Double d_KS
    {
      get
      {
        if( m_KS != "---" )
        {
          return Convert.ToDouble( m_KS, System.Globalization.CultureInfo.InvariantCulture );
        }
        return -1;
      }
    }
    // KSpValue
    public string KSpValue
    {
      get
      {
        if( m_IsSerializing )
        {
          return m_KSpValue;
        }
        double d_result = double.NaN;
        if( Funcs.IsNumeric( m_KSpValue, out d_result ) )
        {
          return string.Format( "{0}", Math.Round( d_result, 2 ), CultureInfo.CurrentCulture );
        }
        return m_KSpValue;
      }
      set
      {
        m_KSpValue = value;
        this.OnPropertyChanged( "KSpValue" );
      }
    }
    //Double KSpValue for sorting
    [System.Xml.Serialization.XmlIgnore]
    public Double d_KSpValue
    {
      get
      {
        if( m_KSpValue != "---" )
        {
          return Convert.ToDouble( m_KSpValue, System.Globalization.CultureInfo.InvariantCulture );
        }
        return -1;
      }
    }

    // WoE for missing values of predictor variable.
    public virtual double WoEMissing
    {
      get
      {
        return m_WoEMissing;
      }
      set
      {
        m_WoEMissing = value;
        this.OnPropertyChanged( "WoEMissing" );
      }
    }

    // Categorical Variable 'split'.
    public CategoricalSplit CategoricalSplit
    {
      get
      {
        return m_CategoricalSplit;
      }
      set
      {
        m_CategoricalSplit = value;
        this.OnPropertyChanged( "CategoricalSplit" );
      }
    }

    // MD Count of predictor
    public int MDCount
    {
      get
      {
        return m_MDCount;
      }
      set
      {
        m_MDCount = value;
        this.OnPropertyChanged( "MDCount" );
      }
    }

    // Custom categorical split variable comments.
    public string CustomCategoricalSplitComments
    {
      // No change notification is raised, so bound views do not refresh when this changes.
      get
      {
        return m_CustomCategoricalSplitComments;
      }
      set
      {
        m_CustomCategoricalSplitComments = value;
      }
    }

    // for checking if variable is a predictor
    public enum WoEVariableTypes
    {
      /// <summary>
      /// The first four members take 0 to 3 implicitly, so the explicit 4 and 5 continue the
      /// sequence without a gap.
      /// </summary>
      NotDefined,
      Continuous,
      Categorical,
      Interaction,
      // names used by sta_net_DMModel; values not confirmed
      wtCategoricalText = 4,
      wtIntermediateNonselected = 5
    }
  }
}
