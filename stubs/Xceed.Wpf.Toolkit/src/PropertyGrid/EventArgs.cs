// Stand-in for the Xceed.Wpf.Toolkit.PropertyGrid event arguments.
using System.Windows;

namespace Xceed.Wpf.Toolkit.PropertyGrid
{
    public class PropertyValueChangedEventArgs : RoutedEventArgs
    {
        public PropertyValueChangedEventArgs(RoutedEvent routedEvent, object source, object oldValue, object newValue)
            : base(routedEvent, source)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; private set; }

        public object NewValue { get; private set; }
    }

    public delegate void PropertyValueChangedEventHandler(object sender, PropertyValueChangedEventArgs e);

    public class PropertyItemEventArgs : RoutedEventArgs
    {
        public PropertyItemEventArgs(RoutedEvent routedEvent, object source, object propertyItem, object item)
            : base(routedEvent, source)
        {
            PropertyItem = propertyItem;
            Item = item;
        }

        public object PropertyItem { get; private set; }

        public object Item { get; private set; }
    }

    public delegate void PropertyItemEventHandler(object sender, PropertyItemEventArgs e);
}
