/*
 * Builds a property collection once, at construction, in which each property's display name,
 * description, category, structure tag and order can be overridden from a resource class. For
 * every base property it looks for resource properties named like Speed_DISPLAYNAME,
 * Speed_DESCRIPTION, Speed_CATEGORY, Speed_STRUCTURE and Speed_ORDER. For each one it finds, it
 * replaces a matching existing attribute or appends a new one. It also reads pairs of _ORDERKEY
 * and _ORDERVALUE resource entries into a lookup answered by OrderInformation. GetProperties
 * returns the prebuilt collection, filtered when attributes are given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Resources;
using System.Globalization;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace RBMD
{
    public class RBMDTypeDescriptor : CustomTypeDescriptor
    {
        PropertyDescriptorCollection m_pdcObj;
        /// <summary>
        /// Maps the value of each _ORDERKEY resource entry to the integer held in its partner
        /// _ORDERVALUE entry.
        /// </summary>
        private Dictionary<string, int> m_dictPropOrder;
        public RBMDTypeDescriptor(ICustomTypeDescriptor baseDescriptor, Type targetType, Type resourceType)
            : base(baseDescriptor)
        {
            m_dictPropOrder = new Dictionary<string, int>();
            BuildModifiedPropertyCollection(baseDescriptor, resourceType);
        }

        /// <summary>
        /// Returns -1 for an unknown key. A known key whose _ORDERVALUE entry is missing or not an
        /// integer maps to 0, because int.TryParse writes 0 on failure.
        /// </summary>
        public int OrderInformation(string sKey)
        {
            if (!m_dictPropOrder.ContainsKey(sKey))
            {
                return -1;
            }
            else
            {
                return m_dictPropOrder[sKey];
            }
        }

        private void BuildModifiedPropertyCollection(ICustomTypeDescriptor baseDescriptor, Type resourceType)
        {
            PropertyDescriptorCollection pdc = baseDescriptor.GetProperties();
            List<PropertyDescriptor> lstProp = new List<PropertyDescriptor>();
            // The resource set is read for the current UI culture, created if needed and falling
            // back to parent cultures; the per-property texts below use the same culture through
            // GetString.
            ResourceManager resMgr = new ResourceManager(resourceType);
            ResourceSet resSet = resMgr.GetResourceSet(CultureInfo.CurrentUICulture, true, true);

            string sSuffix = "_ORDERKEY";
            foreach (System.Collections.DictionaryEntry de in resSet)
            {
                string key = de.Key.ToString();
                if (key.EndsWith(sSuffix))
                {
                    // For a resource key Speed_ORDERKEY the partner key becomes Speed_ORDERVALUE,
                    // and the ORDERKEY entry's value becomes the lookup key.
                    key = key.Substring(0, key.Length - sSuffix.Length) + "_ORDERVALUE";
                    string value = de.Value.ToString();
                    int orderValue = -1;
                    int.TryParse(resSet.GetString(key), out orderValue);

                    // Dictionary.Add throws on a duplicate key, so two _ORDERKEY entries with the
                    // same value make this constructor throw, and the provider then falls back to
                    // the unwrapped descriptor.
                    m_dictPropOrder.Add(value, orderValue);
                }
            }

            sSuffix = @"Attribute";
            int iSuffixLength = sSuffix.Length;
            string className = baseDescriptor.GetClassName();
            className = className.Replace(".", "_");


            foreach (PropertyDescriptor pdObj in pdc)
            {
                string propName = pdObj.Name;

                List<Attribute> lstPropAttr = pdObj.Attributes.OfType<Attribute>().ToList();
                // Attribute type names are upper-cased and a trailing ATTRIBUTE is cut off, so
                // DisplayNameAttribute becomes DISPLAYNAME and PropertyOrderAttribute becomes
                // PROPERTYORDER. Positions in this list match lstPropAttr one to one, and appended
                // attributes never shift them.
                List<string> lstPropAttrName = lstPropAttr.Select(x => x.GetType().Name.ToUpper()).Select(x => x.EndsWith("ATTRIBUTE") ? x.Remove(x.Length - iSuffixLength) : x).ToList();

                #region DISPLAYNAME
                string sKeyName = "DISPLAYNAME";
                string name = propName + "_" + sKeyName;
                // PropertyExists requires the resource class to expose a readable property with
                // this exact name, such as Speed_DISPLAYNAME; the text itself comes from the
                // ResourceManager.
                if (resourceType.PropertyExists(name))
                {
                    DisplayNameAttribute dnObj = new DisplayNameAttribute(resMgr.GetString(name));
                    int iIdx = lstPropAttrName.IndexOf(sKeyName);
                    if (iIdx == -1)
                    {
                        lstPropAttr.Add(dnObj);
                    }
                    else
                    {
                        lstPropAttr[iIdx] = dnObj;
                    }
                }
                #endregion

                #region DESCRIPTION
                sKeyName = "DESCRIPTION";
                name = propName + "_" + sKeyName;
                if (resourceType.PropertyExists(name))
                {
                    DescriptionAttribute descObj = new DescriptionAttribute(resMgr.GetString(name));
                    int iIdx = lstPropAttrName.IndexOf(sKeyName);
                    if (iIdx == -1)
                    {
                        lstPropAttr.Add(descObj);
                    }
                    else
                    {
                        lstPropAttr[iIdx] = descObj;
                    }
                }
                #endregion

                #region CATEGORY
                sKeyName = "CATEGORY";
                name = propName + "_" + sKeyName;
                if (resourceType.PropertyExists(name))
                {
                    CategoryAttribute catObj = new CategoryAttribute(resMgr.GetString(name));
                    int iIdx = lstPropAttrName.IndexOf(sKeyName);
                    if (iIdx == -1)
                    {
                        lstPropAttr.Add(catObj);
                    }
                    else
                    {
                        lstPropAttr[iIdx] = catObj;
                    }
                }
                #endregion

                #region STRUCTURE
                sKeyName = "STRUCTURE";
                name = propName + "_" + sKeyName;
                if (resourceType.PropertyExists(name))
                {
                    StructureAttribute structObj = new StructureAttribute(resMgr.GetString(name));
                    int iIdx = lstPropAttrName.IndexOf(sKeyName);
                    if (iIdx == -1)
                    {
                        lstPropAttr.Add(structObj);
                    }
                    else
                    {
                        lstPropAttr[iIdx] = structObj;
                    }
                }
                #endregion

                #region ORDER
                sKeyName = "ORDER";
                name = propName + "_" + sKeyName;
                if (resourceType.PropertyExists(name))
                {
                    // Because the existing order attribute reduces to PROPERTYORDER rather than
                    // ORDER, the IndexOf lookup below only matches an attribute whose type name
                    // reduces to exactly ORDER. int.Parse throws on a non-numeric value, which
                    // aborts the whole constructor.
                    PropertyOrderAttribute orderObj = new PropertyOrderAttribute(int.Parse(resMgr.GetString(name)));
                    int iIdx = lstPropAttrName.IndexOf(sKeyName);
                    if (iIdx == -1)
                    {
                        lstPropAttr.Add(orderObj);
                    }
                    else
                    {
                        lstPropAttr[iIdx] = orderObj;
                    }
                }
                #endregion

                // Every base property is wrapped, even one with no resource entries, so the
                // collection keeps all properties in their base order.
                RBMDPropertyDescriptor ppd = new RBMDPropertyDescriptor(pdObj, lstPropAttr.ToArray());
                lstProp.Add(ppd);
            }
            
            m_pdcObj = new PropertyDescriptorCollection(lstProp.ToArray());
        }
        #region Overrides
        /// <summary>
        /// Returns the same collection on every call; attribute texts are fixed at construction and
        /// do not follow a later change of UI culture.
        /// </summary>
        public sealed override PropertyDescriptorCollection GetProperties()
        {
            return m_pdcObj;
        }

        /// <summary>
        /// Returns the prebuilt properties whose attributes match the given filter.
        /// </summary>
        public sealed override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            if (attributes == null || attributes.Length == 0)
            {
                return m_pdcObj;
            }
            // Same rule as TypeDescriptor: a member without the attribute counts as having its default.
            return new PropertyDescriptorCollection(m_pdcObj.Cast<PropertyDescriptor>().Where(pd => attributes.All(a =>
            {
                // With a filter of BrowsableAttribute.Yes, a property without any
                // BrowsableAttribute passes because Yes is the default, while one marked
                // Browsable(false) fails Match.
                Attribute own = pd.Attributes[a.GetType()];
                return own == null ? a.IsDefaultAttribute() : a.Match(own);
            })).ToArray());
        }
        #endregion
    }
}
