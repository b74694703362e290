/*
 * Builds the editor fields for an integer property: Required, Default, Minimum and Maximum, each
 * added through the base AddField. With an existing descriptor, Required and Default are read from
 * it. The bounds come from an Int32 RangeAttribute or, if there is none, from the
 * CustomMetaDataAttribute dictionary. The numeric fields are kept as strings and checked by one
 * regular expression, so an entry can be left empty. A bound equal to Int32.MinValue or
 * Int32.MaxValue is shown blank.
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
    /// Integer type property definition.
    /// </summary>
    public class PropertyDefinitionIntegerType : PropertyDefinitionBaseType
    {
        /// <summary>
        /// Instantiates a new integer type property definition.
        /// </summary>
        /// <param name="sVarNameList">The list of available variable names.</param>
        /// <param name="sDispNameList">The list of available variable labels.</param>
        /// <param name="dpdObj">The (optional) object containing the property to edit.</param>
        /// <param name="prevObj">The object containing properties being used for customization of default values.</param>
        public PropertyDefinitionIntegerType(List<string> sVarNameList, List<string> sDispNameList, DynamicPropertyDescriptor dpdObj = null, AmorphicObject prevObj = null)
            : base(sVarNameList, sDispNameList, dpdObj, PDAllowTypes.IntegerType, prevObj)
        {
            bool dpdSpecified = (dpdObj != null);
            bool metaDataExists = false;
            CustomMetaDataAttribute metaData = null;
            if (dpdSpecified)
            {
                // With no descriptor, metaDataExists stays false and each metadata fallback below
                // is skipped.
                metaData = dpdObj.GetAttribute<CustomMetaDataAttribute>(out metaDataExists);
            }

            // Add properties and default definitions to GUI.
            string name;
            string category = GCNResources.propDefExtendedCategory;
            // The list is reused and cleared after every AddField call, so one field's validator
            // never reaches the next.
            List<Attribute> attributeList = new List<Attribute>();

            // * Parameters
            category = GCNResources.propDefExtendedCategory;

            // - Required
            name = "propRequired";
            object required = ((dpdSpecified) ? dpdObj.IsRequired : false);
            AddField(name, required, required.GetType(), GCNResources.propRequiredName, GCNResources.propRequiredDescription, category, false, true, false, 5);
            attributeList.Clear();

            // - Default Value
            int? defaultVal = 0;
            int tmp;
            // Int32.TryParse with its default style accepts only optionally signed digits. A
            // stored "-12" reopens as "-12", but "2.5" or "1e3" reopens as "0".
            if (dpdSpecified && (dpdObj.DefaultValue != null) && Int32.TryParse(dpdObj.DefaultValue.ToString(), out tmp))
            {
                defaultVal = tmp;
            }
            object defVal = defaultVal.ToString();
            name = "propDefaultValue";
            // Accepts blank text, or an optional sign, digits and an optional exponent whose sign
            // may only be "+". So "42", "-7" and "1e3" pass, while "1.5" and "1e-2" fail. The same
            // pattern guards both bound fields below.
            RegularExpressionAttribute defaultValAttr = new RegularExpressionAttribute(@"^(?:\s*|[+\-]?(?:[0-9]*)(?:[eE][+]?[0-9]+)?)$");
            defaultValAttr.ErrorMessage = GCNResources.propIntegerInvalidMessage;
            attributeList.Add(defaultValAttr);
            AddField(name, defVal, defVal.GetType(), GCNResources.propDefaultName, GCNResources.propDefaultIntegerDescription, category, false, true, false, 6, null, null, attributeList);
            attributeList.Clear();

            // - Minimum Value
            defVal = "";
            if (dpdSpecified)
            {
                bool rangeExists = false;
                RangeAttribute rangeObj = dpdObj.GetAttribute<RangeAttribute>(out rangeExists);
                // Only a RangeAttribute typed as Int32 is used; any other range, or none, falls
                // back to the metadata.
                if (rangeExists && (rangeObj.OperandType == typeof(Int32)))
                {
                    string val = rangeObj.Minimum.ToString();
                    // A minimum equal to Int32.MinValue ("-2147483648") leaves the field blank.
                    if (val != Int32.MinValue.ToString())
                    {
                        defVal = val;
                    }
                }
                else if (metaDataExists && (metaData.Dictionary.ContainsKey("MinValue")))
                {
                    string val = metaData.Dictionary["MinValue"];
                    // The same Int32.MinValue text in the metadata is also shown blank; other text
                    // is copied unchanged.
                    defVal = ((val == Int32.MinValue.ToString()) ? "" : val);
                }
            }
            name = "propMinValue";
            RegularExpressionAttribute minValueAttr = new RegularExpressionAttribute(@"^(?:\s*|[+\-]?(?:[0-9]*)(?:[eE][+]?[0-9]+)?)$");
            minValueAttr.ErrorMessage = GCNResources.propIntegerInvalidMessage;
            attributeList.Add(minValueAttr);
            AddField(name, defVal, defVal.GetType(), GCNResources.propMinValueIntegerName, GCNResources.propMinValueIntegerDescription, category, false, true, false, 8, null, null, attributeList);
            attributeList.Clear();

            // - Maximum Value
            defVal = "";
            if (dpdSpecified)
            {
                bool rangeExists = false;
                RangeAttribute rangeObj = dpdObj.GetAttribute<RangeAttribute>(out rangeExists);
                // Mirrors the minimum: only an Int32 range is used, and otherwise the metadata is
                // tried.
                if (rangeExists && (rangeObj.OperandType == typeof(Int32)))
                {
                    string val = rangeObj.Maximum.ToString();
                    // A maximum equal to Int32.MaxValue ("2147483647") leaves the field blank.
                    if (val != Int32.MaxValue.ToString())
                    {
                        defVal = val;
                    }
                }
                else if (metaDataExists && (metaData.Dictionary.ContainsKey("MaxValue")))
                {
                    string val = metaData.Dictionary["MaxValue"];
                    // Int32.MaxValue text in the metadata is shown blank as well.
                    defVal = ((val == Int32.MaxValue.ToString()) ? "" : val);
                }
            }
            name = "propMaxValue";
            RegularExpressionAttribute maxValueAttr = new RegularExpressionAttribute(@"^(?:\s*|[+\-]?(?:[0-9]*)(?:[eE][+]?[0-9]+)?)$");
            maxValueAttr.ErrorMessage = GCNResources.propIntegerInvalidMessage;
            attributeList.Add(maxValueAttr);
            AddField(name, defVal, defVal.GetType(), GCNResources.propMaxValueIntegerName, GCNResources.propMaxValueIntegerDescription, category, false, true, false, 9, null, null, attributeList);
            attributeList.Clear();
        }
    }
}
