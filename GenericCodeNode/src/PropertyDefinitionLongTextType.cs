/*
 * Builds the editor fields for a multi-line text property: Required, a Default edited with
 * MultiLineTextEditor, and Minimum and Maximum length. When a descriptor is passed, its
 * IsRequired, DefaultValue, MinLengthAttribute and MaxLengthAttribute prefill the fields. For the
 * two lengths, the CustomMetaDataAttribute dictionary is used as a fallback. The length fields are
 * strings checked by a regular expression, and they stay blank when there is neither an attribute
 * nor a usable metadata entry.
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
    /// Long text (multi-line string) type property definition.
    /// </summary>
    public class PropertyDefinitionLongTextType : PropertyDefinitionBaseType
    {
        /// <summary>
        /// Instantiates a new long text type property definition.
        /// </summary>
        /// <param name="sVarNameList">The list of available variable names.</param>
        /// <param name="sDispNameList">The list of available variable labels.</param>
        /// <param name="dpdObj">The (optional) object containing the property to edit.</param>
        /// <param name="prevObj">The object containing properties being used for customization of default values.</param>
        public PropertyDefinitionLongTextType(List<string> sVarNameList, List<string> sDispNameList, DynamicPropertyDescriptor dpdObj = null, AmorphicObject prevObj = null)
            : base(sVarNameList, sDispNameList, dpdObj, PDAllowTypes.LongTextType, prevObj)
        {
            bool dpdSpecified = (dpdObj != null);
            bool metaDataExists = false;
            CustomMetaDataAttribute metaData = null;
            if (dpdSpecified)
            {
                // metaDataExists is only set when a descriptor exists, so without one both length
                // fields start blank.
                metaData = dpdObj.GetAttribute<CustomMetaDataAttribute>(out metaDataExists);
            }

            // Add properties and default definitions to GUI.
            string name;
            string category = GCNResources.propDefExtendedCategory;
            // Shared by all fields and cleared after each AddField call, so attributes never carry
            // over from one field to the next.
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
            // Names MultiLineTextEditor as the UI editor for the default-value field only, because
            // the list is cleared right after.
            attributeList.Add(new EditorAttribute(typeof(MultiLineTextEditor), typeof(MultiLineTextEditor)));
            AddField(name, defVal, defVal.GetType(), GCNResources.propDefaultName, GCNResources.propDefaultLongTextDescription, category, false, true, false, 6, null, null, attributeList);
            attributeList.Clear();

            // - Minimum Length
            defVal = "";
            if (dpdSpecified)
            {
                bool lengthExists = false;
                MinLengthAttribute lengthObj = dpdObj.GetAttribute<MinLengthAttribute>(out lengthExists);
                // An existing MinLengthAttribute takes precedence over the metadata, whatever its
                // length.
                if (lengthExists)
                {
                    defVal = lengthObj.Length.ToString();
                }
                else if (metaDataExists && (metaData.Dictionary.ContainsKey("MinLength")) && (metaData.Dictionary["MinLength"] != "-1"))
                {
                    // A metadata value of "-1" is skipped by the condition above and leaves the
                    // field blank. Any other text, such as "5", is copied unchanged.
                    defVal = metaData.Dictionary["MinLength"];

                }
            }
            name = "propMinLength";
            // Allows blank text or a positive whole number, with leading zeros permitted. So "",
            // "5" and "007" pass, while "0", "-1" and "2.5" fail.
            RegularExpressionAttribute minLengthAttr = new RegularExpressionAttribute(@"^(\s*|[0]*[1-9][0-9]*)$");
            minLengthAttr.ErrorMessage = GCNResources.propLengthStringInvalidMessage;
            attributeList.Add(minLengthAttr);
            AddField(name, defVal, defVal.GetType(), GCNResources.propMinLengthStringName, GCNResources.propMinLengthLongTextDescription, category, false, true, false, 8, null, null, attributeList);
            attributeList.Clear();

            // - Maximum Length
            defVal = "";
            if (dpdSpecified)
            {
                bool lengthExists = false;
                MaxLengthAttribute lengthObj = dpdObj.GetAttribute<MaxLengthAttribute>(out lengthExists);
                // MaxLengthAttribute wins over the metadata, in the same order as the minimum.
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
            // Same pattern as the minimum: blank or a positive whole number.
            RegularExpressionAttribute maxLengthAttr = new RegularExpressionAttribute(@"^(\s*|[0]*[1-9][0-9]*)$");
            maxLengthAttr.ErrorMessage = GCNResources.propLengthStringInvalidMessage;
            attributeList.Add(maxLengthAttr);
            AddField(name, defVal, defVal.GetType(), GCNResources.propMaxLengthStringName, GCNResources.propMaxLengthLongTextDescription, category, false, true, false, 9, null, null, attributeList);
            attributeList.Clear();
        }
    }
}
