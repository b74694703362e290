using System;

namespace Common
{
    /// <summary>
    /// Names the categories (lists) an enum member belongs to; the enums of the node view models mark
    /// their members with it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class CategoriesAttribute : Attribute
    {
        public CategoriesAttribute(string[] categories)
        {
            Categories = categories;
        }

        public string[] Categories { get; private set; }
    }
}
