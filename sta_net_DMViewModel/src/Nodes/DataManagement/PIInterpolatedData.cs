/*
 * Manages the PIInterpolatedData node together with its specification object. Constructing with a
 * model runs the default constructor first, so the specification exists before WireCommands passes
 * this node to it. Saving hands the node's serialization flag to the specification, copying goes
 * through a save and reload of XML, and loading swaps in the deserialized specification. Whether
 * any tag is selected decides the definition's completeness and its display text.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
  /// <summary>
  /// Class <c>PIInterpolatedData</c> specification dialog.
  /// </summary>
  [ComVisible(true)]
  [Guid("c9e2a2d6-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class PIInterpolatedDataSpecifications : PIInterpolatedDataSpec, IPIInterpolatedDataSpecifications
  {    
  }

  /// <summary>
  /// STATISTICA PI Connector Node
  /// </summary>
  [ComVisible(true)]
  [Guid("c9e2a2d8-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class PIInterpolatedData : STATISTICADialogBased, IPIInterpolatedData
  {
    public PIInterpolatedDataSpecifications Specifications { get; set; }
    public PIInterpolatedData() 
    {
      Specifications = new PIInterpolatedDataSpecifications();
    }
    
    public PIInterpolatedData(IModel model) : this()
    {
      WireCommands(model);
    }

    #region Properties
    /// <summary>
    /// Fixed help identifier with no setter, excluded from serialization.
    /// </summary>
    [XmlIgnore]
    public override int HelpId { get { return 8230; }}
    #endregion

    #region Result
    public override void WireCommands(IModel model)
    {
      base.WireCommands(model);
      Specifications.WireCommands(this);
    }

    protected override object CreateCopyViewModel()
    {
      return Serialization.DeserializeObject<PIInterpolatedData>(SaveXML());
    }

    protected override string SaveXMLViewModel()
    {
      if (null != Specifications)
        Specifications.XMLSerializationFlag = this.XMLSerializationFlag;
      
      return Serialization.SerializeObject<PIInterpolatedData>(this);
    }
    protected override void LoadThisObject(object obj)
    {
      base.LoadThisObject(obj);
      // Assumes obj is a PIInterpolatedData; for any other type the cast gives null and this line
      // throws.
      Specifications = (obj as PIInterpolatedData).Specifications;
    }
    public override void LoadDefaultForNode(string xml)
    {
      PIInterpolatedData model = Serialization.DeserializeObject<PIInterpolatedData>(xml);
      // Only the specification is taken from the saved default XML.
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
        // Complete only when tags is non-null and holds at least one entry.
        return null != Specifications.tags && Specifications.tags.Length > 0;
      }
    }

    public override string EditParametersDisplayText
    {
      get
      {
        // Returns null while no tag is selected.
        return IsDefinitionComplete ? Resource.RESOURCE_DISPLAY_SELECTED : null;
      }
    }
    #endregion
  }
}
