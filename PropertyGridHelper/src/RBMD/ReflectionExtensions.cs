/*
 * Tells whether a type has a property of the given name, public or not and static or instance,
 * whose getter is public, internal or protected internal; null arguments give false.
 */
using System;
using System.Reflection;

namespace RBMD
{
    #region GetPropertyExtensions

    public static class ReflectionExtensions
    {
        public static bool PropertyExists(this Type type, string propertyName)
        {
            if (type == null || propertyName == null)
                return false;
            PropertyInfo p = type.GetProperty(propertyName, BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (p == null)
                return false;
            MethodInfo m = p.GetGetMethod(true);
            return m != null && (m.IsPublic || m.IsAssembly || m.IsFamilyOrAssembly);
        }
    }
    #endregion
}
