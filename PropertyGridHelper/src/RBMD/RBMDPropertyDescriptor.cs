/*
 * Wraps an existing property descriptor so it can carry a replaced attribute set. Type
 * information, read-only state, value access, reset and serialization checks are all passed on to
 * the wrapped descriptor.
 */
using System;
using System.ComponentModel;

namespace RBMD
{
    public class RBMDPropertyDescriptor : PropertyDescriptor
    {
        PropertyDescriptor m_UnderLyingPropertyDescriptor;
        /// <summary>
        /// The name comes from pdObj and attrArray becomes the whole attribute set, so pdObj must
        /// not be null because its Name is read in the base call.
        /// </summary>
        public RBMDPropertyDescriptor(PropertyDescriptor pdObj, Attribute[] attrArray)
            : base(pdObj.Name, attrArray)
        {
            m_UnderLyingPropertyDescriptor = pdObj;
        }
        #region Overrides
        public override Type ComponentType
        {
            get { return m_UnderLyingPropertyDescriptor.ComponentType; }
        }

        public override bool IsReadOnly
        {
            get { return m_UnderLyingPropertyDescriptor.IsReadOnly; }
        }

        public override Type PropertyType
        {
            get { return m_UnderLyingPropertyDescriptor.PropertyType; }
        }

        public override bool CanResetValue(object component)
        {
            return m_UnderLyingPropertyDescriptor.CanResetValue(component);
        }

        public override void ResetValue(object component)
        {
            m_UnderLyingPropertyDescriptor.ResetValue(component);
        }

        /// <summary>
        /// Reads and writes go straight to the wrapped descriptor, so the wrapper changes only how
        /// the property is presented, never its value.
        /// </summary>
        public override object GetValue(object component)
        {
            return m_UnderLyingPropertyDescriptor.GetValue(component);
        }

        public override void SetValue(object component, object value)
        {
            m_UnderLyingPropertyDescriptor.SetValue(component, value);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return m_UnderLyingPropertyDescriptor.ShouldSerializeValue(component);
        }
        #endregion
    }
}
