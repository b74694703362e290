using System;
using AlreRen.DataMinerRecipe.Core.Enums;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.Model
{
	/// <summary>
	/// Descriptor for Nodes in DataMiner diagram.
	/// </summary>
	[System.Runtime.InteropServices.Guid("F8C5EA4D-7F63-4E88-8447-028A09C65FC2")]
	[ClassInterface(ClassInterfaceType.AutoDual)]


	public class NodeBase
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		public NodeBase()
		{
		}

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
		/// <param name="color">Color of the node</param>
		public NodeBase(Type enginetype, Type modeltype,
		Type viewtype,
		Type optiontabtype,
		Type[] advancetabtype,
		string nodename,
		StepID id,
		string varname,
		NodeColor color)
		{
			this.m_EngineClassType = enginetype;
			this.m_ModelClassType = modeltype;
			this.m_ViewClassType = viewtype;			
			this.m_AdvanceTabsType = advancetabtype;
			this.m_OptionTabType = optiontabtype;
			this.m_NodeName = nodename;
			this.m_StepID = id;
			this.m_VariableName = varname;
			this.m_Color = color;
		}



		/// <summary>
		/// Type object of analysis engine
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Type EngineClassType 
		{
            get { return m_EngineClassType; }
            set { m_EngineClassType = value; }
        }


		/// <summary>
		/// Type object of model
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Type ModelClassType
		{
            get { return m_ModelClassType; }
            set { m_ModelClassType = value; }
        }

		/// <summary>
		/// Type object of view
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Type ViewClassType
		{
            get { return m_ViewClassType; }
            set { m_ViewClassType = value; }
        }

		/// <summary>
		/// Type object of option settings
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Type OptionTabType 
		{
            get { return m_OptionTabType; }
            set { m_OptionTabType = value; }
        }

		/// <summary>
		/// Type object of advance settings
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Type[] AdvanceTabsType 
		{
            get { return m_AdvanceTabsType; }
            set { m_AdvanceTabsType = value; }
        }

		/// <summary>
		/// Type object of analysis engine in string form. Used for serializing and deserializing.
		/// </summary>
		public string EngineClassString 
		{
			get
			{
				// Stored as the type name, a comma, then the assembly's full display name, so that
				// Type.GetType can find the type outside the calling assembly.
				if (m_EngineClassType != null) return (m_EngineClassType.ToString() + "," + m_EngineClassType.Assembly.GetName());
                else return null;
            }
			set
			{
				// Type.GetType returns null when the type cannot be resolved, so a stale name
				// leaves this type null without an error.
				m_EngineClassType = Type.GetType(value);
			}
		}

		/// <summary>
		/// Type object of model in string form. Used for serializing and deserializing.
		/// </summary>
		public string ModelClassString 
		{
			get
			{
				if (m_ModelClassType != null) return (m_ModelClassType.ToString() + "," + m_ModelClassType.Assembly.GetName());
                else return null;
            }
			set
			{
				m_ModelClassType = Type.GetType(value);
			}
		}

		/// <summary>
		/// Type object of view in string form. Used for serializing and deserializing.
		/// </summary>
		public string ViewClassString
		{
			get
			{
				if (m_ViewClassType != null) return (m_ViewClassType.ToString() + "," + m_ViewClassType.Assembly.GetName());
                else return null;
            }
			set
			{
				try
				{
					// Here resolution failures throw and are caught, so the previous view type is
					// kept instead of being set to null.
					m_ViewClassType = Type.GetType(value, true);
				}
                catch (Exception) { }
                
            }
		}


		/// <summary>
		/// Type object of option settings in string form. Used for serializing and deserializing.
		/// </summary>
		public string OptionTabString
		{
			get
			{
				if (m_OptionTabType != null) return (m_OptionTabType.ToString() + "," + m_OptionTabType.Assembly.GetName());
                else return null;
            }
			set
			{
				m_OptionTabType = Type.GetType(value);
			}
		}

		/// <summary>
		/// Type object of advance settings in string form. Used for serializing and deserializing.
		/// </summary>
		public string[] AdvanceTabsString 
		{
			get
			{
				string[] r = null;
				if (AdvanceTabsType != null)
				{
					int c = 0;
					// One entry per advance tab type, in the same order, so the array length
					// matches the tab count.
					r = new string[AdvanceTabsType.Length];
					foreach (Type t in AdvanceTabsType)
					{
						// A null element in the type array throws here.
						r[c++] = (t.ToString() + "," + t.Assembly.GetName());
					}
				}
				return r;
			}
			set
			{
				int i = 0;
				// An existing array is reused, so a longer input overflows it with an index error
				// and a shorter one leaves the old trailing entries.
				if (m_AdvanceTabsType == null) m_AdvanceTabsType = new Type[value.Length];
				foreach (string s in value)
				{
					m_AdvanceTabsType[i++] = Type.GetType(s);
				}
			}
		}

		/// <summary>
		/// ID that describes the step/node
		/// </summary>
		public StepID ID
		{
			get { return  m_StepID ; }
			set { m_StepID = value; }
		}

		/// <summary>
		/// VariableName.
		/// </summary>
		public string VariableName
		{
			get { return m_VariableName; }
			set { m_VariableName = value; }
		}

		/// <summary>
		/// Name of the step/node
		/// </summary>
		public string NodeName
		{
			get { return m_NodeName; }
			set { m_NodeName = value; }
		}

		/// <summary>
		/// Unique key for node
		/// </summary>
		public string KeyValue
		{
			get
			{
				// Example: variable name "Tree1" with StepID ModelBuilding gives
				// "Tree1ModelBuilding"; a null name gives only the step id.
				string s = "";
				if (m_VariableName != null) s+=m_VariableName;
				s+= m_StepID.ToString();
				return s;
			}
		}

		/// <summary>
		/// Color of the node
		/// </summary>
		public NodeColor Color
		{
			get
			{
				return m_Color;
			}
			set
			{
				m_Color = value;
			}
		}





		//private objects//-----------------------------

		/// <summary>
		/// StepID of the step
		/// </summary>
		private StepID m_StepID;

		/// <summary>
		/// VariableName of the node
		/// </summary>
		private string m_VariableName;

		/// <summary>
		/// NodeName of the step
		/// </summary>
		private string m_NodeName;

		/// <summary>
		/// EngineClassType of the step
		/// </summary>
		private Type m_EngineClassType;

		/// <summary>
		/// ModelClassType of the step
		/// </summary>
		private Type m_ModelClassType;

		/// <summary>
		/// ViewClassType of the step
		/// </summary>
		private Type m_ViewClassType;

		/// <summary>
		/// OptionTabType for the step
		/// </summary>
		private Type m_OptionTabType;

		/// <summary>
		/// Advance Tabs Type
		/// </summary>
		private Type[] m_AdvanceTabsType;

		/// <summary>
		/// Color for the node
		/// </summary>
		private AlreRen.DataMinerRecipe.Core.Enums.NodeColor m_Color = NodeColor.Red;



	
	}
}
