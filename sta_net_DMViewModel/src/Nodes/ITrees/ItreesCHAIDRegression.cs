/*
 * View model for a CHAID regression tree node, built like the classification node but with
 * regression Specifications and Results types. Both sub-objects are created in the parameterless
 * constructor. WireCommands wires the base first and then hands this node to each sub-object, so
 * it has to run after they exist; the IModel constructor ensures that by chaining to this().
 * Copies and saved defaults are XML round trips of the whole node.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{
  [ComVisible(true), Guid("c9e2a102-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
  public class ItreesCHAIDRegression : DataMiningViewModelMainBase, IItreesCHAIDRegression
  {
    #region Properties
    /// <summary>
    /// XmlIgnore keeps these base-typed views of Specifications and Results from being written a
    /// second time.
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

    public ItreesCHAIDRegression()
    {
      this.Specifications = new ItreesCHAIDRegressionSpecifications();
      this.Results = new ItreesCHAIDRegressionResults();
    }
    public ItreesCHAIDRegression(IModel model)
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

    /// <summary>
    /// The copy is a new object graph built from this node's XML, and it is not wired.
    /// </summary>
    protected override object CreateCopyViewModel()
    {
      return Serialization.DeserializeObject<ItreesCHAIDRegression>(this.SaveXML());
    }
    protected override string SaveXMLViewModel()
    {
      return Serialization.SerializeObject<ItreesCHAIDRegression>(this);
    }
    /// <summary>
    /// After the base load, obj's sub-objects are shared by reference. A non-matching obj makes the
    /// as cast null and the access throws.
    /// </summary>
    protected override void LoadThisObject(object obj)
    {
      base.LoadThisObject(obj);
      this.Specifications = (obj as ItreesCHAIDRegression).Specifications;
      this.Results = (obj as ItreesCHAIDRegression).Results;
    }

    /// <summary>
    /// Unlike LoadThisObject, this replaces only the two sub-objects and leaves base state alone;
    /// the loaded sub-objects are not wired here.
    /// </summary>
    public override void LoadDefaultForNode(string xml)
    {
      ItreesCHAIDRegression node = Serialization.DeserializeObject<ItreesCHAIDRegression>(xml);
      this.Specifications = node.Specifications;
      this.Results = node.Results;
    }

    public override string SaveDefaultForNode()
    {
      return this.SaveXML();
    }


    public ItreesCHAIDRegressionSpecifications Specifications { get; set; }

    public ItreesCHAIDRegressionResults Results { get; set; }

    #endregion DataMiningViewModelMainBase

    #region IItreesCHAIDRegression interface members and properties

    #endregion IItreesCHAIDRegression
  }
}
