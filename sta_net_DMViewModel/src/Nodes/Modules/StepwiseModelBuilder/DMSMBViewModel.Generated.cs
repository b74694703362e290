/*
 * Holds the node options for a stepwise model builder: a choice among seven stepwise methods, a
 * project XML string carrying the node parameters, and a project-file name and flag. Each method
 * flag's setter clears the other six when set true, so at most one method is selected, and
 * logistic regression is selected on creation. The view model wraps these options and copies
 * itself and loads defaults through XML serialization. It passes the project XML in and out
 * through GetNodeParameters and PutNodeParameters. Its fixed overrides report a single-space
 * parameter text and false for VisibleOption.
 */
using AlreRen.STATISTICA.NET.Include;
using System;
using System.Windows;
using System.Xml;
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.StepwiseModelBuilder
{
  [System.Runtime.InteropServices.Guid("91d0dcaf-b2b7-45ba-ba88-ef0613974a66")]
  [System.Runtime.InteropServices.ComVisible(true)]
  public class DMSMBViewModelSpecifications : ViewModelBase
  {
    /// <summary>
    /// These are public fields, so XmlSerializer writes them with the other options; the
    /// constructor starts them as false and an empty name.
    /// </summary>
    public bool m_IsSavedAsProjectFile;
    public string m_ProjectFileName;
    private bool m_bStepwiseCoxRegression;
    private bool m_bStepwiseLinearRegression;
    private bool m_bStepwiseBoostedTreeRegression;
    private bool m_bStepwiseBoostedTreeClassification;
    private bool m_bStepwiseRandomForestRegression;
    private bool m_bStepwiseRandomForestClassification;
    /// <summary>
    /// Parameter text for the node, read and written through the view model's GetNodeParameters and
    /// PutNodeParameters; nothing in this class parses it.
    /// </summary>
    public string ProjectXML { get; set; }
    /// <summary>
    /// The only method flag that starts true, so a new instance has exactly one method selected.
    /// </summary>
    private bool m_bStepwiseLogisticRegression = true;
    public DMSMBViewModelSpecifications()
    {
      m_IsSavedAsProjectFile = false;
      m_ProjectFileName = "";
    }
    /// <summary>
    /// Setting true clears the other six flags through their setters; each of those receives false,
    /// so none of them cascades further. Setting false clears nothing, which leaves no method
    /// selected.
    /// </summary>
    public bool StepwiseLogisticRegression
    {
      get
      {
        return m_bStepwiseLogisticRegression;
      }
      set
      {
        m_bStepwiseLogisticRegression = value;
        if (value)
        {
          StepwiseCoxRegression = false;
          StepwiseLinearRegression = false;
          StepwiseBoostedTreeRegression = false;
          StepwiseBoostedTreeClassification = false;
          StepwiseRandomForestRegression = false;
          StepwiseRandomForestClassification = false;
        }
        OnPropertyChanged("StepwiseLogisticRegression");
      }
    }

    /// <summary>
    /// Returns the flag itself, so it is true only for the method currently selected.
    /// </summary>
    public bool ShoulSerializeStepwiseLogisticRegression()
    {
      return StepwiseLogisticRegression;
    }
    /// <summary>
    /// Example: with logistic selected, StepwiseCoxRegression = true stores true, then
    /// StepwiseLogisticRegression = false stores false and notifies its own name, and the other
    /// five do the same. Cox is notified last and is left as the only true flag.
    /// </summary>
    public bool StepwiseCoxRegression
    {
      get
      {
        return m_bStepwiseCoxRegression;
      }
      set
      {
        m_bStepwiseCoxRegression = value;
        if (value)
        {
          StepwiseLogisticRegression = false;
          StepwiseLinearRegression = false;
          StepwiseBoostedTreeRegression = false;
          StepwiseBoostedTreeClassification = false;
          StepwiseRandomForestRegression = false;
          StepwiseRandomForestClassification = false;
        }
        OnPropertyChanged("StepwiseCoxRegression");
      }
    }

    public bool ShoulSerializeStepwiseCoxRegression()
    {
      return StepwiseCoxRegression;
    }
    public bool StepwiseLinearRegression
    {
      get
      {
        return m_bStepwiseLinearRegression;
      }
      set
      {
        m_bStepwiseLinearRegression = value;
        if (value)
        {
          StepwiseLogisticRegression = false;
          StepwiseCoxRegression = false;
          StepwiseBoostedTreeRegression = false;
          StepwiseBoostedTreeClassification = false;
          StepwiseRandomForestRegression = false;
          StepwiseRandomForestClassification = false;
        }
        OnPropertyChanged("StepwiseLinearRegression");
      }
    }

    public bool ShoulSerializeStepwiseLinearRegression()
    {
      return StepwiseLinearRegression;
    }
    /// <summary>
    /// Follows the same exclusion rule as the other method flags. Each setter notifies only its own
    /// name; the flags it clears notify through their own setters.
    /// </summary>
    public bool StepwiseBoostedTreeRegression
    {
      get
      {
        return m_bStepwiseBoostedTreeRegression;
      }
      set
      {
        m_bStepwiseBoostedTreeRegression = value;
        if (value)
        {
          StepwiseLogisticRegression = false;
          StepwiseCoxRegression = false;
          StepwiseLinearRegression = false;
          StepwiseBoostedTreeClassification = false;
          StepwiseRandomForestRegression = false;
          StepwiseRandomForestClassification = false;
        }
        OnPropertyChanged("StepwiseBoostedTreeRegression");
      }
    }

    public bool ShoulSerializeStepwiseBoostedTreeRegression()
    {
      return StepwiseBoostedTreeRegression;
    }
    public bool StepwiseBoostedTreeClassification
    {
      get
      {
        return m_bStepwiseBoostedTreeClassification;
      }
      set
      {
        m_bStepwiseBoostedTreeClassification = value;
        if (value)
        {
          StepwiseLogisticRegression = false;
          StepwiseCoxRegression = false;
          StepwiseLinearRegression = false;
          StepwiseBoostedTreeRegression = false;
          StepwiseRandomForestRegression = false;
          StepwiseRandomForestClassification = false;
        }
        OnPropertyChanged("StepwiseBoostedTreeClassification");
      }
    }

    public bool ShoulSerializeStepwiseBoostedTreeClassification()
    {
      return StepwiseBoostedTreeClassification;
    }
    public bool StepwiseRandomForestRegression
    {
      get
      {
        return m_bStepwiseRandomForestRegression;
      }
      set
      {
        m_bStepwiseRandomForestRegression = value;
        if (value)
        {
          StepwiseLogisticRegression = false;
          StepwiseCoxRegression = false;
          StepwiseLinearRegression = false;
          StepwiseBoostedTreeRegression = false;
          StepwiseBoostedTreeClassification = false;
          StepwiseRandomForestClassification = false;
        }
        OnPropertyChanged("StepwiseRandomForestRegression");
      }
    }

    public bool ShoulSerializeStepwiseRandomForestRegression()
    {
      return StepwiseRandomForestRegression;
    }
    public bool StepwiseRandomForestClassification
    {
      get
      {
        return m_bStepwiseRandomForestClassification;
      }
      set
      {
        m_bStepwiseRandomForestClassification = value;
        if (value)
        {
          StepwiseLogisticRegression = false;
          StepwiseCoxRegression = false;
          StepwiseLinearRegression = false;
          StepwiseBoostedTreeRegression = false;
          StepwiseBoostedTreeClassification = false;
          StepwiseRandomForestRegression = false;
        }
        OnPropertyChanged("StepwiseRandomForestClassification");
      }
    }

    public bool ShoulSerializeStepwiseRandomForestClassification()
    {
      return StepwiseRandomForestClassification;
    }
    /// <summary>
    /// Always Collapsed. The setter discards the value and only raises a change notification, so a
    /// bound view re-reads Collapsed.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public System.Windows.Visibility StepwiseModelBuilderVisibility
    {
      get
      {
        return System.Windows.Visibility.Collapsed;
      }
      set
      {
        OnPropertyChanged("StepwiseModelBuilderVisibility");
      }
    }
  }
  /// <summary>
  /// Node view model for the stepwise model builder; its state lives in the Specifications object.
  /// </summary>
  [System.Runtime.InteropServices.Guid("c9e2a1b0-3d45-11d4-9ff4-00c04fa0d540")]
  [System.Runtime.InteropServices.ComVisible(true)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class DMSMBViewModel : STATISTICADialogBased
  {
    /// <summary>
    /// Copies through an XML round trip of this view model, so the copy gets its own Specifications
    /// built from the serialized members.
    /// </summary>
    protected override object CreateCopyViewModel()
    {
      return Serialization.DeserializeObject<DMSMBViewModel>(SaveXML());
    }
    protected override string SaveXMLViewModel()
    {
      return Serialization.SerializeObject<DMSMBViewModel>(this);
    }
    /// <summary>
    /// After the base load, shares the other view model's Specifications object rather than copying
    /// its values.
    /// </summary>
    protected override void LoadThisObject(object obj)
    {
      base.LoadThisObject(obj);
      Specifications = (obj as DMSMBViewModel).Specifications;
    }
    /// <summary>
    /// Takes only Specifications from the deserialized defaults.
    /// </summary>
    public override void LoadDefaultForNode(string xml)
    {
      DMSMBViewModel loadedOptions = Serialization.DeserializeObject<DMSMBViewModel>(xml);
      Specifications = loadedOptions.Specifications;
    }
    public override string SaveDefaultForNode()
    {
      return SaveXML();
    }
    /// <summary>
    /// Returns ProjectXML as stored; it is null until something sets it.
    /// </summary>
    public string GetNodeParameters()
    {
      return Specifications.ProjectXML;
    }
    public void PutNodeParameters(string p)
    {
      Specifications.ProjectXML = p;
    }
    public DMSMBViewModelSpecifications Specifications { get; set; }
    public DMSMBViewModel()
    {
      Specifications = new DMSMBViewModelSpecifications();
    }
    public DMSMBViewModel(DMSMBViewModelSpecifications specifications)
    {
      Specifications = specifications;
    }
    /// <summary>
    /// Creates default Specifications through the parameterless constructor before the base wiring
    /// runs.
    /// </summary>
    public DMSMBViewModel(IModel model) : this()
    {
      WireCommands(model);
    }
    public override void WireCommands(IModel model)
    {
      base.WireCommands(model);
    }
    /// <summary>
    /// Always a single space.
    /// </summary>
    public override string EditParametersDisplayText
    {
      get
      {
        return " ";
      }
    }

    /// <summary>
    /// Always reads false. The setter passes the value to the base, but this getter never reads it
    /// back.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public override bool VisibleOption
    {
      get
      {
        return false;
      }
      set
      {
        base.VisibleOption = value;
      }
    }
  }
}
