/*
 * Provides a property grid whose text filter also searches nested and lazily loaded properties.
 * OnFilterChanged walks every PropertyItem breadth-first and puts one predicate on each level's
 * default collection view. ConditionalFilter shows an item when its display name, or any
 * descendant's, contains the lowercased filter. Each answer is cached by hash code in filterValues
 * so parents and children share the work, and the cache is cleared on every filter change.
 */
namespace PropertyGridHelper
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Data;
    using Xceed.Wpf.Toolkit.PropertyGrid;

    public class PropertyGridForWP : Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid
    {
        private string sNewFilterString = string.Empty;
        /// <summary>
        /// Visibility per PropertyItem, keyed by GetHashCode; valid only for the current
        /// sNewFilterString.
        /// </summary>
        private Dictionary<int, bool> filterValues = new Dictionary<int, bool>();

        public PropertyGridForWP()
        {
            this.FilterWatermark = PropertyGridHelperResources.FilterWatermarkLabel;
        }

        protected override void OnFilterChanged(string oldValue, string newValue)
        {
            this.filterValues.Clear();
            // The filter is lowercased once here and display names are lowercased at comparison,
            // making the match case-insensitive.
            sNewFilterString = (newValue ?? string.Empty).ToLower();
            System.Predicate<object> filter;
            if (string.IsNullOrEmpty(newValue))
            {
                filter = new System.Predicate<object>(this.AlwaysShow);
            }
            else
            {
                filter = new System.Predicate<object>(this.ConditionalFilter);
            }
            // A breadth-first queue gives every nested Properties collection, at any depth, the
            // same filter.
            System.Collections.Generic.Queue<PropertyItem> amResources = new Queue<PropertyItem>();
            foreach (PropertyItem item in this.Properties)
            {
                amResources.Enqueue(item);
            }
            while (amResources.Count > 0)
            {
                PropertyItem amLookup = amResources.Dequeue();
                CollectionViewSource.GetDefaultView(amLookup.Properties).Filter = filter;
                foreach (PropertyItem amItem in amLookup.Properties)
                {
                    amResources.Enqueue(amItem);
                }
            }
            // The top-level view is filtered last, after all nested views have their predicate.
            CollectionViewSource.GetDefaultView(this.Properties).Filter = filter;
        }

        private bool AlwaysShow(object pi)
        {
            return true;
        }

        public bool ConditionalFilter(object pi)
        {
            if(string.IsNullOrWhiteSpace(sNewFilterString))
            {
                return true;
            }

            // Items already decided are answered from the cache; others are computed and cached by
            // ComputeVisibilityForPropertyItem.
            int nHash = pi.GetHashCode();
            if(!filterValues.ContainsKey(nHash))
            {
                return ComputeVisibilityForPropertyItem(pi as PropertyItem);
            }
            return filterValues[nHash];
        }

        private bool ComputeVisibilityForPropertyItem(PropertyItem piObj)
        {
            int nHash = piObj.GetHashCode();
            if (filterValues.ContainsKey(nHash))
            {
                return filterValues[nHash];
            }
            // Example: with the filter "rate", an item "Settings" with a child "Rate" fails on its
            // own name but becomes visible through the child.
            bool bVisible = piObj.DisplayName.ToLower().Contains(this.sNewFilterString);
            foreach (PropertyItem item in piObj.Properties)
            {
                // Once bVisible is true, || skips the remaining children; they are computed later
                // when their own view asks.
                bVisible = bVisible || ComputeVisibilityForPropertyItem(item);
            }
            if(!bVisible)
            {
                // Collapsed expandable items whose descriptor holds an AmorphicObject are searched
                // through that object's fields instead of through Properties.
                if(piObj.IsExpandable && !piObj.IsExpanded)
                {
                    // DynamicPropertyDescriptor based PropertyItems are lazy loaded
                    DynamicPropertyDescriptor ddObj = piObj.PropertyDescriptor as DynamicPropertyDescriptor;
                    if(ddObj != null && ddObj.PropertyType == typeof(AmorphicObject))
                    {
                        bVisible |= ComputeVisibilityForAmorphicObject(piObj.Value as AmorphicObject);
                    }
                }
            }

            // Stored before returning, so the later call from this item's own view reads the
            // cached answer.
            filterValues.Add(nHash, bVisible);
            return bVisible;
        }

        private bool ComputeVisibilityForAmorphicObject(AmorphicObject aoObj)
        {
            // Matches on any field's display name, then descends into fields that are themselves
            // AmorphicObject values, stopping at the first match.
            bool bFoundAnyPropMatch = aoObj.FieldProperties.Any(x => x.Value.DisplayName.ToLower().Contains(this.sNewFilterString));
            if(!bFoundAnyPropMatch)
            {
                var amResources = from x in aoObj.FieldProperties where x.Value.PropertyType == typeof(AmorphicObject) select x;
                foreach(var v in amResources)
                {
                    bFoundAnyPropMatch |= ComputeVisibilityForAmorphicObject(aoObj[v.Key] as AmorphicObject);
                    if(bFoundAnyPropMatch)
                    {
                        break;
                    }
                }
            }
            return bFoundAnyPropMatch;
        }
    }
}
