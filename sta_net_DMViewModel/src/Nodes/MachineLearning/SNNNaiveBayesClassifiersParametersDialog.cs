/*
 * Row and dialog view models for naive Bayes parameter screens. The rows are posterior rows
 * (independent variable and value), prior rows grouped under a dependent variable with code, prior
 * and frequency, and distribution rows. Row setters raise property-change notifications so bound
 * grids refresh. A posterior dialog holds an observable list of rows. A prior-values dialog's
 * Apply command copies one value into every custom prior row.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
	[ComVisible(false)]
  public class PosteriorItem : AlreRen.STATISTICA.NET.Include.ViewModel.ViewModelBase
  {
    private string m_sIndept;
    private string m_sValue;
    /// <summary>
    /// Indept
    /// </summary>
    public string Indept
    {
      get
      {
        return m_sIndept;
      }
      set
      {
        m_sIndept = value;
        OnPropertyChanged("Indept");
      }
    }
    /// <summary>
    /// Value
    /// </summary>
    public string Value
    {
      get
      {
        return m_sValue;
      }
      set
      {
        m_sValue = value;
        OnPropertyChanged("Value");
      }
    }

		/// <summary>
		/// Parameterless constructor is needed to create the object during the de-serialization.
		/// </summary>
		public PosteriorItem()
		{ }
  }

  /// <summary>
  /// Prior Items
  /// </summary>
	[ComVisible(false)]
	public class PriorItemValue : AlreRen.STATISTICA.NET.Include.ViewModel.ViewModelBase
  {
    private string m_sCode;
    private double m_dPriorValue;
    private double m_dFrequency;
    /// <summary>
    /// Code
    /// </summary>
    public string Code
    {
      get
      {
        return m_sCode;
      }
      set
      {
        m_sCode = value;
        OnPropertyChanged("Code");
      }
    }
    /// <summary>
    /// PriorValue
    /// </summary>
    public double PriorValue
    {
      get
      {
        return m_dPriorValue;
      }
      set
      {
        m_dPriorValue = value;
        OnPropertyChanged("PriorValue");
      }
    }
    /// <summary>
    /// Frequncy
    /// </summary>
    public double Frequency
    {
      get
      {
        return m_dFrequency;
      }
      set
      {
        m_dFrequency = value;
        OnPropertyChanged("Frequency");
      }
    }

		/// <summary>
		/// Parameterless constructor is needed to create the object during the de-serialization.
		/// </summary>
		public PriorItemValue()
		{ }
  }
  /// <summary>
  /// Prior Items
  /// </summary>
	[ComVisible(false)]
	public class PriorItem : AlreRen.STATISTICA.NET.Include.ViewModel.ViewModelBase
  {
    private string m_sDeptVar;
    /// <summary>
    /// Starts as an empty list, so it is non-null unless null is assigned. Replacing the list
    /// raises a notification, but adding to a List&lt;T&gt; raises none.
    /// </summary>
    private List<PriorItemValue> m_PriorItemValues = new List<PriorItemValue>();

    /// <summary>
    /// DeptVar
    /// </summary>
    public string DeptVar
    {
      get
      {
        return m_sDeptVar;
      }
      set
      {
        m_sDeptVar = value;
        OnPropertyChanged("DeptVar");
      }
    }

    /// <summary>
    /// PriorItemValues
    /// </summary>
    public List<PriorItemValue> PriorItemValues
    {
      get
      {
        return m_PriorItemValues;
      }
      set
      {
        m_PriorItemValues = value;
        OnPropertyChanged("PriorItemValues");
      }
    }

		/// <summary>
		/// Parameterless constructor is needed to create the object during the de-serialization.
		/// </summary>
		public PriorItem()
		{ }
  }

  /// <summary>
  /// PosteriorValuesDialog for Naive Bayes Classifiers
  /// </summary>
  public class PosteriorValuesDialog : IPosteriorValuesDialog
  {
    /// <summary>
    /// Adds and removes notify bindings through the ObservableCollection, but assigning a new
    /// collection through the setter does not. The property is XmlIgnore, so the rows are not
    /// serialized.
    /// </summary>
    private ObservableCollection<PosteriorItem> m_DlgPosteriorItems = new ObservableCollection<PosteriorItem>();
    
		/// <summary>
		/// List of Dlg Posterior Items
		/// </summary>
		[XmlIgnore]
		public ObservableCollection<PosteriorItem> DlgPosteriorItems
    {
      get
      {
        return m_DlgPosteriorItems;
      }
      set
      {
        m_DlgPosteriorItems = value;
      }
    }
  }

  /// <summary>
  /// Specify Prior Values Dialog
  /// </summary>
  [ComVisible(true)]
  [Guid("9ea7e73a-d70d-4fee-b885-03faa89ab409")]
  public class ResultsSpecifyPriorValuesDialog : ViewModelBase
  {
    private double m_dValue2Apply;
    /// <summary>
    /// Created once; CustomPriorItems has no setter, so callers fill this same instance.
    /// </summary>
    private ObservableCollection<CustomPriorItem> m_oCustomPriorItems = new ObservableCollection<CustomPriorItem>();
    /// <summary>
    /// Ctor
    /// </summary>
    public ResultsSpecifyPriorValuesDialog()
    {
      // The command is bound in the constructor and, with a private setter, is never reassigned.
      ApplyCmd = new RelayCommand(Apply);
    }
    /// <summary>
    /// CustomPriorItems
    /// </summary>
    public ObservableCollection<CustomPriorItem> CustomPriorItems
    {
      get
      {
        return m_oCustomPriorItems;
      }
    }

    /// <summary>
    /// Value2Apply
    /// </summary>
    public double Value2Apply
    {
      get
      {
        return m_dValue2Apply;
      }
      set
      {
        m_dValue2Apply = value;
        OnPropertyChanged("Value2Apply");
      }
    }

    /// <summary>
    /// ApplyCmd
    /// </summary>
    [XmlIgnore]
    public RelayCommand ApplyCmd
    {
      get;
      private set;
    }

    /// <summary>
    /// Apply
    /// </summary>
    /// <param name="val"></param>
    public void Apply(object val)
    {
      // The argument is ignored, and an empty collection leaves nothing to change. With
      // Value2Apply 0.25 and three rows, each row's PriorValue becomes 0.25 and raises its own
      // change notification.
      if (CustomPriorItems != null && CustomPriorItems.Count > 0)
      {
        for (int i = 0; i < CustomPriorItems.Count; i++)
        {
          CustomPriorItems[i].PriorValue = Value2Apply;
        }
      }
    }
  }

  /// <summary>
  /// The XmlRoot namespace sets the namespace of the serialized element.
  /// </summary>
  [ComVisible(false)]
  [XmlRoot(Namespace = "AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning")]
  public class DistributionItem : AlreRen.STATISTICA.NET.Include.ViewModel.ViewModelBase
  {
    private string m_sIndept;
    private string m_sType;
    /// <summary>
    /// A new row has no distribution chosen.
    /// </summary>
    private DistributionTypes m_Distribution = DistributionTypes.None;

    /// <summary>
    /// Indept
    /// </summary>
    public string Indept
    {
      get
      {
        return m_sIndept;
      }
      set
      {
        m_sIndept = value;
        OnPropertyChanged("Indept");
      }
    }
    /// <summary>
    /// Type
    /// </summary>
    public string Type
    {
      get
      {
        return m_sType;
      }
      set
      {
        m_sType = value;
        OnPropertyChanged("Type");
      }
    }
    /// <summary>
    /// Distribution
    /// </summary>
    public DistributionTypes Distribution
    {
      get
      {
        return m_Distribution;
      }
      set
      {
        m_Distribution = value;
        OnPropertyChanged("Distribution");
      }
    }
  }
}
