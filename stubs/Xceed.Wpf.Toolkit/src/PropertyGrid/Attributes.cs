// Stand-in for Xceed.Wpf.Toolkit.PropertyGrid.Attributes: ordering and expanding of grid rows.
using System;

namespace Xceed.Wpf.Toolkit.PropertyGrid.Attributes
{
    /// <summary>The property's value is shown as a row that expands into its own properties.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class, AllowMultiple = false)]
    public class ExpandableObjectAttribute : Attribute
    {
    }

    /// <summary>The place of the property's row among its siblings (lower first).</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class PropertyOrderAttribute : Attribute
    {
        public PropertyOrderAttribute(int order)
        {
            Order = order;
        }

        public int Order { get; private set; }
    }
}
