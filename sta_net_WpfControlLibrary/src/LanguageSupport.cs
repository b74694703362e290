using System.Windows;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// Attached property that names the language resource section a view's texts come from
    /// (e.g. "Resultsselectbatchcodesdlg"); it is inherited by the view's children.
    /// </summary>
    public static class LanguageSupport
    {
        public static readonly DependencyProperty LanguageCodeProperty = DependencyProperty.RegisterAttached(
            "LanguageCode", typeof(string), typeof(LanguageSupport),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public static string GetLanguageCode(DependencyObject element)
        {
            return (string)element.GetValue(LanguageCodeProperty);
        }

        public static void SetLanguageCode(DependencyObject element, string value)
        {
            element.SetValue(LanguageCodeProperty, value);
        }
    }
}
