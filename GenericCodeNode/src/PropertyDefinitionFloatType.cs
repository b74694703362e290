/*
 * Defines the editor fields for a floating-point property. FloatAttribute accepts blank text, or
 * any value that DynamicPropertyDescriptor.Convert can turn into a double. The constructor adds
 * Required, Default, Minimum and Maximum fields through the base class's AddField. When an
 * existing descriptor is passed, each field is prefilled from it: first from a RangeAttribute
 * whose operand is double, then from the CustomMetaDataAttribute dictionary, and otherwise with
 * false, zero or blank. The numeric fields are held as strings so they can be left empty and still
 * be checked by FloatAttribute. prevObj is only passed on to the base constructor.
 */
using PropertyGridHelper;
using AlreRen.STATISTICA.Solution.Resources.GenericCodeNode;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace GenericCodeNode
{
    /// <summary>
    /// Specifies whether a passed value contains a valid float type.
    /// </summary>
    public class FloatAttribute : ValidationAttribute
    {
        /// <summary>
        /// Returns an indication whether the stored value is valid.
        /// </summary>
        /// <param name="value">The object required to validate.</param>
        /// <returns>True if the stored value is valid with respect to this attribute.</returns>
        public override bool IsValid(object value)
        {
            // Blank or whitespace-only text is valid, so "  " passes; this is how an absent
            // minimum or maximum is shown below.
            if ((value.GetType() == typeof(string)) && (String.IsNullOrWhiteSpace(value.ToString()))) return true;
            try
            {
                // The converted result is thrown away; only whether Convert throws decides the
                // outcome. For example, "abc" is invalid exactly when Convert raises an exception
                // for it.
                DynamicPropertyDescriptor.Convert(value, typeof(double), false);
                return true;
            }
            catch
            {
                // Any exception type is turned into false rather than escaping to the caller.
                return false;
            }
        }
    }

    /// <summary>
    /// Double type property definition.
    /// </summary>
    public class PropertyDefinitionFloatType : PropertyDefinitionBaseType
    {
        /// <summary>
        /// Instantiates a new float type property definition.
        /// </summary>
        /// <param name="sVarNameList">The list of available variable names.</param>
        /// <param name="sDispNameList">The list of available variable labels.</param>
        /// <param name="dpdObj">The (optional) object containing the property to edit.</param>
        /// <param name="prevObj">The object containing properties being used for customization of default values.</param>
        public PropertyDefinitionFloatType(List<string> sVarNameList, List<string> sDispNameList, DynamicPropertyDescriptor dpdObj = null, AmorphicObject prevObj = null)
            : base(sVarNameList, sDispNameList, dpdObj, PDAllowTypes.FloatType, prevObj)
        {
            bool dpdSpecified = (dpdObj != null);
            bool metaDataExists = false;
            CustomMetaDataAttribute metaData = null;
            if (dpdSpecified)
            {
                // metaDataExists stays false when no descriptor is given, so every metadata
                // fallback below is skipped and the fields keep their starting values.
                metaData = dpdObj.GetAttribute<CustomMetaDataAttribute>(out metaDataExists);
            }

            // Add properties and default definitions to GUI.
            string name;
            string category = GCNResources.propDefExtendedCategory;
            // One list is reused for every field and cleared after each AddField call, so the next
            // field starts with no attributes.
            List<Attribute> attributeList = new List<Attribute>();

            // * Parameters
            category = GCNResources.propDefExtendedCategory;

            // - Required
            name = "propRequired";
            // With no descriptor, the field starts as false.
            object required = ((dpdSpecified) ? dpdObj.IsRequired : false);
            AddField(name, required, required.GetType(), GCNResources.propRequiredName, GCNResources.propRequiredDescription, category, false, true, false, 5);
            attributeList.Clear();

            // - Default Value
            double? defaultVal = 0;
            double tmp;
            // The stored default is read back through its string form, and text that does not
            // parse leaves 0. For example, 2.5 becomes "2.5", while "n/a" becomes "0". Both
            // TryParse and ToString use the current culture.
            if (dpdSpecified && (dpdObj.DefaultValue != null) && Double.TryParse(dpdObj.DefaultValue.ToString(), out tmp))
            {
                defaultVal = tmp;
            }
            // Stored as text rather than a double, so FloatAttribute can validate what the user
            // types.
            object defVal = defaultVal.ToString();
            name = "propDefaultValue";
            var defaultValAttr = new FloatAttribute();
            defaultValAttr.ErrorMessage = GCNResources.propFloatInvalidMessage;
            attributeList.Add(defaultValAttr);
            AddField(name, defVal, defVal.GetType(), GCNResources.propDefaultName, GCNResources.propDefaultFloatDescription, category, false, true, false, 6, null, null, attributeList);
            attributeList.Clear();

            // - Minimum Value
            defVal = "";
            if (dpdSpecified)
            {
                bool rangeExists = false;
                RangeAttribute rangeObj = dpdObj.GetAttribute<RangeAttribute>(out rangeExists);
                // A RangeAttribute whose operand type is not double falls through to the metadata
                // branch, just as a missing one does.
                if (rangeExists && (rangeObj.OperandType == typeof(double)))
                {
                    string val = rangeObj.Minimum.ToString();
                    // An unbounded minimum of -Infinity is shown as an empty field rather than as
                    // text.
                    if (val != "-Infinity")
                    {
                        defVal = val;
                    }
                }
                else if (metaDataExists && (metaData.Dictionary.ContainsKey("MinValue")))
                {
                    string val = metaData.Dictionary["MinValue"];
                    // Metadata holding negative infinity in current-culture text is also shown
                    // blank; any other stored text is shown unchanged and is not checked here.
                    defVal = ((val == Double.NegativeInfinity.ToString()) ? "" : val);
                }
            }
            name = "propMinValue";
            var minValueAttr = new FloatAttribute();
            minValueAttr.ErrorMessage = GCNResources.propFloatInvalidMessage;
            attributeList.Add(minValueAttr);
            AddField(name, defVal, defVal.GetType(), GCNResources.propMinValueFloatName, GCNResources.propMinValueFloatDescription, category, false, true, false, 8, null, null, attributeList);
            attributeList.Clear();

            // - Maximum Value
            defVal = "";
            if (dpdSpecified)
            {
                bool rangeExists = false;
                RangeAttribute rangeObj = dpdObj.GetAttribute<RangeAttribute>(out rangeExists);
                // Mirrors the minimum: only a double-typed range is used, and anything else falls
                // back to the metadata.
                if (rangeExists && (rangeObj.OperandType == typeof(double)))
                {
                    string val = rangeObj.Maximum.ToString();
                    // An infinite maximum leaves the field empty.
                    if (val != "Infinity")
                    {
                        defVal = val;
                    }
                }
                else if (metaDataExists && (metaData.Dictionary.ContainsKey("MaxValue")))
                {
                    string val = metaData.Dictionary["MaxValue"];
                    // Positive infinity in the metadata likewise becomes blank.
                    defVal = ((val == Double.PositiveInfinity.ToString()) ? "" : val);
                }
            }
            name = "propMaxValue";
            var maxValueAttr = new FloatAttribute();
            maxValueAttr.ErrorMessage = GCNResources.propFloatInvalidMessage;
            attributeList.Add(maxValueAttr);
            AddField(name, defVal, defVal.GetType(), GCNResources.propMaxValueFloatName, GCNResources.propMaxValueFloatDescription, category, false, true, false, 9, null, null, attributeList);
            attributeList.Clear();
        }
    }
}
