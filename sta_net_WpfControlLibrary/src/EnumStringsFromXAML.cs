/*
 * Extends the attribute-based enum converter so display strings come from a list of entries filled
 * in XAML instead of from attributes. Names walks every enum member and looks for the first entry
 * whose EnumValue parses to that member. A matching entry supplies its DisplayString, or drops the
 * member when the entry sets ExcludeFromDisplay. With no match, the member's own name is used. For
 * enum Color { Red, Green } with one entry EnumValue="Green", DisplayString="Leaf", Names holds
 * Red and Leaf.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;

namespace AlreRen.WpfControlLibrary
{
    public class EnumXAMLEntry
    {
        public string EnumValue { get; set;}
        public string DisplayString { get; set;}
        public bool ExcludeFromDisplay { get; set;}
    }

    public class EnumStringsFromXAML : EnumStringsFromAttributes
    {
          protected List<EnumXAMLEntry> m_Collection = new List<EnumXAMLEntry>();
          /// <summary>
          /// Has no setter, so XAML adds entries to this existing list.
          /// </summary>
          public List<EnumXAMLEntry> Collection
          {
              get { return m_Collection; }
          }

        public override ReadOnlyCollection<string> Names
        {
            get
            {
                Type type1 = typeof(Dictionary<,>).GetGenericTypeDefinition().MakeGenericType(typeof(string), type);
                m_dictStringToEnum = (IDictionary)System.Activator.CreateInstance(type1);
                m_dictEnumToString = (IDictionary)System.Activator.CreateInstance(
                    typeof(Dictionary<,>).GetGenericTypeDefinition()
                    .MakeGenericType(type, typeof(string)));


                foreach (FieldInfo fi in type.GetFields(BindingFlags.Static | BindingFlags.Public))
                {
                    object enumValue = fi.GetValue(null);

                    string name = GetBackupDisplayStringValue(enumValue);

                    // A matching entry with a null DisplayString also leaves the member out.
                    if (name != null)
	                {
		                m_dictEnumToString.Add(enumValue, name);
                        m_dictStringToEnum.Add(name, enumValue);
	                }
                }

                return new List<string>((ICollection<string>)m_dictEnumToString.Values).AsReadOnly();
            }
        }

        private string GetBackupDisplayStringValue(object enumValue)
        {
            #region Check in the XAML if there is a display name 
            if (m_Collection != null && m_Collection.Count > 0)
            {
                EnumXAMLEntry collectionEntry =
                m_Collection.Find(delegate(EnumXAMLEntry entry)
                {
                    // Enum.Parse runs for each entry on each member and throws ArgumentException
                    // if an EnumValue is neither a name nor a number of the enum.
                    object eValue = System.Enum.Parse(this.type, entry.EnumValue);
                    return enumValue.Equals(eValue);
                });
                if (collectionEntry != null)
                {
                    if (collectionEntry.ExcludeFromDisplay)
                        return null;
                    else
                        return collectionEntry.DisplayString;
                }
            }
            #endregion

            return System.Enum.GetName(this.type, enumValue);
        }
    }
}
