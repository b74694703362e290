/*
 * Builds the editor fields for a variable-selection property: the allowed variable type, the
 * minimum and maximum number of variables, and the selection dialog's title and caption. Every
 * prefilled value comes only from the descriptor's CustomMetaDataAttribute dictionary. Without
 * that dictionary, the type is VariableTypes.AllTypes, the counts are empty and the texts use
 * resource defaults. This constructor adds no Required or Default field.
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
    /// Variable selection type property definition.
    /// </summary>
    public class PropertyDefinitionVariableSelectionType : PropertyDefinitionBaseType
    {
        /// <summary>
        /// Instantiates a new variable selection type property definition.
        /// </summary>
        /// <param name="sVarNameList">The list of available variable names.</param>
        /// <param name="sDispNameList">The list of available variable labels.</param>
        /// <param name="dpdObj">The (optional) object containing the property to edit.</param>
        /// <param name="prevObj">The object containing properties being used for customization of default values.</param>
        public PropertyDefinitionVariableSelectionType(List<string> sVarNameList, List<string> sDispNameList, DynamicPropertyDescriptor dpdObj = null, AmorphicObject prevObj = null)
            : base(sVarNameList, sDispNameList, dpdObj, PDAllowTypes.VariableSelectionType, prevObj)
        {
            bool dpdSpecified = (dpdObj != null);
            bool metaDataExists = false;
            CustomMetaDataAttribute metaData = null;
            if (dpdSpecified)
            {
                // When metadata is present, the "VariableType", "VariableSelectionTitle" and
                // "VariableSelectionCaption" keys are read without a ContainsKey check, so all
                // three must exist. Enum.Parse also throws if the "VariableType" text is not a
                // VariableTypes member. "MinVars" and "MaxVars" are optional.
                metaData = dpdObj.GetAttribute<CustomMetaDataAttribute>(out metaDataExists);
            }

            // Add properties and default definitions to GUI.
            string name;
            string category = GCNResources.propDefExtendedCategory;
            // Reused for every field and cleared after each AddField call.
            List<Attribute> attributeList = new List<Attribute>();

            // - Variable Type
            object defVal = ((metaDataExists) ? Enum.Parse(typeof(VariableTypes), metaData.Dictionary["VariableType"]) : VariableTypes.AllTypes);
            name = "propVariableType";
            // RequiredAttribute makes an empty variable type invalid, and the resource text is
            // used as its error message.
            var typeAttr = new RequiredAttribute();
            typeAttr.ErrorMessage = GCNResources.propVariableTypeInvalidMessage;
            attributeList.Add(typeAttr);
            // Names EnumValueEditor as the UI editor for this VariableTypes value.
            EditorAttribute eaObj = new EditorAttribute(typeof(EnumValueEditor), typeof(EnumValueEditor));
            attributeList.Add(eaObj);
            AddField(name, defVal, defVal.GetType(), GCNResources.propVariableTypeName, GCNResources.propVariableTypeDescription, category, false, true, false, 8, null, null, attributeList);
            attributeList.Clear();

            // - Minimum Vars
            int? minVars = null;
            if (metaDataExists && (metaData.Dictionary.ContainsKey("MinVars")))
            {
                // Int32.Parse throws on text that is not a whole number, such as "two", while "3"
                // gives 3. If the key is absent, the value stays null and the field starts empty.
                minVars = Int32.Parse(metaData.Dictionary["MinVars"]);
            }
            defVal = minVars;
            name = "propMinVars";
            // The type is passed explicitly because defVal may be null, and GetType cannot be
            // called on null.
            AddField(name, defVal, typeof(Nullable<Int32>), GCNResources.propVariableMinVarsTitle, GCNResources.propVariableMinVarsDescription, category, false, true, false, 9);
            attributeList.Clear();

            // - Maximum Vars
            int? maxVars = null;
            if (metaDataExists && (metaData.Dictionary.ContainsKey("MaxVars")))
            {
                // Parsed the same way as the minimum, and it throws for the same non-numeric text.
                maxVars = Int32.Parse(metaData.Dictionary["MaxVars"]);
            }
            defVal = maxVars;
            name = "propMaxVars";
            // Nullable<Int32> is passed explicitly here too, because maxVars is null when the key
            // is missing.
            AddField(name, defVal, typeof(Nullable<Int32>), GCNResources.propVariableMaxVarsTitle, GCNResources.propVariableMaxVarsDescription, category, false, true, false, 10);
            attributeList.Clear();

            // - Variable Selection Title
            defVal = (metaDataExists ? metaData.Dictionary["VariableSelectionTitle"] : GCNResources.propVarSelectionDialogDefaultTitle);
            name = "propVariableSelectionTitle";
            var varTitleAttr = new RequiredAttribute();
            // RequiredAttribute by default rejects null, empty and whitespace-only strings, so the
            // title cannot be cleared.
            varTitleAttr.ErrorMessage = GCNResources.propVarSelectionDialogInvalidTitleMessage;
            attributeList.Add(varTitleAttr);
            AddField(name, defVal, defVal.GetType(), GCNResources.propVarSelectionDialogTitleName, GCNResources.propVarSelectionDialogTitleDescription, category, false, true, false, 11, null, null, attributeList);
            attributeList.Clear();

            // - Variable Selection Caption
            defVal = (metaDataExists ? metaData.Dictionary["VariableSelectionCaption"] : GCNResources.propVarSelectionDialogDefaultCaption);
            name = "propVariableSelectionCaption";
            var varCaptionAttr = new RequiredAttribute();
            // The caption gets the same non-empty rule as the title, with its own error message.
            varCaptionAttr.ErrorMessage = GCNResources.propVarSelectionDialogInvalidCaptionMessage;
            attributeList.Add(varCaptionAttr);
            AddField(name, defVal, defVal.GetType(), GCNResources.propVarSelectionDialogCaptionName, GCNResources.propVarSelectionDialogCaptionDescription, category, false, true, false, 12, null, null, attributeList);
            attributeList.Clear();
        }
    }
}
