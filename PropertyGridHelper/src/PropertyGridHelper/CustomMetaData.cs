using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.ComponentModel.DataAnnotations;

namespace PropertyGridHelper
{
	/// <summary>
	/// Dictionaries cannot be handled directly by XML serialization
	/// and need a custom interface defined to handle the process.
	/// The limitation of XML dictionary process is also fully supported
	/// by the STATISTICA Solution XML serialization/De serialization process.
	/// 
	/// Mechanisms of binding the combobox binding with this object are handled at
	/// de-serialization-into-objects time. Attribute creation, etc.
	/// </summary>
	public class CustomMetaDataAttribute : Attribute, IXmlSerializable
	{
		/// <summary>
		/// Internal managed dictionary
		/// </summary>
		Dictionary<string, string> m_Dictionary;
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dictObj">The collection of values packaged into a non-standard object</param>
		public CustomMetaDataAttribute(Dictionary<string, string> dictObj)
		{
			// A null dictionary becomes empty. A non-null one is kept by reference, so later
			// changes by the caller appear here.
			m_Dictionary = (dictObj == null) ? new Dictionary<string, string>() : dictObj;
		}

		/// <summary>
		/// Managed dictionary accessor
		/// </summary>
		public Dictionary<string, string> Dictionary
		{
			get { return m_Dictionary; }
			set { m_Dictionary = value; }
		}

		/// <summary>
		/// IXMLSerializable interface
		/// </summary>
		/// <returns></returns>
		public virtual XmlSchema GetSchema()
		{
			return null;
		}

