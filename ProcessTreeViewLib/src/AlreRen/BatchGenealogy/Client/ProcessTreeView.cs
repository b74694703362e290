/*
 * Holds resource lookup helpers and an attached image property. TryFindResource walks from an
 * element up its Parent chain, checking each element's Resources, then falls back to the
 * application resources. Every lookup goes through the typed TryGetValue extension, which returns
 * false and default(T) when the key is missing or the stored object is not a T. PictButton
 * registers an attached "Image" property with a null default.
 */
namespace AlreRen.BatchGenealogy.Client
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Media;

    public static class FrameworkExtensions
    {
        public static FrameworkElement RootElement { get; set; }

        // retrieve a resource of type T from the application-wide resources with the supplied key.
        public static bool FindAppResource<T>(object resourceKey, out T value)
        {
            if (Application.Current.Resources.TryGetValue(resourceKey, out value))
                return true;

            value = default(T);
            return false;
        }

        // retrieve a resource of type T from the visual tree, then from the application resources
        public static bool TryFindResource<T>(this FrameworkElement element, object resourceKey, out T value)
        {
            FrameworkElement current = element;
            while (current != null)
            {
                if (current.Resources.TryGetValue(resourceKey, out value))
                    return true;

                // The walk stops when Parent is null or is not a FrameworkElement, and the lookup
                // then falls to application resources.
                current = (current.Parent as FrameworkElement);
            }

            if (Application.Current.Resources.TryGetValue(resourceKey, out value))
                return true;

            value = default(T);
            return false;
        }

        // retrieve a resource of type T from the resource dictionary
        public static bool TryGetValue<T>(this ResourceDictionary dictionary, object key, out T value)
        {
            if (dictionary.Contains(key))
            {
                object obj = dictionary[key];
                // A key holding some other type, such as a string when T is Brush, counts as not
                // found, so callers get default(T) instead of a cast exception.
                if (obj is T)
                {
                    value = (T)obj;
                    return true;
                }
            }

            value = default(T);
            return false;
        }
    }

    public class PictButton
    {
        public static readonly DependencyProperty ImageProperty;
        public static ImageSource GetImage(DependencyObject obj)
        {
            return (ImageSource)obj.GetValue(ImageProperty);
        }

        public static void SetImage(DependencyObject obj, ImageSource value)
        {
            obj.SetValue(ImageProperty, value);
        }

        static PictButton()
        {
            FrameworkPropertyMetadata metadata;
            metadata = new FrameworkPropertyMetadata(null);
            // GetImage returns null on any object until SetImage has been called on it.
            ImageProperty = DependencyProperty.RegisterAttached("Image", typeof(ImageSource), typeof(PictButton), metadata);
        }
    }
}
