using PropertyGridHelper;
using AlreRen.STATISTICA.Solution.Resources.GenericCodeNode;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace GenericCodeNode
{
    /// <summary>
    /// Enum type property definition.
    /// </summary>
    public class PropertyDefinitionEnumType : PropertyDefinitionBaseType
    {
        /// <summary>
        /// Instantiates a new enum type property definition.
        /// </summary>
        /// <param name="sVarNameList">The list of available variable names.</param>
        /// <param name="sDispNameList">The list of available variable labels.</param>
        /// <param name="dpdObj">The (optional) object containing the property to edit.</param>
        /// <param name="prevObj">The object containing properties being used for customization of default values.</param>
        public PropertyDefinitionEnumType(List<string> sVarNameList, List<string> sDispNameList, DynamicPropertyDescriptor dpdObj = null, AmorphicObject prevObj = null)
            : base(sVarNameList, sDispNameList, dpdObj, PDAllowTypes.EnumType, prevObj)
        {
            bool dpdSpecified = (dpdObj != null);

            // Add properties and default definitions to GUI.
            string name;
            string category = GCNResources.propDefExtendedCategory;
            List<Attribute> attributeList = new List<Attribute>();

            // - Enumeration Options
            object defVal;
            PropertyGridHelper.EnumDefinitionCollection edcObj = null;
            // Option lists are shared through a static lookup keyed by the property type's GUID,
            // so edits can affect every user of that type.
            if (dpdSpecified && EnumDefinitionCollection.CurrentEnumDefinitions.ContainsKey(dpdObj.PropertyType.GUID))
            {
                edcObj = EnumDefinitionCollection.CurrentEnumDefinitions[dpdObj.PropertyType.GUID];
            }
            else
            {
                // A new parameter starts with one placeholder option whose value is -1.
                edcObj = new EnumDefinitionCollection(new Dictionary<string, int>() {{GCNResources.propEnumDefaultStarter, -1}});
            }
            defVal = edcObj;
            name = "propEnumOptions";
            // The custom collection editor lets users add, rename and renumber options.
            attributeList.Add(new EditorAttribute(typeof(CustomEnumDefinitionCollectionEditor), typeof(CustomEnumDefinitionCollectionEditor)));
            AddField(name, defVal, defVal.GetType(), GCNResources.propEnumOptionsName, GCNResources.propEnumOptionsDescription, category, false, true, false, 6, null, null, attributeList);
            attributeList.Clear();
        }
    }
}
