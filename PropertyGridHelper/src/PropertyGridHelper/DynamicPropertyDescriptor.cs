using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;

namespace PropertyGridHelper
{
    /// <summary>
    /// This class is used to support the property grid control in the wpf toolkit
    /// It derives PropertyDescriptor so that classes that are not aware of the
    /// the wpf toolkit propertygrid can still be supported.
    /// </summary>
    public class DynamicPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// The wrapped source object of this descriptor.
        /// </summary>
        private AmorphicObject srcObject;

        /// <summary>
        /// The type of the wrapped property.
        /// </summary>
        private Type propertyType;

        /// <summary>
        /// The type convertor of the property.
        /// </summary>
        private TypeConverter propertyTypeConvertor;

        /// <summary>
        /// The property type editor.
        /// </summary>
        private object propertyEditor;

        /// <summary>
        /// The default value of the property
        /// </summary>
        private object propertyDefaultValue;

        /// <summary>
        /// A dictionary used to look up the string name of a type.
        /// </summary>
        private static Dictionary<Type, string> dictType2String;

        /// <summary>
        /// A dictionary used to look up a type from its string name.
        /// </summary>
        private static Dictionary<string, Type> dictString2Type;

        /// <summary>
        /// A dictionary used to determine if a nullable type needs to be simplified to a non-nullable type
        /// when determinint the type to reconstruct the property from a string representation.
        /// </summary>
        private static Dictionary<Type, Type> dictDeserializeType;

