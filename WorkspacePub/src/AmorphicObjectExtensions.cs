using System;
using System.Collections.Generic;
using PropertyGridHelper;

namespace WorkspacePub
{
    /// <summary>
    /// WorkspaceSupport calls AmorphicObject.AddField with the parameter names of other versions of
    /// PropertyGridHelper (order/isVisible/isReadOnly/isCategorised/validationAttributes;
    /// Attrs/ReadOnly/IsObject/Order; attributes). These overloads take those names and hand on to
    /// the AddField that PropertyGridHelper has; the compiler picks them only where that one does
    /// not fit the names given.
    /// </summary>
    internal static class AmorphicObjectExtensions
    {
        /// <summary>
        /// isCategorised has no counterpart here: this AddField puts a field in a category only by
        /// a category name, and those callers give none.
        /// </summary>
        public static void AddField(this AmorphicObject obj, string sFieldName, object oFieldValue, Type oType, string sDisplayName = "", string sDescription = "",
            bool isVisible = true, bool isReadOnly = false, bool isCategorised = false, int order = -1, List<Attribute> validationAttributes = null)
        {
            obj.AddField(sFieldName, oFieldValue, oType, sDisplayName, sDescription, null, isReadOnly, isVisible, false, order, null, null, validationAttributes, null);
        }

        public static void AddField(this AmorphicObject obj, string sFieldName, object oFieldValue, Type oType, string sDisplayName, string sDescription,
            List<Attribute> Attrs, bool ReadOnly = false, bool IsObject = false, int Order = -1)
        {
            obj.AddField(sFieldName, oFieldValue, oType, sDisplayName, sDescription, null, ReadOnly, true, IsObject, Order, null, null, Attrs, null);
        }

        public static void AddField(this AmorphicObject obj, string sFieldName, object oFieldValue, Type oType, string sDisplayName, string sDescription,
            string sCategory, bool bIsReadOnly, bool bIsBrowsable, bool bIsExpandable, int iPropertyOrder, List<Attribute> attributes)
        {
            obj.AddField(sFieldName, oFieldValue, oType, sDisplayName, sDescription, sCategory, bIsReadOnly, bIsBrowsable, bIsExpandable, iPropertyOrder, null, null, attributes, null);
        }
    }
}
