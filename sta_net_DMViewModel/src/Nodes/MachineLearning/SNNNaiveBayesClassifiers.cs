/*
 * View model for a naive Bayes classifier node. It owns a specs object and a results object, hands
 * them to the base class through QuickSpecifications and BaseResults, and wires commands into
 * both. It also checks a min/max range on validation and chooses which document to pass to
 * downstream nodes. Copying, saving and default loading all go through XML serialization of the
 * whole object. CustomPriorItem pairs a code name with an editable prior value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
  /// <summary>
  /// Naive Bayes Classifiers
  /// </summary>
  [ComVisible(true)]
  [Guid("c9e2a18b-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
    public class SNNNaiveBayesClassifiers : DataMiningViewModelMainBase, ISNNNaiveBayesClassifiers
  {
    /// <summary>
    /// Created with the object and replaced wholesale by the load methods.
    /// </summary>
    private SNNNaiveBayesClassifiersSpecs m_Specs = new SNNNaiveBayesClassifiersSpecs();
    private SNNNaiveBayesClassifiersResults m_Results = new SNNNaiveBayesClassifiersResults();

    /// <summary>
    /// Ctor
    /// </summary>
    public SNNNaiveBayesClassifiers()
      : base()
    {
      // A new node starts with outputs and predictions included in its results.
      Results.IncludeOutputs = true;
      Results.IncludePredictions = true;
    }
		
		/// <summary>
    /// QuickSpecifications
    /// </summary>
    [XmlIgnore]
    public override DataMiningAnalysis.Specifications QuickSpecifications
    {
      get
      {
        return Specs;
      }
    }

    /// <summary>
    /// BaseResults
    /// </summary>
    [XmlIgnore]
    public override DataMiningAnalysis.Results BaseResults
    {
      get
      {
        return Results;
      }
    }

    public SNNNaiveBayesClassifiersSpecs Specs
    {
      get
      {
        return m_Specs;
      }
      set
      {
        m_Specs = value;
      }
    }

    public SNNNaiveBayesClassifiersResults Results
    {
      get
      {
        return m_Results;
      }
      set
      {
        m_Results = value;
      }
    }
    /// <summary>
    /// SNNNaiveBayesClassifiers
    /// </summary>
    /// <param name="model"></param>
    public SNNNaiveBayesClassifiers(IModel model)
      : this()
    {
      // The chained parameterless constructor has already created Specs and Results, so both exist
      // before they are wired.
      WireCommands(model);
    }
    /// <summary>
    /// WireCommands
    /// </summary>
    /// <param name="model"></param>
    public override void WireCommands(IModel model)
    {
      // Base wiring comes first, then specs and results each receive this view model.
      base.WireCommands(model);

      Specs.WireCommands(this);

      Results.WireCommands(this);
    }
    /// <summary>
    /// VisibleCase
    /// </summary>
    [XmlIgnore]
    public override bool VisibleCase
    {
      get
      {
        return true;
      }
    }
    /// <summary>
    /// VisibleWeight
    /// </summary>
    [XmlIgnore]
    public override bool VisibleWeight
    {
      get
      {
        return true;
      }
    }
    /// <summary>
    /// ObjectCopyFor
    /// </summary>
    /// <param name="flag"></param>
    /// <returns></returns>
    internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
    {
      // Only the copy's Results receives the serialization flag here.
      object obj = base.ObjectCopyFor(flag);
      if (obj != null && obj is SNNNaiveBayesClassifiers)
      {
        (obj as SNNNaiveBayesClassifiers).Results.SetXMLSerializationFlag(flag);
      }
      return obj;
    }

    /// <summary>
    /// Validate
    /// </summary>
    /// <returns></returns>
    public override bool Validate()
    {
      // The range check runs only when the base validation passed and a continuous independent
      // variable is selected. Equal bounds fail: for example, minimum 5 and maximum 5 throws
      // rather than returning false.
      bool result = base.Validate();
      if (result)
      {
        if (Results.Specs.IsContIndeptVarSelected)
        {
          if (Results.MaximumRange <= Results.MinimumRange)
            throw new ValidateOnOKException(Resource.ERR_ML_NBC_MAXMINRANGEVALIDATIONMSG);
          else
            result = true;
        }
      }
      return result;
    }

    public override Boolean WillProduceOutputDocumentForDownstreamNode
    {
      get
      {
        // Any output type other than scNone means a document is produced.
        return OutputDocumentType != DataMiningOutputDocumentTypes.scNone ? true : false;
      }
    }

    [XmlIgnore]
    public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
    {
      get
      {
        // Built on first use with two choices, none and predicted values; it is assigned through
        // the property so the base getter below returns it.
        if (m_DownstreamDocumentSpecification == null)
        {
          OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>() { 
              new DataMiningOutputItem() {Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = DataMiningOutputDocumentTypes.scNone},
              new DataMiningOutputItem() {Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_PredictedValues, Value = DataMiningOutputDocumentTypes.scPredictedValues}});
        }
        return base.OutputDocumentForDownstreamView;
      }
    }

    [XmlIgnore]
    public override OutputItem OutputDocumentForDownStream
    {
      get
      {
        // Returns the item whose value matches the current output type, or null when no item
        // matches.
        foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
        {
          if ((item as DataMiningOutputItem).Value == OutputDocumentType)
          {
            return item as DataMiningOutputItem;
          }
        }
        return null;
      }
      set
      {
        // Only the item's enum value is kept; the item itself is not stored.
        OutputDocumentType = (value as DataMiningOutputItem).Value;
      }
    }

    /// <summary>
    /// OutputDocumentTypeString
    /// </summary>
    [XmlElement("OutputDocumentType")]
    public override string OutputDocumentTypeString
    {
      get
      {
        // Saved as the enum member name; Enum.Parse throws on a name that is not a member.
        return Enum.GetName(typeof(DataMiningOutputDocumentTypes), m_OutputDocumentForDownStream);
      }
      set
      {
        m_OutputDocumentForDownStream = Enum.Parse(typeof(DataMiningOutputDocumentTypes), value);
      }
    }

    /// <summary>
    /// Excluded from XML because OutputDocumentTypeString carries the same value.
    /// </summary>
    [XmlIgnore]
    public DataMiningOutputDocumentTypes OutputDocumentType
    {
      get
      {
        return (DataMiningOutputDocumentTypes)m_OutputDocumentForDownStream;
      }
      set
      {
        m_OutputDocumentForDownStream = value;
      }
    }

    /// <summary>
    /// The copy is a full round trip through XML, so members marked XmlIgnore are not carried over.
    /// </summary>
    protected override object CreateCopyViewModel()
    {
      return Serialization.DeserializeObject<SNNNaiveBayesClassifiers>(SaveXML());
    }
    protected override string SaveXMLViewModel()
    {
      return Serialization.SerializeObject<SNNNaiveBayesClassifiers>(this);
    }

    protected override void LoadThisObject(object obj)
    {
      // Specs and Results are taken by reference, so this node and obj then share the same
      // instances.
      base.LoadThisObject(obj);
      this.Specs = (obj as SNNNaiveBayesClassifiers).Specs;
      this.Results = (obj as SNNNaiveBayesClassifiers).Results;
    }

    /// <param name="xml"></param>
    public override void LoadDefaultForNode(string xml)
    {
      // Only Specs and Results are replaced from the XML; base-class state stays as it was.
      SNNNaiveBayesClassifiers obj = Serialization.DeserializeObject<SNNNaiveBayesClassifiers>(xml);
      this.Specs = obj.Specs;
      this.Results = obj.Results;
    }

    public override string SaveDefaultForNode()
    {
      return SaveXML();
    }
  }

	[ComVisible(false)]
  public class CustomPriorItem : ViewModelBase
  {
    /// <summary>
    /// Only PriorValue raises a change notification; CodeName does not.
    /// </summary>
    private string m_sCodeName;
    private double m_dPriorValue;
    /// <summary>
    /// CodeName
    /// </summary>
    public string CodeName
    {
      get
      {
        return m_sCodeName;
      }
      set
      {
        m_sCodeName = value;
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
  }
}
