using System;
using System.Reflection;
using System.Resources;

namespace AlreRen.STATISTICA.NET.Include.Attributes
{
    /// <summary>
    /// Gives an enum field (or member) a display string: the resource named ResourceName, read
    /// from the resource class objecttype (its static string property, else its ResourceManager).
    /// A name that the class does not hold is shown as it is.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class DisplayStringAttribute : Attribute
    {
        private readonly string m_ResourceName;
        private readonly Type m_ObjectType;

        protected string DescriptionValue { get; set; }

        public DisplayStringAttribute(string resourcename, Type objecttype)
        {
            m_ResourceName = resourcename;
            m_ObjectType = objecttype;
        }

        public string ResourceName
        {
            get { return m_ResourceName; }
        }

        public virtual string Description
        {
            get
            {
                if (DescriptionValue == null)
                    DescriptionValue = Lookup();
                return DescriptionValue;
            }
        }

        private string Lookup()
        {
            if (m_ObjectType == null || m_ResourceName == null)
                return m_ResourceName;

            const BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            PropertyInfo pi = m_ObjectType.GetProperty(m_ResourceName, flags);
            if (pi != null && pi.PropertyType == typeof(string))
                return (string)pi.GetValue(null, null);

            PropertyInfo rm = m_ObjectType.GetProperty("ResourceManager", flags);
            ResourceManager manager = rm != null ? rm.GetValue(null, null) as ResourceManager : null;
            string value = manager != null ? manager.GetString(m_ResourceName) : null;
            return value ?? m_ResourceName;
        }
    }
}
