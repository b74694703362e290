using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PropertyGridHelper;
using AlreRen.STATISTICA.Solution.Resources.GenericCodeNode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace GenericCodeNode
{
	public class PropertyDefinitionBaseType : AmorphicObject
	{
		#region Implementation
		public PropertyDefinitionBaseType(List<String> sVarNameList,
											List<String> sDispNameList,
											DynamicPropertyDescriptor dpdObj = null,
											PDAllowTypes pdatValue = PDAllowTypes.StringType,
											AmorphicObject prevObj = null)
		{
			bool bInEditMode = (dpdObj != null);
			bool bConvertMode = (prevObj != null);
			String propName;
			Object propVal;
			String categoryName = GCNResources.propDefBasicCategory;
			List<System.Attribute> valAttrList = new List<Attribute>();
			// Default suffix for new names and order: one past the count of other properties, e.g.
			// 3 existing gives "parameter_4".
			int nSelectValue = (sVarNameList != null) ? (sVarNameList.Count + 1) : 1;
			// First, get or make a reasonable default name
			propName = "propName";
			// Values come from the edited descriptor first, then from the object being converted,
			// then from defaults.
			propVal = (bInEditMode) ? dpdObj.Name :
					(bConvertMode) ? prevObj[propName] :
					"parameter_" + nSelectValue;

			// An identifier: a letter or underscore followed by letters, digits or underscores.
			String nameregex = @"[A-Za-z_][A-Za-z_0-9]*";
			RequiredAttribute ra = new RequiredAttribute();
			RegularExpressionAttribute rea =
					new RegularExpressionAttribute("^" + nameregex + "$");
			ra.ErrorMessage = GCNResources.propNameRequiredMessage;
			ra.AllowEmptyStrings = false;
			rea.ErrorMessage = GCNResources.propNameInvalidMessage;
			valAttrList.Add(ra);
			valAttrList.Add(rea);
			if ((sVarNameList != null) && (sVarNameList.Count > 0))
			{
				// Custom regex validator to ensure that there are no duplicate properties
				String nogoRa = String.Join("|", sVarNameList);
				CustomRegularExpressionAttribute cnrea =
										new CustomRegularExpressionAttribute(".*(?<!^(" +
									nogoRa + ")$)");
				cnrea.ErrorMessage = GCNResources.propNameAlreadyInUseMessage;
				valAttrList.Add(cnrea);
			}
			AddField(propName,
					 propVal,
					 propVal.GetType(),
					 GCNResources.propNameName,
					 GCNResources.propNameDescription,
					 categoryName, false, true, false,
					 1, null, null, valAttrList);
			valAttrList.Clear();
			// Now get the type. The type will almost always be of a simple
			// type and whatever it is must be known before
			// the value can be set, so it comes first.
			propVal = pdatValue;
			// always will be instantiated with a good value.
			propName = "propType";
			ra = new RequiredAttribute();
			ra.ErrorMessage = GCNResources.propTypeRequiredMessage;
			valAttrList.Add(ra);
			EditorAttribute ea = new EditorAttribute(typeof(EnumValueEditor),
				typeof(EnumValueEditor));
			valAttrList.Add(ea);
			AddField(propName, propVal, propVal.GetType(),
					GCNResources.propTypeName, GCNResources.propTypeDescription,
					categoryName, false, true, false,
					0, null, null, valAttrList);
			valAttrList.Clear();
			// Next, get or make a reasonable default display name
			propName = "propDisplayName";
			propVal = (bInEditMode) ? dpdObj.DisplayName :
					(bConvertMode) ? prevObj[propName] :
					GCNResources.propDefaultDisplayNamePrefix + nSelectValue;
			ra = new RequiredAttribute();
			ra.ErrorMessage = GCNResources.propDisplayNameRequiredMessage;
			ra.AllowEmptyStrings = false;
			valAttrList.Add(ra);
			if ((sDispNameList != null) && (sDispNameList.Count > 0))
			{
				// Custom regex validator to ensure that there are no duplicate properties
				String nogoRa = String.Join("|", sDispNameList.Select(Regex.Escape));
				CustomRegularExpressionAttribute cnrea =
										new CustomRegularExpressionAttribute(".*(?<!^(" +
										nogoRa + ")$)");
				cnrea.ErrorMessage = GCNResources.propDisplayNameAlreadyInUseMessage;
				valAttrList.Add(cnrea);
			}
			AddField(propName,
					 propVal,
					 propVal.GetType(),
					 GCNResources.propDisplayNameName,
					 GCNResources.propDisplayNameDescription,
					 categoryName, false, true, false,
					 2, null, null, valAttrList);
			valAttrList.Clear();

			// Since we have these metadata attribues, get their values.
			propName = "propDescription";
			propVal = (bInEditMode) ? dpdObj.Description :
					(bConvertMode) ? prevObj[propName] :
					"";
			valAttrList.Add(new EditorAttribute(typeof(MultiLineTextEditor),
				typeof(MultiLineTextEditor)));
			AddField(propName, propVal, propVal.GetType(),
					GCNResources.propDescriptionName,
					GCNResources.propDescriptionDescription,
					categoryName, false, true, false,
					3, null, null, valAttrList);
			valAttrList.Clear();

			propName = "propCategory";
			propVal = (bInEditMode) ? dpdObj.Category :
					(bConvertMode) ? prevObj[propName] :
					"";
			AddField(propName, propVal, propVal.GetType(),
					GCNResources.propCategoryName,
					GCNResources.propCategoryDescription,
					categoryName, false, true, false,
					4, null, null, null);
			valAttrList.Clear();

			// Now go for the extended (default) prop meta-data
			categoryName = GCNResources.propDefExtendedCategory;
			propName = "propReadOnly";
			propVal = (bInEditMode) ? dpdObj.IsReadOnly :
					(bConvertMode) ? prevObj[propName] :
					false;
			AddField(propName, propVal, propVal.GetType(),
					GCNResources.propReadOnlyName,
					GCNResources.propReadOnlyDescription,
					categoryName, false, false, false,
					7, null, null, null);
			valAttrList.Clear();
			// order attribute
			categoryName = GCNResources.propDefExtendedCategory;
			propName = "propOrder";
			// in the dialog, the order must not be shown. it is only
			// used during editing.
			int nOrder = nSelectValue;
			if (bInEditMode)
			{
				// Int32.MaxValue means no order is set, so the default order is kept.
				if (dpdObj.PropertyOrder != Int32.MaxValue)
				{
					nOrder = dpdObj.PropertyOrder;
				}
			}
			else if (bConvertMode)
			{
				nOrder = (int)prevObj[propName];
			}
			propVal = nOrder;
			AddField(propName, propVal, propVal.GetType(),
					GCNResources.propOrderName,
					GCNResources.propOrderDescription,
					categoryName, false, true, false,
					-1, null, null, null);
			valAttrList.Clear();
		}
		#endregion
	}
}
