using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Dynamic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Windows.Data;
using AlreRen.STATISTICA.Solution.Resources.GenericCodeNode;
using System.Linq;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Reflection.Emit;

namespace PropertyGridHelper
{
	/// <summary>
	/// A Dynamic, ExpandableObject for Xceed Extended WPF PropertyGrids
	/// with built-in xml serialization methods that handle dynamic properties appropriately
	/// and instrumented with validation handling.
	/// </summary>
	public class AmorphicObject : DynamicObject, INotifyPropertyChanged, ICustomTypeDescriptor, IDataErrorInfo
	{

		// PropertyGrid mechanism to react to Dynamic Object modifications
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged = delegate { };

		/// <summary>
		/// Dictionary of the actual object property values. Names match the Dynamic Property Names.
		/// </summary>
		Dictionary<string, object> m_FieldValues;

		/// <summary>
		/// Dictionary of the Dynamic Property descriptor objects as created by 
		/// this Object for each Dynamic Property.
		/// </summary>
		Dictionary<string, DynamicPropertyDescriptor> m_FieldProperties;

		/// <summary>
		/// Dictionary recording the last computed validity. Used to detect changes to validity.
		/// </summary>
		Dictionary<string, bool> m_FieldValidity;

		/// <summary>
		/// Dictionary that can be used as a temporary hash table for 
		/// any kind of string+value association. In PropertyLists, it can be
		/// used to record the JAVA type of the Value if (de)serializing STATISTICA legacy properties.
		/// </summary>
		Dictionary<string, object> m_Scratch;

		/// <summary>
		/// Indicates if member Changes are recorded when setting them.
		/// </summary>
		bool m_bRecordObjectChanges;

		/// <summary>
		/// Indicates if the object has undergone modification since last cleaning.
		/// </summary>
		bool m_bObjectChanged;

		/// <summary>
        /// indicates if this object has had a custom string representation for itself set
		/// </summary>
		bool m_bOverridenStringRepresentation;

		/// <summary>
		/// bearing the possibly custom string representation for this object
		/// </summary>
		string m_sOverridenStringRepresentation;

		public AmorphicObject()
		{
			m_FieldValues = new Dictionary<string, object>();
			m_FieldProperties = new Dictionary<string, DynamicPropertyDescriptor>();
			m_FieldValidity = new Dictionary<string, bool>();
			m_Scratch = new Dictionary<string, object>();

			m_bRecordObjectChanges = true;
			m_bObjectChanged = false;
		}

		/// <summary>
		/// Taint when an object is modified 
		/// useful as a quick check to see if the
		/// object needs to be renegotiated for any reasons
		/// without requiring a deep check eagerly
		/// </summary>
		[XmlIgnore]
		public virtual bool ObjectChanged
		{
			get
			{
				return m_bObjectChanged;
			}
			set
			{
				// While recording is suspended every assignment is dropped, including resetting
				// the flag to false.
				if (m_bRecordObjectChanges)
					m_bObjectChanged = value;
			}
		}

		/// <summary>
		/// Stop recording modifications of this object.
		/// </summary>
		internal void SuspendObjectChangeRecording()
		{
			// Suspend and Resume are not counted. One Resume re-enables recording after any number
			// of Suspends.
			m_bRecordObjectChanges = false;
		}

		/// <summary>
		/// Resume recording modifications of this object.
		/// </summary>
		internal void ResumeObjectChangeRecording()
		{
			m_bRecordObjectChanges = true;
		}

		/// <summary>
		/// Dictionary of the actual object property values. Names match the Dynamic Property Names.
		/// </summary>
		[XmlIgnore]
		public object this[string sPropertyName]
		{
			get
			{
				// A missing name and a stored null both read as null.
				if (!m_FieldValues.ContainsKey(sPropertyName))
					return null;
				return m_FieldValues[sPropertyName];
			}
			set
			{
				// Setting an unknown name stores a value with no descriptor. HasField stays false,
				// the grid does not show it, and a later AddField for that name returns without
				// adding one.
				m_FieldValues[sPropertyName] = value;
				ObjectChanged = true;
				// Inform the PropertyGrid the dynamic property has changed. The grid will then do
				// WPF trickery to figure out that this is related to the Property, whose name is the
				// first parameter of the delegate arguments, and will update itself accordingly
				OnPropertyChanged(sPropertyName);
			}
		}

		/// <summary>
		/// Simple Accessor 
		/// </summary>
		[XmlIgnore]
		public Dictionary<string, DynamicPropertyDescriptor> FieldProperties
		{
			get { return m_FieldProperties; }
			set { m_FieldProperties = value; }
		}

		/// <summary>
		/// Simple Accessor 
		/// </summary>
		[XmlIgnore]
		public Dictionary<string, object> FieldValues
		{
			get { return m_FieldValues; }
			set { m_FieldValues = value; }
		}

