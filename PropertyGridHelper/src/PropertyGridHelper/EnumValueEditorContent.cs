/*
 * Lets a property grid edit an enum property through a combo box of display strings.
 * EnumValueEditor fills the box with one string per member and binds the selection to the item's
 * Value through an EnumTypeConverter, cached per enum type. Both take their strings from an
 * EnumDefinitionCollection registered under the type's GUID, or, when none is registered, from
 * reflection over the enum's fields, preferring DescriptionAttribute text to field names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;

namespace PropertyGridHelper
{
    #region Enum Converter
    /// <summary>
    /// Two-way map between the values of one enum type and their display strings, filled once when
    /// constructed.
    /// </summary>
    public class EnumTypeConverter : IValueConverter
    {
        public EnumTypeConverter(Type targetType)
        {
            this.T = targetType;

            this.InitializeMaps();
        }

        /// <summary>
        /// The registry is read only here, so later registry changes for the type do not reach an
        /// existing converter.
        /// </summary>
        private void InitializeMaps()
        {
            dict_FromString = new Dictionary<string, object>();
            dict_ToString = new Dictionary<object, string>();

            // Fall back to .NET native enums
            if (!EnumDefinitionCollection.CurrentEnumDefinitions.ContainsKey(T.GUID))
            {
                foreach (FieldInfo field in T.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    // 1: Find the field's value
                    object enumValue = Enum.Parse(T, field.Name);

                    bool bHasAttribute = false;

                    // 2a: First look for DescriptionAttribute...
                    var descriptionAttribute = field.GetCustomAttribute<System.ComponentModel.DescriptionAttribute>();

                    // With a description, the value displays as that text, and the text parses
                    // back to the value.
                    if (descriptionAttribute != null)
                    {
                        // ... and use it in place of the ToString() for a field if it has one
                        dict_ToString.Add(enumValue, descriptionAttribute.Description);

                        dict_FromString.Add(descriptionAttribute.Description, enumValue);

                        bHasAttribute = true;
                    }

                    // 2b: Add field as is if user hasn't already added it
                    if (!dict_FromString.ContainsKey(field.Name))
                    {
                        // The field name stays parsable as well, unless an earlier description
                        // already claimed that same string.
                        dict_FromString.Add(field.Name, enumValue);
                    }

                    // 3: A description attribute unfortunately is not a unique
                    //    identifier for field value
                    if (!bHasAttribute && !dict_ToString.ContainsKey(enumValue)) 
                    {
                        // Members sharing an underlying value keep the string of the first one
                        // reached, so Convert returns one stable text per value.
                        dict_ToString.Add(enumValue, field.Name);
                    }
                }

                return;
            }

            // Registered definitions replace reflection entirely; each EnumName must reduce to the
            // name of a member of T.
            foreach (var ed in EnumDefinitionCollection.CurrentEnumDefinitions[T.GUID])
            {
                var sEnumNameToken = EnumDefinition.EnumNameToken(ed.EnumName);

                // For example, EnumName "Low Level" gives the token "LowLevel", and Enum.Parse
                // throws if T has no member by that name.
                var oEnumValue = Enum.Parse(T, sEnumNameToken);

                dict_FromString.Add(sEnumNameToken, oEnumValue);

                // Both the token and the spaced display name parse back, but only the display name
                // is produced by Convert.
                if (string.Compare(sEnumNameToken, ed.EnumName) != 0)
                {
                    dict_FromString.Add(ed.EnumName, oEnumValue);
                }
                
                dict_ToString.Add(oEnumValue, ed.EnumName);
            }            
        }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            // Values with no mapping yield Binding.DoNothing, leaving the combo box selection as
            // it was.
            if (dict_ToString.ContainsKey(value))
            {
                return dict_ToString[value];
            }

            return Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            object result = null;

            // Non-strings and unknown strings also yield Binding.DoNothing, so the property keeps
            // its current value.
            if ((value is string) && (dict_FromString.ContainsKey(value as string)))
            {
                result = dict_FromString[value as string];
                return result;
            }
            return Binding.DoNothing;
        }

        #endregion

        #region locals
        Type T = null;
        Dictionary<object, string> dict_ToString = null;
        Dictionary<string, object> dict_FromString = null;
        #endregion
    }

    public class EnumValueEditor : ComboBoxEditor
    {
        /// <summary>
        /// Static, so one converter per enum type is shared by every editor instance, and entries
        /// are never removed here.
        /// </summary>
        static Dictionary<Type, EnumTypeConverter> converterLookup = new Dictionary<Type, EnumTypeConverter>();

        protected override System.Collections.IEnumerable CreateItemsSource(PropertyItem propertyItem)
        {
            return GetValues(propertyItem.PropertyType);
        }

        protected virtual IValueConverter CreateValueConverter(Type T)
        {
            if (!converterLookup.ContainsKey(T))
            {
                converterLookup.Add(T, new EnumTypeConverter(T));
            }
            return converterLookup[T];
        }

        /// <summary>
        /// Items are assigned before the binding so the string the converter produces for the
        /// current value has a matching entry.
        /// </summary>
        protected override void ResolveValueBinding(PropertyItem propertyItem)
        {
            Editor.ItemsSource = CreateItemsSource(propertyItem);

            Binding binding = new Binding("Value")
            {
                Source = propertyItem,
                UpdateSourceTrigger = UpdateSourceTrigger.Default,
                Mode = propertyItem.IsReadOnly ? BindingMode.OneWay : BindingMode.TwoWay,
                Converter = CreateValueConverter(propertyItem.PropertyType)
            };

            BindingOperations.SetBinding(Editor, ValueProperty, binding);
        }
        /// <summary>
        /// Builds display strings the same way the converter does, so each listed string converts
        /// back; a null type yields an empty array.
        /// </summary>
        private static object[] GetValues(Type enumType)
        {
            List<object> oList = new List<object>();
            if (enumType != null)
            {               
                if (!EnumDefinitionCollection.CurrentEnumDefinitions.ContainsKey(enumType.GUID))
                {                    
                    // IsLiteral keeps the named constants and skips the instance field that holds
                    // an enum's underlying value.
                    foreach (FieldInfo field in enumType.GetFields().Where(x => x.IsLiteral))
                    {
                        object[] attributes = field.GetCustomAttributes(typeof(BrowsableAttribute), false);
                        // A member is hidden only when it carries exactly one BrowsableAttribute
                        // and that attribute is false.
                        if ((attributes.Length != 1) || ((attributes[0] as BrowsableAttribute).Browsable))
                        {
                            object enumValue = field.Name;
                            
                            var descriptionAttribute = field.GetCustomAttribute<System.ComponentModel.DescriptionAttribute>();

                            if (descriptionAttribute != null)
                            {
                                // Fields with a description are listed by that text, and the rest
                                // by their field name.
                                enumValue = descriptionAttribute.Description;
                            }

                            oList.Add(enumValue);
                        }
                    }
                }
                else
                {
                    foreach (var ed in EnumDefinitionCollection.CurrentEnumDefinitions[enumType.GUID])
                    {
                        oList.Add(ed.EnumName);
                    }                                                         
                }
            }
            return oList.ToArray();
        }
    }
    #endregion
}
