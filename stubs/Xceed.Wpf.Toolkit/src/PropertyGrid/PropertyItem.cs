// Stand-in for Xceed.Wpf.Toolkit.PropertyGrid.CustomPropertyItem / PropertyItem: one row of the grid.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit.PropertyGrid
{
    /// <summary>
    /// A row of the grid: a name and an editor for Value; an expandable row holds the rows of its
    /// value's properties.
    /// </summary>
    public class CustomPropertyItem : Control
    {
        public static readonly DependencyProperty DisplayNameProperty = DependencyProperty.Register(
            "DisplayName", typeof(string), typeof(CustomPropertyItem), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register(
            "Description", typeof(string), typeof(CustomPropertyItem), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(object), typeof(CustomPropertyItem),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((CustomPropertyItem)d).OnValueChanged(e.OldValue, e.NewValue)));

        public static readonly DependencyProperty EditorProperty = DependencyProperty.Register(
            "Editor", typeof(FrameworkElement), typeof(CustomPropertyItem), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(
            "IsReadOnly", typeof(bool), typeof(CustomPropertyItem), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty IsExpandableProperty = DependencyProperty.Register(
            "IsExpandable", typeof(bool), typeof(CustomPropertyItem), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register(
            "IsExpanded", typeof(bool), typeof(CustomPropertyItem), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty LevelProperty = DependencyProperty.Register(
            "Level", typeof(int), typeof(CustomPropertyItem), new FrameworkPropertyMetadata(0));

        private readonly ObservableCollection<PropertyItem> m_Properties = new ObservableCollection<PropertyItem>();

        static CustomPropertyItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomPropertyItem), new FrameworkPropertyMetadata(typeof(CustomPropertyItem)));
        }

        public string DisplayName
        {
            get { return (string)GetValue(DisplayNameProperty); }
            set { SetValue(DisplayNameProperty, value); }
        }

        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public FrameworkElement Editor
        {
            get { return (FrameworkElement)GetValue(EditorProperty); }
            set { SetValue(EditorProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public bool IsExpandable
        {
            get { return (bool)GetValue(IsExpandableProperty); }
            set { SetValue(IsExpandableProperty, value); }
        }

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        public int Level
        {
            get { return (int)GetValue(LevelProperty); }
            set { SetValue(LevelProperty, value); }
        }

        /// <summary>The grid or row that holds this row.</summary>
        public FrameworkElement ParentElement { get; internal set; }

        /// <summary>The rows of the value's properties (for an expandable row).</summary>
        public IList Properties
        {
            get { return m_Properties; }
        }

        internal ObservableCollection<PropertyItem> PropertyList
        {
            get { return m_Properties; }
        }

        public virtual Type PropertyType
        {
            get { return Value != null ? Value.GetType() : typeof(object); }
        }

        protected virtual void OnValueChanged(object oldValue, object newValue)
        {
        }
    }

    /// <summary>A row for one property of an object, read and written through its descriptor.</summary>
    public class PropertyItem : CustomPropertyItem
    {
        private bool m_bLoading;

        internal PropertyItem(PropertyGrid grid, FrameworkElement parent, object instance, PropertyDescriptor descriptor, int level)
        {
            Grid = grid;
            ParentElement = parent;
            Instance = instance;
            PropertyDescriptor = descriptor;
            Level = level;
            DisplayName = descriptor.DisplayName;
            Description = descriptor.Description;
            IsReadOnly = descriptor.IsReadOnly;
            m_bLoading = true;
            Value = descriptor.GetValue(instance);
            m_bLoading = false;
        }

        internal PropertyGrid Grid { get; private set; }

        public object Instance { get; private set; }

        public PropertyDescriptor PropertyDescriptor { get; private set; }

        public override Type PropertyType
        {
            get { return PropertyDescriptor.PropertyType; }
        }

        protected override void OnValueChanged(object oldValue, object newValue)
        {
            if (m_bLoading || IsReadOnly)
                return;
            PropertyDescriptor.SetValue(Instance, newValue);
            Grid.RaisePropertyValueChanged(this, oldValue, newValue);
        }
    }
}
