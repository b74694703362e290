/*
 * Builds the editor fields for a single-line string property: Required, Default, Minimum and
 * Maximum length, and a regular-expression pattern to match. With a descriptor, each field is
 * prefilled from IsRequired, DefaultValue, MinLengthAttribute, MaxLengthAttribute or
 * RegularExpressionAttribute. For the last three, the CustomMetaDataAttribute dictionary is the
 * fallback. The length fields carry a pattern that admits only blank text or positive whole
 * numbers, while the default and pattern fields carry no validator.
 */
using PropertyGridHelper;
using AlreRen.STATISTICA.Solution.Resources.GenericCodeNode;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace GenericCodeNode
{
    /// <summary>
    /// String type property definition.
    /// </summary>
    public class PropertyDefinitionStringType : PropertyDefinitionBaseType
    {
        /// <summary>
        /// Instantiates a new string type property definition.
        /// </summary>
        /// <param name="sVarNameList">The list of available variable names.</param>
        /// <param name="sDispNameList">The list of available variable labels.</param>
        /// <param name="dpdObj">The (optional) object containing the property to edit.</param>
        /// <param name="prevObj">The object containing properties being used for customization of default values.</param>
        public PropertyDefinitionStringType(List<string> sVarNameList, List<string> sDispNameList, DynamicPropertyDescriptor dpdObj = null, AmorphicObject prevObj = null)
            : base(sVarNameList, sDispNameList, dpdObj, PDAllowTypes.StringType, prevObj)
        {
            bool dpdSpecified = (dpdObj != null);
            bool metaDataExists = false;
            CustomMetaDataAttribute metaData = null;
            if (dpdSpecified)
            {
                // With no descriptor, metaDataExists stays false, so the length and pattern fields
                // start blank.
                metaData = dpdObj.GetAttribute<CustomMetaDataAttribute>(out metaDataExists);
            }

            // Add properties and default definitions to GUI.
            string name;
            string category = GCNResources.propDefExtendedCategory;
            // Reused for every field and cleared after each AddField call.
            List<Attribute> attributeList = new List<Attribute>();

            // * Parameters
            category = GCNResources.propDefExtendedCategory;

            // - Required
            name = "propRequired";
            // With no descriptor, Required starts as false.
            object required = ((dpdSpecified) ? dpdObj.IsRequired : false);
            AddField(name, required, required.GetType(), GCNResources.propRequiredName, GCNResources.propRequiredDescription, category, false, true, false, 5);
            attributeList.Clear();

            // - Default Value
            object defVal = ((dpdSpecified && (dpdObj.DefaultValue != null)) ? dpdObj.DefaultValue.ToString() : "");
            name = "propDefaultValue";
            // No attribute list is passed, so any text, including empty, is accepted as the
            // default.
            AddField(name, defVal, defVal.GetType(), GCNResources.propDefaultName, GCNResources.propDefaultStringDescription, category, false, true, false, 6);
            attributeList.Clear();

            // - Minimum Length
            defVal = "";
            if (dpdSpecified)
            {
                bool lengthExists = false;
                MinLengthAttribute lengthObj = dpdObj.GetAttribute<MinLengthAttribute>(out lengthExists);
                // An existing MinLengthAttribute takes precedence over the metadata.
                if (lengthExists)
                {
                    defVal = lengthObj.Length.ToString();
                }
                else if (metaDataExists && (metaData.Dictionary.ContainsKey("MinLength")) && (metaData.Dictionary["MinLength"] != "-1"))
                {
                    // A metadata value of "-1" is excluded by the condition above and leaves the
                    // field blank; other text is copied unchanged.
                    defVal = metaData.Dictionary["MinLength"];

                }
            }
            name = "propMinLength";
            // Blank or a positive whole number: "12" and "012" pass, while "0" and "-3" fail.
            RegularExpressionAttribute minLengthAttr = new RegularExpressionAttribute(@"^(\s*|[0]*[1-9][0-9]*)$");
            minLengthAttr.ErrorMessage = GCNResources.propLengthStringInvalidMessage;
            attributeList.Add(minLengthAttr);
            AddField(name, defVal, defVal.GetType(), GCNResources.propMinLengthStringName, GCNResources.propMinLengthStringDescription, category, false, true, false, 8, null, null, attributeList);
            attributeList.Clear();

            // - Maximum Length
            defVal = "";
            if (dpdSpecified)
            {
                bool lengthExists = false;
                MaxLengthAttribute lengthObj = dpdObj.GetAttribute<MaxLengthAttribute>(out lengthExists);
                // MaxLengthAttribute is checked before the metadata, in the same order as the
                // minimum.
                if (lengthExists)
                {
                    defVal = lengthObj.Length.ToString();
                }
                else if (metaDataExists && (metaData.Dictionary.ContainsKey("MaxLength")) && (metaData.Dictionary["MaxLength"] != "-1")) 
                {
                    // As with the minimum, "-1" in the metadata leaves the field blank.
                    defVal = metaData.Dictionary["MaxLength"];
                }
            }
            name = "propMaxLength";
            RegularExpressionAttribute maxLengthAttr = new RegularExpressionAttribute(@"^(\s*|[0]*[1-9][0-9]*)$");
            maxLengthAttr.ErrorMessage = GCNResources.propLengthStringInvalidMessage;
            attributeList.Add(maxLengthAttr);
            AddField(name, defVal, defVal.GetType(), GCNResources.propMaxLengthStringName, GCNResources.propMaxLengthStringDescription, category, false, true, false, 9, null, null, attributeList);
            attributeList.Clear();

            // - RegEx Match
            defVal = "";
            if (dpdSpecified)
            {
                bool regexExists = false;
                RegularExpressionAttribute regexObj = dpdObj.GetAttribute<RegularExpressionAttribute>(out regexExists);
                // An existing RegularExpressionAttribute's pattern takes precedence; otherwise the
                // "RegexMatch" metadata text is used if present.
                if (regexExists)
                {
                    defVal = regexObj.Pattern;
                }
                else if (metaDataExists && (metaData.Dictionary.ContainsKey("RegexMatch")))
                {
                    defVal = metaData.Dictionary["RegexMatch"];
                }
            }
            name = "propRegexMatch";
            // attributeList is empty at this call, so the pattern text gets no validator in the
            // grid.
            AddField(name, defVal, defVal.GetType(), GCNResources.propRegexStringName, GCNResources.propRegexStringDescription, category, false, true, false, 10, null, null, attributeList);
            attributeList.Clear();
        }
    }
}
