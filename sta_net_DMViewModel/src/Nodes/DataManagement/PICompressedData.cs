/*
 * Holds the view model for the PICompressedData node and its specification. The default
 * constructor creates the specification, the model constructor wires commands, and WireCommands
 * binds the base first and then the specification to this node. Serializing copies the node's XML
 * flag into the specification before writing, a copy is a full XML save and reload, and both load
 * methods replace Specifications with the loaded instance. A definition is complete once at least
 * one tag is selected.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
  /// <summary>
  /// Class <c>PICompressedData</c> specification dialog.
  /// </summary>
  [ComVisible(true)]
  [Guid("c9e2a2d1-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class PICompressedDataSpecifications : PICompressedDataSpec, IPICompressedDataSpecifications
  {    
  }
  
  /// <summary>
  /// STATISTICA PI Connector Node
  /// </summary>
  [ComVisible(true)]
  [Guid("c9e2a2d3-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class PICompressedData : STATISTICADialogBased, IPICompressedData
  {
    public PICompressedDataSpecifications Specifications { get; set; }
    public PICompressedData() 
    {
      Specifications = new PICompressedDataSpecifications();
    }
    
    public PICompressedData(IModel model) : this()
    {
      WireCommands(model);
    }

    #region Properties
    [XmlIgnore]
    public override int HelpId { get { return 8231; }}
    #endregion

    #region Result
    public override void WireCommands(IModel model)
    {
      base.WireCommands(model);
      this.Specifications.WireCommands(this);
    }

    protected override object CreateCopyViewModel()
    {
      return Serialization.DeserializeObject<PICompressedData>(SaveXML());
    }

    protected override string SaveXMLViewModel()
    {
      if (null != Specifications)
        Specifications.XMLSerializationFlag = this.XMLSerializationFlag;
      
      return Serialization.SerializeObject<PICompressedData>(this);
    }
    protected override void LoadThisObject(object obj)
    {
      base.LoadThisObject(obj);
      // obj must be a PICompressedData; the as-cast gives null for any other type, and this line
      // then throws.
      Specifications = (obj as PICompressedData).Specifications;
    }
    public override void LoadDefaultForNode(string xml)
    {
      PICompressedData model = Serialization.DeserializeObject<PICompressedData>(xml);
      Specifications = model.Specifications;
    }
    public override string SaveDefaultForNode()
    {
      return SaveXML();
    }
    #endregion

    #region Dialog
    [XmlIgnore]
    public bool IsDefinitionComplete
    {
      get
      {
        // A null tags array and an empty one both leave the definition incomplete.
        return null != Specifications.tags && Specifications.tags.Length > 0;
      }
    }

    public override string EditParametersDisplayText
    {
      get
      {
        // Gives no display text until at least one tag exists.
        return IsDefinitionComplete ? Resource.RESOURCE_DISPLAY_SELECTED : null;
      }
    }
    #endregion
  }
}
