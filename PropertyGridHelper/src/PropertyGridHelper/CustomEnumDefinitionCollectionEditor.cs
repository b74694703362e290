/*
 * Extends the toolkit collection editor so that an EnumDefinitionCollection value learns its
 * PropertyItem before the base editor is built.
 */
using System.Windows;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;

namespace PropertyGridHelper
{    
    public class CustomEnumDefinitionCollectionEditor: CollectionEditor
    {
        public override FrameworkElement ResolveEditor(PropertyItem propertyItem)
        {
            var edc_obj = (propertyItem as CustomPropertyItem).Value as EnumDefinitionCollection;

            if (edc_obj != null)
            {
                // Lets later add or remove events on the collection reassign this item's Value.
                edc_obj.SetPropertyItemToNotify(propertyItem);
            }
            
            return base.ResolveEditor(propertyItem);
        }

        public CustomEnumDefinitionCollectionEditor() : base() { }
    }
}
