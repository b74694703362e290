/*
 * View model for a CHAID classification tree node. It owns one Specifications and one Results
 * object and hands them to the base class as QuickSpecifications and BaseResults. Copying, saving
 * and loading defaults all go through XML: the node serializes itself, and a copy or default is a
 * freshly deserialized instance whose two sub-objects replace the current ones. Wiring is a
 * separate step: the parameterless constructor only creates the sub-objects, and the IModel
 * constructor or an explicit WireCommands call connects the base node and then each sub-object to
 * this node.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{
  [ComVisible(true), Guid("c9e2a109-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
  public class ItreesCHAIDClassification : DataMiningViewModelMainBase, IItreesCHAIDClassification
  {
    #region Properties
    /// <summary>
    /// XmlIgnore because the same object is already written through the Specifications property;
    /// BaseResults likewise repeats Results.
    /// </summary>
    [XmlIgnore]
    public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications { get { return this.Specifications; } }
    [XmlIgnore]
    public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results BaseResults { get { return this.Results; } }

    [XmlIgnore]
    public override bool VisibleCase { get { return true; } }
    [XmlIgnore]
    public override bool VisibleWeight { get { return true; } }
    #endregion Properties

    #region Constructor

    /// <summary>
    /// Leaves the sub-objects unwired, so a deserialized instance has no commands until
    /// WireCommands runs.
    /// </summary>
    public ItreesCHAIDClassification()
    {
      this.Specifications = new ItreesCHAIDClassificationSpecifications();
      this.Results = new ItreesCHAIDClassificationResults();
    }
    public ItreesCHAIDClassification(IModel model)
      : this()
    {
      this.WireCommands(model);
    }

    public override void WireCommands(IModel model)
    {
      base.WireCommands(model);
      this.Specifications.WireCommands(this);
      this.Results.WireCommands(this);
    }
    #endregion

    #region DataMiningViewModelMainBase members and properties

    protected override object CreateCopyViewModel()
    {
      return Serialization.DeserializeObject<ItreesCHAIDClassification>(this.SaveXML());
    }
    protected override string SaveXMLViewModel()
    {
      return Serialization.SerializeObject<ItreesCHAIDClassification>(this);
    }
    /// <summary>
    /// Takes over obj's sub-objects by reference after the base load. If obj is not an
    /// ItreesCHAIDClassification, the as cast gives null and the access throws.
    /// </summary>
    protected override void LoadThisObject(object obj)
    {
      base.LoadThisObject(obj);
      this.Specifications = (obj as ItreesCHAIDClassification).Specifications;
      this.Results = (obj as ItreesCHAIDClassification).Results;
    }

    public override void LoadDefaultForNode(string xml)
    {
      ItreesCHAIDClassification node = Serialization.DeserializeObject<ItreesCHAIDClassification>(xml);
      this.Specifications = node.Specifications;
      this.Results = node.Results;
    }

    public override string SaveDefaultForNode()
    {
      return this.SaveXML();
    }


    public ItreesCHAIDClassificationSpecifications Specifications { get; set; }

    public ItreesCHAIDClassificationResults Results { get; set; }

    #endregion DataMiningViewModelMainBase

    #region IItreesCHAIDClassification interface members and properties

    #endregion IItreesCHAIDClassification
  }
}
