/*
 * Supplies type descriptors whose properties carry attributes taken from a resource class, and
 * caches them in static dictionaries shared by every instance. The two-type constructor records
 * which resource class belongs to a target type. GetTypeDescriptor first checks the cache. On a
 * miss it wraps the parent provider's descriptor in an RBMDTypeDescriptor. If wrapping throws, the
 * parent's plain descriptor is returned without being cached, so the next request tries again.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Resources;
namespace RBMD
{
    public class RBMDTypeDescriptionProvider : TypeDescriptionProvider
    {
        /// <summary>
        /// Maps a target type to its resource class; registering the same target type again
        /// replaces the earlier resource class.
        /// </summary>
        public static readonly Dictionary<Type, Type> dictResourceIndex = new Dictionary<Type, Type>();
        public static readonly Dictionary<Type, ICustomTypeDescriptor> dictTypeDescriptors = new Dictionary<Type, ICustomTypeDescriptor>();

        public RBMDTypeDescriptionProvider() : this(typeof(object)) { }
        /// <summary>
        /// Chains to whatever provider is currently registered for targetType, so every call not
        /// overridden here falls through to it.
        /// </summary>
        public RBMDTypeDescriptionProvider(Type targetType) : this(TypeDescriptor.GetProvider(targetType)) { }

        public RBMDTypeDescriptionProvider(TypeDescriptionProvider parentProvider) : base(parentProvider) { }

        public RBMDTypeDescriptionProvider(Type targetType, Type resourceType) : this(TypeDescriptor.GetProvider(targetType))
        {
            if (dictResourceIndex.ContainsKey(targetType))
            {
                dictResourceIndex[targetType] = resourceType;
            }
            else
            {
                dictResourceIndex.Add(targetType, resourceType);
            }
        }

        #region Overrides
        public sealed override ICustomTypeDescriptor GetTypeDescriptor(Type targetType, object instance)
        {
            ICustomTypeDescriptor ctd = null;
            // The lock covers the lookup and also the add and remove inside BuildDescriptor, so
            // two threads cannot build the same type at once.
            lock (dictTypeDescriptors)
            {
                //Check if this type has already been processed
                if (dictTypeDescriptors.ContainsKey(targetType))
                {
                    ctd = dictTypeDescriptors[targetType];
                }
                else
                {
                    //New type: build a wrapped descriptor and keep it in the dictionary
                    ctd = BuildDescriptor(targetType);
                    if (ctd == null)
                    { ctd = base.GetTypeDescriptor(targetType, instance); }
                }
            }
            return ctd;
        }
        #endregion

        private ICustomTypeDescriptor BuildDescriptor(Type targetType)
        {
            // The parent's descriptor is cached first and then swapped for the wrapped one. If
            // targetType has no registered resource class, the indexer throws
            // KeyNotFoundException; the same happens if the wrapper's constructor fails. In either
            // case the entry is removed and the parent descriptor is returned.
            ICustomTypeDescriptor ctd = base.GetTypeDescriptor(targetType, null);
            dictTypeDescriptors.Add(targetType, ctd);
            try
            {
                ctd = new RBMDTypeDescriptor(ctd, targetType, dictResourceIndex[targetType]);
                dictTypeDescriptors[targetType] = ctd;
            }
            catch
            { dictTypeDescriptors.Remove(targetType); }
            return ctd;
        }
    }
}
