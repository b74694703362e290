// Stand-in for Xceed.Wpf.Toolkit.PropertyGrid.Editors: the editors of the grid's rows.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Xceed.Wpf.Toolkit.PropertyGrid.Editors
{
    /// <summary>Makes the editor of a row.</summary>
    public interface ITypeEditor
    {
        FrameworkElement ResolveEditor(PropertyItem propertyItem);
    }

    /// <summary>An editor control of type T whose ValueProperty is bound to the row's Value.</summary>
    public class TypeEditor<T> : ITypeEditor where T : FrameworkElement, new()
    {
        protected T Editor { get; set; }

        protected DependencyProperty ValueProperty { get; set; }

        public virtual FrameworkElement ResolveEditor(PropertyItem propertyItem)
        {
            Editor = CreateEditor();
            SetValueDependencyProperty();
            SetControlProperties(propertyItem);
            ResolveValueBinding(propertyItem);
            return Editor;
        }

        protected virtual T CreateEditor()
        {
            return new T();
        }

        protected virtual void SetValueDependencyProperty()
        {
        }

        protected virtual void SetControlProperties(PropertyItem propertyItem)
        {
        }

        protected virtual IValueConverter CreateValueConverter()
        {
            return null;
        }

        protected virtual void ResolveValueBinding(PropertyItem propertyItem)
        {
            Binding binding = new Binding("Value")
            {
                Source = propertyItem,
                UpdateSourceTrigger = Editor is TextBox ? UpdateSourceTrigger.LostFocus : UpdateSourceTrigger.Default,
                Mode = propertyItem.IsReadOnly ? BindingMode.OneWay : BindingMode.TwoWay,
                Converter = CreateValueConverter(),
            };
            BindingOperations.SetBinding(Editor, ValueProperty, binding);
        }
    }

    /// <summary>Text box; the text is converted to and from the property's type by its TypeConverter.</summary>
    public class TextBoxEditor : TypeEditor<TextBox>
    {
        private TypeConverter m_Converter;

        protected override void SetValueDependencyProperty()
        {
            ValueProperty = TextBox.TextProperty;
        }

        protected override void SetControlProperties(PropertyItem propertyItem)
        {
            Editor.IsReadOnly = propertyItem.IsReadOnly;
            m_Converter = propertyItem.PropertyDescriptor.Converter;
        }

        protected override IValueConverter CreateValueConverter()
        {
            return new TypeConverterValueConverter(m_Converter);
        }

        private sealed class TypeConverterValueConverter : IValueConverter
        {
            private readonly TypeConverter m_Converter;

            public TypeConverterValueConverter(TypeConverter converter)
            {
                m_Converter = converter;
            }

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return value == null ? "" : m_Converter != null ? m_Converter.ConvertToString(null, culture, value) : value.ToString();
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                if (m_Converter == null || !m_Converter.CanConvertFrom(typeof(string)))
                    return value;
                try
                {
                    return m_Converter.ConvertFromString(null, culture, (string)value);
                }
                catch (Exception)
                {
                    // An entry the type cannot take leaves the property unchanged.
                    return DependencyProperty.UnsetValue;
                }
            }
        }
    }

    /// <summary>Read-only text (the rows of an expandable value stand below it).</summary>
    public class TextBlockEditor : TypeEditor<TextBlock>
    {
        protected override void SetValueDependencyProperty()
        {
            ValueProperty = TextBlock.TextProperty;
        }
    }

    public class CheckBoxEditor : TypeEditor<CheckBox>
    {
        protected override void SetValueDependencyProperty()
        {
            ValueProperty = CheckBox.IsCheckedProperty;
        }

        protected override void SetControlProperties(PropertyItem propertyItem)
        {
            Editor.IsEnabled = !propertyItem.IsReadOnly;
        }
    }

    /// <summary>A drop-down list of the values that CreateItemsSource gives.</summary>
    public class ComboBoxEditor : TypeEditor<ComboBox>
    {
        protected override void SetValueDependencyProperty()
        {
            ValueProperty = ComboBox.SelectedItemProperty;
        }

        protected override void SetControlProperties(PropertyItem propertyItem)
        {
            Editor.IsEnabled = !propertyItem.IsReadOnly;
        }

        protected virtual IEnumerable CreateItemsSource(PropertyItem propertyItem)
        {
            return null;
        }

        protected override void ResolveValueBinding(PropertyItem propertyItem)
        {
            Editor.ItemsSource = CreateItemsSource(propertyItem);
            base.ResolveValueBinding(propertyItem);
        }
    }

    /// <summary>The values of the property's enum type.</summary>
    public class EnumComboBoxEditor : ComboBoxEditor
    {
        protected override IEnumerable CreateItemsSource(PropertyItem propertyItem)
        {
            return Enum.GetValues(propertyItem.PropertyType);
        }
    }

    /// <summary>
    /// A button that opens a window listing the collection's items, each shown in a property grid
    /// when selected.
    /// </summary>
    public class CollectionEditor : TypeEditor<Button>
    {
        protected override void SetControlProperties(PropertyItem propertyItem)
        {
            Editor.Content = "(Collection)";
            Editor.Click += (s, e) => ShowItems(propertyItem);
        }

        protected override void ResolveValueBinding(PropertyItem propertyItem)
        {
        }

        private static void ShowItems(PropertyItem propertyItem)
        {
            ListBox list = new ListBox { ItemsSource = propertyItem.Value as IEnumerable, MinWidth = 150 };
            PropertyGrid grid = new PropertyGrid { IsEnabled = !propertyItem.IsReadOnly };
            list.SelectionChanged += (s, e) => grid.SelectedObject = list.SelectedItem;
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(list, Dock.Left);
            panel.Children.Add(list);
            panel.Children.Add(grid);
            Window window = new Window
            {
                Title = propertyItem.DisplayName,
                Content = panel,
                Width = 500,
                Height = 350,
                Owner = Window.GetWindow(propertyItem),
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
            };
            window.ShowDialog();
        }
    }
}
