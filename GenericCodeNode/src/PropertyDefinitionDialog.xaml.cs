using System;
using System.Windows;
using PropertyGridHelper;
using System.Collections.Generic;
using Xceed.Wpf.Toolkit.PropertyGrid;
using AlreRen.STATISTICA.Solution.Resources.GenericCodeNode;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using PropertyGrid = Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid;

namespace GenericCodeNode
{
	/// <summary>
	/// Interaction logic for PropertyDefinitionDialog.xaml
	/// </summary>
	public partial class PropertyDefinitionDialog : Window
	{
		#region Fields
		private AmorphicObject m_PropDefObj;
		private List<String> m_CurrentVariableNames;
		private List<String> m_CurrentDisplayNames;
		private DynamicPropertyDescriptor m_EditDPDRef;
		private PDAllowTypes m_pdEditType;
		#endregion
		#region Constructor
		public PropertyDefinitionDialog(AmorphicObject aoRef, String sPropName = null)
		{
			// Passing a property name switches the dialog to editing that existing property; null
			// means a new one.
			bool bInEditMode = (sPropName != null);
			m_EditDPDRef = null;
			m_pdEditType = PDAllowTypes.StringType;

			InitializeComponent();
			// With no existing properties both lists stay null, and the definition types then skip
			// their duplicate-name checks.
			if (aoRef.FieldProperties.Count > 0)
			{
				// create the name/displayname lists
				m_CurrentVariableNames =
						aoRef.FieldProperties.Keys.ToList();
				m_CurrentDisplayNames =
						(from kvp in aoRef.FieldProperties
						 select kvp.Value.DisplayName).ToList();
			}
			else
			{
				m_CurrentVariableNames = null;
				m_CurrentDisplayNames = null;
			}
			if (bInEditMode)
			{
				// We need to remove the current property from the matching list so that
				// the verification process allows us to still select the same property name
				// and/or display name
				if ((m_CurrentVariableNames != null) && (m_CurrentDisplayNames != null))
				{
					int nIndex = m_CurrentVariableNames.IndexOf(sPropName);
					if (nIndex != -1)
					{
						// Both lists were built from the same dictionary enumeration, so one index
						// removes the matching name and display name together.
						m_CurrentDisplayNames.RemoveAt(nIndex);
						m_CurrentVariableNames.RemoveAt(nIndex);
					}
				}

				// Get the type from the passed property, and pass it along with the rest.
				// Since the current implementation needs these types early on, we don't pass them as
				// references to the dpd.
				// if something changes in the future, the dpd reference is available here.
				m_EditDPDRef = aoRef.FieldProperties[sPropName];
				Type foundType = m_EditDPDRef.PropertyType;
				// Any type not matched below keeps the StringType default.
				if (foundType.IsEnum)
				{
					m_pdEditType = PDAllowTypes.EnumType;
				}
				else if (foundType == typeof(String))
				{
					m_pdEditType = PDAllowTypes.StringType;
				}
				else if (foundType == typeof(Nullable<double>))
				{
					m_pdEditType = PDAllowTypes.FloatType;
				}
				else if (foundType == typeof(Nullable<bool>))
				{
					m_pdEditType = PDAllowTypes.BooleanType;
				}
				else if (foundType == typeof(Nullable<int>))
				{
					m_pdEditType = PDAllowTypes.IntegerType;
				}

				// One thing the base type does not account for is the GCNDisplayType
				// custom metadata
				bool bAttrFound = false;
				CustomMetaDataAttribute cmdAttr =
					 m_EditDPDRef.GetAttribute<CustomMetaDataAttribute>(out bAttrFound);
				// The custom display type overrides the type found from the CLR type, so a string
				// shown as a password still opens as PasswordType.
				if (bAttrFound &&
					cmdAttr.Dictionary.ContainsKey("GCNDisplayType"))
				{
					// there is a custom display type set, see what it is and set the
					// corresponding pdEditType correctly
					String sCurType = cmdAttr.Dictionary["GCNDisplayType"];
					if (sCurType == "VariableSelection")
					{
						m_pdEditType = PDAllowTypes.VariableSelectionType;
					}
					if (sCurType == "LongText")
					{
						m_pdEditType = PDAllowTypes.LongTextType;
					}
					if (sCurType == "Password")
					{
						m_pdEditType = PDAllowTypes.PasswordType;
					}
				}
			}
			m_PropDefObj = CreateNewPropertyDefinitionObject(bInEditMode);
		}
		#endregion
		#region Properties
		/// <summary>
		/// The property grid binds SelectedObject to this property.
		/// </summary>
		public AmorphicObject PropertyDefinitionObject
		{
			get { return m_PropDefObj; }
			set { m_PropDefObj = value; }
		}
		#endregion
		#region Methods
		private void DoneButton_Clicked(object sender, RoutedEventArgs e)
		{
			// check prop def obj
			if (!VerifyPropertyValidity())
			{
				return;
			}
			// Setting DialogResult closes the dialog; on a validation failure it stays open so the
			// user can correct the values.
			DialogResult = true;
		}
		private bool VerifyPropertyValidity()
		{
			// let's just go for a generic one
			return m_PropDefObj.IsValid();
		}
		private AmorphicObject CreateNewPropertyDefinitionObject(bool bInEditMode)
		{
			// this gets called whenever we need to create the dynamic properties
			// correctly for the property grid
			AmorphicObject aoRes = null;
			// A new property always starts as a string definition.
			if (bInEditMode == false)
			{
				aoRes = new PropertyDefinitionStringType(m_CurrentVariableNames,
											m_CurrentDisplayNames);
			}
			else
			{
				// make the correct type
				switch (m_pdEditType)
				{
					case PDAllowTypes.StringType:
						aoRes = new PropertyDefinitionStringType(m_CurrentVariableNames,
																m_CurrentDisplayNames,
																m_EditDPDRef);
						break;
					case PDAllowTypes.LongTextType:
						aoRes = new PropertyDefinitionLongTextType(m_CurrentVariableNames,
																m_CurrentDisplayNames,
																m_EditDPDRef);
						break;
					case PDAllowTypes.FloatType:
						aoRes = new PropertyDefinitionFloatType(m_CurrentVariableNames,
																m_CurrentDisplayNames,
																m_EditDPDRef);
						break;
					case PDAllowTypes.IntegerType:
						aoRes = new PropertyDefinitionIntegerType(m_CurrentVariableNames,
																m_CurrentDisplayNames,
																m_EditDPDRef);
						break;
					case PDAllowTypes.BooleanType:
						aoRes = new PropertyDefinitionBooleanType(m_CurrentVariableNames,
																m_CurrentDisplayNames,
																m_EditDPDRef);
						break;
					case PDAllowTypes.EnumType:
						aoRes = new PropertyDefinitionEnumType(m_CurrentVariableNames,
																m_CurrentDisplayNames,
																m_EditDPDRef);
						break;
					case PDAllowTypes.VariableSelectionType:
						aoRes = new PropertyDefinitionVariableSelectionType(m_CurrentVariableNames,
																m_CurrentDisplayNames,
																m_EditDPDRef);
						break;
					case PDAllowTypes.PasswordType:
						aoRes = new PropertyDefinitionPasswordType(m_CurrentVariableNames,
																m_CurrentDisplayNames,
																m_EditDPDRef);
						break;
				}
			}
			return aoRes;
		}
		private void ppGrid_PropertyValueChanged(object sender,
							 PropertyValueChangedEventArgs e)
		{
			PropertyGrid dProperties = sender as PropertyGrid;
			if (dProperties == null)
			{
				System.Diagnostics.Debug.WriteLine("PropertyDefintionDialog::Internal error! Sender is not a property grid.");
				return;
			}
			// Only a change of the type row rebuilds the definition; other edits go to the current
			// object.
			if (dProperties.SelectedPropertyItem.DisplayName == GCNResources.propTypeName)
			{
				// property type changed.
				if ((PDAllowTypes)(e.NewValue) == PDAllowTypes.StringType)
				{
					// Passing the current object carries the values already entered over to the
					// new type.
					PropertyDefinitionObject =
								new PropertyDefinitionStringType(m_CurrentVariableNames,
															m_CurrentDisplayNames,
															m_EditDPDRef, PropertyDefinitionObject);
				}
				else if ((PDAllowTypes)(e.NewValue) == PDAllowTypes.LongTextType)
				{
					PropertyDefinitionObject =
								new PropertyDefinitionLongTextType(m_CurrentVariableNames,
															m_CurrentDisplayNames,
															m_EditDPDRef, PropertyDefinitionObject);
				}
				else if ((PDAllowTypes)(e.NewValue) == PDAllowTypes.FloatType)
				{
					PropertyDefinitionObject =
								new PropertyDefinitionFloatType(m_CurrentVariableNames,
															m_CurrentDisplayNames,
															m_EditDPDRef, PropertyDefinitionObject);
				}
				else if ((PDAllowTypes)(e.NewValue) == PDAllowTypes.IntegerType)
				{
					PropertyDefinitionObject =
								new PropertyDefinitionIntegerType(m_CurrentVariableNames,
															m_CurrentDisplayNames,
															m_EditDPDRef, PropertyDefinitionObject);
				}
				else if ((PDAllowTypes)(e.NewValue) == PDAllowTypes.BooleanType)
				{
					PropertyDefinitionObject =
								new PropertyDefinitionBooleanType(m_CurrentVariableNames,
															m_CurrentDisplayNames,
															m_EditDPDRef, PropertyDefinitionObject);
				}
				else if ((PDAllowTypes)(e.NewValue) == PDAllowTypes.EnumType)
				{
					// The enum type requires different values
					PropertyDefinitionObject =
								new PropertyDefinitionEnumType(m_CurrentVariableNames,
															m_CurrentDisplayNames,
															m_EditDPDRef, PropertyDefinitionObject);
					// setting a new object resets the type to the default.
					PropertyDefinitionObject["propType"] = PDAllowTypes.EnumType;
				}
				else if ((PDAllowTypes)(e.NewValue) == PDAllowTypes.VariableSelectionType)
				{
					// The variable selection type requires different values
					PropertyDefinitionObject =
								new PropertyDefinitionVariableSelectionType(m_CurrentVariableNames,
															m_CurrentDisplayNames,
															m_EditDPDRef, PropertyDefinitionObject);
					// setting a new object resets the type to the default.
					PropertyDefinitionObject["propType"] = PDAllowTypes.VariableSelectionType;
				}
				else if ((PDAllowTypes)(e.NewValue) == PDAllowTypes.PasswordType)
				{
					// The Password type is String masked output
					// Requires the same control types as string types
					PropertyDefinitionObject =
								new PropertyDefinitionPasswordType(m_CurrentVariableNames,
															m_CurrentDisplayNames,
															m_EditDPDRef, PropertyDefinitionObject);
					// setting a new object resets the type to the default.
					PropertyDefinitionObject["propType"] = PDAllowTypes.PasswordType;
				}
				// The grid is reassigned and refreshed explicitly so it shows the fields of the
				// new type.
				dProperties.SelectedObject = PropertyDefinitionObject;
				dProperties.Update();
			}
		}
		#endregion
	}
}