        /// <summary>
        /// A static helper method to convert a given value to a specified type.  This method is more robust
        /// than the built in Convert method as if the invariant culture conversion fails it will try the original
        /// conversion.
        /// </summary>
        /// <param name="value">Object to convert.</param>
        /// <param name="conversion">Type to convert it into.</param>
        /// <returns>The object converted to the specified type.</returns>
        public static object Convert(object value, Type conversion, bool tryInvariantCultureFirst = false)
        {
            //If the type to convert to if nullable get the underlying type.
            if (conversion.IsGenericType &&
                conversion.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
            {
                // A null value for a nullable target returns null before any conversion is tried.
                if (value == null)
                {
                    return null;
                }
                conversion = Nullable.GetUnderlyingType(conversion);
            }

            // XmlWriter.WriteValue formats infinite doubles as "INF" and "-INF", but
            // Convert.ChangeType only parses "Infinity" and "-Infinity". Values written by ToXml
            // are rewritten here so they can be read back. The comparison ignores case.
            if (conversion == typeof(Double) && value.GetType() == typeof(string))
            {
                if (String.Compare("-INF", value.ToString(), true) == 0)
                {
                    value = "-Infinity";
                }
                if (String.Compare("INF", value.ToString(), true) == 0)
                {
                    value = "Infinity";
                }
            }

            object convertedValue = null;

            // Only a FormatException triggers the second attempt. InvalidCastException and
            // OverflowException from the first attempt propagate unchanged.
            if (tryInvariantCultureFirst)
            {
                //Try to use the invariant culture first.
                try
                {
                    convertedValue = System.Convert.ChangeType(value, conversion, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    convertedValue = System.Convert.ChangeType(value, conversion);
                }
            }
            else
            {
                //Try to use the default culture first.
                try
                {
                    convertedValue = System.Convert.ChangeType(value, conversion);
                }
                catch (FormatException)
                {
                    convertedValue = System.Convert.ChangeType(value, conversion, CultureInfo.InvariantCulture);
                }
            }
            return convertedValue;
        }

        /// <summary>
        /// A replacement value stored as part of the string representation, which is
        /// used to replace new lines, which is needed so when the string is being
        /// parsed as part of deserialization it won't interfere with the serialization.
        /// </summary>
        private static String sNewLineReplacement = "__NEWLINE__";

        /// <summary>
        /// Static constructor for initializing dictionaries.
        /// </summary>
        static DynamicPropertyDescriptor()
        {
            //Initialize the dictionaries.
            dictType2String = new Dictionary<Type, string>();
            dictType2String.Add(typeof(int), "System.Int32");
            dictType2String.Add(typeof(double), "System.Double");
            // Nullable and non-nullable types share one name, so ToXml writes both the same way.
            // Any type not in this table makes ToXml throw KeyNotFoundException.
            dictType2String.Add(typeof(int?), "System.Int32");
            dictType2String.Add(typeof(double?), "System.Double");
            dictType2String.Add(typeof(string), "System.String");
            dictType2String.Add(typeof(bool), "System.Boolean");
            dictType2String.Add(typeof(bool?), "System.Boolean");
            dictType2String.Add(typeof(DateTime), "System.DateTime");
            dictType2String.Add(typeof(object), "System.Object");

            dictString2Type = new Dictionary<string, Type>();
            // Reading maps the value types to their nullable forms. An Int32 written for an int
            // property comes back as int?, so a null IsNull value can be stored.
            dictString2Type.Add("System.Int32", typeof(int?));
            dictString2Type.Add("System.Double", typeof(double?));
            dictString2Type.Add("System.String", typeof(string));
            dictString2Type.Add("System.Boolean", typeof(bool?));
            dictString2Type.Add("System.DateTime", typeof(DateTime));
            dictString2Type.Add("System.Object", typeof(object));

            dictDeserializeType = new Dictionary<Type, Type>();
            // Maps each type produced by dictString2Type to the type a string value is converted
            // into.
            dictDeserializeType.Add(typeof(Nullable<int>), typeof(int));
            dictDeserializeType.Add(typeof(Nullable<double>), typeof(double));
            dictDeserializeType.Add(typeof(string), typeof(string));
            dictDeserializeType.Add(typeof(Nullable<bool>), typeof(bool));
            dictDeserializeType.Add(typeof(DateTime), typeof(DateTime));
            dictDeserializeType.Add(typeof(object), typeof(object));
        }

        /// <summary>
        /// This constructor is used to create property descriptors from the XML representation.
        /// </summary>
        /// <param name="businessObject">The object the descriptor is wrapping.</param>
        /// <param name="propertyName">The name of the property.</param>
        /// <param name="propertyType">The property type.</param>
        /// <param name="propertyAttributes">Attributes that describe the property object.</param>
        public DynamicPropertyDescriptor(AmorphicObject businessObject,
            string propertyName,
            Type propertyType,
            Attribute[] propertyAttributes,
            TypeConverter ptConvertor = null,
            object ptEditor = null,
            object ptDefaultValue = null) :
            base(propertyName, propertyAttributes)
        {
            srcObject = businessObject;
            this.propertyType = propertyType;
            this.propertyTypeConvertor = ptConvertor;
            this.propertyEditor = ptEditor;
            this.propertyDefaultValue = ptDefaultValue;
        }

        /// <summary>
        /// A helper method used to do special escaping, mainly for newlines.
        /// </summary>
        /// <param name="sInput">The string to be escaped.</param>
        /// <returns>The escaped string.</returns>
        private static String Escape(String sInput)
        {
            // Null and empty input are returned unchanged. Only the exact Environment.NewLine
            // sequence is replaced, so a lone line feed is kept as is.
            if (String.IsNullOrEmpty(sInput))
            {
                return sInput;
            }
            return sInput.Replace(Environment.NewLine, sNewLineReplacement);
        }

        /// <summary>
        /// A helper method used to undo special escaping, mainly for newlines.
        /// </summary>
        /// <param name="sInput">The string to be unescaped.</param>
        /// <returns>The unescaped string.</returns>
        private static String UnEscape(String sInput)
        {
            // Reverses Escape. Any literal "__NEWLINE__" already in the text also becomes a
            // newline.
            if (String.IsNullOrEmpty(sInput))
            {
                return sInput;
            }
            return sInput.Replace(sNewLineReplacement, Environment.NewLine);
        }

        /// <summary>
        /// Resolves a type name read from XML and checks that it derives from the expected base type.
        /// </summary>
        private static Type ResolveType(string typeName, Type baseType)
        {
            // An unresolvable name yields null and passes this check. Only a resolved type that
            // does not derive from baseType is rejected.
            Type t = Type.GetType(typeName);
            if (t == null)
            {
                // Saved names are bare full names; they are looked up in the loaded assemblies.
                t = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName, false)).FirstOrDefault(x => x != null);
            }
            if (t != null && !baseType.IsAssignableFrom(t))
            {
                throw new XmlException(String.Format("Type '{0}' is not a {1}.", typeName, baseType.Name));
            }
            return t;
        }