		/// <summary>
		/// IXMLSerializable interface
		/// </summary>
		/// <param name="writer"></param>
		public virtual void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("CustomMetaData");
			// Count is written first because ReadXml reads exactly that many MetaData elements.
			writer.WriteStartAttribute("Count");
			writer.WriteString(m_Dictionary.Count.ToString());
			writer.WriteEndAttribute();
			// Manually serialize dictionary
			foreach (KeyValuePair<string, string> kvp in m_Dictionary)
			{
				writer.WriteStartElement("MetaData");
				writer.WriteStartAttribute("Key");
				writer.WriteValue(kvp.Key);
				writer.WriteEndAttribute();
				writer.WriteString(kvp.Value);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// IXMLSerializable interface
		/// </summary>
		/// <param name="reader"></param>
		public virtual void ReadXml(XmlReader reader)
		{
			Dictionary<string, string> dictObj = new Dictionary<string, string>();
			reader.ReadToDescendant("CustomMetaData");
			// A missing Count attribute makes int.Parse throw. The count must match the MetaData
			// elements that follow.
			int cnt = int.Parse(reader.GetAttribute("Count"));

			reader.ReadToDescendant("MetaData");
			for (int i = 0; i < cnt; i++)
			{
				string key = reader.GetAttribute("Key");
				// Reading the content moves past the element. Skipping whitespace then leaves the
				// reader on the next MetaData element for GetAttribute.
				string val = reader.ReadElementContentAsString();

				// A repeated key throws, since Dictionary.Add rejects duplicates.
				dictObj.Add(key, val);
				while (reader.NodeType == XmlNodeType.Whitespace) reader.Read();
			}
			// An empty dictionary is written as <CustomMetaData Count="0"/>, which has no end tag.
			if (reader.NodeType == XmlNodeType.Element && reader.IsEmptyElement)
				reader.Read();
			else
				reader.ReadEndElement();

			// The dictionary is replaced only after a full read, so a failure keeps the previous
			// entries.
			m_Dictionary = dictObj;
		}

		/// <summary>
		/// Handle conversions of Meta-Data into property grid control attributes.
		/// This Inference onlyc ares about validation concerns.
		/// </summary>
		/// <param name="targetType"></param>
		/// <returns></returns>
		public System.Collections.Generic.List<System.Attribute> InferAttributesFromMetaData(Type targetType, string sFieldName = "")
		{
			// Nullable and non nullable are treated the same way for user interface attributes
			List<Attribute> oAttributeList = new List<Attribute>();

			// Infer and build RangeAttribute
			bool bMin = Dictionary.ContainsKey("MinValue");
			bool bMax = Dictionary.ContainsKey("MaxValue");

			if (bMin || bMax)
			{
				// Only int? and double? get a RangeAttribute, and plain int or double get none. A
				// missing bound is open: MinValue "0" alone for int? gives Range(0, int.MaxValue).
				// An empty string here makes int.Parse throw.
				if (targetType == typeof(int?))
				{
					int iMinValue = (bMin) ? int.Parse(Dictionary["MinValue"]) : int.MinValue;
					int iMaxValue = (bMax) ? int.Parse(Dictionary["MaxValue"]) : int.MaxValue;

					// Without a field name the RangeAttribute keeps its default message. With one,
					// the resource message is formatted with the name and both bounds.
					if (string.IsNullOrWhiteSpace(sFieldName))
					{
						oAttributeList.Add(new RangeAttribute(iMinValue, iMaxValue));
					}
					else
					{
						string sErrorMessage = string.Format(PropertyGridHelperResources.CustomRangeAttributeError, sFieldName, iMinValue, iMaxValue);
						RangeAttribute oRangeAttribute = new RangeAttribute(iMinValue, iMaxValue);
						oRangeAttribute.ErrorMessage = sErrorMessage;
						oAttributeList.Add(oRangeAttribute);
					}
				}
				// A missing or blank bound becomes an infinity. A bound that overflows on
				// conversion is clamped to double.MinValue or double.MaxValue.
				if (targetType == typeof(double?))
				{
					double dMinValue;
					try
					{
						// Use same mechanism as other kinds of utilities to force Value Conversion
						// so that we get the approximate double.epsilon we would expect to get when users enter in
						// something like "1.7976931348623157E+308"
						dMinValue = (bMin && !string.IsNullOrWhiteSpace(Dictionary["MinValue"])) ?
							(double)DynamicPropertyDescriptor.Convert(Dictionary["MinValue"], targetType, true) : Double.NegativeInfinity;
					}
					catch (OverflowException)
					{
						// Overflow exception here only happens when we assume the double.epsilon exact value as 
						// our basis of - infinity for a range limiter.
						dMinValue = double.MinValue;
					}

					double dMaxValue;
					try
					{
						dMaxValue = (bMax && !string.IsNullOrWhiteSpace(Dictionary["MaxValue"])) ?
							(double)DynamicPropertyDescriptor.Convert(Dictionary["MaxValue"], targetType, true) : Double.PositiveInfinity;
					}
					catch (OverflowException)
					{
						dMaxValue = double.MaxValue;
					}
					if (string.IsNullOrWhiteSpace(sFieldName))
					{
						oAttributeList.Add(new RangeAttribute(dMinValue, dMaxValue));
					}
					else
					{
						string sErrorMessage = string.Format(PropertyGridHelperResources.CustomRangeAttributeError, sFieldName, dMinValue, dMaxValue);
						RangeAttribute oRangeAttribute = new RangeAttribute(dMinValue, dMaxValue);
						oRangeAttribute.ErrorMessage = sErrorMessage;
						oAttributeList.Add(oRangeAttribute);
					}
				}
			}

			// Infer and build MinLengthAttribute/MaxLengthAttribute
			// Infer and build RegexAttribute/RegexMatchAttribute
			if (targetType == typeof(string))
			{
				bool bMinL = Dictionary.ContainsKey("MinLength");
				bool bMaxL = Dictionary.ContainsKey("MaxLength");
				bool bRegMatch = Dictionary.ContainsKey("RegexMatch");
				bool bRegX = Dictionary.ContainsKey("Regex");
				bool bAnyReg = bRegMatch || bRegX;
				// RegexMatch takes precedence over Regex when both keys are present.
				string sRegKey = (bRegMatch) ? "RegexMatch" : ((bRegX) ? "Regex" : string.Empty);

				// A value of "-1" means no length limit and adds no attribute.
				if (bMinL && Dictionary["MinLength"] != "-1")
				{
					int iMinL = int.Parse(Dictionary["MinLength"]);
					if (string.IsNullOrWhiteSpace(sFieldName))
					{
						oAttributeList.Add(new MinLengthAttribute(iMinL));
					}
					else
					{
						string sErrorMessage = string.Format(PropertyGridHelperResources.CustomMinLengthAttributeError, sFieldName, iMinL);
						MinLengthAttribute oRangeAttribute = new MinLengthAttribute(iMinL);
						oRangeAttribute.ErrorMessage = sErrorMessage;
						oAttributeList.Add(oRangeAttribute);
					}
				}
				if (bMaxL && Dictionary["MaxLength"] != "-1")
				{
					int iMaxL = int.Parse(Dictionary["MaxLength"]);
					if (string.IsNullOrWhiteSpace(sFieldName))
					{
						oAttributeList.Add(new MaxLengthAttribute(iMaxL));
					}
					else
					{
						string sErrorMessage = string.Format(PropertyGridHelperResources.CustomMaxLengthAttributeError, sFieldName, iMaxL);
						MaxLengthAttribute oRangeAttribute = new MaxLengthAttribute(iMaxL);
						oRangeAttribute.ErrorMessage = sErrorMessage;
						oAttributeList.Add(oRangeAttribute);
					}
				}
				// An empty pattern adds nothing. RegularExpressionAttribute must match the whole
				// string and treats null or empty values as valid.
				if (bAnyReg && (string.IsNullOrEmpty(Dictionary[sRegKey]) == false))
				{
					string sRegX = Dictionary[sRegKey];
					if (string.IsNullOrWhiteSpace(sFieldName))
					{
						oAttributeList.Add(new RegularExpressionAttribute(sRegX));
					}
					else
					{
						string sErrorMessage = string.Format(PropertyGridHelperResources.CustomRegexAttributeError, sFieldName, sRegX);
						RegularExpressionAttribute regexAttribute = new RegularExpressionAttribute(sRegX);
						regexAttribute.ErrorMessage = sErrorMessage;
						oAttributeList.Add(regexAttribute);
					}
				}
			}
			// Returns null rather than an empty list when nothing was inferred.
			// MakePropertyDescriptor accepts null for its attribute list.
			if (oAttributeList.Count > 0)
				return oAttributeList;
			else
				return null;
		}

	}

	/// <summary>
	/// Implement a "proper" Regex attribute with the AllowMultiple 
	/// property. This permits successive merge operations that actually
	/// give you a kind of OR or NOT-AND functionality - the default PropertyGrid
	/// behavior is to behave like an AND operation - all Regex must match then and only then
	/// does the user get control over the property.
	/// 
	/// UPDATE::: Very unfortunate but WPF completely ignores AllowMultiple on Dynamic typedescriptors.
	/// So we're able to AddAttributes like CustomRegularExpressionAttribute, but the property grid in turn
	/// says those will never go along with an XceedEditor (it kind of makes sense for certain data types, but
	/// not others - like RegexAttributes).
	/// 
	/// So this is useless and somewhat silly. WPF does a lot of great things, but at it's core Reflection
	/// support is somewhat lacking for some scenarios.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
	public class CustomRegularExpressionAttribute : RegularExpressionAttribute
	{
		public CustomRegularExpressionAttribute(string sRegexPattern) : base(sRegexPattern)
		{
		}
	}
}
