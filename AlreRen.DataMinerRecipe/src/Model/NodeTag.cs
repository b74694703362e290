using System;

namespace AlreRen.DataMinerRecipe.Model
{
	/// <summary>
	/// NodeTag is the node to carry the information.
	/// </summary>
	[System.Runtime.InteropServices.Guid("E28C590E-A476-40D5-9917-09F0EDD0A4F8")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class NodeTag : NodeBase
	{
		/// <summary>
		/// Parent nodetag.
		/// </summary>
		private NodeTag m_Parent = null;
		/// <summary>
		/// First childe of nodetag.
		/// </summary>
		private NodeTag m_FirstChild = null;
		/// <summary>
		/// Next sibling of nodetag.
		/// </summary>
		private NodeTag m_NextSibling = null;
		/// <summary>
		/// Previous sibling of nodetag.
		/// </summary>
		private NodeTag m_PreviousSibling = null;

		/// <summary>
		/// Parent node.
		/// </summary>
		public NodeBase ParentNode = null;
		/// <summary>
		/// First child node.
		/// </summary>
		public NodeBase FirstChildNode=null;
		/// <summary>
		/// Next sibling node.
		/// </summary>
		public NodeBase NextSiblingNode=null;
		/// <summary>
		/// Previous sibling node.
		/// </summary>
		public NodeBase PreviousSiblingNode=null;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public NodeTag () : base()
		{}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="enginetype">Type object of analysis engine</param>
		/// <param name="modeltype">Type object of model</param>
		/// <param name="viewtype">Type object of view</param>
		/// <param name="optiontabtype">Type object of option settings</param>
		/// <param name="advancetabtype">Type object of advance settings</param>
		/// <param name="nodename">Name of the step/node</param>
		/// <param name="id">StepID - PreProcessing, ModelBuilding, etc.</param>
		/// <param name="varname">Variable Name - Essentially unique name for each node</param>
		/// <param name="parent">Parent nodetag</param>
		/// <param name="color">Color of the node</param>
		public NodeTag (Type enginetype, Type modeltype,
			Type viewtype,
			Type optiontabtype,
			Type[] advancetabtype,			
			string nodename,
			AlreRen.DataMinerRecipe.Core.Enums.StepID id,
			string varname,
			NodeTag parent,
			AlreRen.DataMinerRecipe.Core.Enums.NodeColor color) : base(enginetype, modeltype, viewtype, optiontabtype, advancetabtype,nodename,id,varname,color)
		{
			// Only the parent is set here; children and siblings are linked afterwards through the
			// properties.
			m_Parent = parent;
		}

		/// <summary>
		/// Returns if the object is equal to the current node.
		/// </summary>
		public override bool Equals(object obj)
		{
			// Nodes are equal when variable name and step id match, whatever their types or tree
			// links. A null or non-NodeTag argument throws.
			return base.KeyValue == ((NodeTag)obj).KeyValue;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="nb">NodeBase to extract StepID and VariableName from.</param>
		public NodeTag (NodeBase nb)
		{
			// Only the step id and variable name are copied, enough for KeyValue and Equals; type
			// information, name and color keep their defaults.
			ID = nb.ID;
			VariableName = nb.VariableName;
		}

		/// <summary>
		/// Overridden together with Equals
		/// </summary>
		public override int GetHashCode()
		{
			// Hash code follows the key used by Equals, so nodes that are equal by key hash
			// alike in hashed collections.
			object key = base.KeyValue;
			return key == null ? 0 : key.GetHashCode();
		}
		/// <summary>
		/// Get or set parent nodetag.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public NodeTag Parent
		{
			get
			{
				return m_Parent;
			}
			set
			{
				m_Parent = value;
			}
		}
		/// <summary>
		/// Get or set first child node
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public NodeTag FirstChild
		{
			get
			{
				return m_FirstChild;
			}
			set
			{
				m_FirstChild = value;
			}
		}
		/// <summary>
		/// Get or set next sibling node
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public NodeTag NextSibling
		{
			get
			{
				return m_NextSibling;
			}
			set
			{
				m_NextSibling = value;
			}
		}
		/// <summary>
		/// Get or set previous sibling node
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public NodeTag PreviousSibling
		{
			get
			{
				return m_PreviousSibling;
			}
			set
			{
				m_PreviousSibling = value;
			}
		}
	}
}