        /// <summary>
        /// Writes a representation of the property to the specified XML stream.
        /// </summary>
        public void ToXml(XmlWriter writer)
        {
            bool bIsObject = false;
            bool bIsCustomType = false;
            bool bIsCustomTypeEnum = false;
            bool bIsCustomTypeAmorphicObject = false;

            // Each flag only tests presence. The first matching attribute is the one written.
            bool bHasCustomMetaData = (from a in this.Attributes.OfType<CustomMetaDataAttribute>()
                                       select a).Count() > 0;
            bool bIsRequired = (from a in this.Attributes.OfType<RequiredAttribute>()
                                select a).Count() > 0;
            bool bHasCategory = (from a in this.Attributes.OfType<CategoryAttribute>() select a).Count() > 0;

            writer.WriteStartElement("Property");
            writer.WriteStartAttribute("Name");
            writer.WriteString(this.Name);
            writer.WriteEndAttribute();
            if (this.propertyType.IsEnum)
            {
                bIsCustomType = true;
                bIsCustomTypeEnum = true;
                writer.WriteStartAttribute("Type");
                writer.WriteString("CustomType");
                writer.WriteEndAttribute();
            }
            else if (this.propertyType == typeof(AmorphicObject))
            {
                bIsCustomType = true;
                bIsCustomTypeAmorphicObject = true;
                writer.WriteStartAttribute("Type");
                writer.WriteString("CustomType");
                writer.WriteEndAttribute();
            }
            else
            {
                writer.WriteStartAttribute("Type");
                writer.WriteString(dictType2String[this.propertyType]);
                writer.WriteEndAttribute();
            }

            bIsObject = this.propertyType == typeof(object);

            writer.WriteStartAttribute("Convertor");
            writer.WriteString(this.propertyTypeConvertor != null ? this.propertyTypeConvertor.GetType().FullName : "None");
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("Editor");
            String sEditorName = "None";
            if (this.propertyEditor != null)
            {
                sEditorName = this.propertyEditor.GetType().FullName;
            }
            else
            {
                bool bFoundAttr = false;
                EditorAttribute attr = GetAttribute<EditorAttribute>(out bFoundAttr);
                if (bFoundAttr)
                {
                    sEditorName = attr.EditorTypeName + "|" + attr.EditorBaseTypeName;
                }
            }
            writer.WriteString(sEditorName);
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("DisplayName");
            // DisplayName, Description, ReadOnly and Browsable attributes must be present.
            // FirstOrDefault returns null otherwise, and the property access throws.
            writer.WriteString((from a in this.Attributes.OfType<DisplayNameAttribute>()
                                select a).FirstOrDefault().DisplayName);
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("Category");
            // Category is optional and is written as an empty string when absent. FromXml adds no
            // CategoryAttribute for an empty value.
            writer.WriteString(bHasCategory ? (from a in this.Attributes.OfType<CategoryAttribute>()
                                               select a).FirstOrDefault().Category : "");
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("Description");
            writer.WriteString(Escape((from a in this.Attributes.OfType<DescriptionAttribute>()
                                       select a).FirstOrDefault().Description));
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("Required");
            writer.WriteString(bIsRequired.ToString());
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("ReadOnly");
            // Properties typed as object are always written read-only, whatever their attribute
            // says.
            writer.WriteString((bIsObject || (from a in this.Attributes.OfType<ReadOnlyAttribute>()
                                              select a).FirstOrDefault().IsReadOnly).ToString());
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("Browsable");
            writer.WriteString((from a in this.Attributes.OfType<BrowsableAttribute>()
                                select a).FirstOrDefault().Browsable.ToString());
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("Expandable");
            writer.WriteString((from a in this.Attributes.OfType<ExpandableObjectAttribute>() select a).Count() > 0 ? "True" : "False");
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("HasCustomMetaData");
            writer.WriteString(bHasCustomMetaData.ToString());
            writer.WriteEndAttribute();
            // Order is only written when present. FromXml treats a missing attribute as no order.
            if ((from a in this.Attributes.OfType<PropertyOrderAttribute>()
                 select a).Count() > 0)
            {
                writer.WriteStartAttribute("Order");
                writer.WriteString((from a in this.Attributes.OfType<PropertyOrderAttribute>()
                                    select a).FirstOrDefault().Order.ToString());
                writer.WriteEndAttribute();
            }
            // Custom metadata is written inside Property ahead of CustomType and Value. FromXml
            // reads it at the same point.
            if (bHasCustomMetaData)
            {
                (from a in this.Attributes.OfType<CustomMetaDataAttribute>() select a).First().WriteXml(writer);
            }
            if (bIsCustomType)
            {
                writer.WriteStartElement("CustomType");
                if (bIsCustomTypeEnum)
                {
                    writer.WriteStartAttribute("BaseType");
                    writer.WriteString("Enum");
                    writer.WriteEndAttribute();
                    // Enums registered by GUID are written from their stored definitions. Any
                    // other enum is written from reflection.
                    if (!EnumDefinitionCollection.CurrentEnumDefinitions.ContainsKey(PropertyType.GUID))
                    {
                        string[] sEnumNames = propertyType.GetEnumNames();
                        // FromXml reads exactly Count labels, so Count must match the number of
                        // Label elements written.
                        writer.WriteStartAttribute("Count");
                        writer.WriteString(sEnumNames.Count().ToString());
                        writer.WriteEndAttribute();
                        foreach (string sEnumName in sEnumNames)
                        {
                            writer.WriteStartElement("Label");
                            writer.WriteStartAttribute("Value");
                            // Unboxing the parsed value as int requires the enum's underlying type
                            // to be int. Other underlying types throw InvalidCastException.
                            writer.WriteString(((int)Enum.Parse(propertyType, sEnumName)).ToString());
                            writer.WriteEndAttribute();
                            writer.WriteValue(sEnumName);
                            writer.WriteEndElement();
                        }
                        // Closes CustomType. The enum branch closes it here and the AmorphicObject
                        // branch closes it below.
                        writer.WriteEndElement();
                    }
                    else
                    {
                        EnumDefinitionCollection thisEnum = EnumDefinitionCollection.CurrentEnumDefinitions[PropertyType.GUID];
                        writer.WriteStartAttribute("Count");
                        writer.WriteString(thisEnum.Count.ToString());
                        writer.WriteEndAttribute();
                        foreach(EnumDefinition tThisEnum in thisEnum)
                        {
                            writer.WriteStartElement("Label");
                            writer.WriteStartAttribute("Value");
                            writer.WriteString(tThisEnum.EnumValue);
                            writer.WriteEndAttribute();
                            writer.WriteValue(tThisEnum.EnumName);
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                }
                if (bIsCustomTypeAmorphicObject)
                {
                    writer.WriteStartAttribute("BaseType");
                    writer.WriteString("AmorphicObject");
                    writer.WriteEndAttribute();
                    writer.WriteEndElement();
                }
            }
            writer.WriteStartElement("Value");
            // Properties typed as object never serialize their value. Both Value and DefaultValue
            // are always marked IsNull.
            bool bPropertyIsNull = (bIsObject || srcObject[this.Name] == null);
            writer.WriteStartAttribute("IsNull");
            writer.WriteString(bPropertyIsNull.ToString());
            writer.WriteEndAttribute();
            WriteValueContent(writer, srcObject[this.Name], bPropertyIsNull, bIsCustomTypeEnum, bIsCustomTypeAmorphicObject);
            writer.WriteEndElement();
            writer.WriteStartElement("DefaultValue");
            bPropertyIsNull = (bIsObject || DefaultValue == null);
            writer.WriteStartAttribute("IsNull");
            writer.WriteString(bPropertyIsNull.ToString());
            writer.WriteEndAttribute();
            WriteValueContent(writer, DefaultValue, bPropertyIsNull, bIsCustomTypeEnum, bIsCustomTypeAmorphicObject);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the content of a Value or DefaultValue element.
        /// </summary>
        private static void WriteValueContent(XmlWriter writer, object value, bool bPropertyIsNull, bool bIsCustomTypeEnum, bool bIsCustomTypeAmorphicObject)
        {
            if (bIsCustomTypeEnum || bIsCustomTypeAmorphicObject)
            {
                if (bIsCustomTypeEnum)
                {
                    // Enums are stored by name via ToString, and FromXml restores them with
                    // Enum.Parse.
                    writer.WriteValue(bPropertyIsNull ? "" : value.ToString());
                }
                if (bIsCustomTypeAmorphicObject)
                {
                    if (bPropertyIsNull)
                    {
                        writer.WriteValue("");
                    }
                    else
                    {
                        // The serialized nested object is re-read node by node. The two Read calls
                        // step over the first two nodes of that text, so WriteNode copies from the
                        // node after them into this element.
                        XmlReader valReader = XmlReader.Create(new StringReader((value as AmorphicObject).AmorphicObjectToString()));
                        // Each Read moves the reader forward by one node. Removing either call
                        // changes which node WriteNode starts copying from.
                        valReader.Read();
                        valReader.Read();
                        writer.WriteNode(valReader, false);
                    }
                }
            }
            else
            {
                // WriteValue formats with XmlConvert, which does not depend on culture. For
                // example, 1.5 is always written as "1.5", even under a culture that uses a comma
                // decimal separator.
                writer.WriteValue(bPropertyIsNull ? "" : value);
            }
        }

        /// <summary>
        /// Static constructor to create a new descriptor object from an XML reader.
        /// </summary>
        public static DynamicPropertyDescriptor FromXml(XmlReader reader, AmorphicObject parentObject, out object propertyValue,
            string sPath = "")
        {
            // If the reader is not positioned on a Property element, this returns null and sets
            // propertyValue to null without moving the reader.
            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Property")
            {
                string sFullPropName;
                bool bIsObject = false;
                bool bIsCustomType = false;
                bool bIsCustomTypeEnum = false;
                bool bIsCustomTypeAmorphicObject = false;
                List<Attribute> atts = new List<Attribute>();
                String sName = reader.GetAttribute("Name");
                String sType = reader.GetAttribute("Type");
                Type type = null;
                if (sType != "CustomType")
                {
                    // An unknown type name throws KeyNotFoundException. Custom types leave type
                    // null until the CustomType element is read.
                    type = dictString2Type[sType];
                }
                else
                {
                    bIsCustomType = true;
                }
                bIsObject = type == typeof(object);
                String sConvertorType = reader.GetAttribute("Convertor");
                TypeConverter convertor = null;
                if (sConvertorType != "None")
                {
                    convertor = (TypeConverter)Activator.CreateInstance(ResolveType(sConvertorType, typeof(TypeConverter)));
                }
                String sEditorType = reader.GetAttribute("Editor");
                Object editor = null;
                // The "A|B" form comes from an EditorAttribute, which holds the editor and base
                // type names. Any other name must resolve to an ITypeEditor, which is instantiated
                // here.
                if (sEditorType != "None" && sEditorType.Length > 0)
                {
                    if (sEditorType.Contains('|'))
                    {
                        String[] sEditors = sEditorType.Split('|');
                        atts.Add(new EditorAttribute(sEditors[0], sEditors[1]));
                    }
                    else
                    {
                        editor = Activator.CreateInstance(ResolveType(sEditorType, typeof(ITypeEditor)));
                    }
                }
                String sDisplayName = reader.GetAttribute("DisplayName");
                atts.Add(new DisplayNameAttribute(sDisplayName));
                String sCategory = reader.GetAttribute("Category");
                if (!String.IsNullOrEmpty(sCategory))
                {
                    atts.Add(new CategoryAttribute(sCategory));
                }
                String sDescription = UnEscape(reader.GetAttribute("Description"));
                atts.Add(new DescriptionAttribute(sDescription));
                String sRequired = reader.GetAttribute("Required");
                if (!String.IsNullOrEmpty(sRequired) && Boolean.Parse(sRequired))
                {
                    atts.Add(new RequiredAttribute());
                }
                String sReadOnly = reader.GetAttribute("ReadOnly");
                // Object-typed properties are forced read-only even if the XML says otherwise.
                atts.Add(new ReadOnlyAttribute(Boolean.Parse(sReadOnly) | bIsObject));
                String sBrowsable = reader.GetAttribute("Browsable");
                atts.Add(new BrowsableAttribute(Boolean.Parse(sBrowsable)));
                if (Boolean.Parse(reader.GetAttribute("Expandable")))
                {
                    atts.Add(new Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ExpandableObjectAttribute());
                }
                String sOrder = reader.GetAttribute("Order");
                if (sOrder != null)
                {
                    atts.Add(new PropertyOrderAttribute((int.Parse(sOrder))));
                }
                // HasCustomMetaData must be present. Boolean.Parse throws on null.
                bool bHasCustomMetaData = Boolean.Parse(reader.GetAttribute("HasCustomMetaData"));
                if (bHasCustomMetaData)
                {
                    CustomMetaDataAttribute custAttribute = new CustomMetaDataAttribute(null);
                    custAttribute.ReadXml(reader);
                    atts.Add(custAttribute);
                    // For custom types, type is still null at this point because it is only
                    // resolved from CustomType below.
                    var attsFromMeta = custAttribute.InferAttributesFromMetaData(type, !String.IsNullOrWhiteSpace(sDisplayName) ? sDisplayName : sName);
                    if (attsFromMeta != null)
                    {
                        atts.AddRange(attsFromMeta);
                    }
                }
                // Used only in error messages and nested-object paths. For example, sPath "/Root"
                // with display name "Speed" gives "/Root/Speed".
                sFullPropName = String.Format("{0}/{1}", sPath, sDisplayName);
                if (bIsCustomType)
                {
                    reader.ReadToDescendant("CustomType");
                    String sCustomType = reader.GetAttribute("BaseType");
                    if (sCustomType == "Enum")
                    {
                        bIsCustomTypeEnum = true;
                        Dictionary<String, int> dictionaryEnums = new Dictionary<string, int>();

                        int iEnumCount = int.Parse(reader.GetAttribute("Count"));
                        reader.ReadToDescendant("Label");
                        // ReadElementContentAsString moves past each Label's end tag. Skipping
                        // whitespace afterwards leaves GetAttribute on the next Label.
                        for (int iNum = 0; iNum < iEnumCount; iNum++)
                        {
                            int currentEnumValue = int.Parse(reader.GetAttribute("Value"));
                            var labelValue = reader.ReadElementContentAsString();
                            // A repeated label name throws ArgumentException.
                            dictionaryEnums.Add(labelValue, currentEnumValue);
                            while (reader.NodeType == XmlNodeType.Whitespace)
                            {
                                reader.Read();
                            }
                        }
                        EnumDefinitionCollection custEnum = new EnumDefinitionCollection(dictionaryEnums);
                        type = HelperMethods.CreateEnumType(sName,custEnum, true);
                        // Registering the definition lets ToXml write these same labels and values
                        // back. An existing registration for the GUID is kept.
                        if (!EnumDefinitionCollection.CurrentEnumDefinitions.ContainsKey(type.GUID))
                            EnumDefinitionCollection.CurrentEnumDefinitions.Add(type.GUID, custEnum);

                    }
                    if (sCustomType == "AmorphicObject")
                    {
                        bIsCustomTypeAmorphicObject = true;
                        type = typeof(AmorphicObject);
                    }
                    // Moves past CustomType to its sibling Value so IsNull is read from the right
                    // element.
                    reader.ReadToNextSibling("Value");
                }
                else
                {
                    while (reader.NodeType == XmlNodeType.Whitespace)
                    {
                        reader.Read();
                    }
                    // When custom metadata was read, the reader is expected to already sit on
                    // Value.
                    if (!bHasCustomMetaData)
                        reader.ReadToDescendant("Value");
                }
                // IsNull must be present on Value. Boolean.Parse throws on null.
                bool bPropIsNull = Boolean.Parse(reader.GetAttribute("IsNull"));
                string val = string.Empty;
                if (!bPropIsNull)
                {
                    if (bIsCustomType)
                    {
                        if (bIsCustomTypeEnum)
                        {
                            try
                            {
                                val = reader.ReadElementContentAsString();
                                propertyValue = Enum.Parse(type, val);
                            }
                            catch (Exception e)
                            {
                                throw new Exception(String.Format(PropertyGridHelperResources.PSFErrorMsg, sFullPropName, val), e);
                            }
                        }
                        else if (bIsCustomTypeAmorphicObject)
                        {
                            // ReadInnerXml returns the nested object's markup and advances past
                            // Value.
                            val = reader.ReadInnerXml();
                            propertyValue = AmorphicObject.StringToAmorphicObject(val, sFullPropName);
                            // A nested object is always made expandable, whatever the Expandable
                            // attribute says.
                            atts.Add(new Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ExpandableObjectAttribute());
                        }
                        else
                        {
                            propertyValue = null;
                        }
                    }
                    else
                    {
                        try
                        {
                            val = reader.ReadElementContentAsString();
                            // Values written by ToXml are culture-invariant, so the invariant
                            // culture is tried first here.
                            propertyValue = Convert(val, type, true);
                        }
                        catch (Exception e)
                        {
                            throw new Exception(String.Format(PropertyGridHelperResources.PSFErrorMsg, sFullPropName, val), e);
                        }
                    }
                }
                else
                {
                    propertyValue = null;
                }
                //Make sure the reader is positioned on the default value node, as reading the value
                //node does not always advance to it.
                if (reader.Name != "DefaultValue")
                    reader.ReadToNextSibling("DefaultValue");
                // DefaultValue is parsed the same way as Value, but with the default-value error
                // message.
                bPropIsNull = Boolean.Parse(reader.GetAttribute("IsNull"));
                val = string.Empty;
                object defaultValue;
                if (!bPropIsNull)
                {
                    if (bIsCustomType)
                    {
                        if (bIsCustomTypeEnum)
                        {
                            try
                            {
                                val = reader.ReadElementContentAsString();
                                defaultValue = Enum.Parse(type, val);
                            }
                            catch (Exception e)
                            {
                                throw new Exception(String.Format(PropertyGridHelperResources.PSFDVErrorMsg, sFullPropName, val), e);
                            }
                        }
                        else if (bIsCustomTypeAmorphicObject)
                        {
                            val = reader.ReadInnerXml();
                            defaultValue = AmorphicObject.StringToAmorphicObject(val, sFullPropName);
                        }
                        else
                        {
                            defaultValue = null;
                        }
                    }
                    else
                    {
                        try
                        {
                            val = reader.ReadElementContentAsString();
                            defaultValue = Convert(val, type, true);
                        }
                        catch (Exception e)
                        {
                            throw new Exception(String.Format(PropertyGridHelperResources.PSFDVErrorMsg, sFullPropName, val), e);
                        }
                    }
                }
                else
                {
                    defaultValue = null;
                }
                // A null type is only possible for a custom type whose BaseType is neither Enum
                // nor AmorphicObject.
                return new DynamicPropertyDescriptor(parentObject, sName, type, atts.ToArray(), convertor, editor, defaultValue);
            }
            else
            {
                propertyValue = null;
                return null;
            }
        }

        /// <summary>
        /// Converts a string to the value a property of this descriptor should have.
        /// </summary>
        public static object ConvertToFieldValue(String sObj, DynamicPropertyDescriptor dpdObj)
        {
            if (dpdObj == null)
                return null;
            object objValue = null;
            Type t = dpdObj.PropertyType;
            TypeConverter tc = dpdObj.Converter;
            if (t.IsEnum)
            {
                // Enum.Parse is case-sensitive here and throws on an unknown name.
                objValue = Enum.Parse(t, sObj);
            }
            else if (t == typeof(AmorphicObject))
            {
                    objValue = AmorphicObject.StringToAmorphicObject(sObj, "");
            }
            else
            {
                // Unlike FromXml, this tries the current culture first, to suit text typed by a
                // user.
                objValue = Convert(sObj, t);
            }
            return objValue;
        }

        /// <summary>
        /// Gets whether the value of this descriptors property can be reset.  This always returns true.
        /// </summary>
        /// <param name="component">Not used.</param>
        public override bool CanResetValue(object component)
        {
            return true;
        }

        /// <summary>
        /// Gets the value of the descriptors property.
        /// </summary>
        /// <param name="component">Not used.</param>
        /// <returns>The value of the descriptors property.</returns>
        public override object GetValue(object component)
        {
            return srcObject[this.Name];
        }

        /// <summary>
        /// Sets the value of this descriptor's property to its default value.
        /// </summary>
        /// <param name="component">Not used.</param>
        public override void ResetValue(object component)
        {
            // This uses the stored default only. An attribute default is copied in once the
            // DefaultValue getter has run.
            srcObject[this.Name] = propertyDefaultValue;
        }

        /// <summary>
        /// The default value of the property if it has one.  If the property doesn't have a default
        /// value then null is returned.
        /// </summary>
        public object DefaultValue
        {
            get
            {
                // The attribute's value is cached into the field, so later reads and ResetValue
                // use it.
                if (propertyDefaultValue == null)
                {
                    bool bFoundAttr = false;
                    DefaultValueAttribute attr = GetAttribute<DefaultValueAttribute>(out bFoundAttr);
                    if (bFoundAttr)
                    {
                        propertyDefaultValue = attr.Value;
                        return attr.Value;
                    }
                }
                return propertyDefaultValue;
            }
        }

        /// <summary>
        /// Sets the value of this descriptors property to the specified value.
        /// </summary>
        /// <param name="component">Not used.</param>
        /// <param name="value">Object representing the new value of the property.</param>
        public override void SetValue(object component, object value)
        {
            srcObject[this.Name] = value;
        }

        /// <summary>
        /// Gets whether the value of this descriptors property should be serialized.  This
        /// always returns false.
        /// </summary>
        /// <param name="component">Not used.</param>
        public override bool ShouldSerializeValue(object component)
        {
            // Returning false keeps designers from persisting the value. Persistence goes through
            // ToXml.
            return false;
        }

        /// <summary>
        /// The component type of the descriptors property.  This always returns the AmorphicObject type.
        /// </summary>
        public override Type ComponentType
        {
            get { return typeof(AmorphicObject); }
        }

        /// <summary>
        /// Gets whether a property is read only.
        /// </summary>
        public override bool IsReadOnly
        {
            // Contains compares by Equals, so any ReadOnly(true) attribute matches.
            get { return this.Attributes.Contains(ReadOnlyAttribute.Yes); }
        }

        /// <summary>
        /// Gets whether this property is marked as required.
        /// </summary>
        public bool IsRequired
        {
            get
            {
                bool bFoundAttr = false;
                GetAttribute<RequiredAttribute>(out bFoundAttr);
                return bFoundAttr;
            }
        }

        /// <summary>
        /// Gets the order the property is supposed to be in when displayed.
        /// </summary>
        public int PropertyOrder
        {
            get
            {
                bool bFoundAttr = false;
                PropertyOrderAttribute attr = GetAttribute<PropertyOrderAttribute>(out bFoundAttr);
                if (!bFoundAttr)
                {
                    // Properties without an order sort after all ordered ones.
                    return Int32.MaxValue;
                }
                else
                {
                    return attr.Order;
                }
            }
        }

        /// <summary>
        /// A helper method to get the specified attribute from an instance of DynamicPropertyDescriptor.
        /// </summary>
        /// <typeparam name="T">The type of the attribute to look for.</typeparam>
        /// <param name="bFoundAttr">Specifies whether the specified attribute was found.</param>
        /// <returns>The specified attribute</returns>
        public T GetAttribute<T>(out bool bFoundAttr)
        {
            IEnumerable<T> attrs = this.Attributes.OfType<T>();
            bFoundAttr = false;
            // OfType never returns null. Count enumerates the whole attribute collection.
            if (attrs != null && attrs.Count() > 0)
            {
                bFoundAttr = true;
                return attrs.First();
            }
            return default(T);
        }

        /// <summary>
        /// The type of the property.
        /// </summary>
        public override Type PropertyType
        {
            get { return this.propertyType; }
        }

        /// <summary>
        /// The type convertor of the property.
        /// </summary>
        public override TypeConverter Converter
        {
            get
            {
                //Simply return the base converter if custom one is not
                //specified, which is what the base implementation does.
                if (this.propertyTypeConvertor == null)
                {
                    return base.Converter;
                }
                //Otherwise return the custom type converter.
                return this.propertyTypeConvertor;
            }
        }

        /// <summary>
        /// Gets the editor associated with the provided base type.
        /// </summary>
        /// <param name="editorBaseType">The base type of the editor to retrieve.</param>
        /// <returns>Null if no editors were found; otherwise, a matching editor.</returns>
        public override object GetEditor(Type editorBaseType)
        {
            if (this.propertyEditor != null)
            {
                // A stored editor is returned for any requested editor base type.
                return this.propertyEditor;
            }
            return base.GetEditor(editorBaseType);
        }
    }
}
