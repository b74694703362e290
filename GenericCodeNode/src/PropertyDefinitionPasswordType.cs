/*
 * Builds the extended-category fields of a password property definition, in order: a required
 * flag, a minimum length, a maximum length and a regex pattern. When a DynamicPropertyDescriptor
 * is given, each field's starting value comes from a matching validation attribute on it, falling
 * back to an entry in its CustomMetaDataAttribute dictionary. Otherwise the field starts as false
 * or an empty string. Each field is added through the base AddField, and the two length fields
 * carry a validator that accepts only blank or positive whole numbers.
 */
namespace GenericCodeNode
{
    using PropertyGridHelper;
    using GenericCodeNode;
    using AlreRen.STATISTICA.Solution.Resources.GenericCodeNode;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class PropertyDefinitionPasswordType : PropertyDefinitionBaseType
    {
        /// <summary>
        /// The descriptor and previous object are also handed to the base; a null dpdObj leaves
        /// every field here at its default.
        /// </summary>
        public PropertyDefinitionPasswordType(List<string> sVarNameList, List<string> sDispNameList, DynamicPropertyDescriptor dpdObj = null, AmorphicObject prevObj = null)
            : base(sVarNameList, sDispNameList, dpdObj, PDAllowTypes.PasswordType, prevObj)
        {
            bool CustomAttributeFound = dpdObj != null;
            bool CustomMetaDataFound = false;
            CustomMetaDataAttribute cmdaData = null;

            if (CustomAttributeFound)
            {
                // CustomMetaDataFound stays false unless the descriptor exists and holds the
                // attribute, which guards each dictionary read below.
                cmdaData = dpdObj.GetAttribute<CustomMetaDataAttribute>(out CustomMetaDataFound);
            }

            string sName;
            object oValue;

            string sCategory = GCNResources.propDefExtendedCategory;
            List<Attribute> lstValidationAttributes = new List<Attribute>();

            sCategory = GCNResources.propDefExtendedCategory;

            sName = "propRequired";
            // oValue holds a boxed bool here, so oValue.GetType() types this field as Boolean,
            // while the later fields are typed as string.
            oValue = CustomAttributeFound ? dpdObj.IsRequired : false;
            this.AddField(sName, oValue, oValue.GetType(), GCNResources.propRequiredName, GCNResources.propRequiredDescription, sCategory, false, true, false, 5, null, null, null);

            lstValidationAttributes.Clear();

            // Lengths are kept as strings so that blank means unset; a real MinLengthAttribute
            // wins over the metadata entry, and a metadata value of "-1" leaves the field blank.
            oValue = "";
            if (CustomAttributeFound)
            {
                bool minLengthFound;
                MinLengthAttribute minLengthData = dpdObj.GetAttribute<MinLengthAttribute>(out minLengthFound);

                if (minLengthFound)
                {
                    oValue = minLengthData.Length.ToString();
                }
                else if (CustomMetaDataFound && cmdaData.Dictionary.ContainsKey("MinLength") && cmdaData.Dictionary["MinLength"] != "-1")
                {
                    oValue = cmdaData.Dictionary["MinLength"];
                }
            }

            sName = "propMinLength";
            // Accepts blank or whitespace, or a positive integer with optional leading zeros: "",
            // "8" and "008" pass, while "0" and "-1" fail.
            lstValidationAttributes.Add(new RegularExpressionAttribute("^(\\s*|[0]*[1-9][0-9]*)$") { ErrorMessage = GCNResources.propLengthStringInvalidMessage });
            this.AddField(sName, oValue, oValue.GetType(), GCNResources.propMinLengthStringName, GCNResources.propMinLengthPasswordDescription, sCategory, false, true, false, 8, null, null, lstValidationAttributes);

            // Cleared so that the max-length field gets only its own validator.
            lstValidationAttributes.Clear();

            oValue = "";
            if (CustomAttributeFound)
            {
                bool maxLengthFound;
                MaxLengthAttribute maxLengthData = dpdObj.GetAttribute<MaxLengthAttribute>(out maxLengthFound);

                if (maxLengthFound)
                {
                    oValue = maxLengthData.Length.ToString();
                }
                else if (CustomMetaDataFound && cmdaData.Dictionary.ContainsKey("MaxLength") && cmdaData.Dictionary["MaxLength"] != "-1")
                {
                    oValue = cmdaData.Dictionary["MaxLength"];
                }
            }

            sName = "propMaxLength";
            lstValidationAttributes.Add(new RegularExpressionAttribute("^(\\s*|[0]*[1-9][0-9]*)$") { ErrorMessage = GCNResources.propLengthStringInvalidMessage });
            this.AddField(sName, oValue, oValue.GetType(), GCNResources.propMaxLengthStringName, GCNResources.propMaxLengthPasswordDescription, sCategory, false, true, false, 9, null, null, lstValidationAttributes);

            lstValidationAttributes.Clear();

            // Unlike the lengths, a metadata RegexMatch entry is taken as is, with no "-1" check,
            // and this field gets an empty validator list.
            oValue = "";
            if (CustomAttributeFound)
            {
                bool regexFound;
                RegularExpressionAttribute regexData = dpdObj.GetAttribute<RegularExpressionAttribute>(out regexFound);

                if (regexFound)
                {
                    oValue = regexData.Pattern;
                }
                else if (CustomMetaDataFound && cmdaData.Dictionary.ContainsKey("RegexMatch"))
                {
                    oValue = cmdaData.Dictionary["RegexMatch"];
                }
            }

            sName = "propRegexMatch";
            this.AddField(sName, oValue, oValue.GetType(), GCNResources.propRegexStringName, GCNResources.propRegexPasswordDescription, sCategory, false, true, false, 10, null, null, lstValidationAttributes);

            lstValidationAttributes.Clear();
        }
    }
}
