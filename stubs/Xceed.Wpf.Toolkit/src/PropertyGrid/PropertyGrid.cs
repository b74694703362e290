// Stand-in for Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid: lists the selected object's
// properties (through their descriptors) as rows with editors, and writes edits back.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;

namespace Xceed.Wpf.Toolkit.PropertyGrid
{
    public class PropertyGrid : Control
    {
        public static readonly DependencyProperty SelectedObjectProperty = DependencyProperty.Register(
            "SelectedObject", typeof(object), typeof(PropertyGrid), new FrameworkPropertyMetadata(null, (d, e) => ((PropertyGrid)d).Update()));

        public static readonly DependencyProperty SelectedPropertyItemProperty = DependencyProperty.Register(
            "SelectedPropertyItem", typeof(PropertyItem), typeof(PropertyGrid), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty FilterProperty = DependencyProperty.Register(
            "Filter", typeof(string), typeof(PropertyGrid),
            new FrameworkPropertyMetadata(null, (d, e) => ((PropertyGrid)d).OnFilterChanged((string)e.OldValue, (string)e.NewValue)));

        public static readonly DependencyProperty FilterWatermarkProperty = DependencyProperty.Register(
            "FilterWatermark", typeof(string), typeof(PropertyGrid), new FrameworkPropertyMetadata("Search"));

        public static readonly DependencyProperty NameColumnWidthProperty = DependencyProperty.Register(
            "NameColumnWidth", typeof(double), typeof(PropertyGrid), new FrameworkPropertyMetadata(150.0));

        public static readonly RoutedEvent PropertyValueChangedEvent = EventManager.RegisterRoutedEvent(
            "PropertyValueChanged", RoutingStrategy.Bubble, typeof(PropertyValueChangedEventHandler), typeof(PropertyGrid));

        public static readonly RoutedEvent PreparePropertyItemEvent = EventManager.RegisterRoutedEvent(
            "PreparePropertyItem", RoutingStrategy.Bubble, typeof(PropertyItemEventHandler), typeof(PropertyGrid));

        private readonly ObservableCollection<PropertyItem> m_Properties = new ObservableCollection<PropertyItem>();

        static PropertyGrid()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PropertyGrid), new FrameworkPropertyMetadata(typeof(PropertyGrid)));
        }

        public object SelectedObject
        {
            get { return GetValue(SelectedObjectProperty); }
            set { SetValue(SelectedObjectProperty, value); }
        }

        /// <summary>The rows of the selected object's properties.</summary>
        public IList Properties
        {
            get { return m_Properties; }
        }

        public PropertyItem SelectedPropertyItem
        {
            get { return (PropertyItem)GetValue(SelectedPropertyItemProperty); }
            set { SetValue(SelectedPropertyItemProperty, value); }
        }

        /// <summary>The name of the selected row's property, or null.</summary>
        public object SelectedProperty
        {
            get { return SelectedPropertyItem != null ? SelectedPropertyItem.PropertyDescriptor.Name : null; }
        }

        public string Filter
        {
            get { return (string)GetValue(FilterProperty); }
            set { SetValue(FilterProperty, value); }
        }

        public string FilterWatermark
        {
            get { return (string)GetValue(FilterWatermarkProperty); }
            set { SetValue(FilterWatermarkProperty, value); }
        }

        public double NameColumnWidth
        {
            get { return (double)GetValue(NameColumnWidthProperty); }
            set { SetValue(NameColumnWidthProperty, value); }
        }

        public event PropertyValueChangedEventHandler PropertyValueChanged
        {
            add { AddHandler(PropertyValueChangedEvent, value); }
            remove { RemoveHandler(PropertyValueChangedEvent, value); }
        }

        public event PropertyItemEventHandler PreparePropertyItem
        {
            add { AddHandler(PreparePropertyItemEvent, value); }
            remove { RemoveHandler(PreparePropertyItemEvent, value); }
        }

        /// <summary>Shows only the rows whose name contains the filter text.</summary>
        protected virtual void OnFilterChanged(string oldValue, string newValue)
        {
            System.Windows.Data.CollectionViewSource.GetDefaultView(Properties).Filter = string.IsNullOrEmpty(newValue)
                ? (Predicate<object>)null
                : item => ((PropertyItem)item).DisplayName != null && ((PropertyItem)item).DisplayName.IndexOf(newValue, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>Rebuilds the rows from the selected object.</summary>
        public void Update()
        {
            SelectedPropertyItem = null;
            m_Properties.Clear();
            foreach (PropertyItem item in CreateItems(SelectedObject, this, 0))
                m_Properties.Add(item);
        }

        internal PropertyItem[] CreateItems(object instance, FrameworkElement parent, int level)
        {
            if (instance == null)
                return new PropertyItem[0];
            PropertyDescriptorCollection descriptors = instance is ICustomTypeDescriptor
                ? ((ICustomTypeDescriptor)instance).GetProperties()
                : TypeDescriptor.GetProperties(instance);
            return descriptors.Cast<PropertyDescriptor>()
                .Where(pd => pd.IsBrowsable)
                .OrderBy(pd => { PropertyOrderAttribute order = pd.Attributes.OfType<PropertyOrderAttribute>().FirstOrDefault(); return order != null ? order.Order : int.MaxValue; })
                .ThenBy(pd => pd.DisplayName)
                .Select(pd => CreateItem(instance, parent, pd, level))
                .ToArray();
        }

        private PropertyItem CreateItem(object instance, FrameworkElement parent, PropertyDescriptor descriptor, int level)
        {
            PropertyItem item = new PropertyItem(this, parent, instance, descriptor, level);
            item.IsExpandable = descriptor.Attributes.OfType<ExpandableObjectAttribute>().Any();
            if (item.IsExpandable)
            {
                foreach (PropertyItem child in CreateItems(item.Value, item, level + 1))
                    item.PropertyList.Add(child);
            }
            item.Editor = ResolveEditor(item);
            item.AddHandler(UIElement.PreviewMouseDownEvent, new MouseButtonEventHandler((s, e) => SelectedPropertyItem = item));
            RaiseEvent(new PropertyItemEventArgs(PreparePropertyItemEvent, this, item, instance));
            return item;
        }

        /// <summary>
        /// The editor that the property's EditorAttribute names (an ITypeEditor), else one for
        /// its type: a check box for bool, a list for enums, a button for collections, a text box
        /// for the rest.
        /// </summary>
        private FrameworkElement ResolveEditor(PropertyItem item)
        {
            EditorAttribute editorAttribute = item.PropertyDescriptor.Attributes.OfType<EditorAttribute>()
                .FirstOrDefault(a => Type.GetType(a.EditorBaseTypeName) == typeof(ITypeEditor));
            if (editorAttribute != null)
            {
                Type editorType = Type.GetType(editorAttribute.EditorTypeName);
                if (editorType != null)
                    return ((ITypeEditor)Activator.CreateInstance(editorType)).ResolveEditor(item);
            }
            if (item.IsExpandable)
                return new TextBlockEditor().ResolveEditor(item);

            Type type = item.PropertyType;
            if (type == typeof(bool) || type == typeof(bool?))
                return new CheckBoxEditor().ResolveEditor(item);
            if (type.IsEnum)
                return new EnumComboBoxEditor().ResolveEditor(item);
            if (type != typeof(string) && typeof(IList).IsAssignableFrom(type))
                return new CollectionEditor().ResolveEditor(item);
            return new TextBoxEditor().ResolveEditor(item);
        }

        internal void RaisePropertyValueChanged(PropertyItem item, object oldValue, object newValue)
        {
            RaiseEvent(new PropertyValueChangedEventArgs(PropertyValueChangedEvent, item, oldValue, newValue));
        }
    }
}
