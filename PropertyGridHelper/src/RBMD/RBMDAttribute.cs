/*
 * Registers a resource-driven type description provider for the target type whenever this
 * attribute is constructed.
 */
using System;
using System.ComponentModel;
namespace RBMD
{
    public class RBMDAttribute : Attribute
    {
        public RBMDAttribute(Type targetType, Type resourceType)
        {
            TypeDescriptor.AddProvider(new RBMDTypeDescriptionProvider(targetType, resourceType), targetType);
        }
    }
}
