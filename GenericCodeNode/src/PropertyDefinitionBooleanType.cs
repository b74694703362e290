using PropertyGridHelper;
using AlreRen.STATISTICA.Solution.Resources.GenericCodeNode;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace GenericCodeNode
{
    /// <summary>
    /// Boolean type property definition.
    /// </summary>
    public class PropertyDefinitionBooleanType : PropertyDefinitionBaseType
    {
        /// <summary>
        /// Instantiates a new boolean type property definition.
        /// </summary>
        /// <param name="sVarNameList">The list of available variable names.</param>
        /// <param name="sDispNameList">The list of available variable labels.</param>
        /// <param name="dpdObj">The (optional) object containing the property to edit.</param>
        /// <param name="prevObj">The object containing properties being used for customization of default values.</param>
        public PropertyDefinitionBooleanType(List<string> sVarNameList, List<string> sDispNameList, DynamicPropertyDescriptor dpdObj = null, AmorphicObject prevObj = null)
            : base(sVarNameList, sDispNameList, dpdObj, PDAllowTypes.BooleanType, prevObj)
        {
            bool dpdSpecified = (dpdObj != null);

            // Add properties and default definitions to GUI.
            string name;
            string category = GCNResources.propDefExtendedCategory;
            List<Attribute> attributeList = new List<Attribute>();

            // - Default Value
            bool? defaultVal = false;
            bool tmp;
            if (dpdSpecified && (dpdObj.DefaultValue != null) && Boolean.TryParse(dpdObj.DefaultValue.ToString(), out tmp))
            {
                defaultVal = tmp;
            }
            // Kept as a boxed bool so that GetType yields bool and the field shows as a check box.
            object defVal = defaultVal;
            name = "propDefaultValue";
            AddField(name, defVal, defVal.GetType(), GCNResources.propDefaultName, GCNResources.propDefaultBooleanDescription, category, false, true, false, 6, null, null, attributeList);
            attributeList.Clear();
        }
    }
}
