/*
 * Turns enum values into display strings for WPF binding and back, using the
 * DisplayStringAttribute description on each enum member. Reading Names rebuilds two lookup tables
 * from the public static fields of Type, which for an enum are its members. One table maps enum to
 * text and the other maps text to enum. Members without the attribute are left out. Convert and
 * ConvertBack only look values up in those tables, so Type must be set and Names read before any
 * conversion, or the tables are still null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Data;

using Attributes = AlreRen.STATISTICA.NET.Include.Attributes;

namespace AlreRen.WpfControlLibrary
{
    public class EnumStringsFromAttributes : IValueConverter
    {
        protected Type type;
        protected IDictionary m_dictEnumToString;
        protected IDictionary m_dictStringToEnum;

        public EnumStringsFromAttributes() { }

        public EnumStringsFromAttributes(Type type)
        {
            Type = type;
        }

        public Type Type
        {
            get { return type; }
            set
            {
                // Rejects any non-enum type, since Names treats the type's public static fields as
                // enum members.
                if (value.IsEnum == false)
                    throw new ArgumentException();

                type = value;
            }
        }

        public virtual ReadOnlyCollection<string> Names
        {
            get
            {
                Type type1 = typeof(Dictionary<,>).GetGenericTypeDefinition().MakeGenericType(typeof(string), type);
                m_dictStringToEnum = (IDictionary)System.Activator.CreateInstance(type1);
                m_dictEnumToString = (IDictionary)System.Activator.CreateInstance(typeof(Dictionary<,>).GetGenericTypeDefinition().MakeGenericType(type, typeof(string)));

                foreach (FieldInfo fi in type.GetFields(BindingFlags.Static | BindingFlags.Public))
                {
                    Attributes.DisplayStringAttribute[] attributes = (Attributes.DisplayStringAttribute[])fi.GetCustomAttributes(typeof(Attributes.DisplayStringAttribute), false);
                    string name = GetNames(attributes);
                    object enumValue = fi.GetValue(null);

                    if (name != null)
                    {
                        // Add throws ArgumentException when two members share a description or the
                        // same underlying value, so descriptions must be unique.
                        m_dictEnumToString.Add(enumValue, name);
                        m_dictStringToEnum.Add(name, enumValue);
                    }
                }

                return new List<string>((ICollection<string>)m_dictEnumToString.Values).AsReadOnly();
            }
        }

        protected string GetNames(Attributes.DisplayStringAttribute[] a)
        {
            if (a == null || a.Length == 0)
                return null;

            return a[0].Description;
        }

        object IValueConverter.Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A value missing from the table gives null rather than an exception, as the
            // non-generic IDictionary indexer of Dictionary does.
            return m_dictEnumToString[value];
        }

        object IValueConverter.ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return m_dictStringToEnum[value];
        }
    }
}