		/// <summary>
		/// Simple Accessor 
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public Dictionary<string, object> Scratch
		{
			get { return m_Scratch; }
			set { m_Scratch = value; }
		}

		/// <summary>
		/// Wrapper on Event Invokation.
		/// </summary>
		/// <param name="propertyName"></param>
		void OnPropertyChanged(string propertyName)
		{
			// The event starts with an empty delegate, so it is never null and needs no check
			// here.
			PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Overriden TryGetMember to allow Dynamic objects to appropriately respond
		/// to object property queries.
		/// </summary>
		/// <param name="binder"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public override bool TryGetMember(GetMemberBinder binder, out object result)
		{
			// don't know where this would become true ant i should start examining it.
			bool bSuccess = base.TryGetMember(binder, out result);

			if (!bSuccess)
			{
				// A field holding null reads as null. Only an unknown member reports failure.
				result = this[binder.Name];
				bSuccess = m_FieldValues.ContainsKey(binder.Name);
			}
			return bSuccess;
		}

		/// <summary>
		/// Overriden TrySetMember to allow Dynamic objects to appropriately respond
		/// to object property assignments.
		/// </summary>
		/// <param name="binder"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public override bool TrySetMember(SetMemberBinder binder, object value)
		{
			// don't know where this would become true ant i should start examining it.
			bool bSuccess = base.TrySetMember(binder, value);
			if (!bSuccess)
			{
				// Any name is accepted, with the same effect as the indexer: an unknown name gets
				// a value but no descriptor.
				this[binder.Name] = value;
				bSuccess = true;
			}
			return bSuccess;
		}

		/// <summary>
		/// Dynamically remove a property from the Object. 
		/// 
		/// Note: Removing does not allow for setting into substructures
		/// (only top-level property removal is permitted at this time).
		/// </summary>
		/// <param name="sFieldName"></param>
		public void RemoveField(string sFieldName)
		{
			// Removing an unknown name changes nothing but still marks the object changed. No
			// PropertyChanged is raised, so the grid is not told.
			m_FieldProperties.Remove(sFieldName);
			m_FieldValues.Remove(sFieldName);
			m_FieldValidity.Remove(sFieldName);
			ObjectChanged = true;
		}

		/// <summary>
		/// Add a property to the Amorphic object in compact/rapid manner
		/// </summary>
		/// <param name="sFieldName"></param>
		/// <param name="oFieldValue"></param>
		/// <param name="oType"></param>
		/// <param name="sDisplayName"></param>
		/// <param name="sDescription"></param>
		/// <param name="sCategory"></param>
		/// <param name="bIsReadOnly"></param>
		/// <param name="bIsBrowsable"></param>
		/// <param name="bIsExpandable"></param>
		/// <param name="iPropertyOrder"></param>
		/// <param name="oCustomEditor"></param>
		/// <param name="oTypeConvertor"></param>
		/// <param name="oAttributeList"></param>
		/// <param name="oDefaultValue"></param>
		public void AddField(string sFieldName, object oFieldValue, Type oType, string sDisplayName = "", string sDescription = "", string sCategory = null, bool bIsReadOnly = false, bool bIsBrowsable = true, bool bIsExpandable = false, int iPropertyOrder = -1, object oCustomEditor = null, TypeConverter oTypeConvertor = null, List<Attribute> oAttributeList = null, object oDefaultValue = null)
		{
			// A duplicate name is ignored. The existing value and descriptor stay as they were,
			// and the object is not marked changed.
			if (m_FieldValues.ContainsKey(sFieldName))
				return;
			DynamicPropertyDescriptor oPropField = MakePropertyDescriptor(this, sFieldName, oType, sDisplayName, sDescription, sCategory, bIsReadOnly, bIsBrowsable, bIsExpandable, iPropertyOrder, oCustomEditor, oTypeConvertor, oAttributeList, oDefaultValue);

			m_FieldProperties[sFieldName] = oPropField;
			m_FieldValues[sFieldName] = oFieldValue;

			ObjectChanged = true;
		}

		/// <summary>
		/// Add a potentially structured property to an AmorphicObject 
		/// Structured objects are contained within their own amorphic object
		/// </summary>
		/// <param name="sNameTags"></param>
		/// <param name="sFieldName"></param>
		/// <param name="oFieldValue"></param>
		/// <param name="oType"></param>
		/// <param name="sDisplayName"></param>
		/// <param name="sDescription"></param>
		/// <param name="sCategory"></param>
		/// <param name="bIsReadOnly"></param>
		/// <param name="bIsBrowsable"></param>
		/// <param name="bIsExpandable"></param>
		/// <param name="iPropertyOrder"></param>
		/// <param name="oCustomEditor"></param>
		/// <param name="oTypeConvertor"></param>
		/// <param name="oAttributeList"></param>
		/// <param name="oDefaultValue"></param>
		public void AddStructuredField(string[] sNameTags, int[] iOrderTags, string sFieldName, object oFieldValue, Type oType, string sDisplayName = "", string sDescription = "", string sCategory = null, bool bIsReadOnly = false, bool bIsBrowsable = true, bool bIsExpandable = false, int iPropertyOrder = -1, object oCustomEditor = null, TypeConverter oTypeConvertor = null, List<Attribute> oAttributeList = null, object oDefaultValue = null)
		{
			// iCnt indexes iOrderTags in step with sNameTags, so iOrderTags needs at least as many
			// entries as sNameTags.
			int iCnt = 0;
			AmorphicObject oParent = this;
			foreach (string sLevel in sNameTags)
			{
				// Spaces are stripped for the field name while the original tag becomes the
				// display name. For example, "Data Source" is stored as "DataSource" and shown as
				// "Data Source".
				string sSubLevel = sLevel.Replace(" ", "");
				if (oParent.HasField(sSubLevel) != false)
				{
					object oParObj = oParent.FieldValues[sSubLevel];
					// If a level name is taken by a value that is not an AmorphicObject, the whole
					// call is abandoned and nothing is added.
					if (!(oParObj is AmorphicObject))
						return;
					else
						oParent = (AmorphicObject)oParObj;
				}
				else
				{
					// define the category object
					AmorphicObject oChild = new AmorphicObject();
					List<Attribute> oChildAttributeList;
					// Some low-level shenanigans to override the behavior of how the 
					// grid handles adding [Serializable] styles to the PropertyGrid
					// for each substructure. I.e. accomplish something similar in effect
					// to using a DynamicCustomTypeDescriptor - but, this is painlessly built into 
					// the extended WPF - but i do not plan to use the extended WPF forever...
					oChildAttributeList = new List<Attribute> { new ExpandableObjectAttribute() };
					if (oParent.HasField(sSubLevel) == false)
						oParent.AddField(
								sSubLevel,
								oChild,
								typeof(AmorphicObject),
								sLevel,
								"",
								null,
								false,
								true,
								true,
								iOrderTags[iCnt],
								null,
								null,
								oChildAttributeList);
					// update oParent
					oParent = oChild;
				}
				iCnt++;
			}
			// An existing leaf is left untouched and the root is not marked changed.
			if (oParent.HasField(sFieldName) == true)
			{
				return;
			}
			oParent.AddField(sFieldName, oFieldValue, oType, sDisplayName, sDescription, sCategory, bIsReadOnly, bIsBrowsable, bIsExpandable, iPropertyOrder, oCustomEditor, oTypeConvertor, oAttributeList, oDefaultValue);
			// This marks the root. AddField has already marked the object that holds the new
			// field.
			ObjectChanged = true;
		}

		/// <summary>
		/// Test if the Amorphic Object already has a Field by the given name.
		/// </summary>
		/// <param name="sname"></param>
		/// <returns></returns>
		public bool HasField(string sname)
		{
			return (m_FieldValues.ContainsKey(sname) && m_FieldProperties.ContainsKey(sname));
		}

		/// <summary>
		/// Creates a fully-qualified Dynamic PropertyDescriptor given a minimal set of necessary attributes.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="name"></param>
		/// <param name="objType"></param>
		/// <returns></returns>
		protected static DynamicPropertyDescriptor MakePropertyDescriptor(AmorphicObject parent, string name, Type objType, string sDisplayName = "", string sDescription = "", string sCategory = null, bool bIsReadOnly = false, bool bIsBrowsable = true, bool bIsExpandable = false, int iPropertyOrder = -1, object oCustomEditor = null, TypeConverter oTypeConvertor = null, List<Attribute> oAttributeList = null, object oDefaultValue = null)
		{
			// An empty display name falls back to the field name. A null category adds no
			// CategoryAttribute, and an order of -1 adds no PropertyOrderAttribute.
			if (sDisplayName == "")
				sDisplayName = name;

			List<Attribute> attribs = new List<Attribute>();
			attribs.Add(new DisplayNameAttribute(sDisplayName));
			attribs.Add(new DescriptionAttribute(sDescription));
			// Bug Fix: for some reason, having Browsable objects flag as Read Only is the right behavior
			// so that the user gets some context, instead of having the item disappear.
			attribs.Add(new ReadOnlyAttribute(bIsReadOnly));
			attribs.Add(new BrowsableAttribute(bIsBrowsable));
			if (oAttributeList != null)
			{
				attribs.AddRange(oAttributeList);
			}
			if (sCategory != null)
				attribs.Add(new CategoryAttribute(sCategory));
			if (bIsExpandable)
			{
				attribs.Add(new ExpandableObjectAttribute());
			}
			if (iPropertyOrder != -1) //set to automatically add to end
			{
				attribs.Add(new PropertyOrderAttribute(iPropertyOrder));
			}

			DynamicPropertyDescriptor descriptor = new DynamicPropertyDescriptor(parent, name, objType, attribs.ToArray(), oTypeConvertor, oCustomEditor, oDefaultValue);
			return descriptor;
		}

		/// <summary>
		/// Used for quick testing of all kinds of things.
		/// </summary>
		/// <returns></returns>
		public static AmorphicObject MakeDummyParametersObject()
		{

			AmorphicObject o = new AmorphicObject();

			object initVal = 42;
			string sname;
			sname = "ThisInt";
			o.AddField(sname, initVal, initVal.GetType(), "Interesting Integer", "Some integer that governs something", "", true, true, false, -1, null, null);

			initVal = 12.34;
			sname = "ThisReal";
			o.AddField(sname, initVal, initVal.GetType(), "Some float", "Random floating point", "", false, true, false, -1, null, null);


			initVal = "Hello World";
			sname = "ThisString";
			o.AddField(sname, initVal, initVal.GetType(), "Super string", "The all important hello world", "");

			initVal = true;
			sname = "ThisBool";
			o.AddField(sname, initVal, initVal.GetType(), "Quantum bool", "Is it true?", "");

			return o;
		}

		/// <summary>
		/// Simple test for if an object is a list
		/// </summary>
		/// <param name="testObj"></param>
		/// <returns></returns>
		public static bool IsList(object testObj)
		{
			if (testObj == null)
				return false;
			// Only List<T> qualifies, because the generic definition must be List<>. Other generic
			// IList types return false.
			return (testObj is System.Collections.IList) &&
						testObj.GetType().IsGenericType &&
						testObj.GetType().GetGenericTypeDefinition().IsAssignableFrom(typeof(List<>));
		}

		/// <summary>
		/// Simple test for if an object is a dictionary
		/// </summary>
		/// <param name="testObj"></param>
		/// <returns></returns>
		public static bool IsDictionary(object testObj)
		{
			if (testObj == null)
				return false;
			// Only Dictionary<TKey,TValue> qualifies. Other generic IDictionary types return
			// false.
			return (testObj is System.Collections.IDictionary) &&
						testObj.GetType().IsGenericType &&
						testObj.GetType().GetGenericTypeDefinition().IsAssignableFrom(typeof(Dictionary<,>));
		}

		/// <summary>
		/// Simple test for knowing if this is a "simple" (i.e. can be serialized simply) type or not.
		/// </summary>
		/// <param name="testObj"></param>
		/// <returns></returns>
		public static bool IsSimpleType(object testObj)
		{
			// testObj must not be null, since GetType is called on it directly.
			var type = testObj.GetType();
			return type.IsPrimitive || type.IsEnum || type.Equals(typeof(string)) || type.Equals(typeof(decimal)) || IsList(testObj) || IsDictionary(testObj);
		}

		/// <summary>
		/// Given a FULLY_QUALIFIED_TYPE_NAME and a string, 
		/// perform the fully qualified type cast on the string depending on the
		/// target type. Easy implementation is a (very ornate) lookup table.
		/// </summary>
		/// <param name="ssInput"></param>
		/// <param name="targetType"></param>
		/// <returns></returns>
		private object CastToType(String ssInput, string targetType)
		{
			// XML type has Fully qualified name, Assembly
			Type xxtype = Type.GetType(targetType);
			object xEval;

			// Type.GetType returns null for a name it cannot resolve, and IsInstanceOfType then
			// throws. Types outside mscorlib need an assembly-qualified name.
			if (xxtype.IsInstanceOfType(""))
				xEval = ssInput;
			else
			{
				// If all else fails
				if (xxtype.IsPrimitive)
				{
					// Only primitive types are converted. Decimal, enums and other types that are
					// not strings yield null.
					TypeConverter tc = TypeDescriptor.GetConverter(xxtype);
					if (!tc.CanConvertFrom(typeof(String)))
						return null;
					xEval = tc.ConvertFromString(ssInput);
				}
				else
					xEval = null;
			}

			return xEval;
		}

		#region ICustomTypeDescriptor impl

		/// <summary>
		/// ICustomTypeDescriptor impl
		/// </summary>
		/// <param name="pd"></param>
		/// <returns></returns>
		// Just send self since its one huge Dynamic structure we work with. Other
		// implementation might have a container Model to bind this behavior to and
		// that might be matched up with the Get-Set actors.
		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}
		/// <summary>
		/// ICustomTypeDescriptor impl
		/// </summary>
		/// <returns></returns>
		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}
		/// <summary>
		/// ICustomTypeDescriptor impl
		/// </summary>
		/// <returns></returns>
		public string GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}
		/// <summary>
		/// ICustomTypeDescriptor impl
		/// </summary>
		/// <returns></returns>
		public string GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}
		/// <summary>
		/// ICustomTypeDescriptor impl
		/// </summary>
		/// <returns></returns>
		public TypeConverter GetConverter()
		{
			// Null means no converter is supplied for the object as a whole.
			return null;
		}
		/// <summary>
		/// ICustomTypeDescriptor impl
		/// </summary>
		/// <param name="tt"></param>
		/// <returns></returns>
		public object GetEditor(Type tt)
		{
			return null;
		}
		/// <summary>
		/// ICustomTypeDescriptor impl
		/// </summary>
		/// <returns></returns>
		public PropertyDescriptor GetDefaultProperty()
		{
			return null;
		}
		/// <summary>
		/// ICustomTypeDescriptor impl
		/// </summary>
		/// <returns></returns>
		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}
		/// <summary>
		/// ICustomTypeDescriptor impl
		/// </summary>
		/// <returns></returns>
		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}
		/// <summary>
		/// ICustomTypeDescriptor impl
		/// </summary>
		/// <param name="attrArray"></param>
		/// <returns></returns>
		public EventDescriptorCollection GetEvents(Attribute[] attrArray)
		{
			return TypeDescriptor.GetEvents(this, true);
		}
		/// <summary>
		/// ICustomTypeDescriptor impl
		/// </summary>
		/// <param name="attrArray"></param>
		/// <returns></returns>
		public PropertyDescriptorCollection GetProperties(Attribute[] attrArray)
		{
			// The attribute filter is ignored, and every descriptor is returned whether browsable
			// or not.
			return GetProperties();
		}
		/// <summary>
		/// ICustomTypeDescriptor impl
		/// </summary>
		/// <returns></returns>
		public PropertyDescriptorCollection GetProperties()
		{
			// source list
			PropertyDescriptor[] newProps = (m_FieldProperties.Values).ToArray();

			// New PropertyDescriptor collection
			return new PropertyDescriptorCollection(newProps);
		}

		/// <summary>
		/// Reset a previously custom string representation back to nothing.
		/// </summary>
		public void ResetOverridenStringRepresentation()
		{
			m_sOverridenStringRepresentation = string.Empty;
			m_bOverridenStringRepresentation = false;
		}

		/// <summary>
		/// Set a custom string representation for this object.
		/// </summary>
		/// <param name="sValue"></param>
		public void SetOverridenStringRepresentation(string sValue)
		{
			m_sOverridenStringRepresentation = sValue;
			m_bOverridenStringRepresentation = true;

		}

		/// <summary>
		/// Overriden string representation of this class. Used for property grid updating of field value.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			if (m_bOverridenStringRepresentation)
				return m_sOverridenStringRepresentation;

			// Without an override the object displays as an empty string rather than its type
			// name.
			return String.Empty;
		}

		#endregion

		#region Static PropertyGridWrapper (For Debugging PropertyGrid storage and retrieval)

		/// <summary>
		/// Static PropertyGridWrapper (For Debugging PropertyGrid storage and retrieval)---
		/// consisting of all methods labeled "Static".
		/// </summary>

		public string AmorphicObjectToString()
		{
			try
			{
				var sb = new StringBuilder();
				var writer = XmlWriter.Create(sb);

				writer.WriteStartDocument();
				ToXml(writer);
				writer.WriteEndDocument();
				writer.Close();
				return sb.ToString();
			}
			catch
			{
				// Any failure returns the plain text "AmorphicObject", which is not XML and cannot
				// be read back by StringToAmorphicObject.
				return "AmorphicObject";
			}
		}

		public static AmorphicObject StringToAmorphicObject(string strObj, string sPath = "")
		{
			// FromXml_2 is used, so only the closing PropertyCollection element ends the property
			// loop.
			XmlReader reader = XmlReader.Create(new StringReader(strObj));
			return FromXml_2(reader, sPath);
		}

		/// <summary>
		/// Write this amorphic object into an XmlWriter
		/// </summary>
		/// <param name="writer"></param>
		public void ToXml(XmlWriter writer)
		{
			writer.WriteStartElement("AmorphicObject");
			// A whitespace-only override is not written, so it reads back as no override.
			if (! string.IsNullOrWhiteSpace(m_sOverridenStringRepresentation))
			{
				writer.WriteStartAttribute("AltString");
				writer.WriteString(m_sOverridenStringRepresentation);
				writer.WriteEndAttribute();
			}

			writer.WriteStartElement("PropertyCollection");
			// Only fields with a descriptor are written. A value set through the indexer without
			// AddField is lost on save.
			foreach (var objProp in m_FieldProperties.Values)
			{
				objProp.ToXml(writer);
			}
			writer.WriteEndElement();//Property Collection

			writer.WriteEndElement(); // XMPPropertyType
		}

		/// <summary>
		/// Get an amorphic object from an XML Reader
		/// </summary>
		/// <param name="reader"></param>
		/// <returns></returns>
		public static AmorphicObject FromXml(XmlReader reader)
		{
			var oNewObject = new AmorphicObject();
			// Advance to first Feature
			if (String.Compare(reader.Name, "AmorphicObject") != 0)
				reader.ReadToNextSibling("AmorphicObject");

			bool bOverride = false;
			// The attribute is read now, while the reader is still on the AmorphicObject element,
			// because ReadToDescendant moves past it. It is applied only after the properties are
			// loaded.
			string sOverridenString = reader.GetAttribute("AltString");
			if (!string.IsNullOrWhiteSpace(sOverridenString))
			{
				bOverride = true;
			}
			// Advance to Collection Node
			reader.ReadToDescendant("PropertyCollection");
			// DynamicPropertyDescriptor.FromXml must consume each whole Property element. In this
			// variant, any other end element ends the loop.
			while (reader.Read())
			{
				// Leave this XML node with read pointer IN it.
				if (reader.NodeType == XmlNodeType.EndElement && reader.Name != "Property") break;

				if (reader.NodeType == XmlNodeType.Element)
				{
					if (reader.Name == "Property")
					{
						object result;
						DynamicPropertyDescriptor descField = DynamicPropertyDescriptor.FromXml(reader, oNewObject, out result, "");
						if (descField != null)
						{
							// Values and descriptors are stored directly, bypassing AddField. A
							// repeated property name therefore overwrites the earlier one instead
							// of being ignored.
							oNewObject.FieldValues[descField.Name] = result;
							oNewObject.FieldProperties[descField.Name] = descField;
						}
					}
				}
			}
			if (bOverride)
			{
				oNewObject.SetOverridenStringRepresentation(sOverridenString);
			}

			// A freshly loaded object counts as unchanged, so the flag is cleared last, after all
			// fields and the alternate string are set.
			oNewObject.ObjectChanged = false;
			return oNewObject;
		}

		/// <summary>
		/// Get an amorphic object from an XML Reader using at least path views.
		/// Exception Raising, I/O-ing errors all propagate upwards naturally 
		/// </summary>
		/// <param name="reader"></param>
		/// <returns></returns>
		public static AmorphicObject FromXml_2(XmlReader reader, string sPath = "")
		{
			var oNewObject = new AmorphicObject();
			// Advance to first Feature
			if (String.Compare(reader.Name, "AmorphicObject") != 0)
				reader.ReadToNextSibling("AmorphicObject");

			bool bOverride = false;
			string sOverridenString = reader.GetAttribute("AltString");
			if (!string.IsNullOrWhiteSpace(sOverridenString))
			{
				bOverride = true;
			}
			// Advance to Collection Node
			reader.ReadToDescendant("PropertyCollection");
			// Unlike FromXml, only the closing PropertyCollection element stops this loop, so
			// other end elements inside the collection are passed over.
			while (reader.Read())
			{
				// Leave this XML node with read pointer IN it.
				if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "PropertyCollection") 
					break;

				if (reader.NodeType == XmlNodeType.Element)
				{
					if (reader.Name == "Property")
					{
						object result;
						DynamicPropertyDescriptor descField = DynamicPropertyDescriptor.FromXml(reader, oNewObject, out result, sPath);
						if (descField != null)
						{
							oNewObject.FieldValues[descField.Name] = result;
							oNewObject.FieldProperties[descField.Name] = descField;
						}
					}
				}
			}
			if (bOverride)
			{
				oNewObject.SetOverridenStringRepresentation(sOverridenString);
			}

			// Cleared last so that loading leaves the object marked unchanged.
			oNewObject.ObjectChanged = false;
			return oNewObject;
		}
		#endregion

		#region IDataErrorInfo Members

		private string m_sObjectError = string.Empty;
		string IDataErrorInfo.Error { get { return m_sObjectError; } }

		string IDataErrorInfo.this[string columnName]
		{
			get
			{
				// Validation via System.ComponentModel attributes
				AmorphicObject obj = this;
				object objValue = obj[columnName];
				// Throws KeyNotFoundException when columnName has no descriptor. This includes a
				// name that was only set through the indexer or by dynamic assignment.
				System.ComponentModel.DataAnnotations.ValidationAttribute[] attributes = FieldProperties[columnName].Attributes.OfType<System.ComponentModel.DataAnnotations.ValidationAttribute>().ToArray();
				Boolean bMakesBlankInvalid = false;
				Boolean bEmptyStringsAllowed = false;
				string sDefaultErrorMessage = GCNResources.propRequiredMessage;
				// The attributes array is never null, so this branch always runs. Without a
				// RequiredAttribute, bMakesBlankInvalid becomes true and a null or empty string
				// counts as valid. With one, its AllowEmptyStrings setting and its error message
				// are used instead.
				if (attributes != null)
				{
					System.ComponentModel.DataAnnotations.RequiredAttribute ra = attributes.OfType<System.ComponentModel.DataAnnotations.RequiredAttribute>().FirstOrDefault();
					if (ra != null)
					{
						bEmptyStringsAllowed = ra.AllowEmptyStrings;
						sDefaultErrorMessage = string.IsNullOrEmpty(ra.ErrorMessage) ? 
							GCNResources.propRequiredMessage : ra.ErrorMessage;
					}
					else
						bMakesBlankInvalid = true;
				}
				//	If the user entered nothing, and nothing is required, assume the property grid is now valid
				if (bMakesBlankInvalid || bEmptyStringsAllowed)
				{
					//	Handle string special case
					string s = objValue as string;
					// Reached when there is no RequiredAttribute or when AllowEmptyStrings is set.
					// In both cases an empty string or a null value is valid and skips every other
					// rule.
					if (s != null)
					{
						if (string.IsNullOrEmpty(s))
						{
							// m_FieldValidity is updated on every exit path, so it always holds
							// the result of the last check for that field.
							m_FieldValidity[columnName] = true;
							return null;
						}
						//	Non required, Nulls allowed
					}
					else if (objValue == null)
					{
						m_FieldValidity[columnName] = true;
						return null;
					}
				}
				//  Handle case where there is null but attribute says 
				if (!bMakesBlankInvalid && (objValue == null))
				{
					// Only a required field reaches here with null, so the required message is
					// returned: the attribute's own message, or the resource default.
					m_FieldValidity[columnName] = false;
					return sDefaultErrorMessage;
				}
				// Validate the object itself if it implements IDataErrorInfo
				IDataErrorInfo idei = objValue as IDataErrorInfo;
				if (idei != null)
				{
					string propError = idei.Error;
					if (!string.IsNullOrEmpty(propError))
					{
						m_FieldValidity[columnName] = false;
						return propError;
					}
				}

				// objValue is never null here because every null case has already returned, and
				// ValidationContext rejects a null instance.
				ValidationContext vc = new ValidationContext(objValue, null, null);
				List<ValidationResult> results = new List<ValidationResult>();
				// All ValidationAttributes on the descriptor are checked together. Their messages
				// are joined one per line and trimmed, so a failed range plus a failed regex give
				// two lines.
				if (!Validator.TryValidateValue(objValue, vc, results, attributes))
				{
					StringBuilder sbErrors = new StringBuilder();
					foreach (ValidationResult vr in results)
						sbErrors.AppendLine(vr.ErrorMessage);
					m_FieldValidity[columnName] = false;
					return sbErrors.ToString().Trim();
				}

				m_FieldValidity[columnName] = true;

				// No Error!
				return null;
			}
		}

		/// <summary>
		/// Determine the overall "validity" of an amorphic object.
		/// </summary>
		/// <returns></returns>
		public bool IsValid()
		{
			// bIsValid is set when any field fails. When set, the collected messages are stored
			// and false is returned.
			bool bIsValid = false;
			StringBuilder sb = new StringBuilder();

			foreach (var name in FieldValues.Keys.ToList())
			{
				// Nested objects validate themselves recursively and add their own m_sObjectError,
				// and a null nested value is skipped. Every value key must have a descriptor or
				// FieldProperties throws.
				if (FieldProperties[name].PropertyType == typeof(AmorphicObject))
				{
					AmorphicObject obj = FieldValues[name] as AmorphicObject;
					if (obj != null && !(obj.IsValid()))
					{
						bIsValid = true;
						if (!string.IsNullOrWhiteSpace(obj.m_sObjectError))
						{
							sb.AppendLine(obj.m_sObjectError);
						}
					}
				}
				else
				{
					// Other fields go through the IDataErrorInfo indexer, which also refreshes
					// their entry in m_FieldValidity.
					var e = ((IDataErrorInfo)this)[name];
					if (e != null)
					{
						bIsValid = true;
						sb.AppendLine(e);
					}
				}
			}
			if (bIsValid)
			{
				// The combined text becomes IDataErrorInfo.Error until the next IsValid call.
				m_sObjectError = sb.ToString();
				return false;
			}
			m_sObjectError = string.Empty;
			return true;
		}

		#endregion
	}

	public static class HelperMethods
	{

		/// <summary>
		/// Create an enumeration type from a dictionary
		/// Use like:      (this method takes the propertyname, EDC, whether to add descriptions)
		/// "SelectionEnumType": "PropertyGridHelper.HelperMethods.CreateEnumType('SelectionEnumType', EDC);"
		/// </summary>
		/// <param name="sPropertyName"></param>
		/// <param name="edcObj"></param>
		/// <param name="bAddDescriptions"></param>
		/// <returns></returns>
		static public Type CreateEnumType(string sPropertyName, EnumDefinitionCollection edcObj, bool bAddDescriptions = true)
		{
			// Create an enum
			AppDomain currentDomain = AppDomain.CurrentDomain;
			// Each call defines a new run-only dynamic assembly in the current AppDomain. These
			// cannot be unloaded, so repeated calls accumulate assemblies.
			AssemblyName myAsmName = new AssemblyName(sPropertyName);

			// DRY - names are nominally all the same.
			// ASMs and their modules should have all different names if you
			// intend to have any kind of structure to how your assemblies and
			// dynamic modules end up layed out (also a good idea in general to reduce possible 
			// future sources of bugs)
			AssemblyBuilder assemblyBuilder =
				currentDomain.DefineDynamicAssembly(myAsmName, AssemblyBuilderAccess.Run);

			// The module that this DynamicEnumType is in --- 
			// AsmTest/ModType and the ASM AsmName/AsmTest.dll
			ModuleBuilder moduleBuilder = assemblyBuilder.DefineDynamicModule(myAsmName.Name);

			// Finally the creation of the DynamicEnumType in our .dll by the moduleBuilder
			EnumBuilder enumBuilder =
					moduleBuilder.DefineEnum(sPropertyName, TypeAttributes.Public, typeof(int));

			// An empty collection produces an enum with no members.
			foreach (EnumDefinition ed in edcObj)
			{
				// EnumValue must parse as an int or int.Parse throws. The literal's name is the
				// token form of EnumName.
				string field = EnumDefinition.EnumNameToken(ed.EnumName);
				// For quick literals --- great for enumerations
				FieldBuilder fbLiteral = enumBuilder.DefineLiteral(field, int.Parse(ed.EnumValue));

				if (bAddDescriptions)
				{
					// The DescriptionAttribute keeps the untokenized EnumName, so the displayed
					// text can differ from the literal name.
					Type typeConstructor = typeof(System.ComponentModel.DescriptionAttribute);
					System.Reflection.ConstructorInfo conInfoDescription = typeConstructor.GetConstructor(new[] { typeof(string) });
					CustomAttributeBuilder attrbDescription =
							new CustomAttributeBuilder(conInfoDescription, new object[] { ed.EnumName });

					fbLiteral.SetCustomAttribute(attrbDescription);
				}
			}

			// Create and return the enum type
			return enumBuilder.CreateType();
		}
	}

	/// <summary>
	/// Custom Editor to elegantly alert users to custom combobox types
	/// </summary>
	public class CustomComboBoxEditor : Xceed.Wpf.Toolkit.PropertyGrid.Editors.ComboBoxEditor
	{
		protected override System.Collections.IEnumerable CreateItemsSource(Xceed.Wpf.Toolkit.PropertyGrid.PropertyItem propertyItem)
		{
			return GetValues(propertyItem);
		}

		protected override void ResolveValueBinding(Xceed.Wpf.Toolkit.PropertyGrid.PropertyItem propertyItem)
		{
			// Items are filled before the binding is attached, so the bound value is applied
			// against the full list.
			this.Editor.ItemsSource = this.CreateItemsSource(propertyItem);

			Binding binding = new Binding("Value");
			binding.Source = propertyItem;
			binding.UpdateSourceTrigger = UpdateSourceTrigger.Default;
			// Read-only properties bind one way, so a selection never writes back.
			binding.Mode = propertyItem.IsReadOnly ? BindingMode.OneWay : BindingMode.TwoWay;

			BindingOperations.SetBinding(this.Editor,
			  this.ValueProperty,
			  binding);
		}

		// This requires drill-in through the input declared in ObjTypeBasedProperties
		// as a Dictionary<string, string>().
		// The Dictionary of strings in the Custom Meta data is associated with the a custom
		// combobox editor
		private List<string> GetValues(Xceed.Wpf.Toolkit.PropertyGrid.PropertyItem propertyItem)
		{
			List<string> lsFinalList = new List<string>();
			// Only the first CustomMetaDataAttribute is used, and only its values become choices
			// while its keys are ignored. Without the attribute the list is empty.
			if (propertyItem.PropertyDescriptor.Attributes.OfType<CustomMetaDataAttribute>().Count() > 0)
			{
				CustomMetaDataAttribute attrib = propertyItem.PropertyDescriptor.Attributes.OfType<CustomMetaDataAttribute>().First();
				lsFinalList.AddRange(attrib.Dictionary.Values.ToList());
			}
			return lsFinalList;
		}
	}
}
